/*
 * A user control drawn as a glossy button with a centered caption and an optional centered icon.
 * OnPaint keeps two cached background bitmaps, one for the normal look and one for the pushed
 * look, and rebuilds both only when the size or BackColor has changed since the last build. Mouse
 * down and mouse up switch m_state and invalidate, so the next paint picks the matching bitmap.
 * disposeBitmaps releases the cache, both before each rebuild and when the control is disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using fr.talvatec.transit.utils;

namespace fr.talvatec.transit.controls
{
    public class GlossButton : UserControl
    {
        /// <summary>
        /// Chooses which cached background OnPaint draws; m_state starts at its zero value, which
        /// is Normal.
        /// </summary>
        public enum States { Normal, Pushed };

        /// <summary>
        /// Together with lastHeight and lastWidth, this records what the cached bitmaps were built
        /// for; a change in any of the three makes OnPaint rebuild them.
        /// </summary>
        private Color lastColor = Color.Black;

        #region Automatic Designer code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The cached backgrounds are released whether disposing is true or false.
            disposeBitmaps();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GlossButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "GlossButton";
            this.Size = new System.Drawing.Size(117, 83);
            this.ResumeLayout(false);
        }
        #endregion

        #region Properties

        Icon _icon;
        /// <summary>
        /// Setting the icon invalidates the control, so it appears on the next paint.
        /// </summary>
        public Icon Icon
        {
            get { return _icon; }
            set { _icon = value; Invalidate(); }
        }

        string _text;
        /// <summary>
        /// Like Icon, setting the caption invalidates the control and it is redrawn with the new
        /// text.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; Invalidate(); }
        }

        #endregion

        public GlossButton()
        {
            InitializeComponent();
        }

        #region Privates

		/// <summary>
		/// Each Graphics is disposed before the bitmap it draws on. The fields still point at the
		/// disposed objects afterwards, so OnPaint reassigns all four right after calling this.
		/// </summary>
		private void disposeBitmaps()
		{
            if (normalBgGfx != null)
                normalBgGfx.Dispose();
            if(normalBg!=null)
				normalBg.Dispose();
            if(pushedBgGfx!=null)
				pushedBgGfx.Dispose();
            if(pushedBg!=null)
				pushedBg.Dispose();
		}
        
		#endregion

        private Bitmap normalBg;
        private Bitmap pushedBg;

        private Graphics normalBgGfx;
        private Graphics pushedBgGfx;

        /// <summary>
        /// Both sizes are zero until the first build, so the first paint of a control with a
        /// nonzero size always builds the bitmaps.
        /// </summary>
        private int lastHeight;
        private int lastWidth;

        private States m_state;

        #region Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
			// Measured on every paint, whether or not the cache is rebuilt, because it is used to
			// center the caption.
			SizeF tdim = e.Graphics.MeasureString(this.Text, this.Font);
			
			if(lastHeight != this.Height || lastWidth != this.Width || !this.BackColor.Equals(lastColor))
			{
				disposeBitmaps();
				
				// Lighter shade of BackColor: each channel is multiplied by 1.2 and capped at 255,
				// so R 200 gives 240 and R 220 gives 264, capped to 255. The three-argument
				// FromArgb makes the shade fully opaque.
				Color color600 = Color.FromArgb((int)Math.Min(255, (this.BackColor.R*1.2)), (int)Math.Min(255, (this.BackColor.G*1.2)), (int)Math.Min(255, (this.BackColor.B*1.2)));
					
				normalBg = new Bitmap(this.Width, this.Height);
				pushedBg = new Bitmap(this.Width, this.Height);
				
				normalBgGfx = Graphics.FromImage(normalBg);
				pushedBgGfx = Graphics.FromImage(pushedBg);
				
				// The normal look has a gradient from white to the lighter shade on the top half
				// and solid BackColor on the bottom half, split at the integer Height / 2.
				GradientFill.Fill(normalBgGfx, new Rectangle(0,0,this.Width, this.Height / 2),
                	Color.White, color600, GradientFill.FillDirection.TopToBottom); // white rectangle
				normalBgGfx.FillRectangle(new SolidBrush(this.BackColor), new Rectangle(0, this.Height / 2, this.Width, this.Height / 2));
				
				
				// Both rectangles are one pixel smaller than the bitmap so their right and bottom
				// edges stay inside it. The wide BackColor border is drawn first and the thin
				// lighter line on top of it.
				normalBgGfx.DrawRectangle(new Pen(this.BackColor, 2), new Rectangle(0,0, this.Width - 1, this.Height - 1));//background rect border
                normalBgGfx.DrawRectangle(new Pen(color600, 1), new Rectangle(0,0, this.Width - 1, this.Height - 1));//gloss rect border

                // The pushed look uses a full-height gradient from black to the lighter shade,
                // with a black border under a thin white one.
                GradientFill.Fill(pushedBgGfx, new Rectangle(0,0,this.Width, this.Height),
                	Color.Black, color600, GradientFill.FillDirection.TopToBottom); // black rectangle
                pushedBgGfx.DrawRectangle(new Pen(Color.Black, 2), new Rectangle(0,0, this.Width - 1, this.Height - 1));//border black
                pushedBgGfx.DrawRectangle(new Pen(Color.White, 1), new Rectangle(0,0, this.Width - 1, this.Height - 1));//border white
                
                lastHeight = this.Height;
                lastWidth = this.Width;
                lastColor = this.BackColor;
			}
			
            if (m_state.Equals(States.Normal))
                e.Graphics.DrawImage(normalBg, 0, 0);
            else
                e.Graphics.DrawImage(pushedBg, 0, 0);

            // The icon and the caption are centered on the same point, so the text is drawn over
            // the icon. The text position is computed the same way in both branches.
            if(Icon!=null)
            {
                // With Width 117 and a caption 40 wide, 117/2 is 58 in integer math, and 58 minus
                // 20 gives x = 38.
                int x = (int) (this.Width/2 - tdim.Width/2);
                int y = (int) (this.Height/2 - tdim.Height/2);
                e.Graphics.DrawIcon(Icon, this.Width/2 - Icon.Width/2, this.Height/2 - Icon.Height/2);
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                    e.Graphics.DrawString(this.Text, this.Font, brush, x, y);
            }
            else
            {
                int x = (int)(this.Width / 2 - tdim.Width / 2);
                int y = (int)(this.Height / 2 - tdim.Height / 2);
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                    e.Graphics.DrawString(this.Text, this.Font, brush, x, y);
            }
        }

        /// <summary>
        /// Focus is taken before the base class raises MouseDown, and the repaint then shows the
        /// pushed bitmap.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_state = States.Pushed;
            this.Focus();
            base.OnMouseDown(e);
            this.Invalidate();
        }

        /// <summary>
        /// The state returns to Normal on release wherever the pointer is.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_state = States.Normal;
            base.OnMouseUp(e);
            this.Invalidate();
        }

        /// <summary>
        /// Only invalidates; OnPaint sees that the size differs from lastWidth or lastHeight and
        /// rebuilds the bitmaps.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }

        #endregion
    }
}
