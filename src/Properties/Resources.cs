/*
 * Gives lazy access to the assembly's embedded resource table named
 * BreakMyBricks.Properties.Resources, plus a settable culture. Both live in static fields shared
 * by every caller.
 */
namespace BreakMyBricks.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created on first read and then cached. There is no lock, so
                // concurrent first reads may each build one, and the last assignment is kept.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BreakMyBricks.Properties.Resources", typeof(Resources).Assembly);

                    resourceMan = temp;

                }
                return resourceMan;

            }

        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                // Starts null; this class only stores the value and does not apply it to the
                // manager.
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

    }

}
