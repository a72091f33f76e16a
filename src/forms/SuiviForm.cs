/*
 * Lists the followed trains held in Program.fIntro.suivis as check-box rows. The Selection menu
 * can check none of them, all of them or the inverse of the current checks, and can stop following
 * the checked trains. RefreshList rebuilds every row from that shared collection, and
 * MenuRemove_Click calls it after stopping trains. Accueil only hides the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using fr.talvatec.transit.controls;
using MichyPrima.ManilaDotNetSDK;

namespace fr.talvatec.transit.forms
{
    /// <summary>
    /// Formulaire de gestion des trains suivis.
    /// </summary>
    public class SuiviForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu1;
        private MenuItem MenuItem1;
        private MenuItem MenuItem2;
        private MenuItem MenuNone;
        private MenuItem MenuAll;
        private MenuItem MenuInverse;
        private MenuItem MenuItem4;
        private MenuItem MenuRemove;
        private ManilaHeader Header;
        private KListControl ListeSuivis;

        public SuiviForm()
        {
            InitializeComponent();
            Header.Text = Properties.Resources.HEADER_SUIVI;
        }

        /// <summary>
        /// Evenement déclenché quand on clique sur Accueil.
        /// </summary>
        private void MenuReturn_Click(object sender, EventArgs e)
        {
            // Hides the form rather than closing it, so the instance and its rows are kept.
            Hide();
        }

        /// <summary>
        /// Donne à chaque case la valeur calculée à partir de son état actuel.
        /// </summary>
        private void SetChecks(Func<bool, bool> state)
        {
            // Each row is cast to ManilaPanelCheckBoxItem, so a row of any other type makes the
            // cast throw InvalidCastException.
            for (int i = 0; i < this.ListeSuivis.Count; i++)
            {
                var currentItem = (ManilaPanelCheckBoxItem)this.ListeSuivis[i];
                // The delegate gets the row's current state: with rows checked true, false,
                // Inverse (c => !c) gives false, true, while None and All ignore the argument.
                currentItem.Checked = state(currentItem.Checked);
            }
        }

        private void MenuNone_Click(object sender, EventArgs e)
        {
            SetChecks(c => false);
        }

        private void MenuAll_Click(object sender, EventArgs e)
        {
            SetChecks(c => true);
        }

        private void MenuInverse_Click(object sender, EventArgs e)
        {
            SetChecks(c => !c);
        }

        /// <summary>
        /// Evenement déclenché quand on clique sur Effacer éléments : le suivi des trains cochés
        /// est arrêté.
        /// </summary>
        private void MenuRemove_Click(object sender, EventArgs e)
        {
            // The rows are rebuilt only after this loop, so they are not replaced while they are
            // being read by index.
            for (int i = 0; i < this.ListeSuivis.Count; i++)
            {
                var currentItem = (SuiviCheckBoxItem)this.ListeSuivis[i];
                if (currentItem.Checked)
                    Program.fIntro.stopFollowingUpTrain((SuiviTrain)currentItem.Tag);
            }
            // Rebuilds the rows from Program.fIntro.suivis after the stops, so the list shows that
            // collection as it now stands.
            RefreshList();
        }

        /// <summary>
        /// Rafraichit la liste, un élément par train suivi, dans l'ordre du suivi.
        /// </summary>
        public void RefreshList()
        {
            // Clearing first keeps each refresh from adding a second copy of every row.
            ListeSuivis.Clear();
            int index = 0;
            // Iterates over a copy of suivis, so the rows are built from a snapshot of the shared
            // collection rather than from the collection itself.
            foreach (SuiviTrain suivi in new List<SuiviTrain>(Program.fIntro.suivis))
            {
                SuiviCheckBoxItem item = new SuiviCheckBoxItem(suivi);
                // YIndex counts up from 0 in the order of suivis, so three followed trains get 0,
                // 1 and 2.
                item.YIndex = index++;
                this.ListeSuivis.AddItem(item);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a Selection submenu holding Aucun, Tous, Inverse, a "-" separator and Effacer
        /// éléments, and a top-level Accueil item; the list fills the space below the header.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.MenuItem2 = new MenuItem();
            this.MenuNone = new MenuItem();
            this.MenuAll = new MenuItem();
            this.MenuInverse = new MenuItem();
            this.MenuItem4 = new MenuItem();
            this.MenuRemove = new MenuItem();
            this.MenuItem1 = new MenuItem();
            this.Header = new ManilaHeader();
            this.ListeSuivis = new KListControl();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.MenuItem2);
            this.mainMenu1.MenuItems.Add(this.MenuItem1);
            // 
            // MenuItem2
            // 
            this.MenuItem2.MenuItems.Add(this.MenuNone);
            this.MenuItem2.MenuItems.Add(this.MenuAll);
            this.MenuItem2.MenuItems.Add(this.MenuInverse);
            this.MenuItem2.MenuItems.Add(this.MenuItem4);
            this.MenuItem2.MenuItems.Add(this.MenuRemove);
            this.MenuItem2.Text = "Selection";
            // 
            // MenuNone
            // 
            this.MenuNone.Text = "Aucun";
            this.MenuNone.Click += new EventHandler(this.MenuNone_Click);
            // 
            // MenuAll
            // 
            this.MenuAll.Text = "Tous";
            this.MenuAll.Click += new EventHandler(this.MenuAll_Click);
            // 
            // MenuInverse
            // 
            this.MenuInverse.Text = "Inverse";
            this.MenuInverse.Click += new EventHandler(this.MenuInverse_Click);
            // 
            // MenuItem4
            // 
            this.MenuItem4.Text = "-";
            // 
            // MenuRemove
            // 
            this.MenuRemove.Text = "Effacer éléments";
            this.MenuRemove.Click += new EventHandler(this.MenuRemove_Click);
            // 
            // MenuItem1
            // 
            this.MenuItem1.Text = "Accueil";
            this.MenuItem1.Click += new EventHandler(this.MenuReturn_Click);
            // 
            // Header
            // 
            this.Header.Dock = DockStyle.Top;
            this.Header.Location = new Point(0, 0);
            this.Header.Name = "Header";
            this.Header.Size = new Size(240, 25);
            // 
            // ListeSuivis
            // 
            this.ListeSuivis.BackColor = Color.White;
            this.ListeSuivis.Dock = DockStyle.Fill;
            this.ListeSuivis.Location = new Point(0, 25);
            this.ListeSuivis.Name = "ListeSuivis";
            this.ListeSuivis.Size = new Size(240, 243);
            this.ListeSuivis.TabIndex = 1;
            // 
            // SuiviForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(240, 268);
            this.Controls.Add(this.ListeSuivis);
            this.Controls.Add(this.Header);
            this.Menu = this.mainMenu1;
            this.Name = "SuiviForm";
            this.Text = "Suivis";
            this.ResumeLayout(false);
        }
    }
}
