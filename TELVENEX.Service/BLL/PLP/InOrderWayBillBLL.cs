/*
 * Creates, edits, soft-deletes, lists, prints and receives supplier inbound waybills. Create and
 * update first reject a waybill number used by another live waybill, then write the header and
 * rewrite all of its lines. Print and receipt take ':' or ',' separated id lists and change status
 * columns in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Print;
using TELVENEX.Service.Data;

namespace TELVENEX.PLP.BLL.Print
{
    /// <summary>
    /// Supplier inbound waybills (供应商进站运单, PrintInOrderWayBillController): InOrderWayBill and its
    /// lines InOrderWayBillList. The waybill number is unique among the waybills not deleted
    /// (STATUSDEL '1'); printing sets PRINTSTATUS '1' and the print time; goods receipt sets INFLAG '1'.
    /// </summary>
    public class InOrderWayBillBLL
    {
        /// <summary>
        /// A null STATUSDEL counts as not deleted, so only rows flagged '1' are hidden.
        /// </summary>
        private const string Live = " AND IFNULL(t.STATUSDEL, '0') <> '1'";
        /// <summary>
        /// Shared by the line insert and the line select. The values in SaveLines must follow this
        /// column order after LISTID and INORDERWAYBILLID.
        /// </summary>
        private const string LineColumns = "Seq, CORPID, CORPCODE, SENDPLACEID, SENDPLACENO, MATERIALID, MATERIALNO, UTENSILID, UTENSILNO, CONTENT, MATCONTENT, BEGCHASSISNO, ENDCHASSISNO, BEGNO, ENDNO, REMARK";

        /// <summary>
        /// Accepts ':' or ',' as separators and drops empty parts. A null or empty string gives no
        /// ids.
        /// </summary>
        private static string[] Ids(string ids) { return (ids ?? "").Split(new[] { ':', ',' }, StringSplitOptions.RemoveEmptyEntries); }

        private static bool NumberTaken(InOrderWayBill bill)
        {
            // Excludes the waybill's own id, so an update does not count its own row. Create sets
            // the id to "" first, so every live waybill with a non-empty id is compared.
            return Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM InOrderWayBill t WHERE t.WAYBILLNO = @p0 AND t.INORDERWAYBILLID <> @p1" + Live, bill.WAYBILLNO ?? "", bill.INORDERWAYBILLID ?? "")) > 0;
        }

        private static void SaveLines(InOrderWayBill bill)
        {
            // Lines are replaced, not merged: every existing line is deleted, then the given ones
            // are inserted with new LISTIDs. A null line list leaves the waybill with no lines.
            DataFactory.Execute("DELETE FROM InOrderWayBillList WHERE INORDERWAYBILLID = @p0", bill.INORDERWAYBILLID);
            // Seq restarts at 1 on each save and follows the list order. GetInOrderWayBillList
            // sorts by it.
            int seq = 0;
            foreach (InOrderWayBillList l in bill.MaterialWorkStation ?? new List<InOrderWayBillList>())
                DataFactory.Execute("INSERT INTO InOrderWayBillList (LISTID, INORDERWAYBILLID, " + LineColumns + ") VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17)",
                    Guid.NewGuid().ToString(), bill.INORDERWAYBILLID, ++seq, l.CORPID, l.CORPCODE, l.SENDPLACEID, l.SENDPLACENO, l.MATERIALID, l.MATERIALNO, l.UTENSILID, l.UTENSILNO, l.CONTENT, l.MATCONTENT, l.BEGCHASSISNO, l.ENDCHASSISNO, l.BEGNO, l.ENDNO, l.REMARK);
        }

        public InOrderWayBill GetInOrder(InOrderWayBill keyOnly)
        {
            InOrderWayBill bill = EntityStore<InOrderWayBill>.Get("INORDERWAYBILLID", keyOnly.INORDERWAYBILLID);
            if (bill == null) throw new KeyNotFoundException("运单不存在：" + keyOnly.INORDERWAYBILLID);
            return bill;
        }

        public List<InOrderWayBillList> GetInOrderWayBillList(string id)
        {
            // Only LineColumns are read, so the returned lines carry no LISTID or waybill id.
            return EntityStore<InOrderWayBillList>.ToList(DataFactory.Query("SELECT " + LineColumns + " FROM InOrderWayBillList WHERE INORDERWAYBILLID = @p0 ORDER BY Seq", id ?? ""));
        }

        /// <summary>Inserts the waybill and its lines; -1 when its number is taken.</summary>
        public int CreateReatilInOrderWayBill(InOrderWayBill bill)
        {
            if (string.IsNullOrEmpty(bill.WAYBILLNO)) throw new ArgumentException("运单号不能为空");
            // Cleared before the duplicate check, so the check does not exclude any real waybill.
            // A -1 return happens before anything is written.
            bill.INORDERWAYBILLID = "";
            if (NumberTaken(bill)) return -1;
            bill.INORDERWAYBILLID = Guid.NewGuid().ToString();
            // All three timestamps get the same instant. A new waybill starts unprinted and not
            // deleted, with no print dates.
            bill.CREATEDATE = bill.CREATETIME = bill.UPDATETIME = DateTime.Now;
            bill.CREATEUSER = bill.UPDATEUSER = AccountController.GetLoginInfo().UserName;
            bill.PRINTSTATUS = "0";
            bill.STATUSDEL = "0";
            bill.PRINTDATE1 = bill.PRINTDATE = bill.MatNoList = null;
            EntityStore<InOrderWayBill>.Insert(bill);
            SaveLines(bill);
            return 1;
        }

        /// <summary>Updates the waybill's own fields and replaces its lines; -1 when its number is taken.</summary>
        public int UpdateInOrderWayBill(InOrderWayBill bill)
        {
            if (string.IsNullOrEmpty(bill.WAYBILLNO)) throw new ArgumentException("运单号不能为空");
            if (NumberTaken(bill)) return -1;
            // Only these header columns change; print, receipt and delete status stay as they are.
            // An unset PREDICTDATE (DateTime.MinValue) is stored as NULL.
            int n = DataFactory.Execute("UPDATE InOrderWayBill SET WAYBILLNO = @p1, SENDSPLRNO = @p2, REQUESTNO = @p3, REQUESTTEL = @p4, PREDICTDATE = @p5, REMARK = @p6, UPDATEUSER = @p7, UPDATETIME = @p8 WHERE INORDERWAYBILLID = @p0",
                bill.INORDERWAYBILLID, bill.WAYBILLNO, bill.SENDSPLRNO, bill.REQUESTNO, bill.REQUESTTEL, bill.PREDICTDATE == DateTime.MinValue ? (object)null : bill.PREDICTDATE, bill.REMARK, AccountController.GetLoginInfo().UserName, DateTime.Now);
            // The number check runs before this, so a taken number returns -1 even for an unknown
            // id. An unknown id throws here before any line is touched.
            if (n == 0) throw new KeyNotFoundException("运单不存在：" + bill.INORDERWAYBILLID);
            SaveLines(bill);
            return n;
        }

        /// <summary>Marks the selected waybills deleted; the count.</summary>
        public int DeleteInOrderWayBill(string selectKey)
        {
            // The count is the sum of rows updated per id. Unknown ids add 0; ids already deleted
            // are updated again and counted.
            return Ids(selectKey).Sum(id => DataFactory.Execute("UPDATE InOrderWayBill SET STATUSDEL = '1', UPDATEUSER = @p1, UPDATETIME = @p2 WHERE INORDERWAYBILLID = @p0", id, AccountController.GetLoginInfo().UserName, DateTime.Now));
        }

        public DataPage GetInOrderWayBillPageList(InOrderWayBill filter, DataPage page)
        {
            List<object> args = new List<object>();
            // Nulled on the caller's object so the list does not reach Where.
            filter.MatNoList = null;
            string where = EntityStore<InOrderWayBill>.Where(filter, args, "INORDERWAYBILLID", "PRINTSTATUS", "CORPID", "SENDSPLRNO");
            // The live filter is appended after the Where conditions, so deleted waybills never
            // appear.
            return DataFactory.QueryPage(page, "SELECT t.* FROM InOrderWayBill t" + where + Live, "CREATETIME DESC, WAYBILLNO", args.ToArray());
        }

        /// <summary>The waybills to print, with their lines; each is marked printed now.</summary>
        public DataResult<List<InOrderWayBill>> GetInOrderByID(string ids)
        {
            DataResult<List<InOrderWayBill>> result = new DataResult<List<InOrderWayBill>>() { Result = new List<InOrderWayBill>() };
            try
            {
                foreach (string id in Ids(ids))
                {
                    InOrderWayBill bill = EntityStore<InOrderWayBill>.Get("INORDERWAYBILLID", id);
                    // Missing or deleted ids are skipped, not reported.
                    if (bill == null || bill.STATUSDEL == "1") continue;
                    bill.MaterialWorkStation = GetInOrderWayBillList(id);
                    // One timestamp string fills both print-date fields, both on the returned bill
                    // and in the row. Printing again overwrites it.
                    bill.PRINTDATE1 = bill.PRINTDATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    DataFactory.Execute("UPDATE InOrderWayBill SET PRINTSTATUS = '1', PRINTDATE1 = @p1, PRINTDATE = @p1 WHERE INORDERWAYBILLID = @p0", id, bill.PRINTDATE);
                    result.Result.Add(bill);
                }
                // If a later id throws, bills handled earlier stay marked printed, but the result
                // carries Ex and IsSuccess stays false.
                result.IsSuccess = true;
            }
            catch (Exception ex) { result.Ex = ex; }
            return result;
        }

        /// <summary>Confirms the goods receipt (入库) of the waybills not yet received; false when none was.</summary>
        public DataResult<bool> InputMaterial(string ids)
        {
            DataResult<bool> result = new DataResult<bool>();
            try
            {
                // Only live waybills not yet received are updated, so n counts new receipts. For
                // example, two ids with one already received gives n = 1, and Result is true.
                int n = Ids(ids).Sum(id => DataFactory.Execute("UPDATE InOrderWayBill t SET INFLAG = '1', INDATE = @p1 WHERE t.INORDERWAYBILLID = @p0 AND IFNULL(t.INFLAG, '0') <> '1'" + Live, id, DateTime.Now));
                result.Result = result.IsSuccess = n > 0;
            }
            catch (Exception ex) { result.Ex = ex; }
            return result;
        }
    }
}
