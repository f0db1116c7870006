using System;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.ServicesAgent;

namespace TELVENEX.PLP.BLL.Bus
{
    /// <summary>
    /// Receiving waybills (运单) at a place of discharge: a waybill is a send plan (SendPlan, SENDCODE
    /// = waybill number), its lines are the prepared forms on it, received when scanned (PrepairForm.RECEIVEED).
    /// </summary>
    public class TransportFormBLL
    {
        private static string Place(string place)
        {
            return (place ?? "").Split('-')[0];
        }

        /// <summary>The lines of the waybill SENDID (dt: SENDID, SENDCODE, PREPAIRFORMID, MATERIALNO, BINNO, MATCOUNT, PLACEDISNO, RECEIVEED).</summary>
        private static PublicModel<TransportFormDetail> Lines(string sendId, string msg)
        {
            PublicModel<TransportFormDetail> r = new PublicModel<TransportFormDetail>();
            r.dt = DataFactory.Query("SELECT s.SENDID, s.SENDCODE, p.PREPAIRFORMID, p.MATERIALNO, p.BINNO, p.MATCOUNT, p.PLACEDISNO, COALESCE(p.RECEIVEED,'0') AS RECEIVEED FROM SendPlan s JOIN PrepairForm p ON p.SENDID = s.SENDID WHERE s.SENDID = @p0 ORDER BY p.PREPAIRFORMID", sendId ?? "");
            r.result = r.dt.Rows.Count > 0;
            r.STATUS = r.dt.Select("RECEIVEED <> '1'").Length;
            r.msg = !r.result ? "运单没有配货单" : msg ?? (r.STATUS == 0 ? "运单已全部接收" : "");
            return r;
        }

        /// <summary>The waybill numbered waybillNo (not deleted) with its lines; STATUS = lines not yet received.</summary>
        public PublicModel<TransportFormDetail> TransportForm_GetYunDan(string waybillNo, string place)
        {
            object id = DataFactory.Scalar("SELECT SENDID FROM SendPlan WHERE SENDCODE = @p0 AND COALESCE(FLGDEL,'0') <> '1'", waybillNo ?? "");
            if (id == null) return new PublicModel<TransportFormDetail> { msg = "运单不存在：" + waybillNo };
            return Lines(id.ToString(), null);
        }

        /// <summary>Receives the prepared form scanned (jb) of waybill formId at place: it must be on the waybill, meant for that place, and not received yet.</summary>
        public PublicModel<TransportFormDetail> TransportForm_YunDanIn(string formId, string jb, string place)
        {
            DataTable dt = DataFactory.Query("SELECT PLACEDISNO, RECEIVEED FROM PrepairForm WHERE PREPAIRFORMID = @p0 AND SENDID = @p1", jb ?? "", formId ?? "");
            string msg = null;
            if (dt.Rows.Count == 0) msg = "配货单不在此运单中：" + jb;
            else if (dt.Rows[0]["RECEIVEED"].ToString() == "1") msg = "配货单已接收：" + jb;
            else if (dt.Rows[0]["PLACEDISNO"].ToString() != "" && Place(place) != "" && dt.Rows[0]["PLACEDISNO"].ToString() != Place(place)) msg = "卸货点不符：" + dt.Rows[0]["PLACEDISNO"];
            else DataFactory.Execute("UPDATE PrepairForm SET RECEIVEED = '1', RECEIVEEDDATE = @p1, RECEIVEEDUSER = @p2 WHERE PREPAIRFORMID = @p0", jb, DateTime.Now, RequestBLL.User());
            PublicModel<TransportFormDetail> r = Lines(formId, msg);
            if (msg != null) r.result = false;
            return r;
        }

        /// <summary>The lines of waybill formId as they are now.</summary>
        public PublicModel<TransportFormDetail> TransportForm_RefYunDan(string formId, string place)
        {
            return Lines(formId, null);
        }

        /// <summary>The places of discharge not deleted (combo box; ID = PLACEDISNO).</summary>
        public DataTable TransportForm_GetPlaces()
        {
            return DataFactory.Query("SELECT PLACEDISNO, CONCAT(PLACEDISNO, '-', COALESCE(DESCRIBE_SITE,'')) AS PLACETEXT FROM Placedis WHERE COALESCE(FLGDEL,'0') <> '1' ORDER BY PLACEDISNO");
        }
    }
}
