using System;
using MichyPrima.ManilaDotNetSDK;
using fr.talvatec.transit.Properties;

namespace fr.talvatec.transit.controls {
    /// <summary>
    /// A row for a followed train. Its height and icon depend on whether there is a delay and on
    /// the screen size.
    /// </summary>
    class SuiviCheckBoxItem : ManilaPanelCheckBoxItem {

        public SuiviCheckBoxItem(SuiviTrain suivi) {
            // Tag shadows the base member, so it can only be read through a SuiviCheckBoxItem
            // reference.
            Tag = suivi;

            MainText = " " + suivi.Ville;

            // A null Retard, or one starting with "Arr", gets the normal icon. A text starting
            // with "Arr" still gets a second line and the taller row, but not the red style.
            if (suivi.Retard == null || suivi.Retard.StartsWith("Arr")) {
                if (Program.LargeScreen) {
                    Image = Resources.Time_64;
                    Height = 80;
                } else {
                    Image = Resources.Time_32;
                    Height = 40;
                }
                SecondaryText = " " + suivi.Train + " / " +
                    suivi.Heure + " / " +
                    suivi.Quai;
                if (suivi.Retard != null) {
                    SecondaryText += "\n " + suivi.Retard;
                    Height += Height / 4;
                }
            } else {
                // The red rows are 25% taller than the normal ones (100 vs 80, and 50 vs 40), to
                // fit the extra Retard line.
                if (Program.LargeScreen) {
                    Image = Resources.Time_64_red;
                    Height = 100;
                } else {
                    Image = Resources.Time_32_red;
                    Height = 50;
                }
                SecondaryText = " " + suivi.Train + " / " +
                    suivi.Heure + " / " +
                    suivi.Quai + "\n " +
                    suivi.Retard;

            }
        }

        public object Tag { get; set; }
    }

}
