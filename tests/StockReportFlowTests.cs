/*
 * Seeds material, bin, factory, placement, preparation and request rows straight into the database
 * for two handling units under one unique material key. It then logs into the app on port 8081,
 * scans both units in, and takes one out singly and the other through the cpack route. Finally it
 * queries the report app on port 8083 and checks that each report names the same user, batch,
 * count and units. The database rows must exist before the scans, and the scans must finish before
 * the reports are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TELVENEX.Tests
{
    /// <summary>A goods-in and a goods-out scanned on the PLP pages show in the Report web's stock reports.</summary>
    public class StockReportFlowTests
    {
        /// <summary>
        /// Starts every form with page 1 and 50 rows, then adds the arguments as key-value pairs,
        /// where a later key overwrites an earlier one. For example, Form("a", "x") gives page=1,
        /// rows=50, a=x. An odd number of arguments throws when it reads kv[i + 1].
        /// </summary>
        private static Dictionary<string, string> Form(params string[] kv)
        {
            Dictionary<string, string> f = new Dictionary<string, string>() { { "page", "1" }, { "rows", "50" } };
            for (int i = 0; i < kv.Length; i += 2) f[kv[i]] = kv[i + 1];
            return f;
        }

        /// <summary>
        /// Parses the reply as a JSON object and returns its "rows" array, so at most the 50 rows
        /// that Form asks for are seen.
        /// </summary>
        private static JToken[] Rows(AppClient app, string url, params string[] kv)
        {
            return JObject.Parse(app.Ok(app.Post(url, Form(kv), true)))["rows"].ToArray();
        }

        /// <summary>
        /// Returns the reply parsed as a JSON string; the assertions below expect it to be empty.
        /// </summary>
        private static string Scan(AppClient app, string action, params string[] kv)
        {
            return (string)JToken.Parse(app.Ok(app.Post("/Stock/" + action, Form(kv), true)));
        }

        [Fact]
        public void Goods_in_and_out_scanned_on_the_PLP_pages_show_in_the_stock_reports()
        {
            // Every key derives from the unique value m, so later report filters match only this
            // run's rows. The Substring calls need m to be at least 10 characters long.
            string m = AppClient.Unique("sr"), user = AppClient.Unique("u"), corp = m + "c", werks = m + "w", bin = m.Substring(1).ToUpper();
            string lineNo = m.Substring(2, 4).ToUpper(), werksNo = m.Substring(6, 4).ToUpper(), batch = m + "B", today = DateTime.Today.ToString("yyyy-MM-dd");
            // Gives two 20-character uppercase handling-unit ids, each starting with "T".
            string a = ("T" + Guid.NewGuid().ToString("N")).Substring(0, 20).ToUpper(), c = ("T" + Guid.NewGuid().ToString("N")).Substring(0, 20).ToUpper();
            TestDb.Execute("INSERT INTO Material (MATERIALID, MATERIALNO) VALUES (@p0, @p0)", m);
            TestDb.Execute("INSERT INTO StorageBin (BINID, BINNO, MATERIALID, CORPID) VALUES (@p0, @p0, @p1, @p2)", bin, m, corp);
            TestDb.Execute("INSERT INTO Factory (WerksId, WerksNo, WerksName) VALUES (@p0, @p1, '总装厂')", werks, werksNo);
            TestDb.Execute("INSERT INTO CpackPlaceMat (CPACKPLACEMATID, MATERIALID, MATERIALNO) VALUES (UUID(), @p0, @p0)", m);
            foreach (string hu in new[] { a, c })
            {
                // Each unit gets a preparation row and a request row whose REQUESTID equals the
                // unit id, both with a count of 6.
                TestDb.Execute("INSERT INTO PrepairForm (PREPAIRFORMID, MATHU, REQUESTID, MATERIALID, MATERIALNO, CORPID, BINID, BINNO, LINEID, LINENO, WERKSID, WERKSNO, PROVIDEBATCH, MATCOUNT)"
                    + " VALUES (UUID(), @p0, @p0, @p1, @p1, @p2, @p3, @p3, @p4, @p5, @p6, @p7, @p8, 6)", hu, m, corp, bin, m + "l", lineNo, werks, werksNo, batch);
                TestDb.Execute("INSERT INTO RequestMaterial (REQUESTID, MATHU, MATERIALID, MATERIALNO, CORPID, WERKSID, WERKSNO, PROVIDEBATCH, MATCOUNT, REQUESTDATE) VALUES (@p0, @p0, @p1, @p1, @p2, @p3, @p4, @p5, 6, NOW())",
                    hu, m, corp, werks, werksNo, batch);
            }
            using (AppClient plp = new AppClient(8081))
            {
                // Logs in first so that the scans below are recorded under this user.
                plp.Ok(plp.Post("/Account/Login", Form("userName", user)));
                foreach (string hu in new[] { a, c })
                    Assert.Equal("", Scan(plp, "NewStockIn", "JBARCODE", hu, "BINID", bin, "BIN", "", "WORKSTATIONID", "", "WORKSTATION", ""));
                // Unit a leaves by the single stock-out, and unit c leaves through the cpack out.
                Assert.Equal("", Scan(plp, "StockOutBySingle", "MATHU", a));
                Assert.Equal("", Scan(plp, "CpackOutSingle", "MATHU", c));
            }
            using (AppClient rep = new AppClient(8083))
            {
                // Two scans by one user today should show in both charts as a table row with the
                // count 2.
                foreach (string chart in new[] { "RepPicStockIn", "RepPicStockOut" })
                    Assert.Contains("<tr><td>" + user + "</td><td>2</td></tr>", rep.Ok(rep.Post("/" + chart + "/" + chart + "List", Form("CORPID", corp, "CREATEDATEBEGIN", today, "CREATEDATEEND", today))));
                // With ALERTHOUR set to 0, the test expects exactly one row, for unit c.
                Assert.Equal(c, (string)Rows(rep, "/AlertNotCpack/GetList", "MATERIALNO", m, "LINENO", lineNo, "BATCH", batch, "ALERTHOUR", "0").Single()["MATHU"]);
                JToken comp = Rows(rep, "/ReportCompQuery/GetList", "FirstInFlag", "1", "MATERIALNO", m, "WERKSNO", werksNo, "BATCH", batch).Single(r => (string)r["MATHU"] == a);
                Assert.Equal(user + "|" + user + "|已出库|总装厂|6", string.Join("|", new[] { "CREATEUSER", "OUTERNAME", "NLKOUTSTATUS", "WERKSNAME", "MATCOUNT" }.Select(k => (string)comp[k])));
                JToken mon = Rows(rep, "/KanbanMonitor/GetList", "MATHU", a).Single();
                Assert.Equal(user + "|" + user, (string)mon["STOCKINUSER"] + "|" + (string)mon["OUTSROCKUSER"]);
                foreach (string io in new[] { "ReportStockIn", "ReportStockOut" })
                {
                    JToken[] moves = Rows(rep, "/" + io + "/GetList", "FirstInFlag", "1", "MATERIALNO", m, "LINENO", lineNo, "WERKSID", werks, "CREATEDATEBEGIN", today);
                    // Both lists are sorted before comparing, so the report's row order does not
                    // matter.
                    Assert.Equal(new[] { a, c }.OrderBy(x => x), moves.Select(r => (string)r["MATHU"]).OrderBy(x => x));
                    Assert.All(moves, r => Assert.Equal(user + "|" + batch + "|6", (string)r["CREATEUSER"] + "|" + (string)r["BATCH"] + "|" + (string)r["MATCOUNT"]));
                }
                // The GetList call below sends only page and rows, so this post has to come before
                // it.
                rep.Ok(rep.Post("/ReportKanbanQuery/KanbanQueryResult1", Form("MATERIALNO", m, "OutputLayout", "1")));
                JToken kanban = Rows(rep, "/ReportKanbanQuery/GetList").Single(r => (string)r["MATHU"] == a);
                Assert.Equal("X|X|" + user, (string)kanban["GRIND"] + "|" + (string)kanban["GIIND"] + "|" + (string)kanban["INUSER"]);
                // Compares against today's date in yyyy-MM-dd form.
                Assert.StartsWith(today, (string)Rows(rep, "/ReportKanbanTimeliness/GetList", "MATERIALNO", m).Single(r => (string)r["RequestHU"] == a)["STOCKINDATE"]);
            }
        }
    }
}
