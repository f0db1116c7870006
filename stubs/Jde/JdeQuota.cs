using System.Data;
using QMFrameWork.Data;

namespace TELVENEX.Stubs.Jde
{
    /// <summary>Stand-in for JDE's purchase quotas (table JDE_QUOTA) that the quota sync reads.</summary>
    public static class JdeQuota
    {
        /// <summary>The quota lines; only those of part materialNo in plant werksNo when given.</summary>
        public static DataTable Read(string materialNo = null, string werksNo = null)
        {
            return DataFactory.Query("SELECT MATERIALNO, WERKSNO, LIFNR, QUPOS, MATERIALNAME, VDATU, BDATU, QUOTE, MENGE FROM JDE_QUOTA WHERE (@p0 IS NULL OR MATERIALNO = @p0) AND (@p1 IS NULL OR WERKSNO = @p1) ORDER BY MATERIALNO, WERKSNO, QUPOS", materialNo, werksNo);
        }
    }
}
