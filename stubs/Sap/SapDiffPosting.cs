using QMFrameWork.Data;

namespace TELVENEX.Stubs.Sap
{
    /// <summary>
    /// Stand-in for SAP R/3's goods-movement posting, to which TELVENEX re-posts its posting
    /// differences (SAP and finance interface): a posting is refused with SAP's message while the
    /// material is blocked (SAP_POSTING_BLOCK), otherwise recorded (SAP_POSTING).
    /// </summary>
    public static class SapDiffPosting
    {
        /// <summary>Posts one movement; null when SAP accepts it, else SAP's message.</summary>
        public static string Post(string kind, string operateType, string mathu, string materialNo, string pnumber)
        {
            object refused = DataFactory.Scalar("SELECT MESSAGE FROM SAP_POSTING_BLOCK WHERE MATNR = @p0", materialNo ?? "");
            if (refused != null) return refused.ToString();
            DataFactory.Execute("INSERT INTO SAP_POSTING (KIND, OPERATETYPE, MATHU, MATNR, PNUMBER, POSTTIME) VALUES (@p0, @p1, @p2, @p3, @p4, NOW())", kind, operateType, mathu, materialNo, pnumber);
            return null;
        }
    }
}
