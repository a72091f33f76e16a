// Stand-in for Microsoft.WindowsCE.Forms' Notification (the phone's pop-up notification,
// which can't be had here): once Visible, a small window titled with Caption shows the
// text of the HTML in Text, and its Fermer button raises ResponseSubmitted.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public delegate void ResponseSubmittedEventHandler(object sender, ResponseSubmittedEventArgs e);

    public class ResponseSubmittedEventArgs : EventArgs
    {
    }

    public class Notification : Component
    {
        private Form window;

        public event ResponseSubmittedEventHandler ResponseSubmitted;

        public string Caption { get; set; }
        public string Text { get; set; }
        public Icon Icon { get; set; }
        public bool Critical { get; set; }
        public int InitialDuration { get; set; }

        public bool Visible
        {
            get { return window != null; }
            set
            {
                if (value && window == null)
                    Show();
            }
        }

        /// <summary>
        /// The message as plain text: line breaks for br and p, other tags and the HTML
        /// button dropped.
        /// </summary>
        private static string PlainText(string html)
        {
            string s = Regex.Replace(html ?? "", "<br\\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
            return Regex.Replace(s, "<[^>]*>", "").Trim();
        }

        private void Show()
        {
            window = new Form();
            window.Text = Caption;
            window.Icon = Icon;
            window.ClientSize = new Size(240, 110);
            window.TopMost = true;
            window.ShowInTaskbar = false;
            window.BackColor = Critical ? Color.MistyRose : Color.LightYellow;

            Label label = new Label();
            label.Text = PlainText(Text);
            label.Dock = DockStyle.Fill;
            label.Padding = new Padding(5);

            Button close = new Button();
            close.Text = "Fermer";
            close.Dock = DockStyle.Bottom;
            close.Click += delegate
            {
                if (ResponseSubmitted != null)
                    ResponseSubmitted(this, new ResponseSubmittedEventArgs());
            };

            window.Controls.Add(label);
            window.Controls.Add(close);
            Console.Error.WriteLine("notification: " + Caption + ": " + label.Text.Replace("\n", " "));
            window.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && window != null)
            {
                window.Close();
                window.Dispose();
                window = null;
            }
            base.Dispose(disposing);
        }
    }
}
