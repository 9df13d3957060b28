/*
 * Paints a rectangle with a linear two-colour gradient by passing two vertices and one rectangle
 * mesh to the GDI GradientFill call on the Graphics object's device context.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.InteropServices;
using OpenNETCF;


namespace BreakMyBricks
{
 public sealed class GradientFill
 {
     #region Public Types

     /// <summary>
     /// Values go straight to GDI as the fill mode: 0 is a horizontal and 1 a vertical rectangle
     /// gradient.
     /// </summary>
     public enum FillDirection
     {
         LeftToRight = 0,
         TopToBottom = 1,
     }

     #endregion

     #region Public Methods

     public static bool Fill(Graphics gr, Rectangle rc, Color startColor, Color endColor, FillDirection fillDir)
     {
         Win32Helper.TRIVERTEX[] trivert = new Win32Helper.TRIVERTEX[2];

         trivert[0] = new Win32Helper.TRIVERTEX(rc.X, rc.Y, startColor);
         // The vertices sit at the top-left and bottom-right corners; GRADIENT_RECT(0, 1) refers
         // to them by their index in trivert.
         trivert[1] = new Win32Helper.TRIVERTEX(rc.Right, rc.Bottom, endColor);

         Win32Helper.GRADIENT_RECT[] rect = new Win32Helper.GRADIENT_RECT[] { new Win32Helper.GRADIENT_RECT(0, 1) };

         // The handle must be released before gr is used again, so ReleaseHdc follows the call
         // whether it succeeded or not.
         IntPtr hdc = gr.GetHdc();

         bool success = Win32Helper.GradientFill(hdc,
                                  trivert, (uint)trivert.Length,
                                  rect, (uint)rect.Length,
                                  (uint)fillDir);

         Debug.Assert(success, string.Format("GradientFill failed: {0}", Marshal.GetLastWin32Error()));

         gr.ReleaseHdc(hdc);

         return success;
     }

     #endregion
 }
}
