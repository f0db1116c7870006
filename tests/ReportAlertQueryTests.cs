/*
 * Integration tests that seed database rows through TestDb, then drive the report site over HTTP
 * with AppClient and check its JSON grids, server-rendered pages and Excel downloads. Each test
 * tags its rows with a value from AppClient.Unique and filters every query on it, so the asserted
 * sets hold only the rows it inserted. Form builds the posted fields, Grid posts them and parses
 * the JSON reply, Keys turns a grid into a sorted column, and Xls checks an export. The monitor
 * test first calls the site on port 8082 so that sync runs exist to report. Sheet and Upload build
 * and send the workbook for the workstation-check import.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TELVENEX.Tests
{
    /// <summary>Report web (8083): alerts, monitors and material/picking/transport reports over the PLP and MD tables.</summary>
    public class ReportAlertQueryTests
    {
        /// <summary>
        /// Port of the report site, passed to every AppClient here; the monitor test also opens
        /// 8082 to trigger syncs.
        /// </summary>
        private const int Report = 8083;

        /// <summary>
        /// Builds posted fields as alternating key/value arguments on top of a first page of 50
        /// rows.
        /// </summary>
        private static Dictionary<string, string> Form(params string[] kv)
        {
            // Every grid call gets these paging defaults, so tests that pass no fields still get a
            // page.
            Dictionary<string, string> f = new Dictionary<string, string>() { { "page", "1" }, { "rows", "50" } };
            // Pairs are applied after the defaults, so a caller can override them, as in "rows",
            // "1" for a one-row page. An odd number of arguments runs past the end of the array on
            // the last key.
            for (int i = 0; i < kv.Length; i += 2) f[kv[i]] = kv[i + 1];
            return f;
        }

        /// <summary>
        /// Posts the form to a grid action and parses the reply, which must carry "rows" and
        /// "total". Ok is applied first, so the body is only parsed after AppClient accepts the
        /// response.
        /// </summary>
        private static JObject Grid(AppClient app, string url, params string[] kv)
        {
            return JObject.Parse(app.Ok(app.Post(url, Form(kv), true)));
        }

        /// <summary>
        /// Reads one column from each grid row and sorts it, so the asserts do not depend on the
        /// row order the server returns.
        /// </summary>
        private static string[] Keys(JObject grid, string key)
        {
            return grid["rows"].Select(r => (string)r[key]).OrderBy(k => k).ToArray();
        }

        /// <summary>
        /// Checks a download: its media type, a non-empty body and the name it is saved under.
        /// </summary>
        private static void Xls(AppClient app, string url, params string[] kv)
        {
            // No third argument is passed here, unlike in Grid, and the raw response is kept so
            // its headers can be read.
            var res = app.Post(url, Form(kv));
            // Exports must go out as the legacy Excel type that HSSF workbooks use.
            Assert.Equal("application/vnd.ms-excel", res.Content.Headers.ContentType.MediaType);
            Assert.True(res.Content.ReadAsByteArrayAsync().Result.Length > 0);
            // The download keeps its Chinese name, long ones too.
            Assert.Matches("^[^A-Za-z]+.*\\.xls$", res.Content.Headers.ContentDisposition.FileNameStar);
        }

        // ---- Alerts

        [Fact]
        public void NoPrintRequest_lists_unprinted_forms_submitted_before_the_alert_minutes()
        {
            // Rows a and b are unprinted, with PRINTFLAG '0' and NULL. Row c is printed. Both a
            // and c were submitted 30 minutes ago, and b 10 minutes ago.
            string m = AppClient.Unique("np");
            TestDb.Execute("INSERT INTO PrepairForm (PREPAIRFORMID, `INDEX`, MATHU, MATERIALNO, PRINTFLAG, SUBMITDATE, REQUESTTIME) VALUES (@p0, 'F1', 'H1', @p3, '0', NOW() - INTERVAL 30 MINUTE, NOW()), (@p1, 'F2', 'H2', @p3, NULL, NOW() - INTERVAL 10 MINUTE, NOW()), (@p2, 'F3', 'H3', @p3, '1', NOW() - INTERVAL 30 MINUTE, NOW())", m + "a", m + "b", m + "c", m);
            using (AppClient app = new AppClient(Report))
            {
                // The list page must embed the URL its grid loads from.
                Assert.Contains("/AlertNoPrintRequest/GetList", app.Ok(app.Get("/AlertNoPrintRequest/NoPrintRequestList")));
                // With ALERTMIN 20, only a qualifies: b is 10 minutes old and c is printed. The
                // grid returns the inserted PREPAIRFORMID values under SENDFORMID.
                Assert.Equal(new[] { m + "a" }, Keys(Grid(app, "/AlertNoPrintRequest/GetList", "MATERIALNO", m, "ALERTMIN", "20"), "SENDFORMID"));
                // With ALERTMIN 5, b also passes, so a NULL PRINTFLAG counts as unprinted in the
                // same way as '0'.
                Assert.Equal(new[] { m + "a", m + "b" }, Keys(Grid(app, "/AlertNoPrintRequest/RefDataGrid", "MATERIALNO", m, "ALERTMIN", "5"), "SENDFORMID"));
                // A non-numeric ALERTMIN yields the non-negative-integer message. The response is
                // read with Text because it is not checked with Ok.
                Assert.Contains("请输入非负整数", AppClient.Text(app.Post("/AlertNoPrintRequest/GetList", Form("ALERTMIN", "x"), true)));
                Xls(app, "/AlertNoPrintRequest/ExportExcel", "MATERIALNO", m);
            }
        }

        [Fact]
        public void Stock_alerts_show_items_past_their_hours_in_the_state_each_watches()
        {
            // The three stock rows are as follows. "in" is stocked (INOROUT '1') 30 hours ago.
            // "cp" was issued (INOROUT '2') 30 hours ago, created 50 hours ago, with CPACKFLG '1'.
            // "new" was stocked 2 hours ago.
            string m = AppClient.Unique("st");
            TestDb.Execute("INSERT INTO Stock (STOCKINFOID, MATHU, MATERIALNO, INOROUT, CPACKFLG, CREATETIME, OUTSTORAGEBINDATE) VALUES (@p0, @p0, @p3, '1', NULL, NOW() - INTERVAL 30 HOUR, NULL), (@p1, @p1, @p3, '2', '1', NOW() - INTERVAL 50 HOUR, NOW() - INTERVAL 30 HOUR), (@p2, @p2, @p3, '1', NULL, NOW() - INTERVAL 2 HOUR, NULL)", m + "in", m + "cp", m + "new", m);
            // Request r1 points at the MATHU of the "in" stock row. Request r2 uses its own id as
            // MATHU, which has no stock row. Both are 30 hours old.
            TestDb.Execute("INSERT INTO RequestMaterial (REQUESTID, MATHU, MATERIALNO, REQUESTDATE) VALUES (@p0, @p1, @p2, NOW() - INTERVAL 30 HOUR), (@p3, @p3, @p2, NOW() - INTERVAL 30 HOUR)", m + "r1", m + "in", m, m + "r2");
            using (AppClient app = new AppClient(Report))
            {
                // All three alert pages open with 24 hours in ALERTHOUR.
                foreach (string page in new[] { "/AlertNotCpack/NotCpackList", "/AlertNotOutStock/NotOutStockList", "/AlertNotStockIn/NotStockInList" })
                    Assert.Contains("name=\"ALERTHOUR\" value=\"24\"", app.Ok(app.Get(page)));
                // Only the issued row "cp" shows as a not-cpacked item.
                Assert.Equal(new[] { m + "cp" }, Keys(Grid(app, "/AlertNotCpack/GetList", "MATERIALNO", m), "STOCKINFOID"));
                // With no ALERTHOUR posted, "new" (2 hours old) is left out and "in" (30 hours) is
                // kept, so the threshold used lies between those ages. "cp" is left out as it is
                // already issued.
                Assert.Equal(new[] { m + "in" }, Keys(Grid(app, "/AlertNotOutStock/GetList", "MATERIALNO", m), "STOCKINFOID"));
                // Lowering ALERTHOUR to 1 brings the 2-hour-old row in as well.
                Assert.Equal(new[] { m + "in", m + "new" }, Keys(Grid(app, "/AlertNotOutStock/GetList", "MATERIALNO", m, "ALERTHOUR", "1"), "STOCKINFOID"));
                // A request whose MATHU is in stock is no longer waiting.
                Assert.Equal(new[] { m + "r2" }, Keys(Grid(app, "/AlertNotStockIn/GetList", "MATERIALNO", m), "STOCKINFOID"));
                // Each of the three alerts has its own export, checked with the same filter as its
                // grid.
                Xls(app, "/AlertNotCpack/ExportExcel", "MATERIALNO", m);
                Xls(app, "/AlertNotOutStock/ExportExcel", "MATERIALNO", m);
                Xls(app, "/AlertNotStockIn/ExportExcel", "MATERIALNO", m);
            }
        }

        [Fact]
        public void Dict_serves_the_data_area_warehouse_and_plant_combos()
        {
            // The corp with FLGDEL '1' must not reach the corp combo. The factory row is keyed by
            // the same prefix.
            string c = AppClient.Unique("c");
            TestDb.Execute("INSERT INTO Corp (CORPID, CORPCODE, FLGDEL) VALUES (@p0, @p1, '0'), (@p2, @p3, '1')", c, c + "A", c + "x", c + "D");
            TestDb.Execute("INSERT INTO Factory (WerksId, WerksNo) VALUES (@p0, 'F9')", c);
            using (AppClient app = new AppClient(Report))
            {
                // The data area source holds exactly IDs 0, 1 and 2, in that order.
                Assert.Equal(new[] { "0", "1", "2" }, JArray.Parse(app.Ok(app.Get("/Dict/GetDataAreaSources"))).Select(i => (string)i["ID"]).ToArray());
                string corps = app.Ok(app.Get("/Dict/GetCorpComBoxDataSource"));
                Assert.Contains(c + "A", corps);
                Assert.DoesNotContain(c + "D", corps);
                // The factory combo contains the WerksId inserted above.
                Assert.Contains(c, app.Ok(app.Get("/Dict/GetFactoryComBoxDataSource")));
            }
        }

        // ---- Material reports

        [Fact]
        public void Interchangeable_requests_sum_each_plants_requests_per_window_and_share()
        {
            string m = AppClient.Unique("ic");
            // Window 1 covers only today, and window 2 covers the last 30 days up to today.
            string today = System.DateTime.Today.ToString("yyyy-MM-dd"), monthAgo = System.DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd");
            // Quota rows give each plant a supplier and quota, so the material has rows for both
            // W1 and W2.
            TestDb.Execute("INSERT INTO QuoTa (QUOTAID, MATERIALNO, WERKSNO, LIFNR, QUOTE, MENGE) VALUES (@p0, @p2, 'W1', 'S1', 60, 100), (@p1, @p2, 'W2', 'S2', 40, 50)", m + "1", m + "2", m);
            // Requests today are W1 30 and W2 10. An older W1 request of 5 falls 20 days back,
            // inside window 2 but outside window 1.
            TestDb.Execute("INSERT INTO RequestMaterial (REQUESTID, MATERIALNO, WERKSNO, MATCOUNT, REQUESTDATE) VALUES (@p0, @p3, 'W1', 30, NOW()), (@p1, @p3, 'W2', 10, NOW()), (@p2, @p3, 'W1', 5, NOW() - INTERVAL 20 DAY)", m + "a", m + "b", m + "c", m);
            using (AppClient app = new AppClient(Report))
            {
                // The list page pre-fills window 1's start with yesterday.
                Assert.Contains("name=\"CREATEDATEBEGIN1\" value=\"" + System.DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), app.Ok(app.Get("/InterchangeableRequest/InterchangeableRequestList")));
                JObject g = Grid(app, "/InterchangeableRequest/GetList", "MATERIALNO", m, "CREATEDATEBEGIN1", today, "CREATEDATEEND1", today, "CREATEDATEBEGIN2", monthAgo, "CREATEDATEEND2", today);
                JToken w1 = g["rows"].Single(r => (string)r["WERKSNO"] == "W1");
                // The share is each plant's sum over all plants in the window. Window 1:
                // 30/(30+10) = 75.00. Window 2: W1 30+5 = 35 against 35+10 = 45, giving 77.78.
                Assert.Equal(new[] { "30", "75.00", "35", "77.78" }, new[] { (string)w1["MENGE1"], (string)w1["QUOTE1"], (string)w1["MENGE2"], (string)w1["QUOTE2"] });
                // A malformed date in any window field returns the date-format message.
                Assert.Contains("日期格式不正确", AppClient.Text(app.Post("/InterchangeableRequest/GetList", Form("CREATEDATEBEGIN1", "x"), true)));
                Xls(app, "/InterchangeableRequest/ExportExcel", "MATERIALNO", m);
            }
        }

        [Fact]
        public void Kanban_monitor_shows_request_stock_in_and_issue_of_each_kanban()
        {
            string m = AppClient.Unique("km");
            // One issued stock row, for kanban h1, carrying its stock-in and issue users.
            TestDb.Execute("INSERT INTO Stock (STOCKINFOID, MATHU, MATERIALNO, INOROUT, CREATEUSER, CREATETIME, OUTSTORAGEBINUSER, OUTSTORAGEBINDATE) VALUES (@p0, @p1, @p2, '2', 'inu', NOW(), 'outu', NOW())", m, m + "h1", m);
            // Request r1 is for h1 and made today. Request r2 is for h2, made 3 days ago, and has
            // no stock row.
            TestDb.Execute("INSERT INTO RequestMaterial (REQUESTID, MATHU, MATERIALNO, REQUESTUSER, REQUESTDATE, CARRIER) VALUES (@p0, @p1, @p4, 'requ', NOW(), 'C9'), (@p2, @p3, @p4, 'requ', NOW() - INTERVAL 3 DAY, 'C9')", m + "r1", m + "h1", m + "r2", m + "h2", m);
            using (AppClient app = new AppClient(Report))
            {
                // The monitor page loads its data-area combo from the Dict action tested above.
                Assert.Contains("/Dict/GetDataAreaSources", app.Ok(app.Get("/KanbanMonitor/KanbanMonitorList")));
                // From yesterday on, only r1 remains, joined to its stock row. The issue user
                // comes back under the column name OUTSROCKUSER.
                JToken row = Grid(app, "/KanbanMonitor/GetList", "MATERIALNO", m, "REQUESTDATE1", System.DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), "DataArea", "0")["rows"].Single();
                Assert.Equal(new[] { m + "h1", "inu", "outu", "C9" }, new[] { (string)row["MATHU"], (string)row["STOCKINUSER"], (string)row["OUTSROCKUSER"], (string)row["CARRIER"] });
                // Without a date filter both requests count, so a request with no stock row still
                // yields a row.
                Assert.Equal(2, (int)Grid(app, "/KanbanMonitor/GetList", "MATERIALNO", m)["total"]);
                Xls(app, "/KanbanMonitor/ExportExcel", "MATERIALNO", m);
            }
        }

        [Fact]
        public void Master_data_check_flags_fixture_quota_source_list_and_stop()
        {
            // Material a is active (STOPFLG '0') and material b is stopped.
            string m = AppClient.Unique("md");
            TestDb.Execute("INSERT INTO Material (MATERIALID, MATERIALNO, STOPFLG) VALUES (@p0, @p0, '0'), (@p1, @p1, '1')", m + "a", m + "b");
            // A GWQJ row gives material a a fixture.
            TestDb.Execute("INSERT INTO GWQJ (GWQJID, MATERIALID) VALUES (@p0, @p0)", m + "a");
            // Arguments bind in order, so b gets a quota valid from yesterday to tomorrow. Quota x
            // belongs to a but ended two days ago, so a has no current quota.
            TestDb.Execute("INSERT INTO QuoTa (QUOTAID, MATERIALID, VDATU, BDATU) VALUES (@p0, @p0, NOW() - INTERVAL 1 DAY, NOW() + INTERVAL 1 DAY), (@p1, @p2, NOW() - INTERVAL 9 DAY, NOW() - INTERVAL 2 DAY)", m + "b", m + "x", m + "a");
            // Only a has a source list entry that is not deleted.
            TestDb.Execute("INSERT INTO SourceList (SOURCELISTID, MATERIALID, FLGDEL) VALUES (@p0, @p1, '0')", m + "s", m + "a");
            using (AppClient app = new AppClient(Report))
            {
                // The page must carry the style hook used for the workstation column.
                Assert.Contains("WorkStationStyle", app.Ok(app.Get("/MasterData/MasterDataList")));
                JToken[] rows = Grid(app, "/MasterData/GetList", "MATERIALNO", m)["rows"].OrderBy(r => (string)r["MATERIALNO"]).ToArray();
                // Row a (sorted first) reads fixture 1, source list 1, quota 0 and status 1. So
                // the expired quota counts as none, and the active material reports status 1.
                Assert.Equal("1,1,0,1", string.Join(",", new[] { "WORKSTATION", "SOURCELIST", "QUTA", "STATUS" }.Select(k => (string)rows[0][k])));
                // Row b reads 0,0,1,0: it has a current quota only, and its stop flag turns status
                // to 0.
                Assert.Equal("0,0,1,0", string.Join(",", new[] { "WORKSTATION", "SOURCELIST", "QUTA", "STATUS" }.Select(k => (string)rows[1][k])));
                // Material a's missing quota is rendered as the ● marker in QutaStyle.
                Assert.Equal("●", (string)rows[0]["QutaStyle"]);
                Xls(app, "/MasterData/ExportExcel", "MATERIALNO", m);
            }
        }

        [Fact]
        public void MicQuery_lists_stock_items_by_state_and_shows_one_items_movements()
        {
            string m = AppClient.Unique("mq");
            TestDb.Execute("INSERT INTO Material (MATERIALID, MATERIALNO, SORTNAME) VALUES (@p0, @p0, 'S')", m);
            // Item 1 was stocked a day ago by inu and issued now by outu. Item 2 was stocked now
            // and is still in stock.
            TestDb.Execute("INSERT INTO Stock (STOCKINFOID, MATHU, MATERIALID, MATERIALNO, INOROUT, CREATEUSER, CREATETIME, OUTSTORAGEBINUSER, OUTSTORAGEBINDATE) VALUES (@p0, @p0, @p2, @p2, '2', 'inu', NOW() - INTERVAL 1 DAY, 'outu', NOW()), (@p1, @p1, @p2, @p2, '1', 'inu', NOW(), NULL, NULL)", m + "1", m + "2", m);
            // One move for item 1, twelve hours ago, between its stock-in and its issue.
            TestDb.Execute("INSERT INTO StoragDynamic (STOCKINFOID, CREATEDATE, UPDATEUSER) VALUES (@p0, NOW() - INTERVAL 12 HOUR, 'mvu')", m + "1");
            using (AppClient app = new AppClient(Report))
            {
                // The query page pre-fills its start date two days back.
                Assert.Contains("name=\"CREATEDATEBEGIN\" value=\"" + System.DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd"), app.Ok(app.Get("/MicQuery/MicQueryList")));
                // Until FirstInFlag is posted the grid returns nothing, so the page's first load
                // runs no search.
                Assert.Equal(0, (int)Grid(app, "/MicQuery/GetList", "MATERIALNO", m)["total"]);
                Assert.Equal(new[] { m + "1", m + "2" }, Keys(Grid(app, "/MicQuery/GetList", "MATERIALNO", m, "FirstInFlag", "1"), "STOCKINFOID"));
                // DYNAMICSTATUS 3 keeps only the item still in stock.
                Assert.Equal(new[] { m + "2" }, Keys(Grid(app, "/MicQuery/GetList", "MATERIALNO", m, "FirstInFlag", "1", "DYNAMICSTATUS", "3"), "STOCKINFOID"));
                // DYNAMICSTATUS 8 keeps only the issued item.
                Assert.Equal(new[] { m + "1" }, Keys(Grid(app, "/MicQuery/GetList", "MATERIALNO", m, "FirstInFlag", "1", "DYNAMICSTATUS", "8"), "STOCKINFOID"));
                Assert.Contains("零件号 " + m, app.Ok(app.Get("/MicQuery/MicQueryDetailList?MATERIALID=" + m + "&STOCKINFOID=" + m + "1")));
                // An unknown material still renders the page, with the label followed by nothing.
                Assert.Contains("零件号  ", app.Ok(app.Get("/MicQuery/MicQueryDetailList?MATERIALID=none&STOCKINFOID=none")));
                string[] moves = JObject.Parse(app.Ok(app.Get("/MicQuery/GetDetailList?STOCKINFOID=" + m + "1", true)))["rows"].Select(r => (string)r["DYNAMICSTATUS"] + (string)r["CREATEUSERNO"]).ToArray();
                // The movements come from three sources: stock-in from the Stock row, the move
                // from StoragDynamic, and the issue from the out columns. They are listed oldest
                // first: 1 day ago, 12 hours ago, now.
                Assert.Equal(new[] { "入库inu", "移库mvu", "出库outu" }, moves);
                // Posting ids limits the export to the listed stock items.
                var res = app.Post("/MicQuery/ExportExcel", Form("MATERIALNO", m, "ids", m + "2"));
                NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(res.Content.ReadAsStreamAsync().Result).GetSheetAt(0);
                // LastRowNum counts from zero, so 1 means the header plus one data row for item 2.
                Assert.Equal(1, sheet.LastRowNum);
                // An empty ids value still produces a non-empty export.
                Xls(app, "/MicQuery/ExportExcel", "MATERIALNO", m, "ids", "");
                Xls(app, "/MicQuery/ExportStockDetail", "STOCKINFOID", m + "1");
            }
        }

        [Fact]
        public void Monitor_lists_each_MD_sync_with_its_last_run_and_the_log_its_runs_by_date()
        {
            // Taken one second back so that a run time stored without fractions of a second still
            // compares as at or after the start.
            System.DateTime start = System.DateTime.Now.AddSeconds(-1);
            using (AppClient md = new AppClient(8082))
            {
                // An empty selectKey on this single sync is expected to log a failed run, as the
                // assert on the workstation task further down shows.
                md.Ok(md.Post("/Matnr/SingleSynData", Form("selectKey", "")));
                // The full source-list sync runs without a key and logs a run that starts with the
                // success text.
                md.Ok(md.Post("/SourceList/AllSynData", Form()));
                md.Ok(md.Post("/WorkStationMaterial/SingleSynData", Form("selectKey", "")));
            }
            using (AppClient app = new AppClient(Report))
            {
                Assert.Contains("/Monitor/GetTaskMonitorList", app.Ok(app.Get("/Monitor/TaskMonitorList")));
                Assert.Contains("name=\"StartTime\"", app.Ok(app.Get("/Monitor/TaskLogList")));
                // No filter is posted, so the monitor grid lists all tasks.
                JToken[] tasks = Grid(app, "/Monitor/GetTaskMonitorList")["rows"].ToArray();
                // Each of the three syncs triggered above must show a last run at or after start.
                foreach (string task in new[] { "从SAP同步零件主数据", "从SAP同步SOURCE LIST数据", "从SAP同步工位器具" })
                    Assert.True(System.DateTime.Parse((string)tasks.Single(t => (string)t["TaskName"] == task)["LastExecuteTime"]) >= start, task);
                // Every task's status text follows from its remark: a remark starting with the
                // success word reads as running normally, and any other remark reads as failing.
                Assert.All(tasks, t => Assert.Equal(((string)t["Remark"]).StartsWith("成功") ? "运行正常" : "运行异常", (string)t["TaskStatus"]));
                string today = System.DateTime.Today.ToString("yyyy-MM-dd");
                // Today's log has to hold both the failed workstation run and the successful
                // source-list run.
                JObject log = Grid(app, "/Monitor/GetTaskLogList", "StartTime", today, "EndTime", today);
                Assert.Contains(log["rows"], r => (string)r["TaskName"] == "从SAP同步工位器具" && (string)r["ExecuteResult"] == "失败：请选择要同步的记录");
                Assert.Contains(log["rows"], r => (string)r["TaskName"] == "从SAP同步SOURCE LIST数据" && ((string)r["ExecuteResult"]).StartsWith("成功：同步完成"));
                // Overriding rows with 1 returns a single log row.
                Assert.Single(Grid(app, "/Monitor/GetTaskLogList", "StartTime", today, "rows", "1")["rows"]);
                // An end date far in the past leaves nothing, so EndTime bounds the log from
                // above.
                Assert.Equal(0, (int)Grid(app, "/Monitor/GetTaskLogList", "EndTime", "2000-01-01")["total"]);
            }
        }

        // ---- Workload reports

        [Theory, InlineData("RepPicStockIn", "ua:2,ub:1"), InlineData("RepPicStockOut", "ub:1"), InlineData("RepPicStockRequest", "ra:2,rb:1")]
        public void Workload_counts_per_user_of_the_warehouse_within_the_dates(string report, string expected)
        {
            string c = AppClient.Unique("w");
            // Row 1 was stocked by ua and issued by ub now. Row 2 was stocked by ua now. Row 3 was
            // stocked and issued by ub 60 days ago. Row 4 was stocked by ub now.
            TestDb.Execute("INSERT INTO Stock (STOCKINFOID, CORPID, CREATEUSER, CREATETIME, OUTSTORAGEBINUSER, OUTSTORAGEBINDATE) VALUES (@p0, @p3, 'ua', NOW(), 'ub', NOW()), (@p1, @p3, 'ua', NOW(), NULL, NULL), (@p2, @p3, 'ub', NOW() - INTERVAL 60 DAY, 'ub', NOW() - INTERVAL 60 DAY), (@p4, @p3, 'ub', NOW(), NULL, NULL)", c + "1", c + "2", c + "3", c, c + "4");
            // Requests are ra twice and rb once, all made now.
            TestDb.Execute("INSERT INTO RequestMaterial (REQUESTID, CORPID, REQUESTUSER, REQUESTDATE) VALUES (@p0, @p3, 'ra', NOW()), (@p1, @p3, 'ra', NOW()), (@p2, @p3, 'rb', NOW())", c + "1", c + "2", c + "3", c);
            using (AppClient app = new AppClient(Report))
            {
                // The default dates are read back from the opening page rather than computed, so
                // the test follows whatever window the page offers.
                string open = app.Ok(app.Get("/" + report + "/" + report + "List"));
                string begin = System.Text.RegularExpressions.Regex.Match(open, "name=\"CREATEDATEBEGIN\" value=\"([^\"]+)\"").Groups[1].Value;
                string end = System.Text.RegularExpressions.Regex.Match(open, "name=\"CREATEDATEEND\" value=\"([^\"]+)\"").Groups[1].Value;
                // The report is rendered as HTML by posting back to its own list action, not as a
                // JSON grid.
                string page = app.Ok(app.Post("/" + report + "/" + report + "List", Form("CORPID", c, "CREATEDATEBEGIN", begin, "CREATEDATEEND", end)));
                // Each result row is a two-cell table row of user and count, joined as
                // "user:count" in page order.
                string rows = string.Join(",", System.Text.RegularExpressions.Regex.Matches(page, "<tr><td>([^<]*)</td><td>(\\d+)</td></tr>").Cast<System.Text.RegularExpressions.Match>().Select(x => x.Groups[1].Value + ":" + x.Groups[2].Value));
                // Within the default window, stock-in gives ua 2 (rows 1 and 2) and ub 1 (row 4;
                // row 3 is 60 days old). Stock-out gives ub 1 (row 1). Requests give ra 2 and rb
                // 1.
                Assert.Equal(expected, rows);
                Assert.DoesNotContain("#0D8EC\"", page);
                // Without dates no query runs.
                Assert.DoesNotContain("<tr><td>", app.Ok(app.Post("/" + report + "/" + report + "List", Form("CORPID", c))));
                // The export takes the same fields as the page post.
                Xls(app, "/" + report + "/ExportExcel", "CORPID", c, "CREATEDATEBEGIN", begin, "CREATEDATEEND", end);
            }
        }

        // ---- Transport, barcode, settlement and goods-box reports

        [Fact]
        public void Waybills_count_their_barcodes_stocked_in_and_list_each_barcode()
        {
            string t = AppClient.Unique("wb");
            // Waybill t&A covers barcodes t1 and t2, and waybill tB covers t3. The "&" in the
            // number tests URL encoding further down.
            TestDb.Execute("INSERT INTO TransportForm (TRANSPORTFORMID, TRANSPORTFORMNO, FROMNUMBER, LIFNR, CREATEUSER, CREATEDATE) VALUES (@p0, @p3, @p0, 'CR', 'scan', NOW()), (@p1, @p3, @p1, 'CR', 'scan', NOW()), (@p2, @p4, @p2, 'CR', 'scan', NOW())", t + "1", t + "2", t + "3", t + "&A", t + "B");
            // Barcodes t1 and t3 are stocked, while t2 is not.
            TestDb.Execute("INSERT INTO Stock (STOCKINFOID, MATHU, MATERIALNO, CREATEUSER, CREATETIME) VALUES (@p0, @p0, 'M', 'inu', NOW()), (@p1, @p1, 'M', 'inu', NOW())", t + "1", t + "3");
            using (AppClient app = new AppClient(Report))
            {
                Assert.Contains("/RepTransportForm/GetList", app.Ok(app.Get("/RepTransportForm/RepTransportFormList")));
                // As in the other queries, no rows come back until FirstInFlag is posted.
                Assert.Equal(0, (int)Grid(app, "/RepTransportForm/GetList", "TRANSPORTFORMNO", t)["total"]);
                // Filtering by t matches both waybills, so the number filter is not an exact
                // match.
                JToken a = Grid(app, "/RepTransportForm/GetList", "TRANSPORTFORMNO", t, "FirstInFlag", "1")["rows"].Single(r => (string)r["TRANSPORTFORMNO"] == t + "&A");
                // For t&A: 2 barcodes, 1 stocked (t1), 1 missing (t2), and so not complete (ISOK
                // 0).
                Assert.Equal("2,1,1,0", string.Join(",", new[] { "TOTAL", "INCOUNT", "NOCOUNT", "ISOK" }.Select(k => (string)a[k])));
                // ISOK 1 keeps only tB, whose single barcode t3 is stocked.
                Assert.Equal(new[] { t + "B" }, Keys(Grid(app, "/RepTransportForm/GetList", "TRANSPORTFORMNO", t, "FirstInFlag", "1", "ISOK", "1"), "TRANSPORTFORMNO"));
                // The waybill number reaches the detail grid encoded, "&" included.
                string detail = app.Ok(app.Get("/RepTransportForm/RepTransportFormDetailList?TRANSPORTFORMNO=" + System.Uri.EscapeDataString(t + "&A")));
                Assert.Contains("TRANSPORTFORMNO=" + t + "%26A", detail);
                JToken[] lines = JObject.Parse(app.Ok(app.Get("/RepTransportForm/GetDetailList?TRANSPORTFORMNO=" + System.Uri.EscapeDataString(t + "&A"), true)))["rows"].OrderBy(r => (string)r["FROMNUMBER"]).ToArray();
                // Sorted by barcode: t1 is stocked by inu, and t2 has ISOK 0 and no stock-in user.
                Assert.Equal(new[] { "1inu", "0" }, lines.Select(r => (string)r["ISOK"] + (string)r["INUSER"]).ToArray());
                Xls(app, "/RepTransportForm/ExportExcel", "TRANSPORTFORMNO", t);
                // The detail export takes the raw number; the form encoding handles the "&".
                Xls(app, "/RepTransportForm/ExportDetail", "TRANSPORTFORMNO", t + "&A");
            }
        }

        [Fact]
        public void Comp_query_joins_request_stock_and_return_of_a_barcode()
        {
            string m = AppClient.Unique("cq");
            // Barcode 1 was issued today by outu. Barcode 2 was stocked 5 days ago and is still in
            // stock.
            TestDb.Execute("INSERT INTO Stock (STOCKINFOID, MATHU, MATERIALNO, INOROUT, CREATEUSER, CREATETIME, OUTSTORAGEBINUSER, OUTSTORAGEBINDATE) VALUES (@p0, @p0, @p2, '2', 'inu', NOW(), 'outu', NOW()), (@p1, @p1, @p2, '1', 'inu', NOW() - INTERVAL 5 DAY, NULL, NULL)", m + "1", m + "2", m);
            // Only barcode 1 has a request, which carries its supplier and carrier.
            TestDb.Execute("INSERT INTO RequestMaterial (REQUESTID, MATHU, REQUESTDATE, LIFNR_MAKE, CARRIER) VALUES (@p0, @p0, NOW(), 'SUP', 'CAR')", m + "1");
            // Barcode 1 also has a return record with a reason.
            TestDb.Execute("INSERT INTO ReturnSearchInfo (ID, MATHU, PRORETURNREASON) VALUES (@p0, @p0, '坏件')", m + "1");
            using (AppClient app = new AppClient(Report))
            {
                Assert.Contains("/ReportCompQuery/GetList", app.Ok(app.Get("/ReportCompQuery/CompQueryList")));
                Assert.Equal(0, (int)Grid(app, "/ReportCompQuery/GetList", "MATERIALNO", m)["total"]);
                // Starting today leaves only barcode 1, since barcode 2 was created 5 days ago.
                JToken r1 = Grid(app, "/ReportCompQuery/GetList", "MATERIALNO", m, "FirstInFlag", "1", "CREATEDATEBEGIN", System.DateTime.Today.ToString("yyyy-MM-dd"))["rows"].Single();
                // The row joins the issued status and user from Stock, the supplier and carrier
                // from the request, and the return flag and reason from the return record.
                Assert.Equal("已出库,outu,SUP,CAR,是,坏件", string.Join(",", new[] { "NLKOUTSTATUS", "OUTERNAME", "LIFNR_MAKE", "CARRIER", "PRORETURNFLAG", "PRORETURNREASON" }.Select(k => (string)r1[k])));
                // The carrier filter keeps barcode 1, the only one with a request.
                Assert.Equal(new[] { m + "1" }, Keys(Grid(app, "/ReportCompQuery/GetList", "MATERIALNO", m, "FirstInFlag", "1", "CARRIER", "CAR"), "STOCKINFOID"));
                Xls(app, "/ReportCompQuery/ExportExcel", "MATERIALNO", m);
            }
        }

        [Fact]
        public void Export_storage_lists_by_sync_date_and_exports_the_selected()
        {
            string m = AppClient.Unique("es");
            // Row 1 was synced now and row 2 ten days ago.
            TestDb.Execute("INSERT INTO ReportExportStorageInfo (CHUKUID, R3GIN, MATNR, MENGE, STATUS, CREATEDATE) VALUES (@p0, 'R1', @p2, 5, '1', NOW()), (@p1, 'R2', @p2, 7, '0', NOW() - INTERVAL 10 DAY)", m + "1", m + "2", m);
            using (AppClient app = new AppClient(Report))
            {
                Assert.Contains("/ReportExportStorage/GetList", app.Ok(app.Get("/ReportExportStorage/ReportExportStorageList")));
                // A start of yesterday leaves only row 1.
                Assert.Equal(new[] { m + "1" }, Keys(Grid(app, "/ReportExportStorage/GetList", "MATNR", m, "CREATEDATEBEGIN", System.DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd")), "CHUKUID"));
                // The search stored by a plain call comes back on callBack=true.
                Assert.Equal(1, (int)JObject.Parse(app.Ok(app.Post("/ReportExportStorage/GetList?callBack=true", Form(), true)))["total"]);
                // Posting selectKey restricts the export to the chosen row.
                var res = app.Post("/ReportExportStorage/ExportExcel", Form("MATNR", m, "selectKey", m + "2"));
                // LastRowNum 1 is the header plus the one selected row.
                Assert.Equal(1, new NPOI.HSSF.UserModel.HSSFWorkbook(res.Content.ReadAsStreamAsync().Result).GetSheetAt(0).LastRowNum);
            }
        }

        [Fact]
        public void Goodbox_lists_summary_slips_and_the_picking_forms_of_one()
        {
            string b = AppClient.Unique("gb");
            // Slip 1 is printed (PRINTFLG '1') and slip 2 is not.
            TestDb.Execute("INSERT INTO PrintGoodsBoxInfo (MATERIALSGATHERID, GETMATERIALSNO, PRINTFLG) VALUES (@p0, 'G1', '1'), (@p1, 'G2', '0')", b + "1", b + "2");
            // Slip 1 holds the picking forms LA and LB in the detail table.
            TestDb.Execute("INSERT INTO PrintGoodsBoxDetailInfo (IMPLEMENTCOUNTID, MATERIALSGATHERID, GETMATERIALSNO) VALUES (@p0, @p2, 'LA'), (@p1, @p2, 'LB')", b + "a", b + "b", b + "1");
            using (AppClient app = new AppClient(Report))
            {
                Assert.Contains("/ReportGoodbox/GetList", app.Ok(app.Get("/ReportGoodbox/ReportGoodboxList")));
                Assert.Contains("ReportGoodboxList", app.Ok(app.Get("/ReportGoodbox/Index")));
                // No rows until FirstInFlag is posted.
                Assert.Equal(0, (int)Grid(app, "/ReportGoodbox/GetList", "GOODBOXNO", b)["total"]);
                // Searching by picking form LB finds slip 1 through its detail rows, although its
                // own GETMATERIALSNO is G1. The slip id comes back as GOODBOXNO.
                Assert.Equal(new[] { b + "1" }, Keys(Grid(app, "/ReportGoodbox/GetList", "GOODBOXNO", b, "FirstInFlag", "1", "GETMATERIALSNO", "LB"), "GOODBOXNO"));
                // The not-printed status text selects slip 2, whose PRINTFLG is '0'.
                Assert.Equal(new[] { b + "2" }, Keys(Grid(app, "/ReportGoodbox/GetList", "GOODBOXNO", b, "FirstInFlag", "1", "GOODBOXSTATUS", "未打印"), "GOODBOXNO"));
                Assert.Contains(b + "1", app.Ok(app.Get("/ReportGoodbox/ReportGoodboxDetailList?GOODBOXNO=" + b + "1")));
                // The detail grid lists both picking forms of slip 1.
                Assert.Equal(new[] { "LA", "LB" }, Keys(JObject.Parse(app.Ok(app.Get("/ReportGoodbox/GetDetailList?GOODBOXNO=" + b + "1", true))), "GETMATERIALSNO"));
            }
        }

        // ---- Workstation material/route check

        private static byte[] Sheet(params string[] rows)
        {
            // Builds an in-memory HSSF workbook in the layout the import reads: one sheet whose
            // first row is the plant/part header.
            NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("物料导入模板");
            // Each entry is "plant:part". Only the text before and after the first colon is kept,
            // and an entry without a colon fails on the second index.
            string[] all = new[] { "工厂:零件号" }.Concat(rows).ToArray();
            for (int i = 0; i < all.Length; i++)
            {
                NPOI.SS.UserModel.IRow r = sheet.CreateRow(i);
                r.CreateCell(0).SetCellValue(all[i].Split(':')[0]);
                r.CreateCell(1).SetCellValue(all[i].Split(':')[1]);
            }
            // The workbook is written to a memory stream and returned as bytes for upload.
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream()) { book.Write(ms); return ms.ToArray(); }
        }

        /// <summary>
        /// Posts the bytes as the multipart field "file" and returns the reply body, which the
        /// import takes as the stored file name.
        /// </summary>
        private static string Upload(AppClient app, byte[] file)
        {
            var content = new System.Net.Http.MultipartFormDataContent();
            content.Add(new System.Net.Http.ByteArrayContent(file), "file", "m.xls");
            return app.Ok(app.Post("/ReportWSCheck/UploadFile", content));
        }

        [Fact]
        public void WS_check_imports_parts_and_shows_their_routes_in_the_warehouse_and_plant()
        {
            string u = AppClient.Unique("ws");
            // Corp u has code WC, and factory u has number WF; these become CORPCODE and AREACODE
            // below.
            TestDb.Execute("INSERT INTO Corp (CORPID, CORPCODE) VALUES (@p0, 'WC')", u);
            TestDb.Execute("INSERT INTO Factory (WerksId, WerksNo) VALUES (@p0, 'WF')", u);
            // Bin 1 (line LA) holds m1 directly. Bin 2 (line LB) has no material of its own. Bin 3
            // (line LC) holds m1 but belongs to another corp.
            TestDb.Execute("INSERT INTO StorageBin (BINID, CORPID, WERKSID, LINEID, LINENO, MATERIALNO) VALUES (@p0, @p2, @p2, @p0, 'LA', @p3), (@p1, @p2, @p2, @p1, 'LB', NULL), (@p4, 'other', @p2, @p4, 'LC', @p3)", u + "1", u + "2", u, u + "m1", u + "3");
            // This row links bin 2 to m1, so line LB is found only through MaterialStorageBin.
            TestDb.Execute("INSERT INTO MaterialStorageBin (BINID, MATERIALID, MATERIALNO) VALUES (@p0, 'x', @p1)", u + "2", u + "m1");
            using (AppClient app = new AppClient(Report))
            {
                Assert.Contains("/ReportWSCheck/WSCheckImport", app.Ok(app.Get("/ReportWSCheck/WorkStorageCheckList")));
                // Both grids are empty before any import.
                Assert.Equal(0, (int)Grid(app, "/ReportWSCheck/GetList")["total"]);
                Assert.Contains("/ReportWSCheck/GetLineList", app.Ok(app.Get("/ReportWSCheck/WSCheckImport")));
                Assert.Equal(0, (int)Grid(app, "/ReportWSCheck/GetLineList")["total"]);
                // The area combo for corp u offers factory u as an option value.
                Assert.Contains("data-value=\"" + u + "\"", app.Ok(app.Get("/ReportWSCheck/UpdateDivArea?CORPID=" + u)));
                // m1 has bins and m2 has none.
                string name = Upload(app, Sheet("W1:" + u + "m1", "W1:" + u + "m2"));
                // The import scopes its route search to corp u and area u.
                app.Ok(app.Post("/ReportWSCheck/ImportMaterial", new Dictionary<string, string>() { { "fileName", name }, { "CORPID", u }, { "AREAID", u } }));
                JToken[] rows = Grid(app, "/ReportWSCheck/GetLineList")["rows"].ToArray();
                // The first row is m1. Its lines are LA from the bin's own material and LB through
                // the link table. It is marked yes, and LC does not appear because bin 3 is in
                // another corp.
                Assert.Equal(u + "m1,LA,LB,是,WC,WF", string.Join(",", new[] { "MATERIALNO", "MAINALINENO", "MAINBLINENO", "YESORNO", "CORPCODE", "AREACODE" }.Select(k => (string)rows[0][k])));
                // m2 finds no bin and is marked no.
                Assert.Equal("否", (string)rows[1]["YESORNO"]);
                // A sheet without parts and a file name outside Temp are refused.
                Assert.Contains("没有物料", AppClient.Text(app.Post("/ReportWSCheck/ImportMaterial", new Dictionary<string, string>() { { "fileName", Upload(app, Sheet()) } })));
                Assert.Contains("没有上传文件", AppClient.Text(app.Post("/ReportWSCheck/ImportMaterial", new Dictionary<string, string>() { { "fileName", "../Web.config" } })));
                // The template download is a workbook whose header has the part column at cell 1,
                // as in Sheet.
                var tpl = app.Post("/ReportWSCheck/GetTemplate", Form());
                Assert.Equal("零件号", new NPOI.HSSF.UserModel.HSSFWorkbook(tpl.Content.ReadAsStreamAsync().Result).GetSheetAt(0).GetRow(0).GetCell(1).StringCellValue);
            }
        }
    }
}
