/*
 * Reads and writes a small XML settings file kept beside the running assembly, and uses the loaded
 * settings to pulse a device LED as feedback. LoadConfiguration must run before vibrateMe can do
 * anything, because MyConfig stays null until then. WriteConfiguration emits the same element
 * names and text formats that LoadConfiguration parses, so a saved file reads back with the same
 * values, but it does not update MyConfig itself.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Xml;
using OpenNETCF.WindowsCE.Notification;
using System.Threading;


namespace BreakMyBricks
{
    public class BaseClass : Form
    {
        #region Variables

        private Configuration _myConfig;
        private string configFile = "Config.xml";
        #endregion

        #region Properties

        public string CurrentApplicationPath
        {
            get {
                // Location is the running assembly's file, so the settings file is looked up next
                // to the program rather than in the working directory.
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                }
        }

        public Configuration MyConfig
        {
            get { return _myConfig; }
            set { _myConfig = value; }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Turns the LED on for VibrateTime milliseconds by sleeping the calling thread, so a form
        /// calling this freezes for that long. It does nothing when no settings are loaded or
        /// Vibrate is false.
        /// </summary>
        public void vibrateMe()
        {
            if (MyConfig != null)
            {
                if (MyConfig.Vibrate)
                {
                    Led led = new Led();
                    led.SetLedStatus(1, Led.LedState.On);
                    Thread.Sleep(MyConfig.VibrateTime);
                    led.SetLedStatus(1, Led.LedState.Off);

                    led = null;
                }
            }
        }

        public void LoadConfiguration()
        {
            // A fresh object is made on each call, so a setting the file does not assign keeps the
            // value a new Configuration starts with, not an earlier loaded one.
            MyConfig = new Configuration();

            //First, need to load configuration
            XmlDocument config = new XmlDocument();
            config.Load(CurrentApplicationPath + "\\" + configFile);

            //Load our Vibrate Setting
            XmlNode node = config.SelectSingleNode("Configuration/Vibrate");
            // Only the exact text "1" means on; "0", "true" or any other text means off.
            MyConfig.Vibrate = node.InnerText == "1";

            // Each lookup expects its element to exist. SelectSingleNode returns null for a
            // missing one, and the InnerText access then throws, as does Convert.ToInt32 on text
            // that is not a number.
            node = config.SelectSingleNode("//VibrateTime");
            MyConfig.VibrateTime = Convert.ToInt32(node.InnerText);

            node = config.SelectSingleNode("//Sound");
            // Matched case-insensitively, so "True" and "TRUE" both count; any other text leaves
            // PlaySound unchanged.
            switch (node.InnerText.ToLower())
            {
                case "true":
                    MyConfig.PlaySound = true;
                    break;
                case "false":
                    MyConfig.PlaySound = false;
                    break;
            }

            node = config.SelectSingleNode("//Speed");
            MyConfig.Speed = Convert.ToInt32(node.InnerText);
        }

        /// <summary>
        /// Rebuilds the whole file from config and overwrites the existing one. For example,
        /// Vibrate on with VibrateTime 200 gives &lt;Vibrate&gt;1&lt;/Vibrate&gt; and
        /// &lt;VibrateTime&gt;200&lt;/VibrateTime&gt;.
        /// </summary>
        protected void WriteConfiguration(Configuration config)
        {
            //Create the new document in memory.
            XmlDocument doc = new XmlDocument();

            //Create root node
            XmlElement root = doc.CreateElement("Configuration");
            doc.AppendChild(root);

            //Create child nodes.
            XmlElement child;
            child = doc.CreateElement("Vibrate");
            if (config.Vibrate)
                child.InnerText = "1";
            else
                child.InnerText = "0";
            doc.DocumentElement.AppendChild(child);

            child = doc.CreateElement("VibrateTime");
            child.InnerText = config.VibrateTime.ToString();
            doc.DocumentElement.AppendChild(child);

            child = doc.CreateElement("Sound");
            // bool.ToString gives "True" or "False"; lowering it produces the text that the Sound
            // switch in LoadConfiguration recognizes.
            child.InnerText = config.PlaySound.ToString().ToLower();
            doc.DocumentElement.AppendChild(child);

            child = doc.CreateElement("Speed");
            child.InnerText = config.Speed.ToString();
            doc.DocumentElement.AppendChild(child);

            //Save the new document to file.
            doc.Save(CurrentApplicationPath + "\\" + configFile);
        }
        #endregion
    }
}
