// Stand-in for the maker's aggregation form. For gintInType 528 it reads the 売変 lines of
// the given stores, start dates and codes (gintInRbnFlag 1: one row a line, 2: one row per
// store and 売変 code) into gdtbOutDataTable; gintOutMax is the row count, -1 on a failure.
// It shows itself while it works (gblnInFrmDisp), then closes itself.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Frm特別集計
{
    public class mFrm特別集計 : Form
    {
        public int gintSyohnTenpoLock;
        public int gintInBaraType;
        public int gintInType;
        public bool gblnInFrmDisp;
        public int gintInTenpo_F, gintInTenpo_T, gintInDate_F, gintInDate_T, gintInCd_F, gintInCd_T;
        public int gintInRbnFlag = 1;
        public DataTable gdtbOutDataTable;
        public int gintOutMax;
        private readonly clsCommDB.clsCommDB mobjCommDB;

        public mFrm特別集計(clsCommDB.clsCommDB objCommDB)
        {
            mobjCommDB = objCommDB;
            Text = "集計中";
            ClientSize = new Size(240, 60);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = "集計中です", Location = new Point(20, 20), AutoSize = true });
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible) return;
            Opacity = gblnInFrmDisp ? 1 : 0;
            BeginInvoke((Action)subExec);
        }

        private void subExec()
        {
            try
            {
                string strColumns = gintInRbnFlag == 2 ? "distinct m.tenpo, h.cd, h.nm, h.strdate"
                    : "m.tenpo, h.cd, h.nm, h.strdate, s.maker, k.nm makernm, s.jan, s.hinban, s.nm jannm, s.colono, s.sizeno, s.teika, s.sukin, s.sukins, m.ukin, m.ukins, s.class";
                gdtbOutDataTable = mobjCommDB.FncGET_Table("select " + strColumns + " from t_baihen_h h join t_baihen_m m on m.cd = h.cd join m_syohin s on s.jan = m.jan left join m_maker k on k.cd = s.maker"
                    + " where m.tenpo between @p0 and @p1 and h.strdate between @p2 and @p3 and h.cd between @p4 and @p5 order by m.tenpo, h.cd" + (gintInRbnFlag == 2 ? "" : ", s.jan"),
                    gintInTenpo_F, gintInTenpo_T, gintInDate_F, gintInDate_T, gintInCd_F, gintInCd_T);
                gintOutMax = gdtbOutDataTable.Rows.Count;
            }
            catch (Exception)
            {
                gdtbOutDataTable = new DataTable();
                gintOutMax = -1;
            }
            Close();
        }
    }
}
