// Stand-in for MichyPrima.ManilaDotNetSDK (the phone UI library, which can't be had here):
// what the panel rows below share.
using System.Drawing;

namespace MichyPrima.ManilaDotNetSDK
{
    public abstract class ManilaPanelItem : KListControl.IKListItem
    {
        protected static readonly Font MainFont = new Font("Tahoma", 10, FontStyle.Bold);
        protected static readonly Font SecondaryFont = new Font("Tahoma", 8, FontStyle.Regular);

        private string mainText;
        private string secondaryText;

        protected ManilaPanelItem(int height)
        {
            Height = height;
        }

        public KListControl Parent { get; set; }
        public Rectangle Bounds { get; set; }
        public int Height { get; set; }
        public int YIndex { get; set; }

        public string MainText
        {
            get { return mainText; }
            set { mainText = value; Refresh(); }
        }

        public string SecondaryText
        {
            get { return secondaryText; }
            set { secondaryText = value; Refresh(); }
        }

        protected void Refresh()
        {
            if (Parent != null)
                Parent.Invalidate(this);
        }

        /// <summary>
        /// Draws the row's background, MainText and the lines of SecondaryText from x on.
        /// </summary>
        protected void RenderTexts(Graphics g, Rectangle bounds, int x, Color back, Color fore)
        {
            using (Brush b = new SolidBrush(back))
                g.FillRectangle(b, bounds);
            using (Brush b = new SolidBrush(fore))
            {
                g.DrawString(MainText ?? "", MainFont, b, bounds.X + x, bounds.Y + 3);
                g.DrawString(SecondaryText ?? "", SecondaryFont, b, bounds.X + x,
                    bounds.Y + 5 + g.MeasureString("X", MainFont).Height);
            }
            g.DrawLine(Pens.Gray, bounds.X, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
        }

        public abstract void Render(Graphics g, Rectangle bounds, bool param1);

        public virtual void OnMouseDown(int X, int Y, ref bool DoScroll)
        {
            DoScroll = true;
        }

        public abstract void OnMouseUp(int X, int Y, bool IsSamePoint);
    }
}
