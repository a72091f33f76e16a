/*
 * Shows a window with the program's name, the running assembly's version and a one-line
 * description under a header; closing the window only hides it, so the same instance can be shown
 * again.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MichyPrima.ManilaDotNetSDK;

namespace fr.talvatec.transit.forms
{
    /// <summary>
    /// Formulaire A propos : nom et version du programme.
    /// </summary>
    public class AboutForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu1;
        private Label text;
        private ManilaHeader header;

        public AboutForm()
        {
            InitializeComponent();
            this.header.Text = Properties.Resources.HEADER_ABOUT;
            this.text.Text = "InfoTrafic Trains\r\nVersion " + Assembly.GetExecutingAssembly().GetName().Version +
                "\r\n\r\nHoraires des trains en temps réel : départs, arrivées, Transiliens, favoris et suivi des trains.";
        }

        private void AboutForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close keeps a modeless form from being disposed; the form is hidden
            // instead and its controls stay usable.
            e.Cancel = true;
            this.Hide();
        }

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
            this.mainMenu1 = new MainMenu();
            this.text = new Label();
            this.header = new ManilaHeader();
            this.SuspendLayout();
            // 
            // text
            // 
            this.text.BackColor = Color.DimGray;
            this.text.Dock = DockStyle.Fill;
            this.text.ForeColor = Color.White;
            this.text.Font = new Font("Tahoma", 10F, FontStyle.Regular);
            this.text.Location = new Point(0, 25);
            this.text.Name = "text";
            this.text.Padding = new Padding(5);
            this.text.Size = new Size(240, 243);
            // 
            // header
            // 
            this.header.Dock = DockStyle.Top;
            this.header.Location = new Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new Size(240, 25);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(240, 268);
            this.Controls.Add(this.text);
            this.Controls.Add(this.header);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.Text = "InfoTrafic Trains :: A propos";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AboutForm_Closing);
            this.ResumeLayout(false);
        }
    }
}
