/*
 * Reflection reads instance fields and calls instance methods by name, including private ones,
 * while two loops keep Windows Forms messages flowing. AnswerMessageBoxes runs an action on the
 * calling thread, and a 50 ms timer records and answers each visible message box that opens
 * meanwhile. WaitFor pumps messages until a condition holds, failing the test after ten seconds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fr.talvatec.transit.tests
{
    /// <summary>
    /// Reaches the forms' private parts and pumps the message loop while their worker threads
    /// post back, as the running program does.
    /// </summary>
    static class TestHelpers
    {
        public static readonly string SettingsPath = System.IO.Path.Combine(
            System.IO.Path.GetDirectoryName(typeof(Program).Assembly.Location), "settings.xml");

        public static T Field<T>(object owner, string name)
        {
            // Throws NullReferenceException when the runtime type declares no such field, since
            // private fields of base classes are not found.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Runs action while answering each message box it opens; returns their texts.
        /// </summary>
        public static List<string> AnswerMessageBoxes(DialogResult answer, Action action)
        {
            List<string> texts = new List<string>();
            // A Forms timer ticks through this thread's message loop, so it fires only while the
            // action pumps messages, such as inside a modal message box.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // OpenForms is copied first because setting DialogResult closes the box and
                // changes the collection.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                    {
                        texts.Add(Field<string>(form, "msgbox_text"));
                        form.DialogResult = answer;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return texts;
        }

        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
                // DoEvents runs callbacks that worker threads posted back, so the condition can
                // change.
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
