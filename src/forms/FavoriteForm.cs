using System;
using System.Collections.Generic;
using System.Windows.Forms;
using fr.talvatec.transit.controls;
using System.Drawing;
using MichyPrima.ManilaDotNetSDK;

namespace fr.talvatec.transit.forms
{
    /// <summary>
    /// Formulaire de gestion des favoris.
    /// </summary>
    public class FavoriteForm : Form
    {
        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu1;
        private MenuItem MenuItem1;
        private MenuItem MenuItem2;
        private MenuItem MenuNone;
        private MenuItem MenuAll;
        private MenuItem MenuInverse;
        private MenuItem MenuItem4;
        private MenuItem MenuRemove;
        private ManilaHeader Header;
        private KListControl ListeFavoris;

        #region Constructeurs et methodes publiques

        /// <summary>
        /// Constructeur appele lors de l'affichage du formulaire.
        /// </summary>
        public FavoriteForm()
        {
            // Initialise le composant
            InitializeComponent();
        }

        /// <summary>
        /// Evenement déclenché lors du chargement du formulaire.
        /// </summary>
        private void Favorite_Load(object sender, EventArgs e)
        {
            // On charge le header
            Header.Text = Properties.Resources.HEADER_FAVORIS;
        }

        #endregion

        /// <summary>
        /// Evenement déclenché quand on clique sur Acceuil.
        /// </summary>
        private void MenuReturn_Click(object sender, EventArgs e)
        {
            // Hide keeps this instance and its list alive so it can be shown again; RefreshList is
            // public so the list can be rebuilt before that.
            Hide();
        }

        /// <summary>
        /// Evenement déclenché quand on clique sur Quitter.
        /// </summary>
        private void MenuQuit_Click(object sender, EventArgs e)
        {
            Program.CloseAllAndExit();
        }

        /// <summary>
        /// Evenement déclenché quand on clique sur Tout deselectionner (Sélection).
        /// </summary>
        private void MenuNone_Click(object sender, EventArgs e)
        {
            // A failed cast ends the loop silently; items before it keep their new state.
            try
            {
                // Pour chaque element, on met a false
                for (int i = 0; i < this.ListeFavoris.Count; i++)
                {
                    // Conversion en listitem (le tag est utile)
                    var currentItem = (ManilaPanelCheckBoxItem)this.ListeFavoris[i];

                    currentItem.Checked = false;
                }
            }
            catch (Exception ) { }
        }

        /// <summary>
        /// Evenement déclenché quand on clique sur Tout selectionner (Sélection).
        /// </summary>
        private void MenuAll_Click(object sender, EventArgs e)
        {
            // Same rule as for Aucun: a failure stops the loop and leaves earlier items ticked.
            try
            {
                // Pour chaque element, on met a true
                for (int i = 0; i < this.ListeFavoris.Count; i++)
                {
                    // Conversion en listitem (le tag est utile)
                    var currentItem = (ManilaPanelCheckBoxItem)this.ListeFavoris[i];

                    currentItem.Checked = true;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Evenement déclenché quand on clique sur Inverse (Sélection).
        /// </summary>
        private void MenuInverse_Click(object sender, EventArgs e)
        {
            try
            {
                // Pour chaque element, on change
                for (int i = 0; i < this.ListeFavoris.Count; i++)
                {
                    // Conversion en listitem (le tag est utile)
                    var currentItem = (ManilaPanelCheckBoxItem)this.ListeFavoris[i];

                    // Each item flips on its own, so ticked items become unticked and the others
                    // ticked.
                    currentItem.Checked = !currentItem.Checked;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Evenement déclenché quand on clique sur Effacer éléments (Sélection).
        /// </summary>
        private void MenuRemove_Click(object sender, EventArgs e)
        {
            // Any exception ends the loop silently, so favourites removed before it stay removed.
            // RefreshList still runs after the catch, so the list always matches the collection.
            try
            {
                // Pour chaque element coché, on dégage le favori
                for (int i = 0; i < this.ListeFavoris.Count; i++)
                {
                    // Conversion en listitem (le tag est utile)
                    var currentItem = (FavoriteCheckBoxItem)this.ListeFavoris[i];

                    if (currentItem.Checked)
                    {
                        // Only the backing collection shrinks here. The list control is untouched
                        // until RefreshList, so index i still lines up with the displayed items
                        // throughout the loop.
                        Program.fIntro.favorites.Remove((Favorite)currentItem.Tag);
                    }
                }
            }
            catch (Exception) { }

            // On rafraichit
            RefreshList();
        }

        /// <summary>
        /// Rafraichi la liste.
        /// </summary>
        public void RefreshList()
        {
            // On supprime
            ListeFavoris.Clear();

            // On réajoute
            int index = 0;
            FavoriteCheckBoxItem item;
            // The list was cleared just before, so each favourite appears once. YIndex follows the
            // collection's order from 0: three favourites get 0, 1 and 2.
            foreach (var element in Program.fIntro.favorites)
            {
                // Création de l'element en fonction du type.
                item = new FavoriteCheckBoxItem(element);

                // Son index Y
                item.YIndex = index++;

                // Empilage
                this.ListeFavoris.AddItem(item);
            }
        }

        /// <summary>
        /// Libère les ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are only disposed on an explicit Dispose, not from the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class must run in both cases.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Construction des controles du formulaire.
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
            this.ListeFavoris = new KListControl();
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
            // ListeFavoris
            // 
            this.ListeFavoris.BackColor = Color.White;
            this.ListeFavoris.Dock = DockStyle.Fill;
            this.ListeFavoris.Location = new Point(0, 25);
            this.ListeFavoris.Name = "ListeFavoris";
            this.ListeFavoris.Size = new Size(240, 243);
            this.ListeFavoris.TabIndex = 1;
            // 
            // FavoriteForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(240, 268);
            this.Controls.Add(this.ListeFavoris);
            this.Controls.Add(this.Header);
            this.Menu = this.mainMenu1;
            this.Name = "FavoriteForm";
            this.Text = "Favoris";
            this.Load += new EventHandler(this.Favorite_Load);
            this.ResumeLayout(false);
        }
    }
}
