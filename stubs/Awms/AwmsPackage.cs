using System.Data;
using QMFrameWork.Data;

namespace TELVENEX.Stubs.Awms
{
    /// <summary>
    /// Stand-in for AWMS, the automated warehouse: it answers which of its packages a barcode is
    /// (table AWMS_PACKAGE: location and status), as the C-pack page's AWMS test asks it.
    /// </summary>
    public static class AwmsPackage
    {
        public static DataTable Find(string jbarcode)
        {
            return DataFactory.Query("SELECT JBARCODE, MATERIALNO, LOCATION, STATUS, UPDATETIME FROM AWMS_PACKAGE WHERE JBARCODE = @p0", jbarcode ?? "");
        }
    }
}
