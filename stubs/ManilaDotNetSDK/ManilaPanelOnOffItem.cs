// Stand-in for MichyPrima.ManilaDotNetSDK (the phone UI library, which can't be had here):
// a row with two texts and an On/Off switch that a tap turns over.
using System.Drawing;

namespace MichyPrima.ManilaDotNetSDK
{
    public class ManilaPanelOnOffItem : ManilaPanelItem
    {
        public enum Status { On, Off }

        private Status status = Status.Off;

        public ManilaPanelOnOffItem() : base(60)
        {
        }

        public Status CurrentStatus
        {
            get { return status; }
            set { status = value; Refresh(); }
        }

        public override void Render(Graphics g, Rectangle bounds, bool param1)
        {
            RenderTexts(g, bounds, 5, Color.DimGray, Color.White);
            Rectangle sw = new Rectangle(bounds.Right - 50, bounds.Y + (bounds.Height - 22) / 2, 44, 22);
            bool on = status == Status.On;
            using (Brush b = new SolidBrush(on ? Color.LimeGreen : Color.Gray))
                g.FillRectangle(b, sw);
            g.DrawRectangle(Pens.White, sw);
            g.DrawString(on ? "On" : "Off", MainFont, Brushes.White, sw.X + 8, sw.Y + 3);
        }

        public override void OnMouseUp(int X, int Y, bool IsSamePoint)
        {
            if (IsSamePoint)
                CurrentStatus = status == Status.On ? Status.Off : Status.On;
        }
    }
}
