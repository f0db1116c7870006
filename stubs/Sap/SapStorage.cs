using System;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;

namespace TELVENEX.Stubs.Sap
{
    /// <summary>
    /// Stand-in for SAP R/3's storage master data (bins "BIN", delivery places "PLACEDIS",
    /// workstations "WORKSTATION", workstation fixtures "GWQJ"): it keeps the last posting of each
    /// record (SAP_STORAGEPOST) and refuses records it holds locked (SAP_STORAGELOCK).
    /// </summary>
    public static class SapStorage
    {
        /// <summary>Posts one record; null when SAP took it, else SAP's error text.</summary>
        public static string Post(string kind, string keyNo, object record)
        {
            if (string.IsNullOrEmpty(keyNo)) return "SAP：编号为空";
            if (Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM SAP_STORAGELOCK WHERE KIND = @p0 AND KEYNO = @p1", kind, keyNo)) > 0)
                return "SAP：" + keyNo + "被锁定";
            DataFactory.Execute("REPLACE INTO SAP_STORAGEPOST (KIND, KEYNO, DATA, POSTDATE) VALUES (@p0, @p1, @p2, @p3)", kind, keyNo, JsonConvertHelper.GetSerializes(record), DateTime.Now);
            return null;
        }
    }
}
