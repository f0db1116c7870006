using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TELVENEX.Tests
{
    /// <summary>Issue 10: the Report web's alerts, monitors and material/picking/transport reports over the PLP and MD tables.</summary>
    public class ReportAlertQueryTests
    {
        private const int Report = 8083;

        private static Dictionary<string, string> Form(params string[] kv)
        {
            Dictionary<string, string> f = new Dictionary<string, string>() { { "page", "1" }, { "rows", "50" } };
            for (int i = 0; i < kv.Length; i += 2) f[kv[i]] = kv[i + 1];
            return f;
        }

        private static JObject Grid(AppClient app, string url, params string[] kv)
        {
            return JObject.Parse(app.Ok(app.Post(url, Form(kv), true)));
        }

        private static string[] Keys(JObject grid, string key)
        {
            return grid["rows"].Select(r => (string)r[key]).OrderBy(k => k).ToArray();
        }

        private static void Xls(AppClient app, string url, params string[] kv)
        {
            var res = app.Post(url, Form(kv));
            Assert.Equal("application/vnd.ms-excel", res.Content.Headers.ContentType.MediaType);
            Assert.True(res.Content.ReadAsByteArrayAsync().Result.Length > 0);
        }

        // ---- Alerts

        [Fact]
        public void NoPrintRequest_lists_unprinted_forms_submitted_before_the_alert_minutes()
        {
            string m = AppClient.Unique("np");
            TestDb.Execute("INSERT INTO PrepairForm (PREPAIRFORMID, `INDEX`, MATHU, MATERIALNO, PRINTFLAG, SUBMITDATE, REQUESTTIME) VALUES (@p0, 'F1', 'H1', @p3, '0', NOW() - INTERVAL 30 MINUTE, NOW()), (@p1, 'F2', 'H2', @p3, NULL, NOW() - INTERVAL 10 MINUTE, NOW()), (@p2, 'F3', 'H3', @p3, '1', NOW() - INTERVAL 30 MINUTE, NOW())", m + "a", m + "b", m + "c", m);
            using (AppClient app = new AppClient(Report))
            {
                Assert.Contains("/AlertNoPrintRequest/GetList", app.Ok(app.Get("/AlertNoPrintRequest/NoPrintRequestList")));
                Assert.Equal(new[] { m + "a" }, Keys(Grid(app, "/AlertNoPrintRequest/GetList", "MATERIALNO", m, "ALERTMIN", "20"), "SENDFORMID"));
                Assert.Equal(new[] { m + "a", m + "b" }, Keys(Grid(app, "/AlertNoPrintRequest/RefDataGrid", "MATERIALNO", m, "ALERTMIN", "5"), "SENDFORMID"));
                Assert.Contains("请输入非负整数", AppClient.Text(app.Post("/AlertNoPrintRequest/GetList", Form("ALERTMIN", "x"), true)));
                Xls(app, "/AlertNoPrintRequest/ExportExcel", "MATERIALNO", m);
            }
        }

        [Fact]
        public void Stock_alerts_show_items_past_their_hours_in_the_state_each_watches()
        {
            string m = AppClient.Unique("st");
            TestDb.Execute("INSERT INTO Stock (STOCKINFOID, MATHU, MATERIALNO, INOROUT, CPACKFLG, CREATETIME, OUTSTORAGEBINDATE) VALUES (@p0, @p0, @p3, '1', NULL, NOW() - INTERVAL 30 HOUR, NULL), (@p1, @p1, @p3, '2', '1', NOW() - INTERVAL 50 HOUR, NOW() - INTERVAL 30 HOUR), (@p2, @p2, @p3, '1', NULL, NOW() - INTERVAL 2 HOUR, NULL)", m + "in", m + "cp", m + "new", m);
            TestDb.Execute("INSERT INTO RequestMaterial (REQUESTID, MATHU, MATERIALNO, REQUESTDATE) VALUES (@p0, @p1, @p2, NOW() - INTERVAL 30 HOUR), (@p3, @p3, @p2, NOW() - INTERVAL 30 HOUR)", m + "r1", m + "in", m, m + "r2");
            using (AppClient app = new AppClient(Report))
            {
                foreach (string page in new[] { "/AlertNotCpack/NotCpackList", "/AlertNotOutStock/NotOutStockList", "/AlertNotStockIn/NotStockInList" })
                    Assert.Contains("name=\"ALERTHOUR\" value=\"24\"", app.Ok(app.Get(page)));
                Assert.Equal(new[] { m + "cp" }, Keys(Grid(app, "/AlertNotCpack/GetList", "MATERIALNO", m), "STOCKINFOID"));
                Assert.Equal(new[] { m + "in" }, Keys(Grid(app, "/AlertNotOutStock/GetList", "MATERIALNO", m), "STOCKINFOID"));
                Assert.Equal(new[] { m + "in", m + "new" }, Keys(Grid(app, "/AlertNotOutStock/GetList", "MATERIALNO", m, "ALERTHOUR", "1"), "STOCKINFOID"));
                // A request whose MATHU is in stock is no longer waiting.
                Assert.Equal(new[] { m + "r2" }, Keys(Grid(app, "/AlertNotStockIn/GetList", "MATERIALNO", m), "STOCKINFOID"));
                Xls(app, "/AlertNotCpack/ExportExcel", "MATERIALNO", m);
                Xls(app, "/AlertNotOutStock/ExportExcel", "MATERIALNO", m);
                Xls(app, "/AlertNotStockIn/ExportExcel", "MATERIALNO", m);
            }
        }

        [Fact]
        public void Dict_serves_the_data_area_warehouse_and_plant_combos()
        {
            string c = AppClient.Unique("c");
            TestDb.Execute("INSERT INTO Corp (CORPID, CORPCODE, FLGDEL) VALUES (@p0, @p1, '0'), (@p2, @p3, '1')", c, c + "A", c + "x", c + "D");
            TestDb.Execute("INSERT INTO Factory (WerksId, WerksNo) VALUES (@p0, 'F9')", c);
            using (AppClient app = new AppClient(Report))
            {
                Assert.Equal(new[] { "0", "1", "2" }, JArray.Parse(app.Ok(app.Get("/Dict/GetDataAreaSources"))).Select(i => (string)i["ID"]).ToArray());
                string corps = app.Ok(app.Get("/Dict/GetCorpComBoxDataSource"));
                Assert.Contains(c + "A", corps);
                Assert.DoesNotContain(c + "D", corps);
                Assert.Contains(c, app.Ok(app.Get("/Dict/GetFactoryComBoxDataSource")));
            }
        }
    }
}
