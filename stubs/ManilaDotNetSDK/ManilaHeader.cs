// Stand-in for MichyPrima.ManilaDotNetSDK (the phone UI library, which can't be had here):
// the title bar of a screen, its Text drawn at TextSize.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MichyPrima.ManilaDotNetSDK
{
    public class ManilaHeader : Control
    {
        private float textSize = 12F;

        public ManilaHeader()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public float TextSize
        {
            get { return textSize; }
            set { textSize = value; Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Width <= 0 || Height <= 0)
                return;
            using (Brush back = new LinearGradientBrush(ClientRectangle, Color.FromArgb(90, 90, 90), Color.Black, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(back, ClientRectangle);
            using (Font f = new Font("Tahoma", textSize, FontStyle.Bold))
            {
                SizeF s = e.Graphics.MeasureString(Text, f);
                e.Graphics.DrawString(Text, f, Brushes.White, 5, (Height - s.Height) / 2);
            }
        }
    }
}
