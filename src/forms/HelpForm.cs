/*
 * Shows read-only help text under a header title taken from resources; closing the form only hides
 * it, so the same instance can be shown again.
 */
using System.Windows.Forms;

namespace fr.talvatec.transit.forms
{
    public partial class HelpForm : Form
    {
        public HelpForm()
        {
            InitializeComponent();
            this.header.Text = fr.talvatec.transit.Properties.Resources.HEADER_AIDE;
        }

        private void HelpForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }
    }
}
