namespace fr.talvatec.transit.forms {
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    partial class OptionForm : Form {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        private MichyPrima.ManilaDotNetSDK.ManilaHeader header;
        private MichyPrima.ManilaDotNetSDK.KListControl optionList;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private MichyPrima.ManilaDotNetSDK.ManilaPanelOnOffItem itemVibration = new MichyPrima.ManilaDotNetSDK.ManilaPanelOnOffItem();
        private MichyPrima.ManilaDotNetSDK.ManilaPanelOnOffItem itemConfirmerFavoris = new MichyPrima.ManilaDotNetSDK.ManilaPanelOnOffItem();
        private MichyPrima.ManilaDotNetSDK.ManilaPanelOnOffItem itemAfficherTrains = new MichyPrima.ManilaDotNetSDK.ManilaPanelOnOffItem();
        private MichyPrima.ManilaDotNetSDK.ManilaPanelOnOffItem itemAfficherTransiliens = new MichyPrima.ManilaDotNetSDK.ManilaPanelOnOffItem();

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.header = new MichyPrima.ManilaDotNetSDK.ManilaHeader();
            this.optionList = new MichyPrima.ManilaDotNetSDK.KListControl();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Valider";
            this.menuItem1.Click += new System.EventHandler(this.menuOK_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Annuler";
            this.menuItem2.Click += new System.EventHandler(this.menuAnnuler_Click);
            // 
            // header
            // 
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(240, 25);
            // 
            // optionList
            // 
            this.optionList.BackColor = System.Drawing.Color.DimGray;
            this.optionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionList.ForeColor = System.Drawing.Color.White;
            this.optionList.Location = new System.Drawing.Point(0, 25);
            this.optionList.Name = "optionList";
            this.optionList.Size = new System.Drawing.Size(240, 243);
            this.optionList.TabIndex = 4;
            // 
            // OptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.optionList);
            this.Controls.Add(this.header);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.Text = "InfoTrafic Trains :: Options";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            this.Resize += new System.EventHandler(this.OptionForm_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
