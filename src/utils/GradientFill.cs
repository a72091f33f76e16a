/*
 * Paints a two-color linear gradient over a rectangle through the native GradientFill call, made
 * on the Graphics object's device context and returning that call's success flag.
 */
using System;
using System.Drawing;
using MichyPrima.ManilaDotNetSDK;

namespace fr.talvatec.transit.utils
{
    public sealed class GradientFill
    {
        /// <summary>
        /// The values are passed unchanged as the native fill mode, so they must stay 0 for
        /// horizontal and 1 for vertical.
        /// </summary>
        public enum FillDirection
        {
            LeftToRight = 0,
            TopToBottom = 1,
        }

        public static bool Fill(Graphics gr, Rectangle rc, Color startColor,
                                Color endColor, FillDirection fillDir)
        {
            Win32Helper.TRIVERTEX[] tva = new Win32Helper.TRIVERTEX[2];
            // The first vertex puts startColor at the top-left corner and the second puts endColor
            // at Right and Bottom; the single GRADIENT_RECT joins vertex 0 to vertex 1.
            tva[0] = new Win32Helper.TRIVERTEX(rc.X,
                                rc.Y,
                                startColor);
            tva[1] = new Win32Helper.TRIVERTEX(rc.Right,
                                rc.Bottom,
                                endColor);
            Win32Helper.GRADIENT_RECT[] gra = new[] { new Win32Helper.GRADIENT_RECT(0, 1) };

            IntPtr hdc = gr.GetHdc();

            bool retVal = Win32Helper.GradientFill(hdc, tva,
                         (uint)tva.Length, gra, (uint)gra.Length,
                         (uint)fillDir);
            gr.ReleaseHdc(hdc);
            return retVal;
        }
    }
}
