/*
 * Holds a ball's position vector and radius as a plain value type.
 */
using System.Windows.Forms;
namespace BreakMyBricks
{
    #region Structs
    struct Ball
    {
        public Vector2D Position;
        public int Radius;
    }
    #endregion
}
