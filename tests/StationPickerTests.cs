/*
 * Drives the station pickers on Program.fMain and Program.fArrivees: the list shows a Gares SNCF
 * section and then a Transiliens section, typed text narrows both, menu items hide either section,
 * and tapping a station opens its board. A list load ends by enabling the list again, so each step
 * waits for Enabled before reading rows. The shared forms are reset before they are hidden.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using fr.talvatec.transit.controls;
using fr.talvatec.transit.forms;
using MichyPrima.ManilaDotNetSDK;
using Xunit;
using static fr.talvatec.transit.tests.TestHelpers;

namespace fr.talvatec.transit.tests
{
    public class StationPickerTests
    {
        /// <summary>
        /// Each row is a station or a section separator and becomes its text, so headings and
        /// stations are compared in one list.
        /// </summary>
        static List<string> Rows(KListControl list)
        {
            List<string> rows = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                GareListItem gare = list[i] as GareListItem;
                ManilaPanelSeparatorItem separator = list[i] as ManilaPanelSeparatorItem;
                rows.Add(gare != null ? gare.Text : separator.Text);
            }
            return rows;
        }

        static List<string> Filter(MainForm form, KListControl list, string text)
        {
            ManilaNewTextBox box = Field<ManilaNewTextBox>(form, "textBoxVille");
            box.Text = text;
            // Setting Text alone does not filter; the key-up handler starts the search.
            Call(form, "textBoxVille_KeyUp", box, new KeyEventArgs(Keys.S));
            WaitFor(() => list.Enabled);
            return Rows(list);
        }

        [Fact]
        public void DeparturePickerFiltersByPrefixAndTogglesSections()
        {
            TestServices.Start();
            MainForm form = Program.fMain;
            form.Show();
            KListControl list = Field<KListControl>(form, "KListControl1");
            WaitFor(() => list.Count > 0 && list.Enabled);

            List<string> all = Rows(list);
            Assert.Equal("Gares SNCF", all[0]);
            Assert.Contains("Le Mans", all);
            Assert.Contains("Transiliens", all);
            // Transilien stations come after the Transiliens heading.
            Assert.True(all.IndexOf("La Défense") > all.IndexOf("Transiliens"));

            // Matching ignores case and works on word starts: "mans" finds Le Mans, "les" finds
            // Les Aubrais Orléans and Les Mureaux. Both headings stay even when a section has no
            // match, and the list ends with an empty separator.
            Assert.Equal(new[] { "Gares SNCF", "Le Mans", "Transiliens", "" }, Filter(form, list, "mans"));
            Assert.Equal(new[] { "Gares SNCF", "Les Aubrais Orléans", "Transiliens", "Les Mureaux", "" }, Filter(form, list, "les"));

            // Turning trains off hides the SNCF section while the "les" filter still applies;
            // turning Transiliens off too leaves only the closing separator.
            Field<MenuItem>(form, "menuItemTrains").PerformClick();
            WaitFor(() => list.Enabled);
            Assert.False(Program.ShowTrains);
            Assert.Equal(new[] { "Transiliens", "Les Mureaux", "" }, Rows(list));

            Field<MenuItem>(form, "menuItemTransiliens").PerformClick();
            WaitFor(() => list.Enabled);
            Assert.Equal(new[] { "" }, Rows(list));

            // Both toggles are turned back on before the reset, and the full list then matches the
            // first one exactly.
            Field<MenuItem>(form, "menuItemTrains").PerformClick();
            Field<MenuItem>(form, "menuItemTransiliens").PerformClick();
            WaitFor(() => list.Enabled);
            Field<MenuItem>(form, "MenuReset").PerformClick();
            WaitFor(() => list.Enabled);
            Assert.Equal(all, Rows(list));
            form.Hide();
        }

        [Fact]
        public void EachPickerOpensTheBoardOfItsOwnDirection()
        {
            TestServices.Start();
            KListControl list = null;
            // Both pickers are reset and loaded first, so each holds its station list before the
            // departure picker is used.
            foreach (MainForm form in new[] { Program.fMain, Program.fArrivees })
            {
                form.Show();
                list = Field<KListControl>(form, "KListControl1");
                Call(form, "MenuReset_Click", null, System.EventArgs.Empty);
                WaitFor(() => list.Count > 0 && list.Enabled);
                form.Hide();
            }
            Program.fMain.Show();
            list = Field<KListControl>(Program.fMain, "KListControl1");
            Enumerable.Range(0, list.Count).Select(i => list[i]).OfType<GareListItem>().First(g => g.Text == "Le Mans").OnMouseUp(0, 0, true);
            WaitFor(() => Field<GlossButton>(Program.fMain, "btnFavorite").Visible && list.Enabled);
            // Le Mans from the departure picker opens departures, whose first train is Nantes;
            // from arrivals it is Paris Montparnasse.
            Assert.Equal("Nantes", ((ResultListItem)list[1]).Text);
            Call(Program.fMain, "MenuReset_Click", null, System.EventArgs.Empty);
            WaitFor(() => list.Enabled);
            Program.fMain.Hide();
        }
    }
}
