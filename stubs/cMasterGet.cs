// Stand-in for the maker's cMasterGet: the 担当者 master, read from the m_tanto table.
using System.Data;

namespace cMasterGet
{
    public class cMasterGet
    {
        public int mintKAISYA;
        public long mlngCD;
        public string mstrTANTO_Name = "";
        public int mintPassWord;
        public int mintLevel;
        private readonly clsCommDB.clsCommDB mobjCommDB;

        public cMasterGet(clsCommDB.clsCommDB objCommDB)
        {
            mobjCommDB = objCommDB;
        }

        // false when the 会社 has no such 担当者
        public bool fncTANTO_Check()
        {
            DataTable table = mobjCommDB.FncGET_Table("select nm, password, level from m_tanto where kaisya = @p0 and cd = @p1", mintKAISYA, mlngCD);
            if (table.Rows.Count == 0) return false;
            mstrTANTO_Name = table.Rows[0]["nm"].ToString();
            mintPassWord = (int)table.Rows[0]["password"];
            mintLevel = (int)table.Rows[0]["level"];
            return true;
        }
    }
}
