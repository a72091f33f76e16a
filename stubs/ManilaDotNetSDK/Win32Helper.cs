// Stand-in for MichyPrima.ManilaDotNetSDK's Win32Helper (the phone UI library, which can't be
// had here): GDI's GradientFill, drawn with a LinearGradientBrush into the Graphics behind
// the hdc.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MichyPrima.ManilaDotNetSDK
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

        private const uint GRADIENT_FILL_RECT_V = 1;

        /// <summary>
        /// Fills each rectangle from its upper-left vertex colour to its lower-right one, top to
        /// bottom when mode is 1, else left to right.
        /// </summary>
        public static bool GradientFill(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex,
                                        GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode)
        {
            using (Graphics g = Graphics.FromHdc(hdc))
            {
                for (int i = 0; i < dwNumMesh; i++)
                {
                    TRIVERTEX a = pVertex[pMesh[i].UpperLeft];
                    TRIVERTEX b = pVertex[pMesh[i].LowerRight];
                    Rectangle r = Rectangle.FromLTRB(a.x, a.y, b.x, b.y);
                    if (r.Width <= 0 || r.Height <= 0)
                        continue;
                    LinearGradientMode m = dwMode == GRADIENT_FILL_RECT_V ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;
                    // The brush's rectangle is one pixel larger, so its wrap-around doesn't show on
                    // the last row.
                    Rectangle brushRect = new Rectangle(r.X, r.Y, r.Width + 1, r.Height + 1);
                    using (Brush brush = new LinearGradientBrush(brushRect, a.color, b.color, m))
                        g.FillRectangle(brush, r);
                }
            }
            return true;
        }
    }
}
