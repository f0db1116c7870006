/*
 * Reads only REQUESTDATE of the matching requests for one day and buckets each timestamp by its
 * minute of the day. The buckets are turned into one row per slot, including empty ones. The
 * export method reuses that list and copies it into a three-column table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>要货集中率: the requests (RequestMaterial) of one day counted per time slot.</summary>
    public class ReportGoodsConcentrateBLL
    {
        /// <summary>One row per slot of StatisticalTime minutes (60 when not given) of the day REQUESTTIME.</summary>
        public List<ReportGoodsConcentrate> ReportGoodsConcentrateBLL_GetList(ReportGoodsConcentrate info)
        {
            // REQUESTTIME is the day to count. Text that does not parse stops the report with an
            // ArgumentException rather than returning an empty list.
            DateTime day;
            if (!DateTime.TryParse(info.REQUESTTIME, out day)) throw new ArgumentException("要货日期无效：" + info.REQUESTTIME);
            // A slot length outside 1..1440 minutes, including zero or a negative value, falls
            // back to 60.
            int slot = info.StatisticalTime > 0 && info.StatisticalTime <= 1440 ? info.StatisticalTime : 60;
            // Both bounds use the same day text, so only that one date is queried. Id filters
            // apply whenever the ids are given.
            StockReportFilter f = new StockReportFilter().From("REQUESTDATE", day.ToString("yyyy-MM-dd")).To("REQUESTDATE", day.ToString("yyyy-MM-dd"))
                .Eq("WERKSID", info.WERKSID).Eq("MATERIALID", info.MATERIALID).Eq("CORPID", info.CORPID);
            // The number/code text is matched by Like only when its id is empty, so a chosen id
            // takes precedence over typed text.
            if (string.IsNullOrEmpty(info.WERKSID)) f.Like("WERKSNO", info.WERKSNO);
            if (string.IsNullOrEmpty(info.MATERIALID)) f.Like("MATERIALNO", info.MATERIALNO);
            if (string.IsNullOrEmpty(info.CORPID)) f.Like("CORPCODE", info.CORPCODE);
            // This is ceiling division, so a partial last slot still gets a bucket. With slot 60
            // there are 24 buckets; with slot 7 there are 206, and minute 1439 lands in index 205.
            int[] counts = new int[(1440 + slot - 1) / slot];
            // The index is the minute of the day divided by the slot. For example, 08:30 with slot
            // 60 gives 510 / 60 = 8.
            foreach (DataRow r in DataFactory.Query("SELECT REQUESTDATE FROM RequestMaterial" + f.Sql, f.Args.ToArray()).Rows)
                counts[(int)((DateTime)r[0]).TimeOfDay.TotalMinutes / slot]++;
            // Every bucket becomes a row, so slots with no requests show 0. The end of the last
            // slot is capped at 1440, so slot 7 ends with 23:55-24:00.
            return counts.Select((n, i) => new ReportGoodsConcentrate
            {
                REQUESTTIME = day.ToString("yyyy-MM-dd"), StatisticalTime = slot, RequestNumber = n.ToString(),
                StatisticalTimeZone = Clock(i * slot) + "-" + Clock(Math.Min(1440, (i + 1) * slot))
            }).ToList();
        }

        /// <summary>
        /// The columns are added in a fixed order and each row is filled positionally in that same
        /// order.
        /// </summary>
        public DataTable ReportGoodsConcentrateBLL_GetGoodsConcentrateExport(ReportGoodsConcentrate info)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("REQUESTTIME"); dt.Columns.Add("StatisticalTimeZone"); dt.Columns.Add("RequestNumber");
            foreach (ReportGoodsConcentrate r in ReportGoodsConcentrateBLL_GetList(info)) dt.Rows.Add(r.REQUESTTIME, r.StatisticalTimeZone, r.RequestNumber);
            return dt;
        }

        /// <summary>
        /// Formats minutes as HH:mm. 1440 renders as 24:00, which is used for the day's end.
        /// </summary>
        private static string Clock(int minutes) { return (minutes / 60).ToString("00") + ":" + (minutes % 60).ToString("00"); }
    }
}
