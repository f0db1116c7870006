using System;
using QMFrameWork.Data;

namespace TELVENEX.Stubs.Ippc
{
    /// <summary>
    /// Stand-in for PPC/IPPC: the parts it pulls with its prompt (IPPC_PULLMAT) and the supplier
    /// complete-set goods-outs reported to it (IPPC_SUPPREQ).
    /// </summary>
    public static class IppcSuppReq
    {
        /// <summary>The prompt for a PPC-pulled part, or "".</summary>
        public static string PullMsg(string materialNo)
        {
            return Convert.ToString(DataFactory.Scalar("SELECT MSG FROM IPPC_PULLMAT WHERE MATNR = @p0", materialNo));
        }

        public static void Post(string mathu, string workStationNo, string matSort)
        {
            DataFactory.Execute("INSERT INTO IPPC_SUPPREQ (MATHU, WORKSTATIONNO, MATSORT, CREATED) VALUES (@p0, @p1, @p2, NOW())", mathu, workStationNo, matSort);
        }

        /// <summary>Withdraws the reports of one label; the count withdrawn.</summary>
        public static int Cancel(string mathu)
        {
            return DataFactory.Execute("DELETE FROM IPPC_SUPPREQ WHERE MATHU = @p0", mathu);
        }
    }
}
