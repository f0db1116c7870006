using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TELVENEX.Tests
{
    /// <summary>PLP web, issue 7: combo sources (Dict), goods boxes, return search, returns and the print pages.</summary>
    public class PLPPrintBoxTests
    {
        private static JArray Combo(AppClient app, string url) { return JArray.Parse(app.Ok(app.Get(url))); }

        /// <summary>A warehouse with two lines (one deleted line) and a deleted warehouse; returns the warehouse id.</summary>
        private static string Corp(string code)
        {
            string id = Guid.NewGuid().ToString("N");
            TestDb.Execute("INSERT INTO Corp (CORPID, CORPCODE, FLGDEL) VALUES (@p0, @p1, '0'), (@p2, @p3, '1')", id, code, id + "x", code + "X");
            TestDb.Execute("INSERT INTO Line (LINEID, `LINENO`, CORPID, FLGDEL) VALUES (@p0, 'L1', @p1, '0'), (@p2, 'L2', @p1, '0'), (@p3, 'LD', @p1, '1')", id + "1", id, id + "2", id + "3");
            return id;
        }

        [Fact]
        public void Dict_lists_live_warehouses_and_lines_with_their_first_item()
        {
            using (AppClient app = new AppClient(8081))
            {
                string code = AppClient.Unique("C"), id = Corp(code);
                JArray corps = Combo(app, "/Dict/GetCorpComBoxDataSource");
                Assert.Equal("", (string)corps[0]["ID"]);
                Assert.Contains(corps, c => (string)c["Text"] == code);
                Assert.DoesNotContain(corps, c => (string)c["Text"] == code + "X");
                JArray lines = Combo(app, "/Dict/GetLineComBoxDataSource?cropId=" + id);
                Assert.Equal(new[] { "--请选择--", "L1", "L2" }, lines.Select(l => (string)l["Text"]));
                Assert.Equal("1", (string)Combo(app, "/Dict/GetFixedComboxSource?kind=STOCKTYPE")[1]["ID"]);
                Assert.Contains(Combo(app, "/Dict/GetDictList?kind=corp"), c => (string)c["ID"] == id);
                Assert.Contains("未知的下拉数据", AppClient.Text(app.Get("/Dict/GetDictList?kind=nosuchkind")));
            }
        }

        [Fact]
        public void Dict_user_warehouses_are_the_given_ones_and_a_single_one_is_selected()
        {
            using (AppClient app = new AppClient(8081))
            {
                string user = AppClient.Unique("u"), mine = Corp(AppClient.Unique("M")), other = Corp(AppClient.Unique("O"));
                TestDb.Execute("INSERT INTO UserCorp (USERNAME, CORPID) VALUES (@p0, @p1)", user, mine);
                app.Ok(app.Post("/Account/Login", new Dictionary<string, string>() { { "userName", user } }));
                JArray corps = Combo(app, "/Dict/GetUserCorpComBoxDataSource");
                Assert.Equal(2, corps.Count);
                Assert.Equal(mine, (string)corps[1]["ID"]);
                Assert.Equal("true", (string)corps[1]["Selected"]);
                Assert.Equal(2, Combo(app, "/Dict/GetLineUsersComBoxDataSource?cropId=" + mine).Count);
                Assert.Empty(Combo(app, "/Dict/GetLineUsersComBoxDataSource?cropId=" + other));
            }
        }
    }
}
