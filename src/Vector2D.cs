/*
 * Holds an x and y coordinate pair as doubles; being a struct, assignment copies both values.
 */
namespace BreakMyBricks
{
    internal struct Vector2D
    {
        #region Constructors

        public Vector2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        #endregion

        #region Properties

        public double X;
        public double Y;

        #endregion
    }

}
