// Stand-in for MichyPrima.ManilaDotNetSDK (the phone UI library, which can't be had here):
// a row with an image, two texts and a check box.
using System.Drawing;

namespace MichyPrima.ManilaDotNetSDK
{
    public class ManilaPanelCheckBoxItem : ManilaPanelItem
    {
        public delegate void ClickEventHandler(object sender);

        /// <summary>
        /// Raised by a tap on the row outside its check box.
        /// </summary>
        public event ClickEventHandler OnClick;

        private const int BoxSize = 20;
        private bool isChecked;

        public ManilaPanelCheckBoxItem() : base(50)
        {
        }

        public Image Image { get; set; }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; Refresh(); }
        }

        private int BoxArea
        {
            get { return BoxSize + 16; }
        }

        public override void Render(Graphics g, Rectangle bounds, bool param1)
        {
            int x = 5;
            if (Image != null)
            {
                g.FillRectangle(Brushes.White, bounds);
                g.DrawImage(Image, bounds.X + 3, bounds.Y + (bounds.Height - Image.Height) / 2);
                x = Image.Width + 6;
            }
            RenderTexts(g, new Rectangle(bounds.X + x - 5, bounds.Y, bounds.Width - x + 5 - BoxArea, bounds.Height),
                5, Color.White, Color.Black);
            Rectangle box = new Rectangle(bounds.Right - BoxArea + 8, bounds.Y + (bounds.Height - BoxSize) / 2, BoxSize, BoxSize);
            g.FillRectangle(Brushes.White, new Rectangle(box.X - 8, bounds.Y, BoxArea, bounds.Height - 1));
            g.DrawRectangle(Pens.Black, box);
            if (Checked)
            {
                using (Pen p = new Pen(Color.Green, 3))
                    g.DrawLines(p, new[] { new Point(box.X + 4, box.Y + 10), new Point(box.X + 8, box.Y + 15), new Point(box.X + 16, box.Y + 4) });
            }
            g.DrawLine(Pens.Gray, bounds.X, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
        }

        public override void OnMouseUp(int X, int Y, bool IsSamePoint)
        {
            if (!IsSamePoint)
                return;
            if (Bounds.Width - X <= BoxArea)
                Checked = !Checked;
            else if (OnClick != null)
                OnClick(this);
        }
    }
}
