/*
 * Takes favourites through the real forms: a board is opened from a station picker,
 * btnFavorite_Click stores it in Program.fIntro.favorites, and FavoriteForm lists, opens, checks
 * and removes it. Both tests use the forms held by Program and clear the favourites list first,
 * because that list is shared by every test. AnswerMessageBoxes gives the reply to each message
 * box and returns their texts, so each prompt is checked by its wording.
 */
using System;
using System.Windows.Forms;
using fr.talvatec.transit.controls;
using fr.talvatec.transit.forms;
using MichyPrima.ManilaDotNetSDK;
using Xunit;
using static fr.talvatec.transit.tests.TestHelpers;

namespace fr.talvatec.transit.tests
{
    public class FavoriteTests
    {
        /// <summary>
        /// Taps a station row as the picker shows it and waits for its board.
        /// </summary>
        static void OpenBoard(MainForm form, string name, string id, bool arrival)
        {
            form.Show();
            GareListItem gare = new GareListItem { Text = name, Gare = id, DftArrivee = arrival };
            // A true last argument acts as a tap; the board loads in the background, so the wait
            // lasts until the favourite button shows and the list is enabled again.
            gare.OnMouseUp(0, 0, true);
            WaitFor(() => Field<GlossButton>(form, "btnFavorite").Visible && Field<KListControl>(form, "KListControl1").Enabled);
        }

        [Fact]
        public void BoardIsAddedOnceListedOpenedAndRemoved()
        {
            TestServices.Start();
            Program.fIntro.favorites.Clear();
            MainForm form = Program.fArrivees;
            OpenBoard(form, "Le Mans", "LMS", true);

            // The first click adds the favourite and the second finds the same query already
            // stored, so only one favourite results.
            Assert.Equal(new[] { "Nouveau favori ajouté" },
                AnswerMessageBoxes(DialogResult.OK, () => Call(form, "btnFavorite_Click", null, EventArgs.Empty)));
            Assert.Equal(new[] { "Ce favori existe déjà !" },
                AnswerMessageBoxes(DialogResult.OK, () => Call(form, "btnFavorite_Click", null, EventArgs.Empty)));
            Favorite fav = Assert.Single(Program.fIntro.favorites);
            // A station opened with DftArrivee true gives an arrivals query and Depart false.
            Assert.Equal(Program.UrlPathTrainsArrivee + "gare=LMS", fav.Query);
            Assert.False(fav.Depart);
            form.Hide();

            FavoriteForm favorites = Program.fFavorites;
            favorites.Show();
            favorites.RefreshList();
            KListControl list = Field<KListControl>(favorites, "ListeFavoris");
            FavoriteCheckBoxItem item = (FavoriteCheckBoxItem)list[0];
            Assert.Equal("Le Mans", item.MainText);
            KListControl board = Field<KListControl>(form, "KListControl1");
            // Clearing the board first means the wait below can only be met by rows loaded from
            // opening the favourite.
            board.Clear();
            Assert.Equal(new[] { "Ouvrir ce favori ?" }, AnswerMessageBoxes(DialogResult.Yes, () => item.OnMouseUp(10, 10, true)));
            WaitFor(() => board.Count > 0 && board.Enabled);
            Assert.True(form.Visible);
            // Row 0 is the row that switches direction, tapped in the next test, so the first
            // train is at index 1.
            Assert.Equal("Paris Montparnasse", ((ResultListItem)board[1]).Text);
            form.Hide();

            // All checks the single item and Inverse unchecks it, so the first Remove finds
            // nothing checked and the list keeps its one item.
            Field<MenuItem>(favorites, "MenuAll").PerformClick();
            Assert.True(item.Checked);
            Field<MenuItem>(favorites, "MenuInverse").PerformClick();
            Assert.False(item.Checked);
            Field<MenuItem>(favorites, "MenuRemove").PerformClick();
            Assert.Equal(1, list.Count);
            item = (FavoriteCheckBoxItem)list[0];
            // A tap near the right edge toggles the check box instead of asking to open the
            // favourite.
            item.OnMouseUp(list.Width - 5, 10, true);
            Assert.True(item.Checked);
            Field<MenuItem>(favorites, "MenuRemove").PerformClick();
            Assert.Empty(Program.fIntro.favorites);
            Assert.Equal(0, list.Count);
            favorites.Hide();
        }

        [Fact]
        public void FavouriteTakesTheDirectionOfTheCachedBoardOnScreen()
        {
            TestServices.Start();
            Program.fIntro.favorites.Clear();
            MainForm form = Program.fMain;
            OpenBoard(form, "Le Mans", "LMS", false);
            KListControl board = Field<KListControl>(form, "KListControl1");
            // The first tap on row 0 switches the board to arrivals, whose rows load in the
            // background; the second switches back to departures, and the assertion right after it
            // reads Nantes with no wait.
            board[0].OnMouseUp(0, 0, true);
            WaitFor(() => board.Enabled && board[1] is ResultListItem && ((ResultListItem)board[1]).Text == "Paris Montparnasse");
            board[0].OnMouseUp(0, 0, true);
            Assert.Equal("Nantes", ((ResultListItem)board[1]).Text);

            // The favourite takes the direction on screen, departures, and so gets the departures
            // query with Depart true.
            AnswerMessageBoxes(DialogResult.OK, () => Call(form, "btnFavorite_Click", null, EventArgs.Empty));
            Favorite fav = Assert.Single(Program.fIntro.favorites);
            Assert.Equal(Program.UrlPathTrainsDepart + "gare=LMS", fav.Query);
            Assert.True(fav.Depart);
            Program.fIntro.favorites.Clear();
            // Returns the shared departure form to its station list before it is hidden.
            Call(form, "MenuReset_Click", null, EventArgs.Empty);
            WaitFor(() => board.Enabled);
            form.Hide();
        }
    }
}
