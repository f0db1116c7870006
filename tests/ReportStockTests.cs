/*
 * Drives the report web app on port 8083 end to end. Each test seeds its own rows with TestDb,
 * keyed by an AppClient.Unique value so that its part-number or warehouse filter sees only those
 * rows. It then checks the list page's HTML, the JSON grid and the .xls export. Form, Grid, Xls
 * and Combo hold the shared form building, JSON parsing and NPOI workbook reading. Several grids
 * return nothing until FirstInFlag=1 is sent, so those tests assert the empty result first. The
 * kanban query test depends on call order: a Result or DirectResult post stores the search that
 * later unfiltered GetList and ExportExcel calls reuse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using Xunit;

namespace TELVENEX.Tests
{
    /// <summary>Report web (8083): stock, kanban, request, backup, low/high stock, move and prepared-form reports.</summary>
    public class ReportStockTests
    {
        /// <summary>
        /// Pairs alternating key and value arguments, so Form("a", "1", "b", "2") gives {a: 1, b:
        /// 2}. A repeated key keeps its last value. An odd argument count throws when kv[i + 1]
        /// runs past the end. No arguments gives an empty form.
        /// </summary>
        private static Dictionary<string, string> Form(params string[] kv)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        /// <summary>
        /// Posts the search form and parses the reply as one JSON object carrying total and rows.
        /// Page 1 with 20 rows is added only when the caller sends no page, so a caller that sends
        /// page must also send rows itself.
        /// </summary>
        private static JObject Grid(AppClient app, string url, params string[] kv)
        {
            Dictionary<string, string> f = Form(kv);
            if (!f.ContainsKey("page")) { f["page"] = "1"; f["rows"] = "20"; }
            return JObject.Parse(app.Ok(app.Post(url, f, true)));
        }

        /// <summary>The sheet's rows (below the header) of an exported .xls.</summary>
        private static List<string[]> Xls(HttpResponseMessage res)
        {
            // The media type check fails the test before NPOI tries to read a body that is not a
            // workbook.
            Assert.Equal("application/vnd.ms-excel", res.Content.Headers.ContentType.MediaType);
            // .Result blocks until the whole body is read, and the bytes are opened as a legacy
            // HSSF workbook whose first sheet holds the report.
            HSSFWorkbook wb = new HSSFWorkbook(new MemoryStream(res.Content.ReadAsByteArrayAsync().Result));
            var sheet = wb.GetSheetAt(0);
            List<string[]> rows = new List<string[]>();
            // Starts at 1 to skip the header row, and LastRowNum is inclusive, so a header plus
            // two data rows yields two entries. Each entry is the text of that row's cells in
            // order.
            for (int i = 1; i <= sheet.LastRowNum; i++)
                rows.Add(sheet.GetRow(i).Cells.Select(c => c.ToString()).ToArray());
            return rows;
        }

        /// <summary>The IDs of a fixed combo list, blank item first.</summary>
        private static string Combo(AppClient app, string kind)
        {
            // Joins the ID of each item with commas, so a list with a blank first item and items 0
            // and 1 gives ",0,1". A kind with no items gives an empty string.
            return string.Join(",", JArray.Parse(app.Ok(app.Get("/Dict/GetFixedComboxSource?kind=" + kind, true))).Select(i => (string)i["ID"]));
        }

        /// <summary>
        /// Inserts one request with corp code C1, plant W1 and quantity 5; MATERIALID is "m" plus
        /// the part number, and the request id and handling unit are passed in separately.
        /// </summary>
        private static void Request(string id, string mathu, string matno, string date, params object[] more)
        {
            TestDb.Execute("INSERT INTO RequestMaterial (REQUESTID, MATHU, MATERIALID, MATERIALNO, CORPCODE, WERKSNO, REQUESTDATE, MATCOUNT) VALUES (@p0, @p1, @p2, @p3, 'C1', 'W1', @p4, 5)",
                id, mathu, "m" + matno, matno, DateTime.Parse(date));
        }

        [Fact]
        public void GoodsConcentrate_counts_requests_per_slot_and_exports()
        {
            // The client talks to the report site on port 8083 and is disposed when the test ends.
            using (AppClient app = new AppClient(8083))
            {
                string mat = AppClient.Unique("GC");
                Request(mat + "1", mat + "1", mat, "2025-03-04 08:10");
                Request(mat + "2", mat + "2", mat, "2025-03-04 09:50");
                Request(mat + "3", mat + "3", mat, "2025-03-04 13:05");
                // Without a search the page carries no slot data, so the 08:00-10:00 slot is
                // absent.
                Assert.DoesNotContain("08:00-10:00", app.Ok(app.Get("/ReportGoodsConcentrate/GoodsConcentrateList")));
                // With StatisticalTime 120 the day is cut into two-hour slots: 08:10 and 09:50
                // both land in 08:00-10:00 (rate 2), and 13:05 lands in 12:00-14:00 (rate 1). The
                // empty last slot 22:00-24:00 is still listed, so every slot of the day is
                // returned.
                string page = app.Ok(app.Post("/ReportGoodsConcentrate/GoodsConcentrateList", Form("REQUESTTIME", "2025-03-04", "StatisticalTime", "120", "MATERIALNO", mat, "BlnSearch", "1")));
                Assert.Contains("{\"times\":\"08:00-10:00\",\"rate\":\"2\",\"color\":\"#F8FF01\"}", page);
                Assert.Contains("{\"times\":\"12:00-14:00\",\"rate\":\"1\"", page);
                Assert.Contains("\"times\":\"22:00-24:00\"", page);
                // At 60 the export has one row per hour, 24 in all. rows[9] is 09:00-10:00 because
                // Xls drops the header and row 0 is 00:00-01:00, and that hour holds only the
                // 09:50 request.
                List<string[]> rows = Xls(app.Post("/ReportGoodsConcentrate/ExportExcel", Form("REQUESTTIME", "2025-03-04", "StatisticalTime", "60", "MATERIALNO", mat)));
                Assert.Equal(24, rows.Count);
                Assert.Equal(new[] { "2025-03-04", "09:00-10:00", "1" }, rows[9]);
            }
        }

        [Fact]
        public void ImportStorage_lists_by_sync_date_and_exports_ticked_or_all_rows()
        {
            using (AppClient app = new AppClient(8083))
            {
                string mat = AppClient.Unique("IS");
                // Two receipts of one part, a synced on 02-01 and b on 02-03; @p1 is reused as the
                // part number of both.
                TestDb.Execute("INSERT INTO ReportImportStorageInfo (RUKUID, R3GRN, MATNR, WERKS, MENGE, CREATEDATE, STATUS) VALUES (@p0, 'G1', @p1, 'W1', 3, '2025-02-01 10:00', '1'), (@p2, 'G2', @p1, 'W1', 4, '2025-02-03 10:00', '0')", mat + "a", mat, mat + "b");
                Assert.Contains("/ReportImportStorage/GetList", app.Ok(app.Get("/ReportImportStorage/ReportImportStorageList")));
                // The 02-02 to 02-03 sync-date range keeps only receipt b.
                JObject page = Grid(app, "/ReportImportStorage/GetList", "MATNR", mat, "CREATEDATEBEGIN", "2025-02-02", "CREATEDATEEND", "2025-02-03");
                Assert.Equal(1, (int)page["total"]);
                Assert.Equal(mat + "b", (string)page["rows"][0]["RUKUID"]);
                // The export form sends no date range, so a ticked key limits it to receipt a, and
                // an empty key exports both receipts.
                Assert.Single(Xls(app.Post("/ReportImportStorage/ExportExcel", Form("MATNR", mat, "selectKey", mat + "a"))));
                Assert.Equal(2, Xls(app.Post("/ReportImportStorage/ExportExcel", Form("MATNR", mat, "selectKey", ""))).Count);
            }
        }

        [Fact]
        public void InnerRequest_needs_the_search_flag_filters_request_and_print_dates_and_exports_ids()
        {
            using (AppClient app = new AppClient(8083))
            {
                string mat = AppClient.Unique("IR");
                Request(mat + "1", mat + "1", mat, "2025-01-05 08:10");
                Request(mat + "2", mat + "2", mat, "2025-01-06 08:50");
                // Only request 1 gets a print date and user, so the print-date filter can tell the
                // two requests apart.
                TestDb.Execute("UPDATE RequestMaterial SET PRINTDATE = '2025-01-05 09:00', PRINTUSER = 'u1' WHERE REQUESTID = @p0", mat + "1");
                string list = app.Ok(app.Get("/ReportInnerRequest/InnerRequestList"));
                // The search form's start date defaults to two days before today.
                Assert.Contains("name=\"REQUESTDATEBEGIN\" value=\"" + DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd") + "\"", list);
                // Without FirstInFlag the grid returns nothing even though both requests match the
                // part.
                Assert.Equal(0, (int)Grid(app, "/ReportInnerRequest/GetList", "MATERIALNO", mat)["total"]);
                Assert.Equal(2, (int)Grid(app, "/ReportInnerRequest/GetList", "FirstInFlag", "1", "MATERIALNO", mat)["total"]);
                // A request-date range of 01-06 alone keeps only request 2, at 08:50 that day.
                Assert.Equal(1, (int)Grid(app, "/ReportInnerRequest/GetList", "FirstInFlag", "1", "MATERIALNO", mat, "REQUESTDATEBEGIN", "2025-01-06", "REQUESTDATEEND", "2025-01-06")["total"]);
                // The print-date range of 01-05 keeps request 1. PRINTTIME carries only the time
                // part of its PRINTDATE.
                JObject printed = Grid(app, "/ReportInnerRequest/GetList", "FirstInFlag", "1", "MATERIALNO", mat, "PRINTDATEBEGIN", "2025-01-05", "PRINTDATEEND", "2025-01-05");
                Assert.Equal("09:00:00|u1", (string)printed["rows"].Single()["PRINTTIME"] + "|" + (string)printed["rows"][0]["PRINTUSER"]);
                // ids narrows the export to the listed request; an empty ids exports both.
                Assert.Single(Xls(app.Post("/ReportInnerRequest/ExportExcel", Form("MATERIALNO", mat, "ids", mat + "2"))));
                Assert.Equal(2, Xls(app.Post("/ReportInnerRequest/ExportExcel", Form("MATERIALNO", mat, "ids", ""))).Count);
            }
        }

        [Fact]
        public void KanbanDelete_lists_undeleted_kanbans_as_json_and_marks_the_selected_deleted()
        {
            using (AppClient app = new AppClient(8083))
            {
                string mat = AppClient.Unique("KD");
                Request(mat + "1", mat + "1", mat, "2025-01-05 08:10");
                Request(mat + "2", mat + "2", mat, "2025-01-06 08:50");
                // The login must come before the delete, because the deleting user stored on the
                // row is checked below.
                app.Ok(app.Post("/Account/Login", Form("userName", "lisi")));
                Assert.Contains("/ReportKanbanDelete/GetList", app.Ok(app.Get("/ReportKanbanDelete/KanbanDeleteList")));
                JObject page = Grid(app, "/ReportKanbanDelete/GetList", "Material", mat);
                // Rows come newest request first: request 2 (01-06) before request 1 (01-05).
                Assert.Equal(new[] { mat + "2", mat + "1" }, page["rows"].Select(r => (string)r["RequestHU"]).ToArray());
                // The handling unit to delete goes in selectKey, and the reply reports how many
                // kanbans were marked.
                Assert.Contains("已删除 1 条看板", app.Ok(app.Post("/ReportKanbanDelete/KanbanDeleteMethod", Form("selectKey", mat + "1"))));
                // The marked kanban drops out of the list, leaving request 2.
                Assert.Equal(mat + "2", (string)Grid(app, "/ReportKanbanDelete/GetList", "Material", mat)["rows"].Single()["RequestHU"]);
                // Deletion only marks the row: it stays in RequestMaterial with DELREQUESTDATE set
                // and the logged-in user in DELREQUESTUSER.
                Assert.Equal("lisi", TestDb.Scalar("SELECT DELREQUESTUSER FROM RequestMaterial WHERE REQUESTID = @p0 AND DELREQUESTDATE IS NOT NULL", mat + "1"));
                // a kanban already deleted is not deleted again
                Assert.Contains("已删除 0 条看板", app.Ok(app.Post("/ReportKanbanDelete/KanbanDeleteMethod", Form("selectKey", mat + "1"))));
            }
        }

        private static void Kanbans(string mat)
        {
            TestDb.Execute("INSERT INTO RequestMaterial (REQUESTID, MATHU, MATERIALID, MATERIALNO, WERKSNO, CORPCODE, REQUESTDATE, LIFNR_MAKE, CARRIER, MATSORT, RECEIVEED, MATCOUNT) VALUES"
                + " (@p0, @p0, 'm1', @p3, 'W1', 'C1', '2025-01-05 08:10', 'S1', 'K1', '01', '1', 5), (@p1, @p1, 'm1', @p3, 'W1', 'C1', '2025-01-06 08:50', 'S2', 'K1', '02', NULL, 7),"
                + " (@p2, @p2, 'm2', @p4, 'W1', 'C1', '2025-01-06 09:50', 'S2', 'K2', '03', NULL, 2)", mat + "1", mat + "2", mat + "3", mat + "A", mat + "B");
            TestDb.Execute("INSERT INTO StoragDynamic (STOCKINFOID, MATHU, MATERIALNO, DYNAMICSTATUS, CREATEDATE, CREATEUSER, MATCOUNT) VALUES (@p0, @p1, @p2, '3', '2025-01-05 10:00', 'wang', 5), (@p3, @p1, @p2, '4', '2025-01-05 12:00', 'li', 5)",
                mat + "i", mat + "1", mat + "A", mat + "o");
        }

        [Fact]
        public void KanbanQuery_counts_by_part_sort_and_step_and_gives_each_layout_from_the_stored_search()
        {
            using (AppClient app = new AppClient(8083))
            {
                string mat = AppClient.Unique("KQ");
                Kanbans(mat);
                // Marking kanban 3 deleted lets the default layouts and the DelFlag layout be told
                // apart.
                TestDb.Execute("UPDATE RequestMaterial SET DELREQUESTDATE = NOW() WHERE REQUESTID = @p0", mat + "3");
                Assert.Contains("基于零件号+工厂+承运商", app.Ok(app.Get("/ReportKanbanQuery/KanbanQueryList")));
                // Layout 1 answers with an HTML counter table rather than grid data, and it stores
                // the search for the GetList call that follows.
                string counters = app.Ok(app.Post("/ReportKanbanQuery/KanbanQueryResult1", Form("MATERIALNO", mat, "OutputLayout", "1")));
                // Assert.Matches reads the expected text as a regular expression, but it holds no
                // metacharacters, so it matches literally.
                Assert.Matches(@"<td rowspan=""3"">3</td><th>国产化</th><td>1</td><td>1</td><td>1</td><td>1</td><td>0</td>", counters);
                Assert.Contains("<th>自制件</th><td>1</td><td>0</td><td>0</td><td>0</td><td>1</td>", counters);
                // No filters are sent: GetList reads back the search stored by the Result1 post,
                // so it must follow that call.
                JObject rows = Grid(app, "/ReportKanbanQuery/GetList");
                Assert.Equal(2, (int)rows["total"]);  // the deleted kanban is left out
                JObject first = (JObject)rows["rows"].Single(r => (string)r["MATHU"] == mat + "1");
                // Kanban 1 is the received one with both movements. Its STOCKINDATE is the 10:00
                // time of the status-3 movement.
                Assert.Equal("X|2025-01-05 10:00:00|X", (string)first["GRIND"] + "|" + (string)first["STOCKINDATE"] + "|" + (string)first["GIIND"]);
                // DelFlag 1 brings deleted kanban 3 back, and the next unfiltered GetList lists
                // all three, oldest request first: S1 with 5, S2 with 7 and S2 with 2.
                app.Ok(app.Post("/ReportKanbanQuery/KanbanQueryResult4", Form("MATERIALNO", mat, "OutputLayout", "4", "DelFlag", "1")));
                Assert.Equal(new[] { "S1:5", "S2:7", "S2:2" }, Grid(app, "/ReportKanbanQuery/GetList")["rows"].Select(r => (string)r["LIFNR_MAKE"] + ":" + (int)r["MATCOUNT"]).ToArray());
                // Layout 6 lists the single stock-in movement, which belongs to kanban 1, and
                // INUSER is its CREATEUSER, wang; li's stock-out is not listed.
                app.Ok(app.Post("/ReportKanbanQuery/DirectResult", Form("MATERIALNO", mat, "OutputLayout", "6")));
                Assert.Equal("wang", (string)Grid(app, "/ReportKanbanQuery/GetList")["rows"].Single()["INUSER"]);
                // Layout 2 with GrindFlag, exported from the stored search with an empty form,
                // gives one row of part A, plant W1 and quantity 5. That is the received kanban 1,
                // not kanban 2's 7.
                app.Ok(app.Post("/ReportKanbanQuery/DirectResult", Form("MATERIALNO", mat, "OutputLayout", "2", "GrindFlag", "1")));
                List<string[]> xls = Xls(app.Post("/ReportKanbanQuery/ExportExcel", Form()));
                Assert.Equal(new[] { mat + "A", "W1", "5" }, xls.Single());
            }
        }

        [Fact]
        public void KanbanTimeliness_measures_lateness_against_the_parts_lead_time_and_filters_late_or_on_time()
        {
            using (AppClient app = new AppClient(8083))
            {
                string mat = AppClient.Unique("TL");
                // The part's CONSUMETIME of 60 minutes is the lead time added to each request
                // time.
                TestDb.Execute("INSERT INTO Material (MATERIALID, MATERIALNO, CONSUMETIME) VALUES (@p0, @p0, 60)", mat);
                TestDb.Execute("INSERT INTO RequestMaterial (REQUESTID, MATHU, MATERIALID, MATERIALNO, REQUESTDATE, MATCOUNT) VALUES (@p0, @p0, @p2, @p2, '2025-01-05 08:00', 5), (@p1, @p1, @p2, @p2, '2025-01-05 09:00', 5)", mat + "1", mat + "2", mat);
                // The status-3 arrivals come at 08:30 for the 08:00 request and at 10:45 for the
                // 09:00 request.
                TestDb.Execute("INSERT INTO StoragDynamic (STOCKINFOID, MATHU, DYNAMICSTATUS, CREATEDATE) VALUES (@p0, @p0, '3', '2025-01-05 08:30'), (@p1, @p1, '3', '2025-01-05 10:45')", mat + "1", mat + "2");
                Assert.Contains("/ReportKanbanTimeliness/GetIsOvertimeDataSource", app.Ok(app.Get("/ReportKanbanTimeliness/KanbanTimelinessList")));
                // Spaces are stripped so the comparison does not depend on JSON formatting. IDs 0,
                // 1 and 2 are the all, late and on-time choices.
                Assert.Equal("[{\"ID\":\"0\",\"Text\":\"所有\"},{\"ID\":\"1\",\"Text\":\"是\"},{\"ID\":\"2\",\"Text\":\"否\"}]", app.Ok(app.Get("/ReportKanbanTimeliness/GetIsOvertimeDataSource")).Replace(" ", ""));
                // The expected time YJTIME is request plus 60 minutes. Kanban 2 is due at 10:00
                // and arrives at 10:45, so OverTime is 45. Kanban 1 is due at 09:00 and arrives at
                // 08:30, so it is on time.
                JObject late = (JObject)Grid(app, "/ReportKanbanTimeliness/GetList", "MATERIALNO", mat, "IsOverTime", "1")["rows"].Single();
                Assert.Equal(mat + "2|2025-01-05 10:00:00|45", (string)late["RequestHU"] + "|" + (string)late["YJTIME"] + "|" + (string)late["OverTime"]);
                Assert.Equal(mat + "1", (string)Grid(app, "/ReportKanbanTimeliness/GetList", "MATERIALNO", mat, "IsOverTime", "2")["rows"].Single()["RequestHU"]);
                // A request-time start of 08:30 in datetime-local form drops the 08:00 request and
                // keeps the 09:00 one.
                Assert.Equal(1, (int)Grid(app, "/ReportKanbanTimeliness/GetList", "MATERIALNO", mat, "RequestTimeBegin", "2025-01-05T08:30")["total"]);
                // IsOverTime 0 exports late and on-time kanbans alike.
                Assert.Equal(2, Xls(app.Post("/ReportKanbanTimeliness/ExportExcel", Form("MATERIALNO", mat, "IsOverTime", "0"))).Count);
            }
        }

        [Fact]
        public void MatBackUp_flags_requests_past_the_warehouse_limits_and_filters_by_state()
        {
            using (AppClient app = new AppClient(8083))
            {
                string mat = AppClient.Unique("BU"), corp = AppClient.Unique("c");
                // The warehouse limits for this corp: 30 minutes for BHTIME and 60 minutes for
                // SXTIME.
                TestDb.Execute("INSERT INTO MD_BACKUP (CORPID, BHTIME, SXTIME) VALUES (@p0, 30, 60)", corp);
                TestDb.Execute("INSERT INTO RequestMaterial (REQUESTID, MATHU, MATERIALNO, CORPID, REQUESTDATE, BHDATE, RECEIVEEDDATE, MATCOUNT) VALUES"
                    + " (@p0, @p0, @p2, @p3, '2025-01-05 08:00', '2025-01-05 08:20', '2025-01-05 10:00', 1), (@p1, @p1, @p2, @p3, '2025-01-05 09:00', '2025-01-05 09:45', '2025-01-05 10:00', 1)",
                    mat + "1", mat + "2", mat, corp);
                // The search form's end date defaults to today.
                Assert.Contains("name=\"REQUESTDATEEND\" value=\"" + DateTime.Today.ToString("yyyy-MM-dd") + "\"", app.Ok(app.Get("/ReportMatBackUp/MatBackUpList")));
                Assert.Equal(0, (int)Grid(app, "/ReportMatBackUp/GetList", "MATERIALNO", mat)["total"]);
                JObject page = Grid(app, "/ReportMatBackUp/GetList", "FirstInFlag", "1", "MATERIALNO", mat, "REQUESTDATEBEGIN", "2025-01-05", "REQUESTDATEEND", "2025-01-05");
                // Kanban 1 goes 08:00 to 08:20, which is 20 minutes and within 30, so BHOVERFLAG
                // is 0. It then goes 08:20 to 10:00, which is 100 minutes and over 60, so
                // SXOVERFLAG is 1. Kanban 2 goes 09:00 to 09:45, which is 45 minutes and over 30.
                // It then goes 09:45 to 10:00, which is 15 minutes and within 60. Rows come newest
                // request first.
                Assert.Equal(new[] { mat + "2|1|45|0|15", mat + "1|0|20|1|100" }, page["rows"].Select(r => string.Join("|", (string)r["MATHU"], (string)r["BHOVERFLAG"], (string)r["BHOVERDATE"], (string)r["SXOVERFLAG"], (string)r["SXOVERDATE"])).ToArray());
                // BHOVERSTATE 1 keeps only kanban 2, the one past the 30-minute limit.
                Assert.Equal(mat + "2", (string)Grid(app, "/ReportMatBackUp/GetList", "FirstInFlag", "1", "MATERIALNO", mat, "BHOVERSTATE", "1")["rows"].Single()["MATHU"]);
                // SXOVERSTATE 1 keeps only kanban 1, the one past the 60-minute limit.
                Assert.Equal(mat + "1", (string)Grid(app, "/ReportMatBackUp/GetList", "FirstInFlag", "1", "MATERIALNO", mat, "SXOVERSTATE", "1")["rows"].Single()["MATHU"]);
                // Both states offer a blank item, 0 and 1, and an unknown kind yields no items.
                Assert.Equal(",0,1|,0,1|", Combo(app, "BHOVERSTATE") + "|" + Combo(app, "SXOVERSTATE") + "|" + Combo(app, "NOSUCHKIND"));
                Assert.Equal(2, Xls(app.Post("/ReportMatBackUp/ExportExcel", Form("MATERIALNO", mat))).Count);
            }
        }

        /// <summary>Levels of two parts in one warehouse (part A low 3 / high 5, part B low 1 / high 2) and their boxes in stock (A 1 box, B 3 boxes).</summary>
        private static void Levels(string mat, string corp)
        {
            // CORPCODE is the first four characters of corp, so corp must have at least four
            // characters or Substring throws; Alert builds the same code to import its list.
            TestDb.Execute("INSERT INTO MatLowerUpper (MATLUID, MATERIALID, MATERIALNO, CORPID, CORPCODE, LOWERNUMBER, UPPERNUMBER) VALUES (@p0, @p0, @p0, @p2, @p3, 3, 5), (@p1, @p1, @p1, @p2, @p3, 1, 2)",
                mat + "A", mat + "B", corp, corp.Substring(0, 4));
            // @p3 is the warehouse, @p4 part A and @p5 part B. Part A gets one box of 10, and part
            // B gets three boxes of 4, the third keyed by @p6.
            TestDb.Execute("INSERT INTO Stock (STOCKINFOID, MATHU, MATERIALID, MATERIALNO, CORPID, MATCOUNT) VALUES (@p0, @p0, @p4, @p4, @p3, 10), (@p1, @p1, @p5, @p5, @p3, 4), (@p2, @p2, @p5, @p5, @p3, 4), (@p6, @p6, @p5, @p5, @p3, 4)",
                mat + "s1", mat + "s2", mat + "s3", corp, mat + "A", mat + "B", mat + "s4");
        }

        [Fact]
        public void MatLowUpp_lists_parts_below_low_or_above_high_and_exports_ticked_or_all()
        {
            using (AppClient app = new AppClient(8083))
            {
                string mat = AppClient.Unique("LU"), corp = AppClient.Unique("w");
                Levels(mat, corp);
                Assert.Contains("/ReportMatLowUpp/GetList", app.Ok(app.Get("/ReportMatLowUpp/List")));
                JObject page = Grid(app, "/ReportMatLowUpp/GetList", "FirstInFlag", "1", "MATERIALNO", mat);
                // Part A has 1 box against a low of 3, so it is flagged L with ALERTNUM 3 and
                // LOWNUM 3 − 1 = 2. Part B has 3 boxes against a high of 2, so it is flagged U
                // with ALERTNUM 2 and UPNUM 3 − 2 = 1. The column that does not apply is empty.
                Assert.Equal(new[] { mat + "A|L|1|3|2|", mat + "B|U|3|2||1" }, page["rows"].Select(r => string.Join("|", (string)r["MATERIALNO"], (string)r["LOWUPFLAG"], (string)r["HUSUM"], (string)r["ALERTNUM"], (string)r["LOWNUM"], (string)r["UPNUM"])).ToArray());
                Assert.Equal(mat + "B", (string)Grid(app, "/ReportMatLowUpp/GetList", "FirstInFlag", "1", "MATERIALNO", mat, "LOWUPFLAG", "U")["rows"].Single()["MATERIALNO"]);
                // The flag combo offers a blank item, then L and U.
                Assert.Equal(",L,U", Combo(app, "LOWUPFLAG"));
                // A ticked key exports only that part's row, and its first cell is the part
                // number.
                Assert.Equal(mat + "A", Xls(app.Post("/ReportMatLowUpp/ExportExcel", Form("MATERIALNO", mat, "selectKey", mat + "A"))).Single()[0]);
                Assert.Equal(2, Xls(app.Post("/ReportMatLowUpp/ExportExcel", Form("MATERIALNO", mat, "selectKey", ""))).Count);
            }
        }

        [Fact]
        public void MoveMaterial_lists_relocations_only_by_date_and_exports_ids()
        {
            using (AppClient app = new AppClient(8083))
            {
                string mat = AppClient.Unique("MV");
                // Two status-8 relocations, on 01-05 and 01-07, plus one status-3 stock-in that
                // the report must leave out.
                TestDb.Execute("INSERT INTO StoragDynamic (STOCKINFOID, MATHU, MATERIALNO, OLDBINNO, NEWBINNO, DYNAMICSTATUS, CREATEDATE, CREATEUSER, MATCOUNT) VALUES"
                    + " (@p0, @p0, @p3, 'B1', 'B2', '8', '2025-01-05 10:00', 'wang', 5), (@p1, @p1, @p3, 'B2', 'B3', '8', '2025-01-07 10:00', 'li', 6), (@p2, @p2, @p3, NULL, 'B1', '3', '2025-01-05 09:00', 'wang', 5)",
                    mat + "1", mat + "2", mat + "3", mat);
                // The search form's start date defaults to two days before today.
                Assert.Contains("name=\"CREATEDATEBEGIN\" value=\"" + DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd") + "\"", app.Ok(app.Get("/ReportMoveMaterial/MoveList")));
                Assert.Equal(0, (int)Grid(app, "/ReportMoveMaterial/GetList", "MATERIALNO", mat)["total"]);
                // Newest relocation first, and the status-3 row is not listed.
                Assert.Equal(new[] { mat + "2", mat + "1" }, Grid(app, "/ReportMoveMaterial/GetList", "FirstInFlag", "1", "MATERIALNO", mat)["rows"].Select(r => (string)r["ID"]).ToArray());
                JObject one = (JObject)Grid(app, "/ReportMoveMaterial/GetList", "FirstInFlag", "1", "MATERIALNO", mat, "CREATEDATEBEGIN", "2025-01-05", "CREATEDATEEND", "2025-01-05")["rows"].Single();
                // USERDES shows the movement's CREATEUSER, and the bins read old to new.
                Assert.Equal("B1>B2 wang 5", (string)one["OLDBINNO"] + ">" + (string)one["NEWBINNO"] + " " + (string)one["USERDES"] + " " + (string)one["MATCOUNT"]);
                // ids narrows the export to relocation 2; an empty ids exports both relocations
                // and still leaves out the stock-in.
                Assert.Single(Xls(app.Post("/ReportMoveMaterial/ExportExcel", Form("MATERIALNO", mat, "ids", mat + "2"))));
                Assert.Equal(2, Xls(app.Post("/ReportMoveMaterial/ExportExcel", Form("MATERIALNO", mat, "ids", ""))).Count);
            }
        }

        [Fact]
        public void PrepairForm_lists_forms_of_the_request_dates_and_exports_ids()
        {
            using (AppClient app = new AppClient(8083))
            {
                string mat = AppClient.Unique("PF");
                // Form 1 was requested on 01-05 and received at 11:30. Form 2 was requested on
                // 01-06 and is not received yet.
                TestDb.Execute("INSERT INTO PrepairForm (PREPAIRFORMID, REQUESTID, MATHU, MATERIALNO, SENDPLACENO, REQUESTTIME, RECEIVEEDDATE, LOOKCARDPRINT, MATCOUNT) VALUES"
                    + " (@p0, @p0, @p0, @p2, 'S1', '2025-01-05 08:00', '2025-01-05 11:30', '1', 4), (@p1, @p1, @p1, @p2, 'S2', '2025-01-06 08:00', NULL, '0', 6)", mat + "1", mat + "2", mat);
                // The request-date start defaults to today.
                Assert.Contains("name=\"REQUIREDATEBEGIN\" value=\"" + DateTime.Today.ToString("yyyy-MM-dd") + "\"", app.Ok(app.Get("/ReportPrepairForm/ReportPrepairForm")));
                // Without a request-date range the seeded forms are not returned.
                Assert.Equal(0, (int)Grid(app, "/ReportPrepairForm/GetList", "MATERIALNO", mat)["total"]);
                JObject form = (JObject)Grid(app, "/ReportPrepairForm/GetList", "MATERIALNO", mat, "REQUIREDATEBEGIN", "2025-01-05", "REQUIREDATEEND", "2025-01-05")["rows"].Single();
                // REQUESTTIME and RECEIVEEDDATE are each split into a date column and a time
                // column, and PREPAIRFORMNO shows the form id.
                Assert.Equal(mat + "1|2025-01-05|08:00:00|2025-01-05|11:30:00|4", string.Join("|", (string)form["PREPAIRFORMNO"], (string)form["REQUESTDATA"], (string)form["REQUESTTIME"], (string)form["ARRIVALDATA"], (string)form["ARRIVALTIME"], (int)form["MATCOUNT"]));
                Assert.Equal(2, (int)Grid(app, "/ReportPrepairForm/GetList", "MATERIALNO", mat, "REQUIREDATEBEGIN", "2025-01-05", "REQUIREDATEEND", "2025-01-06")["total"]);
                // Each search box narrows the two-day list to form 2, and a value that matches
                // nothing gives a total of 0.
                foreach (string box in new[] { "MATHU", "PREPAIRFORMNO" })
                {
                    Assert.Equal(mat + "2", (string)Grid(app, "/ReportPrepairForm/GetList", "MATERIALNO", mat, "REQUIREDATEBEGIN", "2025-01-05", "REQUIREDATEEND", "2025-01-06", box, mat + "2")["rows"].Single()["REQUESTID"]);
                    Assert.Equal(0, (int)Grid(app, "/ReportPrepairForm/GetList", "MATERIALNO", mat, "REQUIREDATEBEGIN", "2025-01-05", "REQUIREDATEEND", "2025-01-06", box, "nomatch")["total"]);
                }
                // ids picks form 2 from a begin date that covers both forms.
                Assert.Equal(mat + "2", Xls(app.Post("/ReportPrepairForm/ExportExcel", Form("MATERIALNO", mat, "REQUIREDATEBEGIN", "2025-01-01", "ids", mat + "2"))).Single()[0]);
            }
        }

        [Fact]
        public void StockExist_sums_stock_per_line_and_bin_and_shows_the_handling_units_of_one_line()
        {
            using (AppClient app = new AppClient(8083))
            {
                string mat = AppClient.Unique("SE"), corp = AppClient.Unique("c");
                // The part's sort 02 and type C are what the SORTTYPE filter and the detail's
                // matsort are checked against.
                TestDb.Execute("INSERT INTO Material (MATERIALID, MATERIALNO, MATSORTNO, SORTNAME, SORTTYPE) VALUES (@p0, @p0, '02', 'CKD件', 'C')", mat);
                TestDb.Execute("INSERT INTO Corp (CORPID, CORPCODE) VALUES (@p0, 'SE1')", corp);
                // Boxes 1 and 2 are in bin B1, holding 10 and 5 with status 1, created on 01-05
                // and 01-06. Box 3 is in bin B2, holding 7 with status 2, created on 01-06.
                TestDb.Execute("INSERT INTO Stock (STOCKINFOID, MATHU, MATERIALID, MATERIALNO, CORPID, CORPCODE, BINID, BINNO, MATCOUNT, CREATETIME, DYNAMICSTATUS, BATCH) VALUES"
                    + " (@p0, @p0, @p3, @p3, @p4, 'SE1', 'b1', 'B1', 10, '2025-01-05 08:00', '1', 'L1'), (@p1, @p1, @p3, @p3, @p4, 'SE1', 'b1', 'B1', 5, '2025-01-06 08:00', '1', 'L2'),"
                    + " (@p2, @p2, @p3, @p3, @p4, 'SE1', 'b2', 'B2', 7, '2025-01-06 08:00', '2', 'L2')", mat + "1", mat + "2", mat + "3", mat, corp);
                Assert.Contains("function ShowDetail", app.Ok(app.Get("/ReportStockExist/StockExistList")));
                Assert.Equal(0, (int)Grid(app, "/ReportStockExist/GetList", "CORPID", corp)["total"]);
                JObject page = Grid(app, "/ReportStockExist/GetList", "FirstInFlag", "1", "CORPID", corp, "SORTTYPE", "C");
                // One row per bin: B1 has 2 boxes totalling 15, and B2 has 1 box of 7.
                Assert.Equal(new[] { "B1:2:15", "B2:1:7" }, page["rows"].Select(r => (string)r["BINNO"] + ":" + (string)r["BOXCOUNT"] + ":" + (string)r["MATCOUNT"]).ToArray());
                // No part of type Z exists, so the grid is empty.
                Assert.Equal(0, (int)Grid(app, "/ReportStockExist/GetList", "FirstInFlag", "1", "CORPID", corp, "SORTTYPE", "Z")["total"]);
                // Only box 3 is both created on or after 01-06 and in status 2.
                Assert.Equal(1, (int)Grid(app, "/ReportStockExist/GetList", "FirstInFlag", "1", "CORPID", corp, "CREATEDATEBEGIN", "2025-01-06", "DYNAMICSTATUS", "2")["total"]);
                // The detail query names part, warehouse and bin b1, sends WERKSID, LINEID and
                // status blank, and sends matsort 02 to match the part's sort.
                string q = "?MATERIALID=" + mat + "&WERKSID=&LINEID=&BINID=b1&CORPID=" + corp + "&status=&matsort=02";
                string detail = app.Ok(app.Get("/ReportStockExist/StockExistDetailList" + q));
                // The detail header shows the part number and the warehouse code SE1 taken from
                // Corp.
                Assert.Contains("零件号 <b>" + mat + "</b> · 仓库 <b>SE1</b>", detail);
                Assert.Contains("零件类型 <b>CKD</b>", detail);
                // The detail page hides its pager.
                Assert.Contains("<div id=\"pager\" class=\"q-pager\" style=\"display: none\">", detail);
                // The detail lists the two boxes of bin b1, older first.
                Assert.Equal(new[] { mat + "1", mat + "2" }, Grid(app, "/ReportStockExist/GetDetailList" + q)["rows"].Select(r => (string)r["MATHU"]).ToArray());
                // the detail's part type label (matsort 03 = 自制件) must match the part's sort
                Assert.Empty(Grid(app, "/ReportStockExist/GetDetailList" + q.Replace("matsort=02", "matsort=03"))["rows"]);
                // The list export has one row per bin, two in all.
                Assert.Equal(2, Xls(app.Post("/ReportStockExist/ExportExcel", Form("CORPID", corp))).Count);
                // A start date of 01-06 drops box 1, so only box 2 of bin b1 remains. SORTTYPE is
                // given here as the label CKD, not the type letter C.
                Assert.Equal(new[] { mat + "2" }, Xls(app.Post("/ReportStockExist/ExportStockDetail", Form("MATERIALID", mat, "CORPID", corp, "BINID", "b1", "SORTTYPE", "CKD", "CREATEDATEBEGIN", "2025-01-06"))).Select(r => r[0]).ToArray());
            }
        }

        /// <summary>
        /// Each report is run once with its own movement type, 3 for stock-in and 4 for stock-out,
        /// and the other type as a distractor.
        /// </summary>
        [Theory, InlineData("ReportStockIn", "StockInList", "3", "4"), InlineData("ReportStockOut", "StockOutList", "4", "3")]
        public void StockIn_and_StockOut_list_their_own_movements_narrowed_by_each_search_box_and_export_ids(string controller, string list, string type, string otherType)
        {
            using (AppClient app = new AppClient(8083))
            {
                string mat = AppClient.Unique("IO");
                // Boxes 1 and 2 carry this report's type, and box 3 carries the other type. Box 3
                // shares box 2's warehouse, plant, batch, bin, workstation and user, so each box
                // search below also proves the other type is excluded. @p4 is the type and @p5 the
                // other type.
                TestDb.Execute("INSERT INTO StoragDynamic (STOCKINFOID, MATHU, MATERIALNO, DYNAMICSTATUS, CREATEDATE, CREATEUSER, MATCOUNT, LIFNR_MAKE, CORPCODE, WERKSNO, BATCH, NEWBINNO, WORKSTATIONNO) VALUES"
                    + " (@p0, @p0, @p3, @p4, '2025-01-05 10:00', 'wang', 5, 'S1', 'K1', 'P1', 'BA1', 'N1', 'G1'), (@p1, @p1, @p3, @p4, '2025-01-07 10:00', 'li', 6, 'S2', 'K2', 'P2', 'BA2', 'N2', 'G2'),"
                    + " (@p2, @p2, @p3, @p5, '2025-01-05 11:00', 'li', 1, 'S1', 'K2', 'P2', 'BA2', 'N2', 'G2')", mat + "1", mat + "2", mat + "3", mat, type, otherType);
                // The search form's start date defaults to two days before today.
                Assert.Contains("name=\"CREATEDATEBEGIN\" value=\"" + DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd") + "\"", app.Ok(app.Get("/" + controller + "/" + list)));
                Assert.Equal(0, (int)Grid(app, "/" + controller + "/GetList", "MATERIALNO", mat)["total"]);
                // Newest movement first: box 2 (01-07) before box 1 (01-05).
                Assert.Equal(new[] { mat + "2", mat + "1" }, Grid(app, "/" + controller + "/GetList", "FirstInFlag", "1", "MATERIALNO", mat)["rows"].Select(r => (string)r["STOCKINFOID"]).ToArray());
                JObject one = (JObject)Grid(app, "/" + controller + "/GetList", "FirstInFlag", "1", "MATERIALNO", mat, "CREATEDATEBEGIN", "2025-01-05", "CREATEDATEEND", "2025-01-05")["rows"].Single();
                // The 01-05 range keeps only box 1, since box 3 on that day is the other type.
                Assert.Equal(mat + "1|5|wang", (string)one["MATHU"] + "|" + (int)one["MATCOUNT"] + "|" + (string)one["CREATEUSER"]);
                // Each pair is a search box and box 2's value for it.
                string[][] boxes = { new[] { "LIFNR_MAKE", "S2" }, new[] { "CORPCODE", "K2" }, new[] { "WERKSNO", "P2" }, new[] { "BATCH", "BA2" }, new[] { "NEWBINNO", "N2" }, new[] { "CREATEUSERNO", "li" }, new[] { "WORKSTATIONNO", "G2" }, new[] { "CREATEDATE", "2025-01-07" } };
                foreach (string[] box in boxes)
                {
                    Assert.Equal(mat + "2|G2", string.Join(",", Grid(app, "/" + controller + "/GetList", "FirstInFlag", "1", "MATERIALNO", mat, box[0], box[1])["rows"].Select(r => (string)r["MATHU"] + "|" + (string)r["WORKSTATIONNO"])));
                    // CREATEDATE gets a date with no movements, because its box takes a date
                    // rather than free text.
                    Assert.Equal(0, (int)Grid(app, "/" + controller + "/GetList", "FirstInFlag", "1", "MATERIALNO", mat, box[0], box[0] == "CREATEDATE" ? "2024-01-01" : "nomatch")["total"]);
                }
                // ids narrows the export to box 1; an empty ids exports both movements of this
                // type.
                Assert.Equal(mat + "1", Xls(app.Post("/" + controller + "/ExportExcel", Form("MATERIALNO", mat, "ids", mat + "1"))).Single()[0]);
                Assert.Equal(2, Xls(app.Post("/" + controller + "/ExportExcel", Form("MATERIALNO", mat, "ids", ""))).Count);
            }
        }

        [Fact]
        public void Alert_lists_low_and_high_parts_restricts_to_an_imported_list_and_exports()
        {
            using (AppClient app = new AppClient(8083))
            {
                // code is the four-character warehouse code that Levels stores in CORPCODE, used
                // as the first column of the import sheet.
                string mat = AppClient.Unique("AL"), corp = AppClient.Unique("w"), code = corp.Substring(0, 4);
                Levels(mat, corp);
                // Part C has a low level of 2, a high level of 0 and no stock.
                TestDb.Execute("INSERT INTO MatLowerUpper (MATLUID, MATERIALID, MATERIALNO, CORPID, CORPCODE, LOWERNUMBER, UPPERNUMBER) VALUES (@p0, @p0, @p0, @p1, @p2, 2, 0)", mat + "C", corp, code);
                Assert.Contains("/Alert/GetLowerList", app.Ok(app.Get("/Alert/LowerList")));
                JObject low = Grid(app, "/Alert/GetLowerList", "MATERIALNO", mat);
                // Part A has 1 box of 10, below its low of 3. Part C has no boxes, so its counts
                // are 0 and SINGLESUM is empty. Part B, with 3 boxes against a low of 1, is not
                // listed.
                Assert.Equal(new[] { mat + "A|1|10|10|3", mat + "C|0|0||2" }, low["rows"].Select(r => string.Join("|", (string)r["MATERIALNO"], (string)r["HUSUM"], (string)r["STOCKSUM"], (string)r["SINGLESUM"], (int)r["LOWERNUMBER"])).ToArray());
                // Only part B is above its high of 2. Part C, with a high of 0 and no boxes, is
                // not in the upper list.
                Assert.Equal(mat + "B|3|2", string.Join("|", Grid(app, "/Alert/GetUpperList", "MATERIALNO", mat)["rows"].Select(r => (string)r["MATERIALNO"] + "|" + (string)r["HUSUM"] + "|" + (int)r["UPPERNUMBER"])));
                // DivGrid counts all three parts of this warehouse and is sent its own page and
                // rows.
                Assert.Equal(3, (int)JObject.Parse(app.Ok(app.Post("/Alert/DivGrid", Form("MATERIALNO", mat, "page", "1", "rows", "10"), true)))["total"]);
                // the template's header is the import layout
                HSSFWorkbook template = new HSSFWorkbook(new MemoryStream(app.Post("/Alert/GetTemplate", Form()).Content.ReadAsByteArrayAsync().Result));
                Assert.Equal("仓库|零件号", string.Join("|", template.GetSheetAt(0).GetRow(0).Cells.Select(c => c.ToString())));
                // import a list naming part C (and a part with no alarm): the low list keeps only C
                HSSFWorkbook wb = new HSSFWorkbook();
                // Builds the import sheet in memory: the header row, then part C, then a part
                // number that has no level row.
                var sheet = wb.CreateSheet("高低储报警查询");
                string[][] cells = { new[] { "仓库", "零件号" }, new[] { code, mat + "C" }, new[] { code, "NOPART" } };
                for (int i = 0; i < cells.Length; i++) { var row = sheet.CreateRow(i); row.CreateCell(0).SetCellValue(cells[i][0]); row.CreateCell(1).SetCellValue(cells[i][1]); }
                MemoryStream ms = new MemoryStream(); wb.Write(ms);
                MultipartFormDataContent upload = new MultipartFormDataContent();
                // The workbook goes as the multipart field file named list.xls, and the reply is
                // the stored name that ImportExcelLow takes.
                upload.Add(new ByteArrayContent(ms.ToArray()), "file", "list.xls");
                string name = app.Ok(app.Post("/Alert/UploadFile", upload));
                string page = app.Ok(app.Post("/Alert/ImportExcelLow", Form("fileName", name)));
                string query = code + "," + mat + "C;" + code + ",NOPART;";
                // The imported rows come back in the hidden QueryImport field as warehouse,part
                // pairs, each ended by a semicolon.
                Assert.Contains("name=\"QueryImport\" value=\"" + query + "\"", page);
                // Only QueryImport is sent, with no part filter.
                Assert.Equal(mat + "C", (string)Grid(app, "/Alert/GetLowerList", "QueryImport", query)["rows"].Single()["MATERIALNO"]);
                // A ticked key limits the low export to part A.
                Assert.Equal(new[] { mat + "A" }, Xls(app.Post("/Alert/ExportExcelLow", Form("MATERIALNO", mat, "selectKey", mat + "A"))).Select(r => r[0]).ToArray());
                // With no key the upper export still holds only part B, the one part above its
                // high.
                Assert.Equal(new[] { mat + "B" }, Xls(app.Post("/Alert/ExportExcelUp", Form("MATERIALNO", mat, "selectKey", ""))).Select(r => r[0]).ToArray());
            }
        }
    }
}
