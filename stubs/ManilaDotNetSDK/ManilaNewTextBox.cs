// Stand-in for MichyPrima.ManilaDotNetSDK (the phone UI library, which can't be had here):
// a text box whose KeyUp event has its own handler type.
using System.Windows.Forms;

namespace MichyPrima.ManilaDotNetSDK
{
    public class ManilaNewTextBox : TextBox
    {
        public delegate void KeyUpEventHandler(object sender, KeyEventArgs e);

        public new event KeyUpEventHandler KeyUp;

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (KeyUp != null)
                KeyUp(this, e);
        }
    }
}
