/*
 * A KListControl row for one train result. initFields fills Text, Train, Temps, Quai and Retard
 * from the raw cells in Content, and Render reads those fields to paint the row. The fill
 * alternates with the parity of YIndex and switches to an error variant when Retard holds text
 * that does not start with "Arr". A tap builds a SuiviTrain from Query and the displayed fields
 * and, after confirmation, passes it to Program.fIntro.followUpTrain.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MichyPrima.ManilaDotNetSDK;
using static MichyPrima.ManilaDotNetSDK.KListControl;
using fr.talvatec.transit.utils;
using System.Collections.Generic;

namespace fr.talvatec.transit.controls
{
    class ResultListItem:IKListItem
    {
        /// <summary>
        /// The title font is used for the station text, the time and the platform. The regular font
        /// is used for the train and delay lines, and for station text too wide to fit before the
        /// time.
        /// </summary>
        private Font fontTitle = new Font("Tahoma", 12, FontStyle.Bold);
        private Font font = new Font("Tahoma", 9, FontStyle.Regular);

        /// <summary>
        /// Passed on into SuiviTrain when the row is tapped; initFields never sets it.
        /// </summary>
        public string Query { get; set; }
        public string Train { get; set; }
        public string Temps { get; set; }
        public string Quai { get; set; }
        public string Retard { get; set; }
        public string Gare { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// Raw cells for the row. initFields reads the first four and then clears the list.
        /// </summary>
        private List<string> _content = new List<string>();
        public List<string> Content { get { return (_content); } }
        private string _text;
        /// <summary>
        /// The setter invalidates only this row, and only when the value changes and a Parent is
        /// set.
        /// </summary>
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

        /// <summary>
        /// Any press lets the list scroll; the tap itself is handled on release.
        /// </summary>
        public void OnMouseDown(int X, int Y, ref bool DoScroll)
        {
            DoScroll = true;
        }

        /// <summary>
        /// When IsSamePoint is false the gesture was a drag and is ignored.
        /// </summary>
        public void OnMouseUp(int X, int Y, bool IsSamePoint)
        {
            if (IsSamePoint)
            {
                if (Program.EnableHapticFeedback)
                    CoreHelper.hapticFeedback();

                // A train name that contains "inconnu", in any letter case, cannot be followed,
                // and the user only gets a warning.
                if (Train.ToLower().Contains("inconnu"))
                    MessageBox.Show("Impossible de suivre un train inconnu.", Train, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                else
                {
                    SuiviTrain st = new SuiviTrain(Query, Text, Train, Quai, Retard, Temps);
                    // Duplicates are found with Contains on fIntro.suivis, so the result depends
                    // on how that collection compares SuiviTrain objects.
                    if (!Program.fIntro.suivis.Contains(st))
                    {
                        DialogResult result = MessageBox.Show("Voulez-vous ajouter ce train au suivi ?", Train, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.Yes)
                            Program.fIntro.followUpTrain(st);
                    }
                    else
                        MessageBox.Show("Ce train est déjà suivi !", Train, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Text sits on the first line at the left, with Train on the second line and Retard on the
        /// third. Temps is right-aligned on the first line and Quai on the second.
        /// </summary>
        public void Render(Graphics g, Rectangle bounds, bool param1)
        {
            String mText = Text;
            SizeF s = g.MeasureString(mText, fontTitle);

            int x = 5;
            int y = bounds.Y + 2;

            // Even rows get the light fill and odd rows the dark one. A null Retard, or one
            // starting with "Arr", keeps the normal fill; any other Retard selects the error fill.
            if (YIndex % 2 == 0)
            {
                if(Retard==null || Retard.StartsWith("Arr"))
                    g.DrawImage(GraphicUtils.GetLightFill(bounds.Width, bounds.Height), bounds.X, bounds.Y);
                else
                    g.DrawImage(GraphicUtils.GetLightErrorFill(bounds.Width, bounds.Height), bounds.X, bounds.Y);
            }
            else
            {
                if(Retard==null || Retard.StartsWith("Arr"))
                    g.DrawImage(GraphicUtils.GetDarkFill(bounds.Width, bounds.Height), bounds.X, bounds.Y);
                else
                    g.DrawImage(GraphicUtils.GetDarkErrorFill(bounds.Width, bounds.Height), bounds.X, bounds.Y);
            }

            // The black line is on the last pixel row of the bounds and the white line one row
            // below them.
            g.DrawLine(new Pen(Color.Black), bounds.X, bounds.Y + bounds.Height-1, bounds.Width, bounds.Y + bounds.Height-1);
            g.DrawLine(new Pen(Color.White), bounds.X, bounds.Y + bounds.Height, bounds.Width, bounds.Y + bounds.Height);

            SizeF s2 = g.MeasureString(Train, font);

            x = 5;
            // The second line starts below the title-font height of Text: with bounds.Y 100 and
            // s.Height 19, y is 121. Retard goes one more regular-font line lower.
            y = (int)(s.Height + bounds.Y + 2);
            g.DrawString(Train, font, new SolidBrush(Color.Black),
                    x, y);

            if(Retard!=null)
            {
                x = 5;
                y += (int)s2.Height;
                g.DrawString(Retard, font, new SolidBrush(Color.Black),
                    x, y);
            }

            // Temps is right-aligned with a 5-pixel margin, and the resulting x is then used as
            // the limit for Text.
            s2 = g.MeasureString(Temps, fontTitle);
            x = (int)(bounds.Width - s2.Width - 5);
            y = bounds.Y + 2;
            g.DrawString(Temps, fontTitle, new SolidBrush(Color.Black),
                    x, y);

            // s is Text measured in the title font. With bounds 240 wide and Temps 50 wide, x is
            // 185, so a Text 200 wide is drawn in the regular font instead.
            if (s.Width > x)
                g.DrawString(mText, font, new SolidBrush(Color.Black),
                     5, bounds.Y + 2);
            else
                g.DrawString(mText, fontTitle, new SolidBrush(Color.Black),
                     5, bounds.Y + 2);

            // Quai is right-aligned on the same line as Train.
            s2 = g.MeasureString(Quai, fontTitle);
            x = (int)(bounds.Width - s2.Width - 5);
            y = (int)(s.Height + bounds.Y + 2);
            g.DrawString(Quai, fontTitle, new SolidBrush(Color.Black),
                    x, y);
        }

        /// <summary>
        /// Needs at least four cells: station text, train, time and platform. With fewer cells, the
        /// fields and Content stay unchanged.
        /// </summary>
        public void initFields()
        {
            if (Content.Count > 3)
            {
                Text = Content[0].Trim();
                Train = Content[1].Trim();
                Temps = Content[2].Trim();
                Quai = Content[3].Trim();

                // A time holding "retard" is "time - delay"; split on '-' keeps the first part as
                // time and the second, upper-cased, as Retard. Without a '-' the whole text stays
                // in Temps.
                if (Temps.Contains("retard"))
                {
                    // The red span markup is stripped first so it ends up in neither Temps nor
                    // Retard. For example, "12:30 - retard 10 min" gives Temps "12:30" and Retard
                    // "RETARD 10 MIN".
                    Temps = Temps.Replace("<span style=\"color:#FF0000;\">", "");
                    Temps = Temps.Replace("</span>", "");

                    String[] splitted = Temps.Split('-');
                    Temps = splitted[0].Trim();
                    if (splitted.Length > 1)
                        Retard = splitted[1].Trim().Replace("h  minutes","h").ToUpper();
                }

                // Once cleared, a second call finds fewer than four cells and does nothing until
                // Content is refilled.
                Content.Clear();
            }
        }
}
}
