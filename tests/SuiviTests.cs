/*
 * Follows train 8822 from the Le Mans departures board: adding it from a tapped row, listing and
 * removing it in the follow-up form, and periodic checks as the timetable changes. SetTrain
 * rewrites that train's line in the timetable file at TestServices.DataPath, so the next
 * periodicCheck or executeSuivi sees the new state. fIntro's notifications list gathers what each
 * follow-up round reports and is emptied by answering every notification.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fr.talvatec.transit.controls;
using fr.talvatec.transit.enums;
using fr.talvatec.transit.utils;
using MichyPrima.ManilaDotNetSDK;
using Microsoft.WindowsCE.Forms;
using Xunit;
using static fr.talvatec.transit.tests.TestHelpers;

namespace fr.talvatec.transit.tests
{
    public class SuiviTests
    {
        /// <summary>
        /// Le Mans departures query shared by every test here.
        /// </summary>
        static readonly string Query = Program.UrlPathTrainsDepart + "gare=LMS";

        /// <summary>
        /// Replaces train 8822's line of the test timetable, or drops it when line is null.
        /// </summary>
        static void SetTrain(string line)
        {
            // Lines are separated by semicolons, with direction, station and train number first,
            // then time, destination, delay and platform, as the expected results below show.
            // Removing the train's old line first keeps a single line for it.
            List<string> lines = File.ReadAllLines(TestServices.DataPath).Where(l => !l.StartsWith("dep;LMS;8822;")).ToList();
            if (line != null)
                lines.Add(line);
            File.WriteAllLines(TestServices.DataPath, lines);
        }

        static SuiviTrain Followed()
        {
            // Matches the first row of the Le Mans board, on time at Voie 1.
            return new SuiviTrain(Query, "Nantes", "Train n°8822", "Voie 1", null, "14h06");
        }

        [Fact]
        public void TappedTrainIsFollowedOnceListedAndRemoved()
        {
            TestServices.Start();
            Program.fIntro.suivis.Clear();
            InputProcessor processor = new InputProcessor { Query = Query };
            ParsingResult board = null;
            processor.OnProcessingDone += (p, h, hide, error, results, type) => board = results;
            processor.validateInput();
            ResultListItem row = (ResultListItem)board.Results[0];

            // The first tap asks and adds the train, the second finds it already followed, and a
            // row whose train is "Train inconnu" is refused.
            Assert.Equal(new[] { "Voulez-vous ajouter ce train au suivi ?" }, AnswerMessageBoxes(DialogResult.Yes, () => row.OnMouseUp(0, 0, true)));
            Assert.Equal(Followed(), Assert.Single(Program.fIntro.suivis));
            Assert.Equal(new[] { "Ce train est déjà suivi !" }, AnswerMessageBoxes(DialogResult.OK, () => row.OnMouseUp(0, 0, true)));
            row.Train = "Train inconnu";
            Assert.Equal(new[] { "Impossible de suivre un train inconnu." }, AnswerMessageBoxes(DialogResult.OK, () => row.OnMouseUp(0, 0, true)));
            Assert.Single(Program.fIntro.suivis);

            Program.fSuivi.Show();
            Program.fSuivi.RefreshList();
            KListControl list = Field<KListControl>(Program.fSuivi, "ListeSuivis");
            SuiviCheckBoxItem item = (SuiviCheckBoxItem)Assert.Single(Enumerable.Range(0, list.Count).Select(i => list[i]));
            // The secondary text joins train, time and platform with slashes after a leading
            // space.
            Assert.Equal(" Train n°8822 / 14h06 / Voie 1", item.SecondaryText);
            Field<MenuItem>(Program.fSuivi, "MenuAll").PerformClick();
            Field<MenuItem>(Program.fSuivi, "MenuRemove").PerformClick();
            Assert.Empty(Program.fIntro.suivis);
            Assert.Equal(0, list.Count);
            Program.fSuivi.Hide();
        }

        [Fact]
        public void PeriodicCheckReportsTheFirstChange()
        {
            TestServices.Start();
            SuiviTrain train = Followed();
            // Each check compares the timetable with the stored state, reports the first
            // difference and stores the new value, so the next check starts from it: platform 1
            // becomes 4, then a delay appears.
            Assert.Equal(SuiviResult.Identique, train.periodicCheck());

            SetTrain("dep;LMS;8822;14h06;Nantes;;4");
            Assert.Equal(SuiviResult.QuaiDifferent, train.periodicCheck());
            Assert.Equal("Voie 4", train.Quai);

            SetTrain("dep;LMS;8822;14h06;Nantes;Retard 5 min;4");
            Assert.Equal(SuiviResult.RetardDifferent, train.periodicCheck());
            Assert.Equal("Retard 5 min", train.Retard);

            // A delay that goes away counts as a change too and leaves Retard null.
            SetTrain("dep;LMS;8822;14h06;Nantes;;4");
            Assert.Equal(SuiviResult.RetardDifferent, train.periodicCheck());
            Assert.Null(train.Retard);

            // "Arrivé" in the delay field is reported as arrived, not as a new delay.
            SetTrain("dep;LMS;8822;14h06;Nantes;Arrivé;4");
            Assert.Equal(SuiviResult.TrainArrive, train.periodicCheck());

            // No line for the train gives TrainAbsent; an unreachable service gives Echec.
            SetTrain(null);
            Assert.Equal(SuiviResult.TrainAbsent, train.periodicCheck());

            TestServices.Unreachable();
            Assert.Equal(SuiviResult.Echec, train.periodicCheck());
        }

        [Fact]
        public void FollowUpRoundsNotifyAndAlertAfterThreeFailures()
        {
            TestServices.Start();
            List<Notification> shown = Field<List<Notification>>(Program.fIntro, "notifications");
            Program.fIntro.suivis.Clear();
            // Followed with a delay the timetable no longer shows, so the first round reports that
            // it is gone.
            Program.fIntro.followUpTrain(new SuiviTrain(Query, "Nantes", "Train n°8822", "Voie 1", "Retard 5 min", "14h06"));
            Call(Program.fIntro, "executeSuivi");
            Assert.Equal("Le train n°8822 n'affiche plus de retard.", Notification(shown.Single()));
            SetTrain("dep;LMS;8822;14h06;Nantes;Arrivé;1");
            // An arrived train is reported and taken off the follow-up list.
            Call(Program.fIntro, "executeSuivi");
            Assert.Equal("Le train n°8822 est arrivé à quai.", Notification(shown.Last()));
            Assert.Empty(Program.fIntro.suivis);

            Program.fIntro.followUpTrain(Followed());
            TestServices.Unreachable();
            // Two failed rounds add no notification, so the count stays at the two above; the
            // third raises a critical one, and a fourth adds nothing.
            Call(Program.fIntro, "executeSuivi");
            Call(Program.fIntro, "executeSuivi");
            Assert.Equal(2, shown.Count);
            Call(Program.fIntro, "executeSuivi");
            Assert.True(shown.Last().Critical);
            Assert.Contains("échoué par trois fois", shown.Last().Text);
            Call(Program.fIntro, "executeSuivi");
            Assert.Equal(3, shown.Count);

            // Answering a notification removes it from the list, so the loop walks over a copy.
            foreach (Notification n in shown.ToList())
                Program.fIntro.NotificationTrain_ResponseSubmitted(n, new ResponseSubmittedEventArgs());
            Assert.Empty(shown);
            Program.fIntro.stopFollowingUpTrain(Followed());
        }

        static string Notification(Notification n)
        {
            // Drops the HTML wrapper and keeps the text up to the next tag.
            return n.Text.Replace("<html><body><p>", "").Split('<')[0];
        }
    }
}
