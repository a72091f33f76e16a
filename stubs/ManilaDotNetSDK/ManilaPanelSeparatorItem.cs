// Stand-in for MichyPrima.ManilaDotNetSDK (the phone UI library, which can't be had here):
// a section title row.
using System.Drawing;

namespace MichyPrima.ManilaDotNetSDK
{
    public class ManilaPanelSeparatorItem : ManilaPanelItem
    {
        public ManilaPanelSeparatorItem() : base(22)
        {
        }

        public string Text
        {
            get { return MainText; }
            set { MainText = value; }
        }

        public override void Render(Graphics g, Rectangle bounds, bool param1)
        {
            RenderTexts(g, bounds, 5, Color.FromArgb(60, 60, 60), Color.White);
        }

        public override void OnMouseUp(int X, int Y, bool IsSamePoint)
        {
        }
    }
}
