/*
 * Starts the 売変マスタリスト program. Main runs subInit, and if it throws, the exception text is shown in
 * a message box and the program stops; otherwise the main form runs until it closes, and then the
 * last CSV folder is written back into MT0528.ini. subInit fills the static fields from
 * MT0528.ini, opens the database object and loads the store, name and class masters into keyed
 * DataTables that the form uses for name lookups. clsPDFFont serves every PDF typeface from the
 * single font file named by PDF_FONT.
 */
namespace MT0528
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using PdfSharp.Fonts;

    public static class ModMT0528_Main
    {
        public const string gHeaderTitle = "売変マスタリスト";
        public const string gstrPGMID = "MT0528";
        /// <summary>
        /// Built from the application folder, not the current directory, so the ini is found
        /// however the program is started.
        /// </summary>
        public static readonly string gstrIniFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MT0528.ini");

        public static int gintIni会社;
        public static long glngIni担当者;
        public static int gintIni担当Level;
        public static string gstrIniCSV_WRITE_PATH, gstrIniCSV_WRITE_PATHLast, gstrIniPDF_PATH, gstrIniPDF_FONT;
        public static int gintIniCSV_WRITE_Last;
        public static int gintSyohnTenpoLock;
        // 1: 明細, 2: 集計
        public static int gintRbnFlag = 1;

        public static clsCommDB.clsCommDB gobjCommDB;
        public static cMasterGet.cMasterGet gobjTanto;
        public static clsSYSTM.clsSYSTM gobjPassWord;
        public static Frm特別集計.mFrm特別集計 gFrm特別集計;
        public static DataTable gDBTableM, gdtbTenpo, gdtbSname, gdtbClass;

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            try
            {
                // Any failure here, such as a missing ini key, an unreadable number or a database
                // error, ends the program before the form is created.
                subInit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, gHeaderTitle);
                return;
            }
            // Runs until the form closes. Only then is the CSV_WRITE_PATHLast line rewritten with
            // the folder of the last complete CSV export; every other ini line is written back
            // unchanged.
            Application.Run(new mFrmMT0528());
            // CSVファイル出力先の記憶
            File.WriteAllLines(gstrIniFile, File.ReadAllLines(gstrIniFile).Select(l => l.StartsWith("CSV_WRITE_PATHLast=") ? "CSV_WRITE_PATHLast=" + gstrIniCSV_WRITE_PATHLast : l));
        }

        // MT0528.ini を読み、データベースを開いてマスタを読む
        public static void subInit()
        {
            var ini = new Dictionary<string, string>();
            // Only lines containing '=' count. The key is the text before the first '=' and the
            // value is everything after it, both trimmed; a repeated key keeps its last value.
            foreach (string strLine in File.ReadAllLines(gstrIniFile).Where(l => l.Contains("=")))
            {
                ini[strLine.Substring(0, strLine.IndexOf('=')).Trim()] = strLine.Substring(strLine.IndexOf('=') + 1).Trim();
            }
            gintIni会社 = int.Parse(ini["会社"]);
            // A non-numeric 担当者 leaves 0, which makes the form start at 担当者 entry instead of
            // checking a stored code.
            long.TryParse(ini["担当者"], out glngIni担当者);
            gstrIniCSV_WRITE_PATH = ini["CSV_WRITE_PATH"];
            gintIniCSV_WRITE_Last = int.Parse(ini["CSV_WRITE_Last"]);
            gstrIniCSV_WRITE_PATHLast = ini["CSV_WRITE_PATHLast"];
            gstrIniPDF_PATH = ini["PDF_PATH"];
            gstrIniPDF_FONT = ini["PDF_FONT"];

            gobjCommDB = new clsCommDB.clsCommDB(ini["DB"]);
            // The primary keys let the CSV writer and the input checks find names with Rows.Find;
            // gdtbSname is keyed on the pair (kbn, cd).
            gdtbTenpo = fncMaster("select cd, nm from m_tenpo", "cd");
            gdtbSname = fncMaster("select kbn, cd, nm from m_sname", "kbn", "cd");
            gdtbClass = fncMaster("select cd, nm from m_class", "cd");
            gobjTanto = new cMasterGet.cMasterGet(gobjCommDB);
            gobjPassWord = new clsSYSTM.clsSYSTM();
            gFrm特別集計 = new Frm特別集計.mFrm特別集計(gobjCommDB);
            // The resolver is global to PDFsharp, so it is only installed when none is set yet.
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new clsPDFFont();
        }

        private static DataTable fncMaster(string strSQL, params string[] strKeys)
        {
            DataTable table = gobjCommDB.FncGET_Table(strSQL);
            // The key columns follow the order of the arguments, which is the order in which
            // Rows.Find expects its values.
            table.PrimaryKey = strKeys.Select(k => table.Columns[k]).ToArray();
            return table;
        }
    }

    // PDFsharp の書体: MT0528.ini の PDF_FONT のファイル
    internal class clsPDFFont : IFontResolver
    {
        /// <summary>
        /// Every family, bold and italic request maps to the one face name, so all PDF text uses
        /// the PDF_FONT file.
        /// </summary>
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) => new FontResolverInfo("PDF_FONT");

        /// <summary>
        /// Reads the whole font file on each call, from the path that subInit took from the ini.
        /// </summary>
        public byte[] GetFont(string faceName) => File.ReadAllBytes(ModMT0528_Main.gstrIniPDF_FONT);
    }
}
