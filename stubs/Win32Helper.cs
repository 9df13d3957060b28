// Replacement for OpenNETCF's Win32Helper gradient call (the native GradientFill of Windows),
// which is not served here. It paints each rectangle's two-colour gradient with GDI+ on the
// surface behind the hdc.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace OpenNETCF
{
    public static class Win32Helper
    {
        public struct TRIVERTEX
        {
            public int x;
            public int y;
            public Color color;

            public TRIVERTEX(int x, int y, Color color)
            {
                this.x = x;
                this.y = y;
                this.color = color;
            }
        }

        public struct GRADIENT_RECT
        {
            public uint UpperLeft;
            public uint LowerRight;

            public GRADIENT_RECT(uint upperLeft, uint lowerRight)
            {
                UpperLeft = upperLeft;
                LowerRight = lowerRight;
            }
        }

        /// <summary>
        /// Mode 0 runs the gradient left to right, mode 1 top to bottom; any other mode, or a
        /// surface that cannot be drawn on, returns false.
        /// </summary>
        public static bool GradientFill(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex,
                                        GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode)
        {
            if (dwMode > 1)
                return false;
            LinearGradientMode mode = dwMode == 0 ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            try
            {
                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    for (int i = 0; i < dwNumMesh; i++)
                    {
                        TRIVERTEX from = pVertex[pMesh[i].UpperLeft];
                        TRIVERTEX to = pVertex[pMesh[i].LowerRight];
                        Rectangle rc = Rectangle.FromLTRB(from.x, from.y, to.x, to.y);
                        using (LinearGradientBrush brush = new LinearGradientBrush(rc, from.color, to.color, mode))
                            g.FillRectangle(brush, rc);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
