namespace fr.talvatec.transit.forms
{
    partial class HelpForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.TextBox text;
        private MichyPrima.ManilaDotNetSDK.ManilaHeader header;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpForm));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.text = new System.Windows.Forms.TextBox();
            this.header = new MichyPrima.ManilaDotNetSDK.ManilaHeader();
            this.SuspendLayout();
            // 
            // text
            // 
            this.text.BackColor = System.Drawing.Color.DimGray;
            this.text.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.text.ForeColor = System.Drawing.Color.White;
            this.text.Location = new System.Drawing.Point(0, 25);
            this.text.Multiline = true;
            this.text.Name = "text";
            this.text.ReadOnly = true;
            this.text.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.text.Size = new System.Drawing.Size(240, 243);
            this.text.TabIndex = 0;
            this.text.Text = resources.GetString("text.Text");
            // 
            // header
            // 
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(240, 25);
            // 
            // HelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.text);
            this.Controls.Add(this.header);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.Text = "InfoTrafic Trains :: Aide";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.HelpForm_Closing);
            this.ResumeLayout(false);
        }
    }
}
