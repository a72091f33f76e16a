/*
 * A favorites-panel entry that, when tapped and confirmed (if Program.ConfirmFavorites is set),
 * replays the saved query on a new worker thread. Favorite.Depart picks the departures or the
 * arrivals form. That form is shown, locked and given a searching status, and its endQuery is
 * attached to the processor's completion event before the thread starts.
 */
using System.Windows.Forms;
using fr.talvatec.transit.utils;
using MichyPrima.ManilaDotNetSDK;
using System.Threading;

namespace fr.talvatec.transit.controls
{ 
    class FavoriteCheckBoxItem : ManilaPanelCheckBoxItem
    {
        public object Tag { get; set; }

        public FavoriteCheckBoxItem(Favorite favorite)
        {
            // Tag must hold a Favorite; the click handler casts it back.
            Tag = favorite;
            MainText = favorite.Gare;
            if (favorite.Depart)
                SecondaryText = "Trains au départ";
            else
                SecondaryText = "Trains à l'arrivée";

            OnClick+=FavoriteCheckBoxItem_OnClick;
        }

        private void FavoriteCheckBoxItem_OnClick(object Sender)
        {
            if (Program.EnableHapticFeedback) {
                CoreHelper.hapticFeedback();
            }

            Favorite fav = (Favorite)Tag;

            // Defaults to Yes so the favorite opens straight away when confirmation is turned off.
            DialogResult m_res = DialogResult.Yes;
            if (Program.ConfirmFavorites)
            {
                m_res = MessageBox.Show("Ouvrir ce favori ?",
                     fav.Gare, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
            if (m_res == DialogResult.Yes)
            {
                // Lancer la requête

                InputProcessor proc = new InputProcessor();
                proc.Query = fav.Query;

                // Afficher le bon formulaire
                if (fav.Depart)
                {
                    Program.fIntro.showNewForm(Program.fMain);
                    Program.fMain.SetText(fav.Gare);
                    Program.fMain.lockApp();
                    Program.fMain.SetStatus(Properties.Resources.STATUS_SEARCHING);
                    // The completion handler is attached before the thread is started, so the form
                    // is subscribed before validateInput begins.
                    proc.OnProcessingDone += Program.fMain.endQuery;
                }
                else
                {
                    Program.fIntro.showNewForm(Program.fArrivees);
                    Program.fArrivees.SetText(fav.Gare);
                    Program.fArrivees.lockApp();
                    Program.fArrivees.SetStatus(Properties.Resources.STATUS_SEARCHING);
                    proc.OnProcessingDone += Program.fArrivees.endQuery;
                }

                Thread th = new Thread(proc.validateInput);
                th.Start();
            }
        }
    }
}
