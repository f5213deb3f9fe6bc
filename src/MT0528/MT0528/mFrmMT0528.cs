/*
 * Builds the main form and handles its input. The form has a header panel with the 担当者 field, a
 * function-key panel, three From～To condition rows (日付, 店舗, 売変) and a 明細/集計 choice. At startup the
 * form either checks the ini 担当者 or asks for one; once a 担当者 is accepted, the conditions are reset
 * and F5 (CSV) and F6 (PDF) become usable. Each condition box is checked on Enter and on losing
 * focus, and all of them are checked again before an export. The PDF is drawn from the same lines
 * the CSV writer produces, written to a temp file and read back.
 */
namespace MT0528
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.CompilerServices;
    using PdfSharp.Drawing;
    using PdfSharp.Pdf;

    public partial class mFrmMT0528
    {
        /// <summary>
        /// Every condition box exists so the shared code can refer to it, but only 日付, 店舗 and 売変
        /// are placed on the form, by subRow.
        /// </summary>
        private NnsTextBox.NnsTextBox
            txt日付From = new NnsTextBox.NnsTextBox(), txt日付To = new NnsTextBox.NnsTextBox(),
            txt時間From = new NnsTextBox.NnsTextBox(), txt時間To = new NnsTextBox.NnsTextBox(),
            txt店舗From = new NnsTextBox.NnsTextBox(), txt店舗To = new NnsTextBox.NnsTextBox(),
            txt大分類From = new NnsTextBox.NnsTextBox(), txt大分類To = new NnsTextBox.NnsTextBox(),
            txt分類From = new NnsTextBox.NnsTextBox(), txt分類To = new NnsTextBox.NnsTextBox(),
            txt部門From = new NnsTextBox.NnsTextBox(), txt部門To = new NnsTextBox.NnsTextBox(),
            txt仕入From = new NnsTextBox.NnsTextBox(), txt仕入To = new NnsTextBox.NnsTextBox(),
            txtメーカーFrom = new NnsTextBox.NnsTextBox(), txtメーカーTo = new NnsTextBox.NnsTextBox(),
            txtクラスFrom = new NnsTextBox.NnsTextBox(), txtクラスTo = new NnsTextBox.NnsTextBox(),
            txt商品From = new NnsTextBox.NnsTextBox(), txt商品To = new NnsTextBox.NnsTextBox(),
            txt担当From = new NnsTextBox.NnsTextBox(), txt担当To = new NnsTextBox.NnsTextBox(),
            txt顧客From = new NnsTextBox.NnsTextBox(), txt顧客To = new NnsTextBox.NnsTextBox(),
            txt客層From = new NnsTextBox.NnsTextBox(), txt客層To = new NnsTextBox.NnsTextBox(),
            txt酒級From = new NnsTextBox.NnsTextBox(), txt酒級To = new NnsTextBox.NnsTextBox(),
            txtレジ番号From = new NnsTextBox.NnsTextBox(), txtレジ番号To = new NnsTextBox.NnsTextBox(),
            txt棚番号From = new NnsTextBox.NnsTextBox(), txt棚番号To = new NnsTextBox.NnsTextBox(),
            txt端末番号From = new NnsTextBox.NnsTextBox(), txt端末番号To = new NnsTextBox.NnsTextBox(),
            txt区分From = new NnsTextBox.NnsTextBox(), txt区分To = new NnsTextBox.NnsTextBox(),
            txt振替区分From = new NnsTextBox.NnsTextBox(), txt振替区分To = new NnsTextBox.NnsTextBox(),
            txt伝票番号To = new NnsTextBox.NnsTextBox(), txt売変From = new NnsTextBox.NnsTextBox(),
            txt売変To = new NnsTextBox.NnsTextBox(), txt委託From = new NnsTextBox.NnsTextBox(),
            txt委託To = new NnsTextBox.NnsTextBox(), txt移動先店舗From = new NnsTextBox.NnsTextBox(),
            txt移動先店舗To = new NnsTextBox.NnsTextBox(), txt年月From = new NnsTextBox.NnsTextBox(),
            txt年月To = new NnsTextBox.NnsTextBox(), txt伝票日付From = new NnsTextBox.NnsTextBox(),
            txt伝票日付To = new NnsTextBox.NnsTextBox(), txt入荷日付From = new NnsTextBox.NnsTextBox(),
            txt入荷日付To = new NnsTextBox.NnsTextBox(), txt発注日付From = new NnsTextBox.NnsTextBox(),
            txt発注日付To = new NnsTextBox.NnsTextBox(), txtダミー1From = new NnsTextBox.NnsTextBox(),
            txtダミー1To = new NnsTextBox.NnsTextBox(), txtダミー2From = new NnsTextBox.NnsTextBox(),
            txtダミー2To = new NnsTextBox.NnsTextBox(), txtダミー3From = new NnsTextBox.NnsTextBox(),
            txtダミー3To = new NnsTextBox.NnsTextBox();
        private NnsTextBox.NnsTextBox _txt伝票番号From;
        private Label
            _lbl伝票番号, _lbl日付NmFrom, _lbl時間NmFrom, _lbl店舗NmFrom, _lbl大分類NmFrom, _lbl分類NmFrom,
            _lblメーカーNmFrom, _lbl仕入NmFrom, _lbl部門NmFrom, _lblクラスNmFrom, _lbl商品NmFrom, _lbl商品NmTo,
            _lblクラスNmTo, _lblメーカーNmTo, _lbl仕入NmTo, _lbl部門NmTo, _lbl分類NmTo, _lbl大分類NmTo,
            _lbl店舗NmTo, _lbl時間NmTo, _lbl日付NmTo, _lbl日付Note, _lbl時間Note, _lbl店舗Note,
            _lbl大分類Note, _lbl分類Note, _lbl部門Note, _lbl仕入Note, _lblメーカーNote, _lblクラスNote,
            _lbl商品Note, _lbl伝票番号NmFrom, _lbl振替区分NmFrom, _lbl区分NmFrom, _lbl端末番号NmFrom, _lbl棚番号NmFrom,
            _lblレジ番号NmFrom, _lbl酒級NmFrom, _lbl客層NmFrom, _lbl顧客NmFrom, _lbl担当NmFrom, _lbl伝票番号NmTo,
            _lbl振替区分NmTo, _lbl区分NmTo, _lbl端末番号NmTo, _lbl棚番号NmTo, _lblレジ番号NmTo, _lbl酒級NmTo,
            _lbl客層NmTo, _lbl顧客NmTo, _lbl担当NmTo, _lbl担当Note, _lbl顧客Note, _lbl客層Note,
            _lbl酒級Note, _lblレジ番号Note, _lbl棚番号Note, _lbl端末番号Note, _lbl区分Note, _lbl振替区分Note,
            _lbl伝票番号Note, _lbl売変, _lbl委託, _lbl移動先店舗, _lbl年月, _lbl伝票日付,
            _lbl入荷日付;
        private RadioButton rbn明細, rbn集計;
        private cntHaedPanel.cntHaedPanel CntHP;
        private cntFkeyPanel.cntFkeyPanel CntFP;

        // Fkey[n]: ファンクションキー n (13: Home) が使えるか
        private bool[] Fkey = new bool[14];
        // mbln有効[0]: 担当者入力中
        private bool[] mbln有効 = new bool[1];
        /// <summary>
        /// mblnERR_On is true while an input error or a failed 担当者 check is pending; it limits the
        /// LostFocus checks and feeds the key-cancel logic.
        /// </summary>
        private bool mblnERR_On, mblnChk_Cancel, mblnFButton_On;
        private decimal mdecRec_Cnt, mdecRec_Cnt_M, mdecRec_Cnt_T;
        // 最後にカーソルのあった条件入力
        private NnsTextBox.NnsTextBox mTxtBox;

        public mFrmMT0528()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            CntHP = new cntHaedPanel.cntHaedPanel { Dock = DockStyle.Top };
            CntFP = new cntFkeyPanel.cntFkeyPanel { Dock = DockStyle.Bottom };
            txt伝票番号From = new NnsTextBox.NnsTextBox();
            lbl売変 = new Label();
            lbl店舗NmFrom = new Label { Location = new Point(195, 93), AutoSize = true };
            lbl店舗NmTo = new Label { Location = new Point(435, 93), AutoSize = true };
            rbn明細 = new RadioButton { Text = "明細", Location = new Point(100, 150), AutoSize = true };
            rbn集計 = new RadioButton { Text = "集計", Location = new Point(240, 150), AutoSize = true };
            Text = ModMT0528_Main.gHeaderTitle;
            ClientSize = new Size(790, 290);
            KeyPreview = true;
            Font = new Font("IPAGothic", 10);
            Controls.AddRange(new Control[] { CntHP, CntFP });
            subRow(60, "日付", new Label(), txt日付From, txt日付To, 1, 10);
            subRow(90, "店舗", new Label(), txt店舗From, txt店舗To, 5, 4);
            subRow(120, "売変", lbl売変, txt売変From, txt売変To, 41, 4);
            Controls.AddRange(new Control[] { lbl店舗NmFrom, lbl店舗NmTo, rbn明細, rbn集計 });
            CntHP.mcntHP_NAME[0] = ModMT0528_Main.gHeaderTitle;
            CntHP.mcntHP_Disp();
            CntFP.mcntFPstrFkey = new[] { "", "終了", "", "取消", "", "CSV書出", "PDF書出", "", "", "", "", "", "", "担当者" };
            Fkey[1] = true;
            Fkey[13] = true;
            CntHP.cntHP_TANTO_Enter += () => subTANTO_Get(true);
            CntFP.cntFkey_Click += CntFP_cntFkey_Click;
            CntFP.cntFkey_Mouse += CntFP_cntFkey_Mouse;
            rbn明細.CheckedChanged += (sender, e) => ModMT0528_Main.gintRbnFlag = rbn明細.Checked ? 1 : 2;
            KeyDown += mFrmMT0528_KeyDown;
            Shown += mFrmMT0528_Shown;
        }

        // 条件の行: 見出し、From ～ To
        private void subRow(int intY, string strCaption, Label lblCaption, NnsTextBox.NnsTextBox txtFrom, NnsTextBox.NnsTextBox txtTo, int intTag, int intLength)
        {
            // Places the caption at x 20, From at 100 and To at 340 on row y. From gets the tag
            // and To the tag plus one, and both boxes are hooked to the shared Enter and LostFocus
            // checks.
            lblCaption.Text = strCaption;
            lblCaption.Location = new Point(20, intY + 3);
            lblCaption.AutoSize = true;
            txtFrom.Location = new Point(100, intY);
            txtTo.Location = new Point(340, intY);
            txtFrom.Tag = intTag;
            txtTo.Tag = intTag + 1;
            foreach (NnsTextBox.NnsTextBox txt in new[] { txtFrom, txtTo })
            {
                txt.Width = 90;
                txt.MaxLength = intLength;
                txt.KeyDown += txt条件_KeyDown;
                txt.LostFocus += txt条件_LostFocus;
                // mTxtBox tracks the last box entered while no error is pending; fcGet_Exec
                // returns focus to it.
                txt.GotFocus += (sender, e) => { if (!mblnERR_On) mTxtBox = txt; };
            }
            Controls.AddRange(new Control[] { lblCaption, txtFrom, new Label { Text = "～", Location = new Point(305, intY + 3), AutoSize = true }, txtTo });
        }

        private void mFrmMT0528_Shown(object sender, EventArgs e)
        {
            // An ini 担当者 of 0 means none is stored, so input starts at the 担当者 field; otherwise
            // the stored code is checked without asking a password.
            if (ModMT0528_Main.glngIni担当者 == 0)
            {
                subHome_Key_Down(0);
            }
            else
            {
                CntHP.mcntHP_NAME[8] = ModMT0528_Main.glngIni担当者.ToString();
                subTANTO_Get(false);
            }
        }

        // F1～F12 と Home はファンクションキーのクリックと同じ処理
        private void mFrmMT0528_KeyDown(object sender, KeyEventArgs e)
        {
            // Home maps to 13 and F1 to F12 map to 1 to 12, so F6 gives 6. Other keys and disabled
            // keys are ignored.
            int intKey = e.KeyCode == Keys.Home ? 13 : e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12 ? e.KeyCode - Keys.F1 + 1 : 0;
            if (intKey == 0 || !Fkey[intKey]) return;
            e.Handled = true;
            // Runs the same order as a mouse click: exit checks off, then the action, then
            // everything reset.
            CntFP_cntFkey_Mouse(true, intKey);
            CntFP_cntFkey_Click(intKey);
            CntFP_cntFkey_Mouse(false, intKey);
        }

        private void CntFP_cntFkey_Click(int intKey)
        {
            switch (intKey)
            {
                case 1:
                    Close();
                    break;
                case 3:
                    sub画面項目セット処理();
                    break;
                case 5:
                    // Each step runs only if the previous one succeeded: first the conditions must
                    // be valid, then the data must be found.
                    if (fncAll_Check() && fcGet_Exec()) subＣＳＶ書出処理();
                    break;
                case 6:
                    // For the PDF, a file must also have been chosen, with status 0, before
                    // drawing starts.
                    if (fncAll_Check() && fcGet_Exec() && subPDFFile_Out() == 0) subPDF書出処理(ModMT0528_Main.gobjCommDB.mstrCSV_Write_File_Name);
                    break;
                case 13:
                    subHome_Key_Down(0);
                    break;
            }
        }

        private void subFkey_Function()
        {
            CntFP.mcntFPblnFkey = Fkey;
            CntFP.cntsubFP_Disp(1);
        }

        // 担当者入力へ戻る
        private void subHome_Key_Down(int intMode)
        {
            // Marks 担当者 entry as active, so F5 to F8 are disabled; intMode 0 also disables F3.
            mbln有効[0] = true;
            subChangeState(intMode);
            CntHP.txtTANTO.Focus();
        }

        // 担当者が決まった時: 条件を初期値にして日付Fromへ
        private void sub画面項目セット処理()
        {
            // Both date boxes default to today, and store and 売変 default to the full range 0000 to
            // 9999.
            txt日付From.Text = txt日付To.Text = DateTime.Today.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            txt店舗From.Text = txt売変From.Text = "0000";
            txt店舗To.Text = txt売変To.Text = "9999";
            lbl店舗NmFrom.Text = lbl店舗NmTo.Text = "";
            rbn明細.Checked = true;
            CntFP.mcntFPstrMsg = "";
            CntFP.cntsubFP_Disp(5);
            mblnERR_On = false;
            mbln有効[0] = false;
            // subChangeState(1) with mbln有効[0] false enables F3 and F5 to F8.
            subChangeState(1);
            mTxtBox = txt日付From;
            txt日付From.Focus();
        }

        // 画面のその他の条件を集計画面へ渡す
        private void sub検索条件設定()
        {
            ModMT0528_Main.gFrm特別集計.gintInRbnFlag = ModMT0528_Main.gintRbnFlag;
        }

        private void txt伝票番号From_KeyDown(object sender, KeyEventArgs e)
        {
            txt条件_KeyDown(sender, e);
        }

        private void txt伝票番号From_LostFocus(object sender, EventArgs e)
        {
            txt条件_LostFocus(sender, e);
        }

        private void txt条件_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next control only when the box passes the check; otherwise focus
            // stays and the error message remains.
            if (e.KeyCode == Keys.Enter && fncExitCheck((NnsTextBox.NnsTextBox)sender))
            {
                e.SuppressKeyPress = true;
                SelectNextControl((Control)sender, true, true, false, true);
            }
        }

        // 誤りのある入力からは出られない(他の入力の誤りを直している間はチェックしない)
        private void txt条件_LostFocus(object sender, EventArgs e)
        {
            var txt = (NnsTextBox.NnsTextBox)sender;
            // While another box holds an error, only that box (mTxtBox) is checked again. The
            // refocus is queued with BeginInvoke so it runs after the current focus change has
            // finished.
            if ((!mblnERR_On || txt == mTxtBox) && !fncExitCheck(txt)) BeginInvoke((Action)(() => txt.Focus()));
        }

        // 日付は正しい日付、コードは数字。誤りはメッセージを出して false
        private bool fncExitCheck(NnsTextBox.NnsTextBox txt)
        {
            // intMsg 1 means an empty box and 2 a bad value; 0 clears the footer message.
            int intMsg = 0;
            if (txt.Text == "")
            {
                intMsg = 1;
            }
            else if (txt == txt日付From || txt == txt日付To)
            {
                // Accepts 2024/01/31 or 20240131 and rewrites both as 2024/01/31; 2024/02/30
                // fails.
                if (DateTime.TryParseExact(txt.Text, new[] { "yyyy/MM/dd", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dtmDate))
                    txt.Text = dtmDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                else
                    intMsg = 2;
            }
            else if (!txt.Text.All(c => c >= '0' && c <= '9'))
            {
                intMsg = 2;
            }
            else if (txt == txt店舗From || txt == txt店舗To)
            {
                // A valid store code also fills the name label beside its box, or puts message
                // 87's text there when the store is missing.
                DataRow foundDataRow = ModMT0528_Main.gdtbTenpo.Rows.Find(Conversions.ToInteger(txt.Text));
                (txt == txt店舗From ? lbl店舗NmFrom : lbl店舗NmTo).Text = foundDataRow != null ? foundDataRow["NM"].ToString()
                    : ModMT0528_Main.gobjCommDB.FncGET_MSG(87, 87) ? ModMT0528_Main.gobjCommDB.mstrMsg_1 : "";
            }
            CntFP.mcntFPstrMsg = intMsg != 0 && ModMT0528_Main.gobjCommDB.FncGET_MSG(intMsg, intMsg) ? ModMT0528_Main.gobjCommDB.mstrMsg_1 : "";
            CntFP.cntsubFP_Disp(5);
            // The error flag follows the last box checked, so a later valid box clears it.
            mblnERR_On = intMsg != 0;
            return !mblnERR_On;
        }

        // 書出しの前に表示している条件をすべてチェックする
        private bool fncAll_Check()
        {
            // Checks the boxes in screen order and stops at the first invalid one, which gets
            // focus.
            foreach (NnsTextBox.NnsTextBox txt in new[] { txt日付From, txt日付To, txt店舗From, txt店舗To, txt売変From, txt売変To })
            {
                if (!fncExitCheck(txt))
                {
                    txt.Focus();
                    return false;
                }
            }
            return true;
        }

        private void lbl売変_MouseClick(object sender, MouseEventArgs e)
        {
            txt売変From.Focus();
        }

        private void lbl移動先店舗_MouseClick(object sender, MouseEventArgs e)
        {
            txt移動先店舗From.Focus();
        }

        private void lbl年月_MouseClick(object sender, MouseEventArgs e)
        {
            txt年月From.Focus();
        }

        private void lbl伝票日付_MouseClick(object sender, MouseEventArgs e)
        {
            txt伝票日付From.Focus();
        }

        private void lbl入荷日付_MouseClick(object sender, MouseEventArgs e)
        {
            txt入荷日付From.Focus();
        }

        // PDF書出し: CSVと同じ行を表にして描く(タイトル、条件、列見出し、改ページ)
        private void subPDF書出処理(string strPDF)
        {
            // The CSV writers are run against a temp file by switching mstrCSV_Write_File_Name;
            // the name is then set back to the PDF path, and the temp file is deleted before the
            // failure check returns.
            string strCSV = Path.GetTempFileName();
            ModMT0528_Main.gobjCommDB.mstrCSV_Write_File_Name = strCSV;
            bool blnOK = fncCSV_Write_Head() && fncCSV_Write_Item();
            // Skip(1) drops the title line and blank lines are removed, so strRows[0] is the
            // column title row and data starts at index 1. Fields are split on commas only.
            string[][] strRows = File.ReadAllLines(strCSV, Encoding.GetEncoding("Shift_JIS")).Skip(1).Where(l => l != "").Select(l => l.Split(',')).ToArray();
            File.Delete(strCSV);
            ModMT0528_Main.gobjCommDB.mstrCSV_Write_File_Name = strPDF;
            if (!blnOK) return;

            string strJoken = "日付 " + txt日付From.Text + "～" + txt日付To.Text + "　店舗 " + txt店舗From.Text + "～" + txt店舗To.Text
                + "　売変 " + txt売変From.Text + "～" + txt売変To.Text + "　" + (ModMT0528_Main.gintRbnFlag == 1 ? "明細" : "集計");
            var font = new XFont("IPAGothic", 6);
            var document = new PdfDocument();
            PdfPage page = null;
            XGraphics gfx = null;
            double[] dblX = null;
            double dblY = 0;
            for (int i = 1; i < strRows.Length; i++)
            {
                // Starts a new page on the first row and whenever y passes 30 points above the
                // bottom. On landscape A4, about 595 points high, rows start at 92 and step by 9,
                // so 53 rows fit on a page.
                if (gfx == null || dblY > page.Height.Point - 30)
                {
                    gfx?.Dispose();
                    page = document.AddPage();
                    page.Width = XUnit.FromMillimeter(297);
                    page.Height = XUnit.FromMillimeter(210);
                    gfx = XGraphics.FromPdfPage(page);
                    if (dblX == null)
                    {
                        // Column positions are computed once. Each column starts 5 points past the
                        // widest text of the previous column over all rows, title row included,
                        // and the first starts at x 30.
                        dblX = new double[strRows.Max(r => r.Length) + 1];
                        dblX[0] = 30;
                        for (int j = 1; j < dblX.Length; j++)
                            dblX[j] = dblX[j - 1] + 5 + strRows.Max(r => j - 1 < r.Length ? gfx.MeasureString(r[j - 1], font).Width : 0);
                    }
                    gfx.DrawString(ModMT0528_Main.gHeaderTitle + "(" + ModMT0528_Main.gstrPGMID + ")", new XFont("IPAGothic", 14), XBrushes.Black, 30, 40);
                    // The condition line also carries the page number, which is the count of pages
                    // added so far.
                    gfx.DrawString(strJoken + "　" + document.PageCount + "頁", font, XBrushes.Black, 30, 60);
                    subPDF_Line(gfx, font, dblX, strRows[0], 80);
                    dblY = 92;
                }
                subPDF_Line(gfx, font, dblX, strRows[i], dblY);
                dblY += 9;
            }
            gfx?.Dispose();
            // Saves to the file chosen in subPDFFile_Out, then shows message 26.
            document.Save(strPDF);
            if (ModMT0528_Main.gobjCommDB.FncGET_MSG(26, 26))
            {
                CntFP.mcntFPstrMsg = ModMT0528_Main.gobjCommDB.mstrMsg_1;
            }
            CntFP.cntsubFP_Disp(5);
        }

        private void subPDF_Line(XGraphics gfx, XFont font, double[] dblX, string[] strItems, double dblY)
        {
            for (int j = 0; j < strItems.Length; j++) gfx.DrawString(strItems[j], font, XBrushes.Black, dblX[j], dblY);
        }
    }
}
