/*
 * Checks the home screen and its side forms through Program's shared instances: the grid of the
 * four main buttons, Help and About surviving Close, settings written on minimise and on disposal,
 * and the connection warning shown as a notification. Private controls are reached by name through
 * Field and Call, so renaming a control in a form breaks these tests. The tests that write the
 * settings file delete SettingsPath at their end.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fr.talvatec.transit.controls;
using fr.talvatec.transit.forms;
using fr.talvatec.transit.utils;
using Microsoft.WindowsCE.Forms;
using Xunit;
using static fr.talvatec.transit.tests.TestHelpers;

namespace fr.talvatec.transit.tests
{
    public class HomeScreenTests
    {
        [Fact]
        public void HomeScreenShowsItsButtonsInAGrid()
        {
            IntroForm intro = Program.fIntro;
            intro.SaveConfiguration();
            intro.Show();
            WaitFor(() => intro.Visible);
            // At 480 by 588 the buttons form two rows of two: Départs beside Arrivées, Favoris
            // under Départs, all of one width.
            intro.ClientSize = new System.Drawing.Size(480, 588);

            GlossButton[] buttons = new[] { "buttonHoraires", "buttonArrivee", "buttonFav", "buttonSuivi" }
                .Select(name => Field<GlossButton>(intro, name)).ToArray();
            Assert.Equal(new[] { "Départs", "Arrivées", "Favoris", "Suivis" }, buttons.Select(b => b.Text));
            Assert.Equal(buttons[0].Top, buttons[1].Top);
            Assert.Equal(buttons[0].Left, buttons[2].Left);
            Assert.True(buttons[2].Top >= buttons[0].Bottom && buttons[1].Left >= buttons[0].Right);
            Assert.All(buttons, b => Assert.Equal(b.Width, buttons[0].Width));
            // The exit button sits in the top panel and reads X.
            Assert.Same(Field<Panel>(intro, "topPanel"), Field<GlossButton>(intro, "btnExit").Parent);
            Assert.Equal("X", Field<GlossButton>(intro, "btnExit").Text);
            Assert.False(Program.FirstStart);
            intro.Hide();
            File.Delete(SettingsPath);
        }

        [Fact]
        public void HelpAndAboutHideOnCloseAndOpenAgain()
        {
            Assert.Contains("Départs", Field<TextBox>(Program.fHelp, "text").Text);
            foreach (Form form in new Form[] { Program.fHelp, Program.fAbout })
            {
                form.Show();
                // Close only hides these forms: they are not disposed, and Show brings them back.
                form.Close();
                Assert.False(form.IsDisposed);
                Assert.False(form.Visible);
                form.Show();
                Assert.True(form.Visible);
                form.Hide();
            }
            Assert.Contains("Version 1.0.0", Field<Label>(Program.fAbout, "text").Text);
        }

        [Fact]
        public void MinimiserAndClosingSaveTheSettings()
        {
            File.Delete(SettingsPath);
            // Minimise writes the settings file at once.
            Field<MenuItem>(Program.fIntro, "menuMini").PerformClick();
            Assert.True(File.Exists(SettingsPath));

            File.Delete(SettingsPath);
            // A new IntroForm writes its favourites when disposed; the quoted station name in the
            // file shows the favourite was saved.
            IntroForm closing = new IntroForm();
            closing.favorites.Add(new Favorite { Query = Program.UrlPathTrainsDepart + "gare=LMS", Gare = "Le Mans", Depart = true });
            closing.Dispose();
            Assert.Contains("gare=\"Le Mans\"", File.ReadAllText(SettingsPath));
            File.Delete(SettingsPath);
        }

        [Fact]
        public void ConnectionTestWarnsOnlyWhenTheServiceIsUnreachable()
        {
            // fIntro's own list of the notifications it currently shows.
            List<Notification> shown = Field<List<Notification>>(Program.fIntro, "notifications");
            TestServices.Start();
            new ConnectionTest().Test();
            Assert.Empty(shown);

            TestServices.Unreachable();
            new ConnectionTest().Test();
            // An unreachable service gives exactly one notification with the connection error
            // text; answering it through the handler takes it off the list again.
            Assert.Contains("Impossible de se connecter au service !", Assert.Single(shown).Text);
            Program.fIntro.NotificationTrain_ResponseSubmitted(shown[0], new ResponseSubmittedEventArgs());
        }

        [Fact]
        public void VibratorIsReachedThroughThePhoneLibrary()
        {
            // Turning vibration off reports success.
            Assert.True(CoreHelper.SetVibrate(NotifyLedStatus.OFF));
        }
    }
}
