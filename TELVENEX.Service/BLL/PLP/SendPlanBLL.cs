/*
 * Maintains send plans and the link between a plan and its prepared forms, which is the single
 * column PrepairForm.SENDID. A form is free while SENDID is null or empty. SendPlan_AddEkb sets
 * the column, SendPlan_DeleteEkb and SendPlan_Delete clear it, and SendPlan_GetEkbList lists
 * either one plan's forms or the free ones of a period. SendPlan_Save inserts a plan first and
 * then links its chosen forms through SendPlan_AddEkb, so the plan row exists before any form
 * points at it. Plans are deleted logically through FLGDEL, which the plan list and the combo-box
 * queries filter out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.PLP.Entity.Dict;
using TELVENEX.Service.Data;

namespace TELVENEX.PLP.BLL.Bus
{
    /// <summary>Send plans (要货单, table SendPlan) of the trucks and the prepared forms (PrepairForm.SENDID) they carry.</summary>
    public class SendPlanBLL
    {
        /// <summary>One page of the plans not deleted, by code, company, state, carrier and truck.</summary>
        public DataResult<DataPage> SendPlan_GetList(SendPlan f, DataPage page)
        {
            DataResult<DataPage> r = new DataResult<DataPage>();
            try
            {
                // Only these six fields are copied into the filter, so other fields on f do not
                // narrow the search.
                SendPlan filter = new SendPlan { SENDCODE = f.SENDCODE, EKBNO = f.EKBNO, CORPID = f.CORPID, SENDSTATE = f.SENDSTATE, SENDSPLRNO = f.SENDSPLRNO, TRUCKNO = f.TRUCKNO };
                r.Result = EntityStore<SendPlan>.Page(filter, page, "t.CREATEDATE DESC, t.SENDID", "AND COALESCE(t.FLGDEL,'0') <> '1'");
                r.IsSuccess = true;
            }
            catch (Exception ex) { r.Ex = ex; }
            return r;
        }

        /// <summary>The plan keyed SENDID, or an empty plan.</summary>
        public SendPlan SendPlan_Get(SendPlan keyOnly)
        {
            // A missing plan yields a new SendPlan rather than null. Its empty SENDID makes
            // SendPlan_Save treat it as an insert.
            return EntityStore<SendPlan>.Get("SENDID", keyOnly.SENDID) ?? new SendPlan();
        }

        /// <summary>Inserts (no SENDID, with its chosen prepared forms) or updates a plan; the code is required and unique.</summary>
        public DataResult SendPlan_Save(SendPlan plan)
        {
            DataResult r = new DataResult();
            if (string.IsNullOrEmpty(plan.SENDCODE)) { r.Msg = "要货单号不能为空"; return r; }
            if (string.IsNullOrEmpty(plan.CORPID)) { r.Msg = "请选择仓库"; return r; }
            // All three checks run before any write, so a missing field or a duplicate code stops
            // the save with nothing stored.
            if (EntityStore<SendPlan>.Exists("SENDCODE", plan.SENDCODE, "SENDID", plan.SENDID)) { r.Msg = "要货单号已存在：" + plan.SENDCODE; return r; }
            plan.UPDATEUSER = RequestBLL.User();
            plan.UPDATEDATE = DateTime.Now;
            plan.EkbInfo = null;
            // An empty SENDID means insert: a new id is generated, the creator fields copy the
            // update fields and the delete flag starts at '0'.
            if (string.IsNullOrEmpty(plan.SENDID))
            {
                plan.SENDID = Guid.NewGuid().ToString();
                plan.CREATEUSER = plan.UPDATEUSER;
                plan.CREATEDATE = plan.UPDATEDATE;
                plan.FLGDEL = "0";
                EntityStore<SendPlan>.Insert(plan);
                // Forms are linked only on insert, after the plan row exists, because
                // SendPlan_AddEkb rejects an unknown plan. A form that cannot be linked does not
                // stop the save: the plan stays stored, IsSuccess is still true and a failure text
                // precedes the success message.
                foreach (PrepairForm p in plan.PrepairFormList ?? new List<PrepairForm>())
                {
                    DataResult add = SendPlan_AddEkb(p.PREPAIRFORMID, plan.SENDID);
                    if (!add.IsSuccess) { r.Msg = add.Msg + "；"; }
                }
            }
            else
            {
                SendPlan old = EntityStore<SendPlan>.Get("SENDID", plan.SENDID);
                if (old == null) { r.Msg = "要货单不存在"; return r; }
                // On update, the creator fields and the delete flag are taken from the stored row,
                // so the page cannot change them.
                plan.CREATEUSER = old.CREATEUSER; plan.CREATEDATE = old.CREATEDATE; plan.FLGDEL = old.FLGDEL;
                EntityStore<SendPlan>.Update(plan, "SENDID");
            }
            r.IsSuccess = true;
            r.Msg = (r.Msg ?? "") + "保存成功";
            return r;
        }

        /// <summary>Deletes a plan logically and frees its prepared forms.</summary>
        public DataResult SendPlan_Delete(string sendId)
        {
            DataResult r = new DataResult();
            // Only a plan not yet deleted is updated, so deleting the same plan twice reports it
            // as missing the second time.
            int n = DataFactory.Execute("UPDATE SendPlan SET FLGDEL = '1', UPDATEUSER = @p1, UPDATEDATE = @p2 WHERE SENDID = @p0 AND COALESCE(FLGDEL,'0') <> '1'", sendId ?? "", RequestBLL.User(), DateTime.Now);
            if (n == 0) { r.Msg = "要货单不存在"; return r; }
            // Frees the plan's forms, which then show up again as free in SendPlan_GetEkbList.
            DataFactory.Execute("UPDATE PrepairForm SET SENDID = NULL WHERE SENDID = @p0", sendId);
            r.IsSuccess = true; r.Msg = "删除成功";
            return r;
        }

        /// <summary>
        /// Prepared forms: with SENDID those of that plan; otherwise the free ones of the company
        /// requested in BEGREQUESTDATE..ENDREQUESTDATE, without the ids listed in MATHUSTRING (',' or ':').
        /// </summary>
        public DataResult<DataPage> SendPlan_GetEkbList(PrepairForm f, DataPage page)
        {
            DataResult<DataPage> r = new DataResult<DataPage>();
            try
            {
                // With SENDID set, the date and other filters are ignored and only that plan's
                // forms are paged.
                if (!string.IsNullOrEmpty(f.SENDID))
                    r.Result = EntityStore<PrepairForm>.Page(new PrepairForm(), page, "t.PREPAIRFORMID", "AND t.SENDID = @p0", f.SENDID);
                else
                {
                    PrepairForm filter = new PrepairForm { CORPID = f.CORPID, MATERIALNO = f.MATERIALNO, BINNO = f.BINNO, LINENO = f.LINENO };
                    // Free means SENDID is NULL or ''. Both request dates are required here: a
                    // missing or bad date throws inside the try and leaves IsSuccess false.
                    string extra = "AND (t.SENDID IS NULL OR t.SENDID = '') AND t.REQUESTTIME >= @p0 AND t.REQUESTTIME < @p1";
                    // The end day is made exclusive at the next midnight, as in the other date
                    // filters.
                    List<object> args = new List<object> { DateTime.Parse(f.BEGREQUESTDATE).Date, DateTime.Parse(f.ENDREQUESTDATE).Date.AddDays(1) };
                    // Each id in MATHUSTRING, split on ',' or ':', adds its own '<>' clause with
                    // the next placeholder. For example, 'a,b' adds @p2 and @p3 after the two
                    // dates.
                    foreach (string id in (f.MATHUSTRING ?? "").Split(',', ':').Where(x => x != ""))
                    {
                        extra += " AND t.PREPAIRFORMID <> @p" + args.Count;
                        args.Add(id);
                    }
                    r.Result = EntityStore<PrepairForm>.Page(filter, page, "t.REQUESTTIME, t.PREPAIRFORMID", extra, args.ToArray());
                }
                r.IsSuccess = true;
            }
            catch (Exception ex) { r.Ex = ex; }
            return r;
        }

        /// <summary>The carrier of a truck (SendSplr keyed by SENDSPLRID), or an empty one.</summary>
        public SendSplr SendSplr_GetByTruck(string sendSplrId)
        {
            // Returns a SendSplr that carries only its id. SENDSPLRID is null when no undeleted
            // carrier has that id.
            object id = DataFactory.Scalar("SELECT SENDSPLRID FROM SendSplr WHERE SENDSPLRID = @p0 AND COALESCE(FLGDEL,'0') <> '1'", sendSplrId ?? "");
            return new SendSplr { SENDSPLRID = id == null ? null : id.ToString() };
        }

        /// <summary>The carriers and trucks not deleted (combo boxes).</summary>
        public DataTable SendSplr_GetAll()
        {
            return DataFactory.Query("SELECT SENDSPLRID, SENDSPLRNO, SENDSPLR, TRUCKNO, CONTACTTEL FROM SendSplr WHERE COALESCE(FLGDEL,'0') <> '1' ORDER BY SENDSPLRNO, TRUCKNO");
        }

        /// <summary>The warehouses (Corp) not deleted (combo boxes).</summary>
        public DataTable SendPlan_GetWarehouses()
        {
            return DataFactory.Query("SELECT CORPID, CORPCODE, CORPNAME FROM Corp WHERE COALESCE(FLGDEL,'0') <> '1' ORDER BY CORPCODE");
        }

        /// <summary>Puts a free prepared form on a plan.</summary>
        public DataResult SendPlan_AddEkb(string prepairFormId, string sendId)
        {
            DataResult r = new DataResult();
            // The checks run in order: the form exists, it is free or already on this same plan,
            // and the plan exists. Adding a form again to the plan it is already on succeeds.
            PrepairForm p = EntityStore<PrepairForm>.Get("PREPAIRFORMID", prepairFormId ?? "");
            if (p == null) r.Msg = "配货单不存在：" + prepairFormId;
            else if (!string.IsNullOrEmpty(p.SENDID) && p.SENDID != sendId) r.Msg = "配货单已在其他要货单中：" + prepairFormId;
            else if (EntityStore<SendPlan>.Get("SENDID", sendId ?? "") == null) r.Msg = "要货单不存在";
            else
            {
                DataFactory.Execute("UPDATE PrepairForm SET SENDID = @p1 WHERE PREPAIRFORMID = @p0", prepairFormId, sendId);
                r.IsSuccess = true; r.Msg = "添加成功";
            }
            return r;
        }

        /// <summary>Takes a prepared form off its plan.</summary>
        public DataResult SendPlan_DeleteEkb(string prepairFormId, string sendId)
        {
            DataResult r = new DataResult();
            // Matching on SENDID means a form is released only from the plan it is on. Zero
            // affected rows gives the not-in-this-plan message.
            r.IsSuccess = DataFactory.Execute("UPDATE PrepairForm SET SENDID = NULL WHERE PREPAIRFORMID = @p0 AND SENDID = @p1", prepairFormId ?? "", sendId ?? "") > 0;
            r.Msg = r.IsSuccess ? "移除成功" : "该配货单不在此要货单中";
            return r;
        }

        /// <summary>The plans (ids ':'-joined) with their prepared forms, for the delivery-note print.</summary>
        public DataResult<List<SendPlan>> SendPlan_GetPrintList(string ids)
        {
            DataResult<List<SendPlan>> r = new DataResult<List<SendPlan>> { Result = new List<SendPlan>() };
            // Ids may be joined by ':' or ','. Unknown ids are skipped without an error.
            foreach (string id in (ids ?? "").Split(':', ',').Where(x => x != ""))
            {
                SendPlan p = EntityStore<SendPlan>.Get("SENDID", id);
                if (p == null) continue;
                // Each plan's forms are loaded and ordered by PREPAIRFORMID for the printout.
                p.PrepairFormList = EntityStore<PrepairForm>.Find("SENDID", id).OrderBy(x => x.PREPAIRFORMID).ToList();
                r.Result.Add(p);
            }
            // Succeeds when at least one plan was found, even if some listed ids were unknown.
            r.IsSuccess = r.Result.Count > 0;
            return r;
        }
    }
}
