// Stand-in for the maker's clsCommDB: the PostgreSQL connection, tables read from it,
// the message table, and the CSV/PDF file choice and writer.
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Npgsql;

namespace clsCommDB
{
    public class clsCommDB
    {
        public string mstrMsg_1 = "";
        public string mstrCSV_Write_Title = "";
        public string mstrCSV_Write_Path = "";
        public string mstrCSV_Write_Name = "";
        public string mstrCSV_Write_Filter = "";
        public string mstrCSV_Write_Filter_Chk = "";
        public string mstrCSV_Write_File_Name = "";
        public int mintCSV_Write_Status;
        private readonly string mstrConnect;

        public clsCommDB(string strConnect)
        {
            mstrConnect = strConnect;
        }

        // The rows of a query; @p0, @p1 ... take the values in order.
        public DataTable FncGET_Table(string strSQL, params object[] objValues)
        {
            using (var conn = new NpgsqlConnection(mstrConnect))
            using (var cmd = new NpgsqlCommand(strSQL, conn))
            {
                for (int i = 0; i < objValues.Length; i++) cmd.Parameters.AddWithValue("p" + i, objValues[i]);
                var table = new DataTable();
                new NpgsqlDataAdapter(cmd).Fill(table);
                return table;
            }
        }

        public bool FncGET_MSG(int intNo1, int intNo2)
        {
            DataTable table = FncGET_Table("select msg from m_msg where no = @p0", intNo1);
            if (table.Rows.Count == 0) return false;
            mstrMsg_1 = table.Rows[0]["msg"].ToString();
            return true;
        }

        // 0: the file can be written, 1: it cannot, 2: cancelled.
        public void pfcCSV_Write_Main()
        {
            using (var dialog = new SaveFileDialog { Title = mstrCSV_Write_Title, InitialDirectory = mstrCSV_Write_Path, FileName = mstrCSV_Write_Name, Filter = mstrCSV_Write_Filter })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    mintCSV_Write_Status = 2;
                    return;
                }
                mstrCSV_Write_File_Name = dialog.FileName;
            }
            if (!mstrCSV_Write_File_Name.EndsWith(mstrCSV_Write_Filter_Chk, StringComparison.OrdinalIgnoreCase)) mstrCSV_Write_File_Name += mstrCSV_Write_Filter_Chk;
            mstrCSV_Write_Path = Path.GetDirectoryName(mstrCSV_Write_File_Name);
            try
            {
                File.Open(mstrCSV_Write_File_Name, FileMode.OpenOrCreate, FileAccess.Write).Dispose();
                mintCSV_Write_Status = 0;
            }
            catch (Exception)
            {
                mintCSV_Write_Status = 1;
            }
        }

        public bool pfcCSV_Write_Item(string strPGMID, bool blnAppend, string strText)
        {
            try
            {
                using (var writer = new StreamWriter(mstrCSV_Write_File_Name, blnAppend, Encoding.GetEncoding("Shift_JIS")))
                {
                    writer.Write(strText + "\r\n");
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
