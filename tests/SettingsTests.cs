/*
 * Round-trips the settings file through IntroForm and checks that OptionForm keeps an option only
 * when confirmed. The first test fills favourites, a followed train and two options, saves,
 * changes them in memory and loads again, so every value compared has come back from the file.
 * Both tests put back what they changed on Program and delete SettingsPath, since these forms and
 * flags are shared with the other tests.
 */
using System.IO;
using System.Windows.Forms;
using fr.talvatec.transit.forms;
using MichyPrima.ManilaDotNetSDK;
using Xunit;
using static fr.talvatec.transit.tests.TestHelpers;

namespace fr.talvatec.transit.tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsFileKeepsFavouritesFollowUpsAndOptions()
        {
            IntroForm intro = Program.fIntro;
            intro.favorites.Clear();
            intro.suivis.Clear();
            intro.favorites.Add(new Favorite { Query = Program.UrlPathTrainsArrivee + "gare=LMS", Gare = "Le Mans", Depart = false });
            intro.favorites.Add(new Favorite { Query = Program.UrlPathTransiliens + "garedepart=DEF&villedepart=92062", Gare = "La Défense", Depart = true });
            SuiviTrain suivi = new SuiviTrain(Program.UrlPathTrainsDepart + "gare=LMS", "Nantes", "Train n°8822", "Voie 1", null, "14h06");
            // Following a train starts TimerSuivi, and it is still running after the save.
            intro.followUpTrain(suivi);
            Timer timer = Field<Timer>(intro, "TimerSuivi");
            // Loading sets the interval back to 30000 ms, as asserted below; 1000 here makes that
            // reset visible.
            timer.Interval = 1000;
            Program.ShowTransiliens = false;
            // Saved as true, FirstStart reads false once the file is loaded.
            Program.FirstStart = true;

            intro.SaveConfiguration();
            Assert.True(timer.Enabled);
            intro.favorites.Clear();
            intro.suivis.Clear();
            Program.ShowTransiliens = true;
            intro.LoadConfiguration();

            Assert.Equal(new[] { Program.UrlPathTrainsArrivee + "gare=LMS", Program.UrlPathTransiliens + "garedepart=DEF&villedepart=92062" },
                intro.favorites.ConvertAll(f => f.Query));
            Assert.Equal(new[] { "Le Mans", "La Défense" }, intro.favorites.ConvertAll(f => f.Gare));
            Assert.False(intro.favorites[0].Depart);
            SuiviTrain loaded = Assert.Single(intro.suivis);
            // Equality ignores platform and delay, so those are compared one by one next.
            Assert.Equal(suivi, loaded);
            Assert.Equal(new[] { "Nantes", "Voie 1", null }, new[] { loaded.Ville, loaded.Quai, loaded.Retard });
            Assert.False(Program.ShowTransiliens);
            Assert.False(Program.FirstStart);
            Assert.Equal(30000, timer.Interval);

            // Stops the follow-up so the list and timer are not left running for other tests.
            intro.stopFollowingUpTrain(loaded);
            intro.favorites.Clear();
            Program.ShowTransiliens = true;
            File.Delete(SettingsPath);
        }

        [Fact]
        public void OptionsAreStoredOnValiderOnly()
        {
            bool before = Program.EnableHapticFeedback;
            OptionForm cancelled = new OptionForm();
            cancelled.Show();
            ManilaPanelOnOffItem vibration = Field<ManilaPanelOnOffItem>(cancelled, "itemVibration");
            // The switch starts at the current setting, and tapping it changes only the form.
            Assert.Equal(before ? ManilaPanelOnOffItem.Status.On : ManilaPanelOnOffItem.Status.Off, vibration.CurrentStatus);
            vibration.OnMouseUp(0, 0, true);
            // menuItem2 closes without keeping the change; menuItem1 below keeps it and writes the
            // file.
            Field<MenuItem>(cancelled, "menuItem2").PerformClick();
            Assert.Equal(before, Program.EnableHapticFeedback);

            OptionForm validated = new OptionForm();
            validated.Show();
            Field<ManilaPanelOnOffItem>(validated, "itemVibration").OnMouseUp(0, 0, true);
            File.Delete(SettingsPath);
            Field<MenuItem>(validated, "menuItem1").PerformClick();
            Assert.Equal(!before, Program.EnableHapticFeedback);
            // The flag is written as a lower-case boolean inside a haptic element.
            Assert.Contains("<haptic>" + (!before).ToString().ToLower() + "</haptic>", File.ReadAllText(SettingsPath));

            Program.EnableHapticFeedback = before;
            File.Delete(SettingsPath);
        }
    }
}
