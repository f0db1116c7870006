/*
 * Validates, stores, lists and logically deletes material requests, and deletes the prepared forms
 * that hang off them. CheckMateRial, CheckMaterialNo and GetSendPlaceList fill in a request from a
 * scanned label or a part number. SaveRequest then inserts each valid row under one shared batch
 * id, and RequestMaterial_GetList pages the stored rows. Deletion depends on prepared forms:
 * RequestMaterial_Delete keeps a request while any PrepairForm row points at its REQUESTID, so
 * PrepairForm_DeleteByRequest has to remove the unprinted forms first. The static User helper
 * supplies the signed-in name that this class and the return and send-plan classes stamp on rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.PLP.Entity.Dict;
using TELVENEX.Service.Data;
using TELVENEX.ServicesAgent;

namespace TELVENEX.PLP.BLL.Bus
{
    /// <summary>Material requests (要货, table RequestMaterial) and their prepared forms (PrepairForm).</summary>
    public class RequestBLL
    {
        /// <summary>Status of a request deleted from the search page (logical delete).</summary>
        public const string Deleted = "D";

        /// <summary>
        /// Returns the signed-in user's name, or null when the login info cannot be read. Any
        /// exception is swallowed, so saves and deletes still go ahead with a null user.
        /// </summary>
        internal static string User()
        {
            try { return AccountController.GetLoginInfo().UserName; } catch { return null; }
        }

        /// <summary>Checks a material number (MATERIALNO) or a scanned label (MATHU, in stock) for a request.</summary>
        public PublicModel<RequestMaterial> CheckMateRial(RequestMaterial req)
        {
            PublicModel<RequestMaterial> r = new PublicModel<RequestMaterial>();
            // A label takes precedence. When MATHU is set, the material and bin come from its
            // Stock row and MATERIALNO is overwritten, so a typed part number is ignored.
            if (!string.IsNullOrEmpty(req.MATHU))
            {
                Stock s = EntityStore<Stock>.Get("MATHU", req.MATHU);
                if (s == null) { r.msg = "条码不存在：" + req.MATHU; return r; }
                // Only the material and bin ids and numbers are copied from stock. MATERIALNAME
                // and the plant fields stay as the caller sent them.
                req.MATERIALID = s.MATERIALID; req.MATERIALNO = s.MATERIALNO; req.BINID = s.BINID; req.BINNO = s.BINNO;
            }
            else
            {
                // Parts flagged FLGDEL = '1' are excluded, and a NULL flag counts as '0' through
                // COALESCE. If several undeleted parts share the number, the first row returned is
                // used.
                DataTable dt = DataFactory.Query("SELECT MATERIALID, MATERIALNAME, WERKSID, WERKSNO FROM Material WHERE MATERIALNO = @p0 AND COALESCE(FLGDEL,'0') <> '1'", req.MATERIALNO ?? "");
                if (dt.Rows.Count == 0) { r.msg = "零件号不存在：" + req.MATERIALNO; return r; }
                req.MATERIALID = dt.Rows[0]["MATERIALID"].ToString(); req.MATERIALNAME = dt.Rows[0]["MATERIALNAME"].ToString();
                req.WERKSID = dt.Rows[0]["WERKSID"].ToString(); req.WERKSNO = dt.Rows[0]["WERKSNO"].ToString();
            }
            // On success msg is reset to empty, and the same request object comes back, now filled
            // in.
            r.result = true; r.msg = ""; r.ReturnModel = req;
            return r;
        }

        /// <summary>The self-made part (HMaterial) of a material number at a delivery point; MATERIALID stays empty when there is none.</summary>
        public HMaterial CheckMaterialNo(HMaterial m)
        {
            // The part number bound to @p0 is read from m.MATERIALID. The company filters only
            // when CORPID is non-empty, because the OR branches let a null or '' company match
            // every row. LIMIT 1 keeps one match when there are several.
            object id = DataFactory.Scalar("SELECT MATERIALID FROM HMaterial WHERE MATERIALNO = @p0 AND SENDPLACEID = @p1 AND (CORPID = @p2 OR @p2 IS NULL OR @p2 = '') AND COALESCE(FLGDEL,'0') <> '1' LIMIT 1",
                m.MATERIALID ?? "", m.SENDPLACEID ?? "", m.CORPID);
            // Both a missing row (null) and a NULL column (DBNull) become an empty MATERIALID,
            // which is how the result signals that no part exists.
            return new HMaterial { MATERIALID = id == null || id is DBNull ? "" : id.ToString(), SENDPLACEID = m.SENDPLACEID, CORPID = m.CORPID };
        }

        /// <summary>The delivery points (dt: SENDPLACEID, SENDPLACENO, SENDPLACENAME) of a material, in the company when given.</summary>
        public PublicModel<RequestMaterial> GetSendPlaceList(RequestMaterial req)
        {
            PublicModel<RequestMaterial> r = new PublicModel<RequestMaterial>();
            // DISTINCT collapses repeated delivery points of the same part. The company filter
            // works as in CheckMaterialNo.
            r.dt = DataFactory.Query("SELECT DISTINCT SENDPLACEID, SENDPLACENO, SENDPLACENAME FROM HMaterial WHERE MATERIALNO = @p0 AND (CORPID = @p1 OR @p1 IS NULL OR @p1 = '') AND COALESCE(FLGDEL,'0') <> '1' ORDER BY SENDPLACENO",
                req.MATERIALNO ?? "", req.CORPID);
            // An empty result is a failure with a message naming the part number. dt is still set,
            // so the caller gets an empty table rather than null.
            r.result = r.dt.Rows.Count > 0;
            r.msg = r.result ? "" : "该零件没有送料点：" + req.MATERIALNO;
            return r;
        }

        /// <summary>Stores the requests (page models or RequestMaterial rows); a row without company or material, or a label requested already, fails with its 1-based row.</summary>
        public DataResult<ImportMessage> SaveRequest(IEnumerable items)
        {
            DataResult<ImportMessage> r = new DataResult<ImportMessage> { Result = new ImportMessage() };
            // The incoming objects are round-tripped through JSON, so any page model with matching
            // property names becomes a RequestMaterial. A null deserialization becomes an empty
            // list, which ends in the no-data message.
            List<RequestMaterial> list = JsonConvertHelper.GetDeserialize<List<RequestMaterial>>(JsonConvertHelper.GetSerializes(items)) ?? new List<RequestMaterial>();
            // One batch id is shared by every row inserted in this call, so REQUESTBATCHID groups
            // a submission.
            string batch = Guid.NewGuid().ToString();
            for (int i = 0; i < list.Count; i++)
            {
                RequestMaterial m = list[i];
                string err = null;
                // The checks run in order and the first failure wins: company, then part number or
                // label, then the label exists in stock, then the label is not on any request
                // whose status differs from Deleted. A label whose only requests have status D can
                // be requested again.
                if (string.IsNullOrEmpty(m.CORPID)) err = "请选择仓库";
                else if (string.IsNullOrEmpty(m.MATERIALNO) && string.IsNullOrEmpty(m.MATHU)) err = "零件号或条码不能为空";
                else if (!string.IsNullOrEmpty(m.MATHU) && EntityStore<Stock>.Get("MATHU", m.MATHU) == null) err = "条码不存在：" + m.MATHU;
                else if (!string.IsNullOrEmpty(m.MATHU) && Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM RequestMaterial WHERE MATHU = @p0 AND COALESCE(REQUESTMATSTATUS,'') <> @p1", m.MATHU, Deleted)) > 0)
                    err = "条码已要货：" + m.MATHU;
                // Errors are keyed by 1-based position, so a failure of the third row gives Key 3.
                // A failed row is skipped while later rows are still saved, so one call can be
                // partly stored.
                if (err != null) { r.Result.failureNum++; r.Result.Errors.Add(new RowError { Key = i + 1, Value = err }); continue; }
                m.REQUESTID = Guid.NewGuid().ToString();
                m.REQUESTBATCHID = batch;
                // New requests start at status "0". Deleted ("D") is the only other status this
                // class writes.
                m.REQUESTMATSTATUS = "0";
                m.REQUESTDATE = m.UPDATEDATE = DateTime.Now;
                m.REQUESTUSER = m.strRequestUser = m.UPDATEUSER = User();
                // A zero or negative count is stored as 1.
                if (m.MATCOUNT <= 0) m.MATCOUNT = 1;
                // The date-range filter fields read by RequestMaterial_GetList, along with
                // RequestInfoList and DeleteAction, are nulled before the insert.
                m.BEGREQUESTDATE = m.ENDREQUESTDATE = m.RequestInfoList = m.DeleteAction = null;
                EntityStore<RequestMaterial>.Insert(m);
                r.Result.insertNum++;
            }
            // Success needs every row to be valid and at least one row. With 5 rows of which 1
            // fails, 4 are inserted, yet IsSuccess is false and Msg joins the error texts with
            // ';'.
            r.IsSuccess = r.Result.failureNum == 0 && list.Count > 0;
            r.Msg = list.Count == 0 ? "没有要货数据" : r.IsSuccess ? "要货成功" : string.Join(";", r.Result.Errors.Select(e => e.Value));
            // MsgCode "E" marks any failure, including a partly saved call.
            r.MsgCode = r.IsSuccess ? "" : "E";
            return r;
        }

        /// <summary>The newer pages' save: the same rules as SaveRequest.</summary>
        public DataResult<ImportMessage> SaveSingleResquest(IEnumerable items)
        {
            // Delegates unchanged, so both save entry points apply exactly the same validation and
            // stamping.
            return SaveRequest(items);
        }

        /// <summary>
        /// One page of the requests not deleted, by request date (BEGREQUESTDATE..ENDREQUESTDATE),
        /// company, line, material, label, workstation and bin; with STATUSPREPAIRFORM "pf" only those
        /// that have a prepared form.
        /// </summary>
        public DataResult<DataPage> RequestMaterial_GetList(RequestMaterial f, DataPage page)
        {
            DataResult<DataPage> r = new DataResult<DataPage>();
            try
            {
                // Only these six fields are copied into the filter passed to EntityStore.Page, so
                // other fields set on f do not narrow the search.
                RequestMaterial filter = new RequestMaterial { CORPID = f.CORPID, LINENO = f.LINENO, MATERIALNO = f.MATERIALNO, MATHU = f.MATHU, WORKSTATIONNO = f.WORKSTATIONNO, BINNO = f.BINNO };
                // The clause binds @p0..@p2 from the trailing arguments of Page: @p0 is Deleted,
                // @p1 the start date and @p2 the day after the end date.
                string extra = "AND COALESCE(t.REQUESTMATSTATUS,'') <> @p0 AND t.REQUESTDATE >= @p1 AND t.REQUESTDATE < @p2";
                if (f.STATUSPREPAIRFORM == "pf") extra += " AND EXISTS (SELECT 1 FROM PrepairForm p WHERE p.REQUESTID = t.REQUESTID)";
                // A missing end date means today. The end is made exclusive at the following
                // midnight, so an end day D becomes D+1 at 00:00 and rows stamped at any time on D
                // still match.
                DateTime end = string.IsNullOrEmpty(f.ENDREQUESTDATE) ? DateTime.Today : DateTime.Parse(f.ENDREQUESTDATE);
                // BEGREQUESTDATE is required. DateTime.Parse throws on null or unparsable text,
                // the exception lands in r.Ex and IsSuccess stays false.
                r.Result = EntityStore<RequestMaterial>.Page(filter, page, "t.REQUESTDATE DESC, t.REQUESTID", extra, Deleted, DateTime.Parse(f.BEGREQUESTDATE), end.Date.AddDays(1));
                r.IsSuccess = true;
            }
            catch (Exception ex) { r.Ex = ex; }
            return r;
        }

        /// <summary>Deletes the requests (keys ':'-joined) logically; a request that has a prepared form is kept.</summary>
        public DataResult RequestMaterial_Delete(string selectKeys)
        {
            DataResult r = new DataResult();
            List<string> kept = new List<string>();
            int n = 0;
            // Keys are split on ':' and empty pieces are dropped, so a trailing colon or a null
            // input adds nothing.
            foreach (string key in (selectKeys ?? "").Split(':').Where(k => k != ""))
            {
                // A request with any PrepairForm row is kept. Its label, or its part number when
                // it has no label, is collected for the message.
                if (Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM PrepairForm WHERE REQUESTID = @p0", key)) > 0)
                {
                    kept.Add(Convert.ToString(DataFactory.Scalar("SELECT COALESCE(MATHU, MATERIALNO) FROM RequestMaterial WHERE REQUESTID = @p0", key)));
                    continue;
                }
                // This is a logical delete: the row stays, with status D and the deleting time and
                // user, and the affected-row count is added to n.
                n += DataFactory.Execute("UPDATE RequestMaterial SET REQUESTMATSTATUS = @p1, DELREQUESTDATE = @p2, DELREQUESTUSER = @p3 WHERE REQUESTID = @p0", key, Deleted, DateTime.Now, User());
            }
            // Success needs at least one deleted row and none kept. Deleting 3 keys where 1 has a
            // form gives n = 2, IsSuccess false, and a message naming the kept request.
            r.IsSuccess = kept.Count == 0 && n > 0;
            r.Msg = n == 0 && kept.Count == 0 ? "请选择要删除的要货" : "删除" + n + "条" + (kept.Count > 0 ? "；已生成配货单，不能删除：" + string.Join(",", kept) : "");
            return r;
        }

        /// <summary>Deletes the prepared forms of the requests (keys ':'-joined); a printed form stays and is reported by its 1-based position.</summary>
        public DataResult<ImportMessage> PrepairForm_DeleteByRequest(string selectKeys)
        {
            DataResult<ImportMessage> r = new DataResult<ImportMessage> { Result = new ImportMessage() };
            // Keys are split as in RequestMaterial_Delete. Error positions count within this
            // filtered array.
            string[] keys = (selectKeys ?? "").Split(':').Where(k => k != "").ToArray();
            for (int i = 0; i < keys.Length; i++)
            {
                // If any of a request's forms is printed (PRINTFLAG '1'), the request is skipped
                // and none of its forms, printed or not, is deleted.
                if (Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM PrepairForm WHERE REQUESTID = @p0 AND PRINTFLAG = '1'", keys[i])) > 0)
                {
                    r.Result.failureNum++;
                    r.Result.Errors.Add(new RowError { Key = i + 1, Value = "配货单已打印，不能删除；" });
                    continue;
                }
                // updateNum counts deleted PrepairForm rows, not requests, so one request with two
                // unprinted forms adds 2.
                r.Result.updateNum += DataFactory.Execute("DELETE FROM PrepairForm WHERE REQUESTID = @p0", keys[i]);
            }
            // A request with no forms deletes nothing, yet it is not counted as a failure.
            r.IsSuccess = r.Result.failureNum == 0;
            return r;
        }
    }
}
