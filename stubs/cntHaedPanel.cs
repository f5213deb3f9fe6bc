// Stand-in for the maker's header panel: the program's title and the 担当者 entry.
// mcntHP_NAME[0] is the title, [8] the 担当者 code as typed, [9] its name; Enter in the
// code box raises cntHP_TANTO_Enter.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace cntHaedPanel
{
    public class cntHaedPanel : UserControl
    {
        public string[] mcntHP_NAME = new string[10];
        public event Action cntHP_TANTO_Enter;
        public readonly TextBox txtTANTO = new TextBox { Location = new Point(480, 10), Width = 60, MaxLength = 5 };
        private readonly Label lblTitle = new Label { Location = new Point(10, 8), AutoSize = true, Font = new Font(FontFamily.GenericSansSerif, 14) };
        private readonly Label lblTANTO = new Label { Location = new Point(420, 13), AutoSize = true, Text = "担当者" };
        private readonly Label lblTANTO_Name = new Label { Location = new Point(550, 13), AutoSize = true };

        public cntHaedPanel()
        {
            Height = 40;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.AddRange(new Control[] { lblTitle, lblTANTO, txtTANTO, lblTANTO_Name });
            txtTANTO.KeyPress += (sender, e) => e.Handled = !char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9');
            txtTANTO.KeyDown += (sender, e) =>
            {
                if (e.KeyCode != Keys.Enter || !Regex.IsMatch(txtTANTO.Text, "^[0-9]+$")) return;
                e.SuppressKeyPress = true;
                mcntHP_NAME[8] = txtTANTO.Text;
                cntHP_TANTO_Enter?.Invoke();
            };
        }

        public void mcntHP_Disp()
        {
            lblTitle.Text = mcntHP_NAME[0];
            txtTANTO.Text = mcntHP_NAME[8];
            lblTANTO_Name.Text = mcntHP_NAME[9];
        }
    }
}
