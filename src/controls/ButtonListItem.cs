/*
 * A list row for KListControl that draws its Text centered over a fill and raises OnClick on a
 * tap. A release at the press point gives haptic feedback when Program.EnableHapticFeedback is
 * set, then fires the event. Changing Text asks the parent list to repaint this row.
 */
using System.Drawing;
using MichyPrima.ManilaDotNetSDK;
using fr.talvatec.transit.utils;

namespace fr.talvatec.transit.controls
{
    class ButtonListItem : MichyPrima.ManilaDotNetSDK.KListControl.IKListItem
    {
        public delegate void Click(object sender);

        public event Click OnClick;

        string _text;
        public string Text
        {
            get { return _text; }
            set
            {
                if (_text != value)
                {
                    _text = value;
                    if (Parent != null)
                        Parent.Invalidate(this);
                }
            }
        }

        public Rectangle Bounds { get; set; }
        public int Height { get; set; }

        Font fontSmall = new Font("Tahoma", 9, FontStyle.Bold);
        Font font = new Font("Tahoma", 12, FontStyle.Regular);

        public void OnMouseDown(int X, int Y, ref bool DoScroll)
        {
            DoScroll = true;
        }

        public void OnMouseUp(int X, int Y, bool IsSamePoint)
        {
            if (IsSamePoint)
            {
                if (Program.EnableHapticFeedback) {
                    CoreHelper.hapticFeedback();
                }
                // OnClick is invoked without a null check, so a handler must be attached before
                // the row can be tapped.
                OnClick(this);
            }
        }

        public KListControl Parent { get; set; }

        public void Render(Graphics g, Rectangle bounds, bool param1)
        {
            string s = Text;
            Font f = font;

            // Falls back to the 9-point bold font only when the text is wider than the row at 12
            // points; the smaller size is not measured against the width again.
            SizeF size = g.MeasureString(s, font);
            if (size.Width > bounds.Width)
            {
                size = g.MeasureString(s, fontSmall);
                f = fontSmall;
            }

            // xOffset is measured from bounds.X = 0, while yOffset adds bounds.Y. For example, a
            // 240-wide row with 100-wide text gives xOffset 120 - 50 = 70.
            int xOffset = (int)((bounds.Width / 2) - (size.Width / 2));
            int yOffset = (int)(bounds.Y + (bounds.Height / 2) - (size.Height / 2));

            g.DrawImage(GraphicUtils.GetManilaFill(bounds.Width, bounds.Height), bounds.X, bounds.Y);
            using (SolidBrush brush = new SolidBrush(Color.Black))
                g.DrawString(s, f, brush, xOffset, yOffset);
        }

        public int YIndex { get; set; }
    }
}
