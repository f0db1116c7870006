/*
 * Serves four print pages of stock-up forms through four shared helpers. Page lists form headers
 * for a fixed print flag, Header loads one form, Lines loads its detail rows and Mark stamps
 * print-related columns on a colon-joined set of forms. The public methods are one-line wrappers
 * that pick the flag, the line subset or the SET clause. PRINTOptCarFinish and SendFormNewUpdate
 * set PRINTFLAG to '1', which moves a form from the lists of the unprinted-form pages to those of
 * the reprint pages. The other Mark wrappers change only reprint, count or material-box and cart
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Print;
using TELVENEX.Service.Data;

namespace TELVENEX.PLP.BLL.Print
{
    /// <summary>
    /// Printing of stock-up forms (备货单, tables RepSendFormInfo and RepSendFormDetail) for the pages
    /// PrintSendFormNew and PrintRepSendForm (unprinted forms, PRINTFLAG 0) and PrintAGSendNew and
    /// PrintRepAgainForm (printed forms, reprints). Each page family names its own functions; they
    /// share the queries below. "ids" is a colon-joined list of form numbers.
    /// </summary>
    public class SendFormPrintBLL
    {
        /// <summary>
        /// Page and Header both select this column list. LINENO is backquoted as a MySQL
        /// identifier, and SUBMITDATE is returned as year-first text to the minute, so sorting it
        /// as text still sorts it by time.
        /// </summary>
        private const string HeaderColumns = "t.FORMINDEX, t.LINEID, t.`LINENO`, t.LINENAME, t.CORPID, t.CORPCODE, t.REQUESTUSER, t.REQUESTUSERNO, DATE_FORMAT(t.SUBMITDATE, '%Y-%m-%d %H:%i') AS SUBMITDATE, t.PRINTFLAG, t.UPLINEWORKSTATIONNO, t.LABELQTY";

        /// <summary>One page of the forms with print flag printFlag, filtered by the filled fields and the request days.</summary>
        private static DataResult<DataPage> Page(RepSendFormInfo info, DataPage page, string printFlag)
        {
            DataResult<DataPage> result = new DataResult<DataPage>();
            try
            {
                List<object> args = new List<object>();
                string begin = info.REQUESTTIMEBEGIN, end = info.REQUESTTIMEEND;
                // The caller's info object is modified: PRINTFLAG is overwritten with the page's
                // flag before it becomes the WHERE clause, so any flag the page sent is ignored.
                info.PRINTFLAG = printFlag;
                // The date conditions are appended after Where, so their placeholder numbers
                // continue from args.Count, the number of values Where has already added.
                string where = EntityStore<RepSendFormInfo>.Where(info, args, "PRINTFLAG", "CORPID", "LINEID");
                // The begin day is cut to midnight and is inclusive. A value that cannot be parsed
                // throws and ends up in result.Ex.
                if (!string.IsNullOrEmpty(begin)) { where += " AND t.REQUESTTIME >= @p" + args.Count; args.Add(DateTime.Parse(begin).Date); }
                // The end day is made exclusive at the next midnight, so forms requested at any
                // time on the end day still match.
                if (!string.IsNullOrEmpty(end)) { where += " AND t.REQUESTTIME < @p" + args.Count; args.Add(DateTime.Parse(end).Date.AddDays(1)); }
                result.Result = DataFactory.QueryPage(page, "SELECT " + HeaderColumns + " FROM RepSendFormInfo t" + where, "SUBMITDATE DESC, FORMINDEX", args.ToArray());
                result.IsSuccess = true;
            }
            catch (Exception ex) { result.Ex = ex; }
            return result;
        }

        private static RepSendFormInfo Header(string formIndex)
        {
            // Throws when no form has the number instead of returning null. The wrappers do not
            // catch this, so it reaches their callers.
            RepSendFormInfo info = EntityStore<RepSendFormInfo>.ToList(DataFactory.Query("SELECT " + HeaderColumns + " FROM RepSendFormInfo t WHERE t.FORMINDEX = @p0", formIndex ?? "")).FirstOrDefault();
            if (info == null) throw new Exception("备货单不存在：" + formIndex);
            return info;
        }

        /// <summary>The form's lines in order (kind "": all, "C": mother/son cart lines, "X": material-box lines), numbered from 1.</summary>
        private static List<RepSendFormInfo> Lines(string formIndex, string kind)
        {
            // kind picks the subset. 'C' keeps lines with a non-empty SONCARTYPENO (IFNULL turns
            // NULL into ''), 'X' keeps lines with LIAOXIANG = '1', and any other value keeps all
            // lines.
            string where = kind == "C" ? " AND IFNULL(d.SONCARTYPENO, '') <> ''" : kind == "X" ? " AND d.LIAOXIANG = '1'" : "";
            // MATCOUNT is cast to CHAR and REQUESTDATE is formatted as text. LINENO and CORPCODE
            // come from the joined header and repeat on every line.
            List<RepSendFormInfo> lines = EntityStore<RepSendFormInfo>.ToList(DataFactory.Query("SELECT d.FORMINDEX, d.MATERIALID, d.MATERIALNO, d.WERKSID, d.WERKSNO, CAST(d.MATCOUNT AS CHAR) AS MATCOUNT, d.WORKSTATID, d.WORKSTATIONNO, "
                + "DATE_FORMAT(d.REQUESTDATE, '%Y-%m-%d %H:%i') AS REQUESTDATE, d.SONCARTYPENO, h.`LINENO`, h.CORPCODE FROM RepSendFormDetail d JOIN RepSendFormInfo h ON h.FORMINDEX = d.FORMINDEX WHERE d.FORMINDEX = @p0" + where + " ORDER BY d.SEQ, d.MATERIALNO", formIndex ?? ""));
            // SEQ is overwritten with the position after filtering. An 'X' list of 3 lines is
            // therefore numbered 1, 2, 3 even when the stored SEQ values have gaps.
            for (int i = 0; i < lines.Count; i++) lines[i].SEQ = i + 1;
            return lines;
        }

        /// <summary>Sets columns (a fixed SET clause) on each listed form that exists; fails when none of them does.</summary>
        private static DataResult<bool> Mark(string ids, string set, params object[] values)
        {
            DataResult<bool> result = new DataResult<bool>();
            try
            {
                int n = 0;
                // Each form is updated by its own statement. The form number is always @p0 and the
                // SET clause's placeholders start at @p1, matching the values appended after it.
                // For example, Mark(ids, "LXPRINTFLAG = @p1", flag) binds the id, then flag.
                foreach (string id in (ids ?? "").Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries))
                    n += DataFactory.Execute("UPDATE RepSendFormInfo SET " + set + " WHERE FORMINDEX = @p0", new object[] { id }.Concat(values).ToArray());
                // Success means at least one row was updated, so listing 3 forms of which only 1
                // exists still succeeds. An exception stops the loop, and forms earlier in the
                // list stay updated.
                result.Result = result.IsSuccess = n > 0;
                if (n == 0) result.Msg = "没有要更新的备货单";
            }
            catch (Exception ex) { result.Ex = ex; }
            return result;
        }

        // 看板上线送货清单 (PrintAGSendNew): printed forms.
        public DataResult<DataPage> GetPrintPrepareNoInfoListFun(RepSendFormInfo info, DataPage page) { return Page(info, page, "1"); }
        /// <summary>
        /// Wrappers that pass the same kind return identical data under different names across the
        /// page families.
        /// </summary>
        public RepSendFormInfo GetPrintPrepareNoInfoFun(string formIndex) { return Header(formIndex); }
        public List<RepSendFormInfo> GetPrintPrepareNoPrintList(string formIndex) { return Lines(formIndex, ""); }
        public List<RepSendFormInfo> GetPrintPrepareNoPrintListFromAction(string formIndex) { return Lines(formIndex, "C"); }
        public List<RepSendFormInfo> GetPrintPrepareNoPrintListForLiaoXiang(string formIndex) { return Lines(formIndex, "X"); }
        /// <summary>Marks the forms reprinted (today) and counts the print.</summary>
        public DataResult<bool> DoReappearPrintFlagFun(string ids) { return Mark(ids, "REPRINTFLAG = '1', REPRINTDATE = @p1, PRINTCOUNT = PRINTCOUNT + 1", DateTime.Now); }
        /// <summary>Sets the material-box print flag of the forms.</summary>
        public DataResult<bool> DoPrintFlagFun(string ids, string flag) { return Mark(ids, "LXPRINTFLAG = @p1", flag); }

        // 上线只读挑选单证再打印 (PrintRepAgainForm): printed forms.
        public DataResult<DataPage> GetListData(RepSendFormInfo info, DataPage page) { return Page(info, page, "1"); }
        public RepSendFormInfo GetData(string formIndex) { return Header(formIndex); }
        public List<RepSendFormInfo> GetDetailData(string formIndex) { return Lines(formIndex, ""); }
        public List<RepSendFormInfo> GetPartsStorageInfos(string formIndex) { return Lines(formIndex, "X"); }
        /// <summary>Records a printing of the form by the signed-in user.</summary>
        public int InsertLogData(string formIndex)
        {
            // The user name is read from the login info without a try/catch, so a failure there
            // propagates and no log row is written.
            return DataFactory.Execute("INSERT INTO RepSendFormPrintLog (LOGID, FORMINDEX, PRINTUSER, PRINTDATE) VALUES (@p0, @p1, @p2, @p3)", Guid.NewGuid().ToString(), formIndex, AccountController.GetLoginInfo().UserName, DateTime.Now);
        }
        /// <summary>补写状态为1(打印补写)，补写日期为当前日期.</summary>
        public DataResult<bool> ReSendFormUpdate(string ids) { return Mark(ids, "REPRINTFLAG = '1', REPRINTDATE = @p1", DateTime.Today); }
        /// <summary>
        /// This is the same update as DoPrintFlagFun: it sets LXPRINTFLAG to the given flag.
        /// </summary>
        public DataResult<bool> UpdateRepSendLiaoxiangFlag(string ids, string flag) { return Mark(ids, "LXPRINTFLAG = @p1", flag); }

        // 资材备货单打印 (PrintRepSendForm): unprinted forms.
        public DataResult<DataPage> GetRepSendFormList(RepSendFormInfo info, DataPage page) { return Page(info, page, "0"); }
        public RepSendFormInfo GetOptCarInfo(string formIndex) { return Header(formIndex); }
        /// <summary>Counts a printing of the form; the new count.</summary>
        public int GetOptCarRecordCouuntAuto(string formIndex)
        {
            // The increment and the read are two separate statements. PRINTCOUNT + 1 leaves a NULL
            // count as NULL, and MAX over no rows is NULL, so IFNULL makes both a NULL count and a
            // missing form read back as 0.
            DataFactory.Execute("UPDATE RepSendFormInfo SET PRINTCOUNT = PRINTCOUNT + 1 WHERE FORMINDEX = @p0", formIndex);
            return Convert.ToInt32(DataFactory.Scalar("SELECT IFNULL(MAX(PRINTCOUNT), 0) FROM RepSendFormInfo WHERE FORMINDEX = @p0", formIndex));
        }
        public List<RepSendFormInfo> GetOptCarInfoByLine(string formIndex) { return Lines(formIndex, ""); }
        public List<RepSendFormInfo> GetRepSendFormDetailList(string formIndex) { return Lines(formIndex, ""); }
        public List<RepSendFormInfo> GetCarriagePackInfoByCarNo(string formIndex) { return Lines(formIndex, "X"); }
        /// <summary>
        /// Marks the forms printed with the current time. After this they leave the unprinted lists
        /// (PRINTFLAG 0) and appear on the reprint pages.
        /// </summary>
        public DataResult<bool> PRINTOptCarFinish(string ids) { return Mark(ids, "PRINTFLAG = '1', PRINTDATE = @p1", DateTime.Now); }
        /// <summary>
        /// Sets only the material-box flag; PRINTFLAG is unchanged.
        /// </summary>
        public DataResult<bool> CarriagePackPrintFinish(string ids) { return Mark(ids, "LXPRINTFLAG = '1'"); }

        // 备货看板备货单打印 (PrintSendFormNew): unprinted forms.
        public DataResult<DataPage> SendFormNewList(RepSendFormInfo info, DataPage page) { return Page(info, page, "0"); }
        public RepSendFormInfo GetPrintModel(string formIndex) { return Header(formIndex); }
        public List<RepSendFormInfo> GetSendFormDetail(string formIndex) { return Lines(formIndex, ""); }
        public List<RepSendFormInfo> GetMoSonSendFormDetail(string formIndex) { return Lines(formIndex, "C"); }
        public List<RepSendFormInfo> GetLiaoXiangSendFormDetail(string formIndex) { return Lines(formIndex, "X"); }
        /// <summary>
        /// This is the same update as PRINTOptCarFinish.
        /// </summary>
        public DataResult<bool> SendFormNewUpdate(string ids) { return Mark(ids, "PRINTFLAG = '1', PRINTDATE = @p1", DateTime.Now); }
        /// <summary>
        /// Sets both the material-box and cart print flags and leaves PRINTFLAG unchanged.
        /// </summary>
        public DataResult<bool> MoSonSendFormNewUpdate(string ids) { return Mark(ids, "LXPRINTFLAG = '1', CARPRINTFLAG = '1'"); }
    }
}
