// The jobs of MT0528 on the sample rows (tests/sample.sql), through the form as Main builds it.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MT0528;
using Xunit;

/// <summary>
/// xUnit builds a new instance, and so a new form, for each test, and calls Dispose after it.
/// </summary>
public class MT0528Tests : IDisposable
{
    private readonly mFrmMT0528 form;

    public MT0528Tests()
    {
        // subInit fills the static ModMT0528_Main fields that the tests read, such as gintIni会社
        // and the master tables.
        ModMT0528_Main.subInit();
        form = new mFrmMT0528();
        // Show raises the form's Load event, as a running program would.
        form.Show();
    }

    public void Dispose() => form.Dispose();

    /// <summary>
    /// An unknown name makes GetMethod return null, which gives a NullReferenceException; an
    /// exception thrown inside the method comes back wrapped in TargetInvocationException.
    /// </summary>
    private object Call(string strName, params object[] args) =>
        typeof(mFrmMT0528).GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

    /// <summary>
    /// A field of another type makes the cast throw InvalidCastException.
    /// </summary>
    private T Get<T>(string strName) => (T)typeof(mFrmMT0528).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    private cntHaedPanel.cntHaedPanel CntHP => Get<cntHaedPanel.cntHaedPanel>("CntHP");

    private void subSignIn(string strTanto)
    {
        // Writes the code where the header panel would put it on Enter, then calls subTANTO_Get
        // directly instead of raising the key event.
        CntHP.mcntHP_NAME[8] = strTanto;
        Call("subTANTO_Get", true);
    }

    // 担当者 1 で、日付 2026/12/01～31 と店舗・売変の範囲、明細(1)か集計(2)で集計する
    private bool fncExec(string strTenpo_T, int intRbnFlag)
    {
        subSignIn("1");
        Get<NnsTextBox.NnsTextBox>("txt日付From").Text = "2026/12/01";
        Get<NnsTextBox.NnsTextBox>("txt日付To").Text = "2026/12/31";
        Get<NnsTextBox.NnsTextBox>("txt店舗To").Text = strTenpo_T;
        Get<RadioButton>(intRbnFlag == 1 ? "rbn明細" : "rbn集計").Checked = true;
        return (bool)Call("fcGet_Exec");
    }

    private string[] fncCSV(string strTenpo_T, int intRbnFlag)
    {
        Assert.True(fncExec(strTenpo_T, intRbnFlag));
        string strFile = Path.GetTempFileName();
        // Setting the file name directly skips the save dialog in pfcCSV_Write_Main.
        ModMT0528_Main.gobjCommDB.mstrCSV_Write_File_Name = strFile;
        // Because of &&, the items are written only after the heading succeeds.
        Assert.True((bool)Call("fncCSV_Write_Head") && (bool)Call("fncCSV_Write_Item"));
        return File.ReadAllLines(strFile, Encoding.GetEncoding("Shift_JIS"));
    }

    [Fact]
    public void Start_reads_the_ini_loads_the_masters_and_builds_the_shown_rows()
    {
        Assert.Equal(1, ModMT0528_Main.gintIni会社);
        // Rows.Find throws MissingPrimaryKeyException on a table with no primary key, so these
        // lines also prove the keys exist; gdtbSname's key has two columns, the second a long.
        Assert.Equal("駅前店", ModMT0528_Main.gdtbTenpo.Rows.Find(2)["NM"]);
        Assert.Equal("ブラック", ModMT0528_Main.gdtbSname.Rows.Find(new object[] { 8, 2L })["NM"]);
        Assert.Equal("M", ModMT0528_Main.gdtbSname.Rows.Find(new object[] { 6, 2L })["NM"]);
        Assert.Equal("トップス", ModMT0528_Main.gdtbClass.Rows.Find(10)["NM"]);
        foreach (string strName in new[] { "txt日付From", "txt日付To", "txt店舗From", "txt店舗To", "txt売変From", "txt売変To" })
            Assert.True(Get<NnsTextBox.NnsTextBox>(strName).Visible, strName);
        // txt時間From is not on any container.
        Assert.Null(Get<NnsTextBox.NnsTextBox>("txt時間From").Parent);
        Assert.Equal("売変マスタリスト", form.Text);
    }

    [Fact]
    public void TantoCheck_accepts_a_known_tanto_and_names_an_unknown_one_not_registered()
    {
        // Get returns the form's own array, so later reads see the current flags, as long as the
        // form updates its elements rather than replacing the array.
        bool[] Fkey = Get<bool[]>("Fkey");
        subSignIn("1");
        // Code 1 comes back padded to five digits with its name, and today's date fills the start
        // box.
        Assert.Equal(new[] { "00001", "山田太郎" }, CntHP.mcntHP_NAME.Skip(8));
        Assert.True(Fkey[3] && Fkey[5] && Fkey[6]);
        Assert.Equal(DateTime.Today.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture), Get<NnsTextBox.NnsTextBox>("txt日付From").Text);

        subSignIn("99");
        // An unknown code stays as typed, is named 未登録, and turns those three flags off.
        Assert.Equal(new[] { "99", "未登録" }, CntHP.mcntHP_NAME.Skip(8));
        Assert.False(Fkey[3] || Fkey[5] || Fkey[6]);
    }

    [Fact]
    public void ExitCheck_refuses_a_wrong_date_and_an_empty_code_and_names_the_store()
    {
        subSignIn("1");
        var txt日付From = Get<NnsTextBox.NnsTextBox>("txt日付From");
        var txt店舗From = Get<NnsTextBox.NnsTextBox>("txt店舗From");
        var CntFP = Get<cntFkeyPanel.cntFkeyPanel>("CntFP");
        // February 30 is not a real date; each refusal must show its message and set mblnERR_On.
        foreach (var (txt, strText, strMsg) in new[] { (txt日付From, "2026/02/30", "入力内容に誤りがあります"), (txt店舗From, "", "入力してください") })
        {
            txt.Text = strText;
            Call("txt条件_KeyDown", txt, new KeyEventArgs(Keys.Enter));
            Assert.Equal(strMsg, CntFP.mcntFPstrMsg);
            Assert.True(Get<bool>("mblnERR_On"));
        }

        // Eight digits are rewritten with slashes, so 20261201 becomes 2026/12/01.
        txt日付From.Text = "20261201";
        txt店舗From.Text = "2";
        Assert.True((bool)Call("fncExitCheck", txt日付From) && (bool)Call("fncExitCheck", txt店舗From));
        Assert.Equal("2026/12/01", txt日付From.Text);
        Assert.Equal("駅前店", Get<Label>("_lbl店舗NmFrom").Text);
        // Store 8 has no master row, so the label shows 未登録.
        txt店舗From.Text = "8";
        Call("fncExitCheck", txt店舗From);
        Assert.Equal("未登録", Get<Label>("_lbl店舗NmFrom").Text);
    }

    [Fact]
    public void Hovering_F1_F3_Home_skips_the_exit_check_of_the_box_being_left()
    {
        subSignIn("1");
        var txt売変To = Get<NnsTextBox.NnsTextBox>("txt売変To");
        form.ActiveControl = txt売変To;
        // Hovering F5 keeps the active box's exit check on. Hovering F3 turns it off, so losing
        // focus to that key skips the check, and leaving F3 turns it back on.
        Call("CntFP_cntFkey_Mouse", true, 5);
        Assert.True(txt売変To.NnsExitCheck);
        Call("CntFP_cntFkey_Mouse", true, 3);
        Assert.False(txt売変To.NnsExitCheck);
        Call("CntFP_cntFkey_Mouse", false, 3);
        Assert.True(txt売変To.NnsExitCheck);
    }

    [Fact]
    public void Aggregation_reads_the_lines_in_range_or_one_row_per_store_and_code()
    {
        // A store range up to 3 leaves out the sample's store 4 line. Flag 1 gives one row per
        // line, ordered by store, code and JAN; flag 2 gives one row per store and code.
        Assert.True(fncExec("3", 1));
        Assert.Equal(new[] { "1-1-4901234567894", "1-1-4901234567900", "1-2-4901234567917", "2-1-4901234567894" },
            ModMT0528_Main.gDBTableM.Rows.Cast<System.Data.DataRow>().Select(r => r["TENPO"] + "-" + r["CD"] + "-" + r["JAN"]));
        Assert.True(fncExec("3", 2));
        Assert.Equal(new[] { "1-1", "1-2", "2-1" }, ModMT0528_Main.gDBTableM.Rows.Cast<System.Data.DataRow>().Select(r => r["TENPO"] + "-" + r["CD"]));
    }

    [Fact]
    public void Csv_holds_the_heading_titles_and_rows_with_names_and_rate()
    {
        // Each row ends in a comma, and names missing from the masters show as 未登録. 割引率 is (定価 −
        // 新売単価) ÷ 定価 with the fraction dropped: 2000 and 1500 give 25%, while 3000 and 2500 give
        // 16.67, shown as 16%.
        Assert.Equal(new[]
        {
            "売変マスタリスト(MT0528)", "",
            "店舗,店舗名称,売変,売変名称,開始日,メーカー,メーカー名称,商品コード,品番,商品名称,カラー,カラー名称,サイズ,サイズ名称,定価,売単価,売単価(税込),新売単価,新売単価(税込),クラス,クラス名称,割引率",
            "1,本店,1,冬物セール,20261201,100,アルファ衣料,4901234567894,A-001,Tシャツ,1,ホワイト,2,M,2000,1800,1980,1500,1650,10,トップス,25%,",
            "1,本店,1,冬物セール,20261201,200,ベータ商事,4901234567900,B-010,ジーンズ,2,ブラック,3,L,5000,4500,4950,3999,4398,20,ボトムス,20%,",
            "1,本店,2,年末セール,20261225,100,アルファ衣料,4901234567917,A-002,パーカー,3,未登録,1,S,3000,3000,3300,2500,2750,99,未登録,16%,",
            "2,駅前店,1,冬物セール,20261201,100,アルファ衣料,4901234567894,A-001,Tシャツ,1,ホワイト,2,M,2000,1800,1980,1600,1760,10,トップス,20%,",
            "4,未登録,2,年末セール,20261225,100,アルファ衣料,4901234567894,A-001,Tシャツ,1,ホワイト,2,M,2000,1800,1980,1700,1870,10,トップス,15%,",
        }, fncCSV("9999", 1));
        // 集計 keeps only the first five columns.
        Assert.Equal(new[]
        {
            "売変マスタリスト(MT0528)", "", "店舗,店舗名称,売変,売変名称,開始日",
            "1,本店,1,冬物セール,20261201,", "1,本店,2,年末セール,20261225,", "2,駅前店,1,冬物セール,20261201,", "4,未登録,2,年末セール,20261225,",
        }, fncCSV("9999", 2));
    }

    [Fact]
    public void Pdf_shows_the_title_conditions_and_the_same_rows()
    {
        Assert.True(fncExec("9999", 1));
        string strFile = Path.GetTempFileName();
        Call("subPDF書出処理", strFile);
        // -layout keeps each table row on one line, and the runs of spaces are then collapsed so
        // that column widths don't matter.
        var process = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + strFile + "\" -") { RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = Encoding.UTF8 });
        string[] strLines = process.StandardOutput.ReadToEnd().Split('\n').Select(l => string.Join(" ", l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))).ToArray();
        Assert.Contains("売変マスタリスト(MT0528)", strLines);
        Assert.Contains(strLines, l => l.StartsWith("日付 2026/12/01～2026/12/31 店舗 0000～9999 売変 0000～9999 明細"));
        Assert.Contains("1 本店 2 年末セール 20261225 100 アルファ衣料 4901234567917 A-002 パーカー 3 未登録 1 S 3000 3000 3300 2500 2750 99 未登録 16%", strLines);
        // Six is one heading line plus the five detail rows; the conditions line has no
        // eight-digit date, so it is not counted.
        Assert.Equal(6, strLines.Count(l => l.StartsWith("店舗 店舗名称") || l.Contains("20261201 ") || l.Contains("20261225 ")));
    }
}
