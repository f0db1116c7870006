using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// 主数据核查: per part (Material, not deleted) whether its master data is complete, "1" or "0":
    /// a fixture placement (GWQJ), a source-list record valid today (SourceList), a quota valid
    /// today (QuoTa), and whether it may be requested (not stopped, STOPFLG not "1").
    /// </summary>
    public class MasterDataBLL
    {
        private const string Select = "SELECT m.MATERIALID, m.MATERIALNO, m.MATERIALNAME,"
            + " CASE WHEN EXISTS (SELECT 1 FROM GWQJ g WHERE g.MATERIALID = m.MATERIALID) THEN '1' ELSE '0' END AS WORKSTATION,"
            + " CASE WHEN EXISTS (SELECT 1 FROM SourceList s WHERE s.MATERIALID = m.MATERIALID AND (s.FLGDEL IS NULL OR s.FLGDEL <> '1') AND (s.VDATU IS NULL OR s.VDATU <= NOW()) AND (s.BDATU IS NULL OR s.BDATU >= CURDATE())) THEN '1' ELSE '0' END AS SOURCELIST,"
            + " CASE WHEN EXISTS (SELECT 1 FROM QuoTa q WHERE (q.MATERIALID = m.MATERIALID OR q.MATERIALNO = m.MATERIALNO) AND (q.VDATU IS NULL OR q.VDATU <= NOW()) AND (q.BDATU IS NULL OR q.BDATU >= CURDATE())) THEN '1' ELSE '0' END AS QUTA,"
            + " CASE WHEN m.STOPFLG = '1' THEN '0' ELSE '1' END AS STATUS FROM Material m";

        private static ReportWhere Where(MasterDataInfo c)
        {
            return new ReportWhere().And("(m.FLGDEL IS NULL OR m.FLGDEL <> '1')").Eq("m.MATERIALID", c.MATERIALID).Like("m.MATERIALNO", c.MATERIALNO).Like("m.MATERIALNAME", c.MATERIALNAME);
        }

        public DataResult<DataPage> MasterDataBLL_GetList(MasterDataInfo condition, DataPage page)
        {
            return ReportWhere.Result(() => Where(condition).Page(page, Select, "m.MATERIALNO"));
        }

        public DataTable MasterDataBLL_ExportExcelList(MasterDataInfo condition)
        {
            return Where(condition).All(Select, "m.MATERIALNO");
        }
    }
}
