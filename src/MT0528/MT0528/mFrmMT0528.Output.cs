/*
 * Holds the export and 担当者 logic of the main form. Every export first calls fcGet_Exec, which
 * hands the date, store and 売変 ranges plus the 明細/集計 choice to the shared mFrm特別集計 dialog and
 * takes its result table into ModMT0528_Main.gDBTableM. The CSV path then asks gobjCommDB for the
 * target file and writes a heading line, a column title line and one line per row, looking store,
 * color, size and class names up in the master tables. The PDF path here only picks the file and
 * shows a status message. The 担当者 methods check the entered code and password, and on success they
 * reset the conditions. CntFP_cntFkey_Mouse switches NnsExitCheck off and on around function keys.
 */
namespace MT0528 {
  using System;
  using System.Data;
  using System.Windows.Forms;
  using Microsoft.VisualBasic;
  using Microsoft.VisualBasic.CompilerServices;
  using NnsTextBox;
  using clsCommDB;
  using cntHaedPanel;
  using cntFkeyPanel;
  using cMasterGet;
  using clsSYSTM;
  
	public partial class mFrmMT0528 : System.Windows.Forms.Form {

		/// <summary>
		/// Only chooses the PDF file: it fills gobjCommDB's write settings, runs its save step and
		/// turns the returned status into a footer message. A return value of 0 lets the caller
		/// draw the PDF into mstrCSV_Write_File_Name.
		/// </summary>
		private int subPDFFile_Out()
		{
			// Both the title and the file name remove full-width and half-width spaces from the
			// header title before the suffix is added, so the default name is the title, an
			// underscore, the program id and .PDF.
			ModMT0528_Main.gobjCommDB.mstrCSV_Write_Title = Strings.Replace(Strings.Replace(ModMT0528_Main.gHeaderTitle, "　", "", 1, -1, Constants.vbBinaryCompare), " ", "", 1, -1, Constants.vbBinaryCompare) + "ＰＤＦ書出し";
			ModMT0528_Main.gobjCommDB.mstrCSV_Write_Path = ModMT0528_Main.gstrIniPDF_PATH;
			ModMT0528_Main.gobjCommDB.mstrCSV_Write_Name = Strings.Replace(Strings.Replace(ModMT0528_Main.gHeaderTitle, "　", "", 1, -1, Constants.vbBinaryCompare), " ", "", 1, -1, Constants.vbBinaryCompare) + "_" + ModMT0528_Main.gstrPGMID + ".PDF";
			ModMT0528_Main.gobjCommDB.mstrCSV_Write_Filter = "PDFファイル(*.pdf)|*.PDF";
			ModMT0528_Main.gobjCommDB.mstrCSV_Write_Filter_Chk = ".PDF";

			// pfcCSV_Write_Main leaves its outcome in mintCSV_Write_Status, which is read right
			// after.
			ModMT0528_Main.gobjCommDB.pfcCSV_Write_Main();

			int intRetCD = ModMT0528_Main.gobjCommDB.mintCSV_Write_Status;
			// Status 0 shows message 28; 1 and any unknown status show message 20; 2 shows message
			// 22. A message is only set when FncGET_MSG finds it, otherwise the previous footer
			// text is shown again.
			if (intRetCD == 0) {
				if (ModMT0528_Main.gobjCommDB.FncGET_MSG(28, 28)) {
					CntFP.mcntFPstrMsg = ModMT0528_Main.gobjCommDB.mstrMsg_1;
				}
				CntFP.cntsubFP_Disp(5);

			}
			else if (intRetCD == 1) {
				if (ModMT0528_Main.gobjCommDB.FncGET_MSG(20, 20)) {
					CntFP.mcntFPstrMsg = ModMT0528_Main.gobjCommDB.mstrMsg_1;
				}
				CntFP.cntsubFP_Disp(5);
			}
			else if (intRetCD == 2) {
				if (ModMT0528_Main.gobjCommDB.FncGET_MSG(22, 22)) {
					CntFP.mcntFPstrMsg = ModMT0528_Main.gobjCommDB.mstrMsg_1;
				}
				CntFP.cntsubFP_Disp(5);
			}
			else {
				if (ModMT0528_Main.gobjCommDB.FncGET_MSG(20, 20)) {
					CntFP.mcntFPstrMsg = ModMT0528_Main.gobjCommDB.mstrMsg_1;
				}
				CntFP.cntsubFP_Disp(5);
			}
			// 処理終了
			return intRetCD;
		}
		/// <summary>
		/// Returns true only when the dialog produced at least one row. A negative count returns
		/// false without a message, and zero shows message 14 and puts focus back on the last
		/// condition box.
		/// </summary>
		private bool fcGet_Exec()
		{
			mdecRec_Cnt = 0;
			mdecRec_Cnt_M = 0;
			mdecRec_Cnt_T = 0;

			Frm特別集計.mFrm特別集計 gFrm特別集計 = ModMT0528_Main.gFrm特別集計;
			// The dialog reads these input fields when it is shown, so all of them must be set
			// before ShowDialog.
			gFrm特別集計.gintSyohnTenpoLock = ModMT0528_Main.gintSyohnTenpoLock;
			gFrm特別集計.gintInBaraType = 0;
			gFrm特別集計.gintInType = 528;
			gFrm特別集計.gblnInFrmDisp = true;
			gFrm特別集計.gintInTenpo_F = Conversions.ToInteger(txt店舗From.Text);
			gFrm特別集計.gintInTenpo_T = Conversions.ToInteger(txt店舗To.Text);
			// Dates go in as yyyyMMdd integers, so 2024/01/31 becomes 20240131. The texts have
			// already passed fncAll_Check, so the conversions only get digits.
			gFrm特別集計.gintInDate_F = Conversions.ToInteger(Strings.Replace(txt日付From.Text, "/", "", 1, -1, Constants.vbBinaryCompare));
			gFrm特別集計.gintInDate_T = Conversions.ToInteger(Strings.Replace(txt日付To.Text, "/", "", 1, -1, Constants.vbBinaryCompare));
			gFrm特別集計.gintInCd_F = Conversions.ToInteger(txt売変From.Text);
			gFrm特別集計.gintInCd_T = Conversions.ToInteger(txt売変To.Text);
			// sub検索条件設定 adds the 明細/集計 flag to the inputs.
			sub検索条件設定();
			// Blocks until the dialog closes; its output table and row count are read afterwards.
			gFrm特別集計.ShowDialog();

			// 実行データ作成
			ModMT0528_Main.gDBTableM = gFrm特別集計.gdtbOutDataTable;
			// mdecRec_Cnt_M drives the decision below, and gDBTableM is the table that
			// fncCSV_Write_Item walks.
			mdecRec_Cnt_M = gFrm特別集計.gintOutMax;
			mdecRec_Cnt = gFrm特別集計.gintOutMax;
			gFrm特別集計 = null;
			this.Refresh();

			if (mdecRec_Cnt_M >= 0) {
				if (mdecRec_Cnt_M == 0) {
					if (ModMT0528_Main.gobjCommDB.FncGET_MSG(14, 14)) {
						Interaction.MsgBox(ModMT0528_Main.gobjCommDB.mstrMsg_1, MsgBoxStyle.OkOnly);
					}
					mTxtBox.Focus();
					return false;
				}
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Mode 0 turns F3 off and any other value turns it on. F5 to F8 are on only while
		/// mbln有効[0] is false, that is, outside 担当者 entry. subFkey_Function then pushes the array
		/// to the key panel.
		/// </summary>
		private void subChangeState(int mode)
		{
			if (mode == 0) {
				Fkey[3] = false;
			} else {
				Fkey[3] = true;
			}

			if (!mbln有効[0]) {
				Fkey[5] = true;
				Fkey[6] = true;
				Fkey[7] = true;
				Fkey[8] = true;
			} else {
				Fkey[5] = false;
				Fkey[6] = false;
				Fkey[7] = false;
				Fkey[8] = false;
			}

			subFkey_Function();
		}

		/// <summary>
		/// Checks the code in the header's 担当者 field. With blnCheck true, a password is asked
		/// whenever the master has a nonzero one; false, as used at startup with the ini code,
		/// skips the password. Any failure shows a message and returns to 担当者 entry with mblnERR_On
		/// set.
		/// </summary>
		private void subTANTO_Get(bool blnCheck)
		{
			mblnERR_On = true;
			// mblnChk_Cancel is set by CntFP_cntFkey_Mouse when a function key is pressed while an
			// error is pending. The check is then skipped once, and the flag is cleared at the
			// end.
			if (!mblnChk_Cancel) {
				long lngTANTO = Conversions.ToLong(CntHP.mcntHP_NAME[8]);
				// gobjTanto is shared, so the company and the code are set just before each check.
				ModMT0528_Main.gobjTanto.mintKAISYA = ModMT0528_Main.gintIni会社;
				ModMT0528_Main.gobjTanto.mlngCD = lngTANTO;
				bool blnTANTO = ModMT0528_Main.gobjTanto.fncTANTO_Check();
				if (blnTANTO) {
					if (!blnCheck) {
						subTANTO_OK(lngTANTO);
					} else if (ModMT0528_Main.gobjTanto.mintPassWord == 0) {
						subTANTO_OK(lngTANTO);
					} else {
						ModMT0528_Main.gobjPassWord.ShowDialog();
						// The number typed in the clsSYSTM dialog must equal the master's password
						// number.
						if (ModMT0528_Main.gobjTanto.mintPassWord == ModMT0528_Main.gobjPassWord.mintPassWord) {
							subTANTO_OK(lngTANTO);
						} else {
							if (ModMT0528_Main.gobjCommDB.FncGET_MSG(31, 31)) {
								Interaction.MsgBox(ModMT0528_Main.gobjCommDB.mstrMsg_1, MsgBoxStyle.OkOnly);
							}
							mblnERR_On = true;
							subHome_Key_Down(0);
						}
					}
				} else {
					if (ModMT0528_Main.gobjCommDB.FncGET_MSG(87, 87)) {
						// An unknown code puts message 87 in the name area.
						CntHP.mcntHP_NAME[9] = ModMT0528_Main.gobjCommDB.mstrMsg_1;
					}
					mblnERR_On = true;
					subHome_Key_Down(0);
				}
			}
			CntHP.mcntHP_Disp();
			mblnChk_Cancel = false;
		}
		/// <summary>
		/// Shows the code zero-padded to five digits (42 becomes 00042), stores the code and level
		/// in the shared fields, clears the error flag and resets the conditions through
		/// sub画面項目セット処理.
		/// </summary>
		private void subTANTO_OK(long lngTANTO)
		{
			// 窓口担当者名称セット
			CntHP.mcntHP_NAME[8] = Strings.Format(lngTANTO, "00000");
			CntHP.mcntHP_NAME[9] = ModMT0528_Main.gobjTanto.mstrTANTO_Name;
			ModMT0528_Main.glngIni担当者 = lngTANTO;
			ModMT0528_Main.gintIni担当Level = ModMT0528_Main.gobjTanto.mintLevel;
			mblnERR_On = false;
			sub画面項目セット処理();
		}
		/// <summary>
		/// Shows message 25 first, then picks the folder: the remembered last folder when
		/// CSV_WRITE_Last is 1, otherwise the fixed CSV_WRITE_PATH.
		/// </summary>
		private void subＣＳＶ書出処理()
		{
			if (ModMT0528_Main.gobjCommDB.FncGET_MSG(25, 25)) {
				CntFP.mcntFPstrMsg = ModMT0528_Main.gobjCommDB.mstrMsg_1;
			}
			CntFP.cntsubFP_Disp(5);

			ModMT0528_Main.gobjCommDB.mstrCSV_Write_Title = Strings.Replace(Strings.Replace(ModMT0528_Main.gHeaderTitle, "　", "", 1, -1, Constants.vbBinaryCompare), " ", "", 1, -1, Constants.vbBinaryCompare) + "ＣＳＶ書出し";
			if (ModMT0528_Main.gintIniCSV_WRITE_Last == 1) {
				ModMT0528_Main.gobjCommDB.mstrCSV_Write_Path = ModMT0528_Main.gstrIniCSV_WRITE_PATHLast;
			} else {
				ModMT0528_Main.gobjCommDB.mstrCSV_Write_Path = ModMT0528_Main.gstrIniCSV_WRITE_PATH;
			}
			ModMT0528_Main.gobjCommDB.mstrCSV_Write_Name = Strings.Replace(Strings.Replace(ModMT0528_Main.gHeaderTitle, "　", "", 1, -1, Constants.vbBinaryCompare), " ", "", 1, -1, Constants.vbBinaryCompare) + "_" + ModMT0528_Main.gstrPGMID + ".csv";
			ModMT0528_Main.gobjCommDB.mstrCSV_Write_Filter = "CSVファイル(*.csv)|*.CSV";
			ModMT0528_Main.gobjCommDB.mstrCSV_Write_Filter_Chk = ".CSV";

			ModMT0528_Main.gobjCommDB.pfcCSV_Write_Main();

			int intRetCD = ModMT0528_Main.gobjCommDB.mintCSV_Write_Status;

			// Only a complete write shows message 26 and remembers the folder, which Main saves to
			// the ini on exit. A failed heading or item write has already shown message 20.
			if (intRetCD == 0) {
				// 見出し行
				if (fncCSV_Write_Head()) {
					// 明細データの出力
					if (fncCSV_Write_Item()) {
						if (ModMT0528_Main.gobjCommDB.FncGET_MSG(26, 26)) {
							CntFP.mcntFPstrMsg = ModMT0528_Main.gobjCommDB.mstrMsg_1;
						}
						CntFP.cntsubFP_Disp(5);
						// CSVファイル出力先の記憶
						ModMT0528_Main.gstrIniCSV_WRITE_PATHLast = ModMT0528_Main.gobjCommDB.mstrCSV_Write_Path;
					}
				}
			}
			else if (intRetCD == 1) {
				// Status 1 and unknown statuses show message 20, and status 2 shows message 21.
				if (ModMT0528_Main.gobjCommDB.FncGET_MSG(20, 20)) {
					CntFP.mcntFPstrMsg = ModMT0528_Main.gobjCommDB.mstrMsg_1;
				}
				CntFP.cntsubFP_Disp(5);
			}
			else if (intRetCD == 2) {
				if (ModMT0528_Main.gobjCommDB.FncGET_MSG(21, 21)) {
					CntFP.mcntFPstrMsg = ModMT0528_Main.gobjCommDB.mstrMsg_1;
				}
				CntFP.cntsubFP_Disp(5);
			}
			else {
				if (ModMT0528_Main.gobjCommDB.FncGET_MSG(20, 20)) {
					CntFP.mcntFPstrMsg = ModMT0528_Main.gobjCommDB.mstrMsg_1;
				}
				CntFP.cntsubFP_Disp(5);
			}
		}

		/// <summary>
		/// Writes the title line, which is the header title without spaces followed by the program
		/// id in brackets, and then the column title line; both writes must succeed for true.
		/// </summary>
		private bool fncCSV_Write_Head()
		{
			// CSVファイルの見出し行を出力する
			string Write_Text = Strings.Replace(Strings.Replace(ModMT0528_Main.gHeaderTitle, "　", "", 1, -1, Constants.vbBinaryCompare), " ", "", 1, -1, Constants.vbBinaryCompare) + "(" + ModMT0528_Main.gstrPGMID + ")" + "\r\n";
			// The first write passes false and every later write passes true; this text carries
			// its own CRLF.
			if (ModMT0528_Main.gobjCommDB.pfcCSV_Write_Item(ModMT0528_Main.gstrPGMID, false, Write_Text)) {
				if (fncCSV_Write_Title()) {        // CSV明細タイトル行書き出し
					return true;
				} else {
					return false;
				}
			} else {
				if (ModMT0528_Main.gobjCommDB.FncGET_MSG(20, 20)) {
					Interaction.MsgBox(ModMT0528_Main.gobjCommDB.mstrMsg_1, MsgBoxStyle.OkOnly);
				}
				return false;
			}
		}
		/// <summary>
		/// The title set must match the fields that fncCSV_Write_Item writes: 22 columns for 明細
		/// (flag 1) and 5 for 集計 (flag 2). Any other flag writes an empty line.
		/// </summary>
		private bool fncCSV_Write_Title()
		{
			// CSVファイルのタイトル行を出力する
			string Write_Text = "";
			if (ModMT0528_Main.gintRbnFlag == 1) {
				Write_Text = "店舗,店舗名称,売変,売変名称,開始日,メーカー,メーカー名称,商品コード,品番,商品名称,カラー,カラー名称,サイズ,サイズ名称,定価,売単価,売単価(税込),新売単価,新売単価(税込),クラス,クラス名称,割引率";
			}
			else if (ModMT0528_Main.gintRbnFlag == 2) {
				Write_Text = "店舗,店舗名称,売変,売変名称,開始日";
			}

			if (ModMT0528_Main.gobjCommDB.pfcCSV_Write_Item(ModMT0528_Main.gstrPGMID, true, Write_Text)) {        // CSVデータの書き出し
				return true;
			} else {
				if (ModMT0528_Main.gobjCommDB.FncGET_MSG(20, 20)) {
					Interaction.MsgBox(ModMT0528_Main.gobjCommDB.mstrMsg_1, MsgBoxStyle.OkOnly);
				}
				return false;
			}
		}
		/// <summary>
		/// Writes one line per row of gDBTableM and advances the progress bar on each row. It stops
		/// at the first failed write, shows message 20 and returns false; an empty table returns
		/// true with only the headings written.
		/// </summary>
		private bool fncCSV_Write_Item()
		{
			// CSVファイルの明細行の作成ロジック

			bool blnWrite_OK = false;

			int intPos = 0;

			// Progress bar slot 0 holds the total and slot 1 the current row.
			CntFP.mcntFPintPbar[0] = ModMT0528_Main.gDBTableM.Rows.Count;
			CntFP.mcntFPintPbar[1] = intPos;
			blnWrite_OK = true;

			// 処理
			object[] strKEY = new object[2];
			// The key arrays are reused for every lookup: strKEY is (kbn, cd) for gdtbSname, and
			// strKEY1 is the single cd for gdtbTenpo and gdtbClass.
			object[] strKEY1 = new object[1];
			decimal dec引率 = 0;
			foreach (DataRow MDataRow in ModMT0528_Main.gDBTableM.Rows) {
				intPos++;
				CntFP.mcntFPintPbar[1] = intPos;
				CntFP.cntsubFP_Disp(6);
				string strCsvWrite = "";
				// 店舗
				strCsvWrite = strCsvWrite + MDataRow["TENPO"].ToString() + ",";
				//毎回検索しなくてもよいように別DataTableで対応
				strKEY1[0] = Conversions.ToInteger(MDataRow["TENPO"]);
				// A store missing from the master gets message 87's text as its name.
				DataRow foundDataRow = ModMT0528_Main.gdtbTenpo.Rows.Find(strKEY1);
				if (foundDataRow == null) {
					if (ModMT0528_Main.gobjCommDB.FncGET_MSG(87, 87)) {
						strCsvWrite = strCsvWrite + ModMT0528_Main.gobjCommDB.mstrMsg_1 + ",";
					}
				} else {
					// 店舗名称
					strCsvWrite = strCsvWrite + foundDataRow["NM"].ToString() + ",";
				}
				// 売変
				strCsvWrite = strCsvWrite + MDataRow["CD"].ToString() + ",";
				// 売変名称
				strCsvWrite = strCsvWrite + MDataRow["NM"].ToString() + ",";
				// 開始日
				strCsvWrite = strCsvWrite + MDataRow["STRDATE"].ToString() + ",";
				// Only 明細 adds maker, product, color, size, prices, class and the discount rate;
				// 集計 stops after the start date.
				if (ModMT0528_Main.gintRbnFlag == 1) {
					// メーカー
					strCsvWrite = strCsvWrite + MDataRow["MAKER"].ToString() + ",";
					// メーカー名称
					strCsvWrite = strCsvWrite + MDataRow["MAKERNM"].ToString() + ",";
					// 商品コード
					strCsvWrite = strCsvWrite + MDataRow["JAN"].ToString() + ",";
					// 品番
					strCsvWrite = strCsvWrite + MDataRow["HINBAN"].ToString() + ",";
					// 商品名称
					strCsvWrite = strCsvWrite + MDataRow["JANNM"].ToString() + ",";
					// カラーNO
					strCsvWrite = strCsvWrite + MDataRow["COLONO"].ToString() + ",";
					// 毎回検索しなくてもよいように別DataTableで対応
					strKEY[0] = 8;
					// Color names are looked up in gdtbSname with kbn 8 and COLONO as cd.
					strKEY[1] = Conversions.ToLong(MDataRow["COLONO"]);
					foundDataRow = ModMT0528_Main.gdtbSname.Rows.Find(strKEY);
					if (foundDataRow == null) {
						if (ModMT0528_Main.gobjCommDB.FncGET_MSG(87, 87)) {
							strCsvWrite = strCsvWrite + ModMT0528_Main.gobjCommDB.mstrMsg_1 + ",";
						}
					} else {
						// カラー名称
						strCsvWrite = strCsvWrite + foundDataRow["NM"].ToString() + ",";
					}
					// サイズNO
					strCsvWrite = strCsvWrite + MDataRow["SIZENO"].ToString() + ",";
					// 毎回検索しなくてもよいように別DataTableで対応
					strKEY[0] = 6;
					// Size names use kbn 6 with SIZENO.
					strKEY[1] = Conversions.ToLong(MDataRow["SIZENO"]);
					foundDataRow = ModMT0528_Main.gdtbSname.Rows.Find(strKEY);
					if (foundDataRow == null) {
						if (ModMT0528_Main.gobjCommDB.FncGET_MSG(87, 87)) {
							strCsvWrite = strCsvWrite + ModMT0528_Main.gobjCommDB.mstrMsg_1 + ",";
						}
					} else {
						// サイズ名
						strCsvWrite = strCsvWrite + foundDataRow["NM"].ToString() + ",";
					}
					// 定価
					strCsvWrite = strCsvWrite + MDataRow["TEIKA"].ToString() + ",";
					// 売単価(税抜)
					strCsvWrite = strCsvWrite + MDataRow["SUKIN"].ToString() + ",";
					// 売単価(税込)
					strCsvWrite = strCsvWrite + MDataRow["SUKINS"].ToString() + ",";
					// 新売単価(税抜)
					strCsvWrite = strCsvWrite + MDataRow["UKIN"].ToString() + ",";
					// 新売単価(税込)
					strCsvWrite = strCsvWrite + MDataRow["UKINS"].ToString() + ",";
					// クラス
					strCsvWrite = strCsvWrite + MDataRow["CLASS"].ToString() + ",";
					// 毎回検索しなくてもよいように別DataTableで対応
					strKEY1[0] = Conversions.ToInteger(MDataRow["CLASS"]);
					// Class names come from gdtbClass by CLASS.
					foundDataRow = ModMT0528_Main.gdtbClass.Rows.Find(strKEY1);
					if (foundDataRow == null) {
						if (ModMT0528_Main.gobjCommDB.FncGET_MSG(87, 87)) {
							strCsvWrite = strCsvWrite + ModMT0528_Main.gobjCommDB.mstrMsg_1 + ",";
						}
					} else {
						// クラス名
						strCsvWrite = strCsvWrite + foundDataRow["NM"].ToString() + ",";
					}
					// 引率の計算
					if (Conversions.ToDecimal(MDataRow["TEIKA"]) != 0) {
						// The rate is the cut from the list price to the new price, truncated
						// toward zero. TEIKA 1000 with UKIN 667 gives 33.3, written as 33%; UKIN
						// 1200 gives -20%. A zero TEIKA writes 0% so that no division by zero
						// happens.
						dec引率 = (Conversions.ToDecimal(MDataRow["TEIKA"]) - Conversions.ToDecimal(MDataRow["UKIN"])) / Conversions.ToDecimal(MDataRow["TEIKA"]) * 100;
						strCsvWrite = strCsvWrite + Conversions.ToString(Math.Truncate(dec引率)) + "%,";
					} else {
						strCsvWrite += "0%,";
					}
				}
				// CSV明細データ書き出し処理
				if (!ModMT0528_Main.gobjCommDB.pfcCSV_Write_Item(ModMT0528_Main.gstrPGMID, true, strCsvWrite)) {
					if (ModMT0528_Main.gobjCommDB.FncGET_MSG(20, 20)) {
						Interaction.MsgBox(ModMT0528_Main.gobjCommDB.mstrMsg_1, MsgBoxStyle.OkOnly);
					}
					blnWrite_OK = false;
					break;
				}
			}
			return blnWrite_OK;
		}
		/// <summary>
		/// Called with e true just before a function key's action and with false right after it
		/// (see mFrmMT0528_KeyDown). Before 終了, 取消 or Home it turns off NnsExitCheck on the box
		/// with focus, found by its Tag; afterwards it turns it back on for every box and clears
		/// the cancel flags.
		/// </summary>
		private void CntFP_cntFkey_Mouse(bool e, int intI)
		{
			// ファンクションキーのイベント処理(マウス)
			if (!e) {
				// Clearing mblnChk_Cancel here makes a cancel request last for a single key action
				// only.
				mblnChk_Cancel = false;
				mblnFButton_On = false;
				txt日付From.NnsExitCheck = true;
				txt時間From.NnsExitCheck = true;
				txt店舗From.NnsExitCheck = true;
				txt大分類From.NnsExitCheck = true;
				txt分類From.NnsExitCheck = true;
				txt部門From.NnsExitCheck = true;
				txt仕入From.NnsExitCheck = true;
				txtメーカーFrom.NnsExitCheck = true;
				txtクラスFrom.NnsExitCheck = true;
				txt商品From.NnsExitCheck = true;
				txt担当From.NnsExitCheck = true;
				txt顧客From.NnsExitCheck = true;
				txt客層From.NnsExitCheck = true;
				txt酒級From.NnsExitCheck = true;
				txtレジ番号From.NnsExitCheck = true;
				txt棚番号From.NnsExitCheck = true;
				txt端末番号From.NnsExitCheck = true;
				txt区分From.NnsExitCheck = true;
				txt振替区分From.NnsExitCheck = true;
				txt伝票番号From.NnsExitCheck = true;
				txt売変From.NnsExitCheck = true;
				txt委託From.NnsExitCheck = true;
				txt移動先店舗From.NnsExitCheck = true;
				txt年月From.NnsExitCheck = true;
				txt伝票日付From.NnsExitCheck = true;
				txt入荷日付From.NnsExitCheck = true;
				txt発注日付From.NnsExitCheck = true;
				txtダミー1From.NnsExitCheck = true;
				txtダミー2From.NnsExitCheck = true;
				txtダミー3From.NnsExitCheck = true;
				txt日付To.NnsExitCheck = true;
				txt時間To.NnsExitCheck = true;
				txt店舗To.NnsExitCheck = true;
				txt大分類To.NnsExitCheck = true;
				txt分類To.NnsExitCheck = true;
				txt部門To.NnsExitCheck = true;
				txt仕入To.NnsExitCheck = true;
				txtメーカーTo.NnsExitCheck = true;
				txtクラスTo.NnsExitCheck = true;
				txt商品To.NnsExitCheck = true;
				txt担当To.NnsExitCheck = true;
				txt顧客To.NnsExitCheck = true;
				txt客層To.NnsExitCheck = true;
				txt酒級To.NnsExitCheck = true;
				txtレジ番号To.NnsExitCheck = true;
				txt棚番号To.NnsExitCheck = true;
				txt端末番号To.NnsExitCheck = true;
				txt区分To.NnsExitCheck = true;
				txt振替区分To.NnsExitCheck = true;
				txt伝票番号To.NnsExitCheck = true;
				txt売変To.NnsExitCheck = true;
				txt委託To.NnsExitCheck = true;
				txt移動先店舗To.NnsExitCheck = true;
				txt年月To.NnsExitCheck = true;
				txt伝票日付To.NnsExitCheck = true;
				txt入荷日付To.NnsExitCheck = true;
				txt発注日付To.NnsExitCheck = true;
				txtダミー1To.NnsExitCheck = true;
				txtダミー2To.NnsExitCheck = true;
				txtダミー3To.NnsExitCheck = true;
			} else {
				// タグ名
				switch (intI) {
					// Only F1 (終了), F3 (取消) and Home (13) change the focused box's NnsExitCheck.
					case 1:
					case 3:
					case 13:
						// The tags come from subRow: a row's From box has the row tag and its To
						// box has that tag plus one, so 日付 is 1/2, 店舗 5/6 and 売変 41/42. A control
						// without a Tag converts to 0 and matches no case.
						switch (Conversions.ToInteger(this.ActiveControl.Tag)) {
							case 1:
								txt日付From.NnsExitCheck = false;
								break;
							case 2:
								txt日付To.NnsExitCheck = false;
								break;
							case 3:
								txt時間From.NnsExitCheck = false;
								break;
							case 4:
								txt時間To.NnsExitCheck = false;
								break;
							case 5:
								txt店舗From.NnsExitCheck = false;
								break;
							case 6:
								txt店舗To.NnsExitCheck = false;
								break;
							case 7:
								txt大分類From.NnsExitCheck = false;
								break;
							case 8:
								txt大分類To.NnsExitCheck = false;
								break;
							case 9:
								txt分類From.NnsExitCheck = false;
								break;
							case 10:
								txt分類To.NnsExitCheck = false;
								break;
							case 11:
								txt部門From.NnsExitCheck = false;
								break;
							case 12:
								txt部門To.NnsExitCheck = false;
								break;
							case 13:
								txt仕入From.NnsExitCheck = false;
								break;
							case 14:
								txt仕入To.NnsExitCheck = false;
								break;
							case 15:
								txtメーカーFrom.NnsExitCheck = false;
								break;
							case 16:
								txtメーカーTo.NnsExitCheck = false;
								break;
							case 17:
								txtクラスFrom.NnsExitCheck = false;
								break;
							case 18:
								txtクラスTo.NnsExitCheck = false;
								break;
							case 19:
								txt商品From.NnsExitCheck = false;
								break;
							case 20:
								txt商品To.NnsExitCheck = false;
								break;
							case 21:
								txt担当From.NnsExitCheck = false;
								break;
							case 22:
								txt担当To.NnsExitCheck = false;
								break;
							case 23:
								txt顧客From.NnsExitCheck = false;
								break;
							case 24:
								txt顧客To.NnsExitCheck = false;
								break;
							case 25:
								txt客層From.NnsExitCheck = false;
								break;
							case 26:
								txt客層To.NnsExitCheck = false;
								break;
							case 27:
								txt酒級From.NnsExitCheck = false;
								break;
							case 28:
								txt酒級To.NnsExitCheck = false;
								break;
							case 29:
								txtレジ番号From.NnsExitCheck = false;
								break;
							case 30:
								txtレジ番号To.NnsExitCheck = false;
								break;
							case 31:
								txt棚番号From.NnsExitCheck = false;
								break;
							case 32:
								txt棚番号To.NnsExitCheck = false;
								break;
							case 33:
								txt端末番号From.NnsExitCheck = false;
								break;
							case 34:
								txt端末番号To.NnsExitCheck = false;
								break;
							case 35:
								txt区分From.NnsExitCheck = false;
								break;
							case 36:
								txt区分To.NnsExitCheck = false;
								break;
							case 37:
								txt振替区分From.NnsExitCheck = false;
								break;
							case 38:
								txt振替区分To.NnsExitCheck = false;
								break;
							case 39:
								txt伝票番号From.NnsExitCheck = false;
								break;
							case 40:
								txt伝票番号To.NnsExitCheck = false;
								break;
							case 41:
								txt売変From.NnsExitCheck = false;
								break;
							case 42:
								txt売変To.NnsExitCheck = false;
								break;
							case 43:
								txt委託From.NnsExitCheck = false;
								break;
							case 44:
								txt委託To.NnsExitCheck = false;
								break;
							case 45:
								txt移動先店舗From.NnsExitCheck = false;
								break;
							case 46:
								txt移動先店舗To.NnsExitCheck = false;
								break;
							case 47:
								txt年月From.NnsExitCheck = false;
								break;
							case 48:
								txt年月To.NnsExitCheck = false;
								break;
							case 49:
								txt伝票日付From.NnsExitCheck = false;
								break;
							case 50:
								txt伝票日付To.NnsExitCheck = false;
								break;
							case 51:
								txt入荷日付From.NnsExitCheck = false;
								break;
							case 52:
								txt入荷日付To.NnsExitCheck = false;
								break;
							case 53:
								txt発注日付From.NnsExitCheck = false;
								break;
							case 54:
								txt発注日付To.NnsExitCheck = false;
								break;
							case 55:
								txtダミー1From.NnsExitCheck = false;
								break;
							case 56:
								txtダミー1To.NnsExitCheck = false;
								break;
							case 57:
								txtダミー2From.NnsExitCheck = false;
								break;
							case 58:
								txtダミー2To.NnsExitCheck = false;
								break;
							case 59:
								txtダミー3From.NnsExitCheck = false;
								break;
							case 60:
								txtダミー3To.NnsExitCheck = false;
								break;
						}
						// While an error is pending and no button flag is set, the 担当者 check that
						// focus leaving may trigger is cancelled through mblnChk_Cancel.
						if (mblnERR_On && !mblnFButton_On) {
							mblnChk_Cancel = true;
						}
						break;
				}
			}
		}
	}
}
