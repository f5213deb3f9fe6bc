// Stand-in for the maker's function-key panel: keys 1-12 (F1-F12) and 13 (Home),
// a message line and a progress bar. cntsubFP_Disp(1) shows the keys' names and
// mcntFPblnFkey (true: the key can be used), (5) the message, (6) the progress bar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace cntFkeyPanel
{
    public class cntFkeyPanel : UserControl
    {
        public string mcntFPstrMsg = "";
        public int[] mcntFPintPbar = new int[2];
        public string[] mcntFPstrFkey = new string[14];
        public bool[] mcntFPblnFkey = new bool[14];
        public event Action<int> cntFkey_Click;
        public event Action<bool, int> cntFkey_Mouse;
        private readonly Button[] btnFkey = new Button[14];
        private readonly Label lblMsg = new Label { Location = new Point(4, 48), AutoSize = true };
        private readonly ProgressBar pbar = new ProgressBar { Location = new Point(600, 48), Size = new Size(180, 16) };

        public cntFkeyPanel()
        {
            Height = 70;
            Controls.AddRange(new Control[] { lblMsg, pbar });
            for (int i = 1; i <= 13; i++)
            {
                int intKey = i;
                btnFkey[i] = new Button { Location = new Point(4 + (i - 1) * 60, 4), Size = new Size(58, 40), Enabled = false };
                btnFkey[i].Click += (sender, e) => cntFkey_Click?.Invoke(intKey);
                btnFkey[i].MouseEnter += (sender, e) => cntFkey_Mouse?.Invoke(true, intKey);
                btnFkey[i].MouseLeave += (sender, e) => cntFkey_Mouse?.Invoke(false, intKey);
                Controls.Add(btnFkey[i]);
            }
        }

        public void cntsubFP_Disp(int intMode)
        {
            switch (intMode)
            {
                case 1:
                    for (int i = 1; i <= 13; i++)
                    {
                        btnFkey[i].Text = (i == 13 ? "Home" : "F" + i) + "\n" + mcntFPstrFkey[i];
                        btnFkey[i].Enabled = mcntFPblnFkey[i];
                    }
                    break;
                case 5:
                    lblMsg.Text = mcntFPstrMsg;
                    lblMsg.Refresh();
                    break;
                case 6:
                    pbar.Maximum = Math.Max(mcntFPintPbar[0], 1);
                    pbar.Value = Math.Min(mcntFPintPbar[1], pbar.Maximum);
                    pbar.Refresh();
                    break;
            }
        }
    }
}
