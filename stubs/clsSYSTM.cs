// Stand-in for the maker's clsSYSTM: the password dialog. mintPassWord is what was
// entered (digits), -1 when the dialog is closed without OK.
using System.Drawing;
using System.Windows.Forms;

namespace clsSYSTM
{
    public class clsSYSTM : Form
    {
        public int mintPassWord;
        private readonly TextBox txtPassWord = new TextBox { Location = new Point(90, 12), Width = 100, MaxLength = 8, PasswordChar = '*' };

        public clsSYSTM()
        {
            Text = "パスワード";
            ClientSize = new Size(280, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            var btnOK = new Button { Location = new Point(90, 44), Text = "OK", DialogResult = DialogResult.OK };
            AcceptButton = btnOK;
            Controls.AddRange(new Control[] { new Label { Location = new Point(10, 15), AutoSize = true, Text = "パスワード" }, txtPassWord, btnOK });
            txtPassWord.KeyPress += (sender, e) => e.Handled = !char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9');
        }

        public new DialogResult ShowDialog()
        {
            txtPassWord.Text = "";
            ActiveControl = txtPassWord;
            DialogResult result = base.ShowDialog();
            mintPassWord = result == DialogResult.OK && int.TryParse(txtPassWord.Text, out int intPassWord) ? intPassWord : -1;
            return result;
        }
    }
}
