/*
 * Lets the user view and change the option flags held in Program. When the form loads, each on/off
 * item takes its state from its flag and is added to the list between separators, in top-to-bottom
 * order. Valider copies the item states back into Program, asks the intro form to save the
 * configuration, and then closes. Annuler closes without writing anything. Resizing rewraps two
 * long secondary texts according to the form's aspect ratio.
 */
using System;
using System.Windows.Forms;
using MichyPrima.ManilaDotNetSDK;
using fr.talvatec.transit.Properties;
using fr.talvatec.transit.utils;

namespace fr.talvatec.transit.forms {
    public partial class OptionForm : Form {

        public OptionForm() {

            InitializeComponent();

            // The secondary texts set below start on one line. OptionForm_Resize may replace them
            // with wrapped versions.
            header.Text = Resources.HEADER_OPTIONS;

            itemVibration.MainText = "Vibration";
            itemVibration.SecondaryText = "Active la vibration au toucher";

            itemAfficherTransiliens.MainText = "Gares Transiliens";
            itemAfficherTransiliens.SecondaryText = "Affiche/masque les gares Transiliens (et certains RER)";

            itemConfirmerFavoris.MainText = "Demande de confirmation";
            itemConfirmerFavoris.SecondaryText = "Active/désactive la confirmation à l'ouverture des favoris";

            itemAfficherTrains.MainText = "Gares trains";
            itemAfficherTrains.SecondaryText = "Affiche/masque les gares SNCF";

        }

        private void menuOK_Click(object sender, EventArgs e) {
            // Each flag becomes true only when its item is On. Any other status counts as off.
            Program.EnableHapticFeedback = (itemVibration.CurrentStatus == ManilaPanelOnOffItem.Status.On);
            Program.ShowTrains = (itemAfficherTrains.CurrentStatus == ManilaPanelOnOffItem.Status.On);
            Program.ShowTransiliens = (itemAfficherTransiliens.CurrentStatus == ManilaPanelOnOffItem.Status.On);
            Program.ConfirmFavorites = (itemConfirmerFavoris.CurrentStatus == ManilaPanelOnOffItem.Status.On);
            // Sauvegarde de la configuration :
            Program.fIntro.SaveConfiguration();
            // Fermeture du formulaire
            Close();
        }

        /// <summary>
        /// Program is written only in menuOK_Click, so closing here discards any toggles the user
        /// made.
        /// </summary>
        private void menuAnnuler_Click(object sender, EventArgs e) {
            // Fermeture du formulaire
            Close();
        }

        private void OptionForm_Load(object sender, EventArgs e) {
            // The index is incremented after each assignment. The items therefore get YIndex 0 to
            // 7 in the order they are added: separator, vibration, separator, trains, Transiliens,
            // separator, favourites confirmation, and a final separator.
            int index = 0;

            ManilaPanelSeparatorItem sep1 = new ManilaPanelSeparatorItem();
            sep1.Text = "Général";
            sep1.YIndex = index++;
            optionList.AddItem(sep1);

            // The item reflects the current flag each time the form loads, so a cancelled change
            // shows its old value the next time.
            if (Program.EnableHapticFeedback)
                itemVibration.CurrentStatus = ManilaPanelOnOffItem.Status.On;
            else
                itemVibration.CurrentStatus = ManilaPanelOnOffItem.Status.Off;
            itemVibration.YIndex = index++;
            optionList.AddItem(itemVibration);

            ManilaPanelSeparatorItem sep2 = new ManilaPanelSeparatorItem();
            sep2.Text = "Trains au départ";
            sep2.YIndex = index++;
            optionList.AddItem(sep2);

            if (Program.ShowTrains)
                itemAfficherTrains.CurrentStatus = ManilaPanelOnOffItem.Status.On;
            else
                itemAfficherTrains.CurrentStatus = ManilaPanelOnOffItem.Status.Off;
            itemAfficherTrains.YIndex = index++;
            optionList.AddItem(itemAfficherTrains);

            if (Program.ShowTransiliens)
                itemAfficherTransiliens.CurrentStatus = ManilaPanelOnOffItem.Status.On;
            else
                itemAfficherTransiliens.CurrentStatus = ManilaPanelOnOffItem.Status.Off;
            itemAfficherTransiliens.YIndex = index++;
            optionList.AddItem(itemAfficherTransiliens);


            ManilaPanelSeparatorItem sep3 = new ManilaPanelSeparatorItem();
            sep3.Text = "Favoris";
            sep3.YIndex = index++;
            optionList.AddItem(sep3);

            if (Program.ConfirmFavorites)
                itemConfirmerFavoris.CurrentStatus = ManilaPanelOnOffItem.Status.On;
            else
                itemConfirmerFavoris.CurrentStatus = ManilaPanelOnOffItem.Status.Off;
            itemConfirmerFavoris.YIndex = index++;
            optionList.AddItem(itemConfirmerFavoris);


            // The last separator has empty text and follows the favourites item.
            ManilaPanelSeparatorItem sep4 = new ManilaPanelSeparatorItem();
            sep4.Text = "";
            sep4.YIndex = index++;
            optionList.AddItem(sep4);

        }

        private void OptionForm_Resize(object sender, EventArgs e) {
            // The form is treated as wide when Width exceeds 1.6 × Height. At 400x240, 400 > 384,
            // so the single-line texts are kept. At 320x240, 320 > 384 is false, so the texts with
            // line breaks are used.
            if (Width > Height * 1.6) {
                itemConfirmerFavoris.SecondaryText = "Active/désactive la confirmation à l'ouverture des favoris";
                itemAfficherTransiliens.SecondaryText = "Affiche/masque les gares Transiliens (et certains RER)";
            } else {
                itemConfirmerFavoris.SecondaryText = "Active/désactive la confirmation à \nl'ouverture des favoris";
                itemAfficherTransiliens.SecondaryText = "Affiche/masque les gares \nTransiliens (et certains RER)";
            }
        }

    }
}
