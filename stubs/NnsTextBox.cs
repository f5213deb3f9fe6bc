// Stand-in for the maker's NnsTextBox control: a TextBox whose LostFocus is not raised
// while NnsExitCheck is false, so that the form's exit check is skipped.
using System;
using System.Windows.Forms;

namespace NnsTextBox
{
    public class NnsTextBox : TextBox
    {
        public bool NnsExitCheck { get; set; } = true;

        protected override void OnLostFocus(EventArgs e)
        {
            if (NnsExitCheck) base.OnLostFocus(e);
        }
    }
}
