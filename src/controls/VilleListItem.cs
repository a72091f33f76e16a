/*
 * A KListControl row for one town. Render centers the town name on an alternating light or dark
 * fill. A tap locks Program.fMain, shows the searching status and starts a station query for the
 * town's Id on a new thread. The query's completion is delivered to Program.fMain.endQuery through
 * the OnProcessingDone event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MichyPrima.ManilaDotNetSDK;
using static MichyPrima.ManilaDotNetSDK.KListControl;
using fr.talvatec.transit.utils;
using System.Threading;

namespace fr.talvatec.transit.controls
{
    class VilleListItem : IKListItem
    {
        /// <summary>
        /// The bold 9-point font is used only when the name is wider than the row in the 12-point
        /// font.
        /// </summary>
        private Font fontSmall = new Font("Tahoma", 9, FontStyle.Bold);
        private Font font = new Font("Tahoma", 12, FontStyle.Regular);

        public String Id { get; set; }
        private string _text;
        public string Text 
        { get { return (_text); } 
            set {
                if (_text != value)
                {
                    _text = value;
                    if (Parent != null)
                        Parent.Invalidate(this);
                }
            }
        }

        public System.Drawing.Rectangle Bounds { get; set; }
        public int Height { get; set; }
        public KListControl Parent { get; set; }
        public int YIndex { get; set; }

        public void OnMouseDown(int X, int Y, ref bool DoScroll)
        {
            DoScroll = true;
        }

        /// <summary>
        /// Only a tap, where press and release are at the same point, starts a search; drags are
        /// ignored.
        /// </summary>
        public void OnMouseUp(int X, int Y, bool IsSamePoint)
        {
            if (IsSamePoint)
            {
                if (Program.EnableHapticFeedback)
                    CoreHelper.hapticFeedback();

                Program.fMain.SetText(Text);
                Program.fMain.lockApp();
                Program.fMain.SetStatus(Properties.Resources.STATUS_SEARCHING);
                InputProcessor validator = new InputProcessor();
                // The query is Program.UrlPathGareDepart followed by "villedepart=" and this row's
                // Id.
                validator.Query = Program.UrlPathGareDepart + "villedepart=" + Id;
                // The handler is attached before the thread starts, so the completion event cannot
                // fire before anyone is listening.
                validator.OnProcessingDone += new InputProcessor.ProcessingDone(Program.fMain.endQuery);
                // validateInput runs on a new thread, so the tap handler returns at once.
                Thread t = new Thread(new ThreadStart(validator.validateInput));
                t.Start();
            }
        }

        public void Render(Graphics g, Rectangle bounds, bool param1)
        {
            String mText = Text;
            Font tFont = font;
            SizeF s = g.MeasureString(mText, font);
            // The name falls back to the small font only once. A name still wider than the bounds
            // in that font is drawn anyway.
            if (s.Width > bounds.Width)
            {
                s = g.MeasureString(mText, fontSmall);
                tFont = fontSmall;
            }

            // Centered both ways: with bounds 240 wide and text 100 wide, x is 120 - 50 = 70.
            int x = (int)(bounds.Width / 2 - s.Width / 2);
            int y = (int)(bounds.Y + bounds.Height / 2 - s.Height / 2);

            if (YIndex % 2 == 0)
                g.DrawImage(GraphicUtils.GetLightFill(bounds.Width, bounds.Height), bounds.X, bounds.Y);
            else
                g.DrawImage(GraphicUtils.GetDarkFill(bounds.Width, bounds.Height), bounds.X, bounds.Y);

            g.DrawString(mText, tFont, new SolidBrush(Color.Black),
                    x, y);

            // Unlike the result rows, these separator lines start at x 0 rather than bounds.X.
            g.DrawLine(new Pen(Color.Black), 0, bounds.Y + bounds.Height-1, bounds.Width, bounds.Y + bounds.Height-1);
            g.DrawLine(new Pen(Color.White), 0, bounds.Y + bounds.Height, bounds.Width, bounds.Y + bounds.Height);
        }

        
    }
}
