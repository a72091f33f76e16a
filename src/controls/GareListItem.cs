/*
 * A station row in a KListControl list that, when tapped, builds a station-board URL and runs it
 * through an InputProcessor on a new thread. DftArrivee selects the arrivals or the departures
 * form, both for the status display and for the endQuery completion handler. Transilien selects
 * the Transilien URL instead. Rows alternate light and dark fills by YIndex and are separated by a
 * black and white line pair.
 */
using System.Drawing;
using MichyPrima.ManilaDotNetSDK;
using fr.talvatec.transit.utils;
using fr.talvatec.transit.Properties;

namespace fr.talvatec.transit.controls
{
    class GareListItem : MichyPrima.ManilaDotNetSDK.KListControl.IKListItem
    {
        public string Gare { get; set; }
        public string Id { get; set; }
        public bool Transilien { get; set; }
        public bool DftArrivee { get; set; }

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
                
                // The chosen form is locked and shows the searching status before the query is
                // built and the thread is started.
                if (DftArrivee)
                {
                    // The form shows Text, the displayed label, while the query uses Gare and Id.
                    Program.fArrivees.SetText(Text);
                    Program.fArrivees.lockApp();
                    Program.fArrivees.SetStatus(Resources.STATUS_SEARCHING);
                }
                else
                {
                    Program.fMain.SetText(Text);
                    Program.fMain.lockApp();
                    Program.fMain.SetStatus(Resources.STATUS_SEARCHING);
                }

                InputProcessor m_proc = new InputProcessor();
                // Transilien is checked first, so such a row always uses the Transilien URL even
                // with DftArrivee set, while its completion still goes to the arrivals form when
                // DftArrivee is true. Gare and Id are appended to the URL as they are.
                if (Transilien)
                    m_proc.Query = Program.UrlPathTransiliens + "garedepart=" + Gare + "&villedepart=" + Id;
                else if (DftArrivee)
                    m_proc.Query = Program.UrlPathTrainsArrivee + "gare=" + Gare;
                else
                    m_proc.Query = Program.UrlPathTrainsDepart + "gare=" + Gare;

                if (DftArrivee)
                    m_proc.OnProcessingDone += Program.fArrivees.endQuery;
                else
                    m_proc.OnProcessingDone += Program.fMain.endQuery;

                System.Threading.Thread m_thread;
                m_thread = new System.Threading.Thread(m_proc.validateInput);
                m_thread.Start();
            }
        }

        public KListControl Parent { get; set; }

        public void Render(Graphics g, Rectangle bounds, bool param1)
        {
            string s = Text;
            Font f = font;

            SizeF size = g.MeasureString(s, font);
            if (size.Width > bounds.Width)
            {
                size = g.MeasureString(s, fontSmall);
                f = fontSmall;
            }

            int xOffset = (int)((bounds.Width / 2) - (size.Width / 2));
            int yOffset = (int)(bounds.Y + (bounds.Height / 2) - (size.Height / 2));

            // Even YIndex rows get the light fill and odd ones the dark fill: rows 0, 2 and 4 are
            // light, rows 1 and 3 dark.
            if (YIndex % 2 == 0)
                g.DrawImage(GraphicUtils.GetLightFill(bounds.Width, bounds.Height), bounds.X, bounds.Y);
            else
                g.DrawImage(GraphicUtils.GetDarkFill(bounds.Width, bounds.Height), bounds.X, bounds.Y);

            g.DrawString(s, f, new SolidBrush(Color.Black), xOffset, yOffset);

            // The black line lies on the row's last pixel row and the white one on the first pixel
            // row below it; both run from x 0 to bounds.Width.
            g.DrawLine(new Pen(Color.Black), 0, bounds.Y + bounds.Height - 1, bounds.Width, bounds.Y + bounds.Height - 1);
            g.DrawLine(new Pen(Color.White), 0, bounds.Y + bounds.Height, bounds.Width, bounds.Y + bounds.Height);
        }

        public int YIndex { get; set; }
    }
}
