/*
 * Drives the web app on port 8081 over HTTP, seeding rows straight into the database through
 * TestDb before each call and reading tables back afterwards to see what the server wrote. Private
 * helpers build fixtures (warehouses with lines, stocked parts, box lists, stock-up forms,
 * waybills) and wrap repeated form posts, so each test reads as a chain of calls against one
 * AppClient opened in a using block and disposed when the test ends. Grid endpoints take page and
 * rows form fields and answer JSON with total and rows. Print endpoints answer HTML that the tests
 * scan with substring and regex checks. The SQL uses MySQL syntax (backquoted names, GROUP_CONCAT,
 * IFNULL, NOW()).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TELVENEX.Tests
{
    /// <summary>PLP web (8081): combo sources (Dict), goods boxes, return search, returns and the print pages.</summary>
    public class PLPPrintBoxTests
    {
        /// <summary>
        /// Parses the body of a GET as a JSON array; the combo endpoints answer arrays of objects
        /// that the tests read through their ID, Text and Selected properties.
        /// </summary>
        private static JArray Combo(AppClient app, string url) { return JArray.Parse(app.Ok(app.Get(url))); }

        /// <summary>A warehouse with two lines (one deleted line) and a deleted warehouse; returns the warehouse id.</summary>
        private static string Corp(string code)
        {
            // A 32-character hex id without dashes; the deleted warehouse and the three lines
            // reuse it with a suffix, so every row of the fixture can be traced back to this id.
            string id = Guid.NewGuid().ToString("N");
            // The live warehouse has FLGDEL '0'; its deleted twin has FLGDEL '1' and the same code
            // with X appended, which lets the Dict test check that deleted warehouses are filtered
            // out by code.
            TestDb.Execute("INSERT INTO Corp (CORPID, CORPCODE, FLGDEL) VALUES (@p0, @p1, '0'), (@p2, @p3, '1')", id, code, id + "x", code + "X");
            // All three lines hang off the live warehouse: L1 and L2 are live and LD is flagged
            // deleted, so a correct line combo shows exactly L1 and L2 after its placeholder.
            TestDb.Execute("INSERT INTO Line (LINEID, `LINENO`, CORPID, FLGDEL) VALUES (@p0, 'L1', @p1, '0'), (@p2, 'L2', @p1, '0'), (@p3, 'LD', @p1, '1')", id + "1", id, id + "2", id + "3");
            return id;
        }

        [Fact]
        public void Dict_lists_live_warehouses_and_lines_with_their_first_item()
        {
            using (AppClient app = new AppClient(8081))
            {
                // Declared in one statement so the code exists before Corp inserts rows with it;
                // id is the live warehouse.
                string code = AppClient.Unique("C"), id = Corp(code);
                JArray corps = Combo(app, "/Dict/GetCorpComBoxDataSource");
                // The first combo entry is a placeholder with an empty ID, which is the "first
                // item" in the test name.
                Assert.Equal("", (string)corps[0]["ID"]);
                Assert.Contains(corps, c => (string)c["Text"] == code);
                Assert.DoesNotContain(corps, c => (string)c["Text"] == code + "X");
                JArray lines = Combo(app, "/Dict/GetLineComBoxDataSource?cropId=" + id);
                // Compared as a whole sequence, so both order and content matter: placeholder
                // text, then L1 and L2, and the deleted LD must not appear. The query key is
                // spelled cropId, as the endpoint reads it.
                Assert.Equal(new[] { "--请选择--", "L1", "L2" }, lines.Select(l => (string)l["Text"]));
                // Index 1 is the first real entry after the placeholder; for the STOCKTYPE kind it
                // must carry ID "1".
                Assert.Equal("1", (string)Combo(app, "/Dict/GetFixedComboxSource?kind=STOCKTYPE")[1]["ID"]);
                // GetDictList with kind=corp only has to include the new warehouse; no placeholder
                // position is checked here.
                Assert.Contains(Combo(app, "/Dict/GetDictList?kind=corp"), c => (string)c["ID"] == id);
                // An unknown kind answers text holding a message instead of a JSON array, so the
                // reply is read with AppClient.Text rather than parsed by Combo.
                Assert.Contains("未知的下拉数据", AppClient.Text(app.Get("/Dict/GetDictList?kind=nosuchkind")));
            }
        }

        [Fact]
        public void Dict_user_warehouses_are_the_given_ones_and_a_single_one_is_selected()
        {
            using (AppClient app = new AppClient(8081))
            {
                // Two separate warehouse fixtures; only mine gets a UserCorp link, so other serves
                // as the warehouse the user must not see.
                string user = AppClient.Unique("u"), mine = Corp(AppClient.Unique("M")), other = Corp(AppClient.Unique("O"));
                TestDb.Execute("INSERT INTO UserCorp (USERNAME, CORPID) VALUES (@p0, @p1)", user, mine);
                // Login posts only a userName; the user-scoped Dict calls that follow on the same
                // client depend on this login.
                app.Ok(app.Post("/Account/Login", new Dictionary<string, string>() { { "userName", user } }));
                JArray corps = Combo(app, "/Dict/GetUserCorpComBoxDataSource");
                // Two entries are the placeholder plus the one linked warehouse; the deleted twins
                // and the unlinked warehouse are left out.
                Assert.Equal(2, corps.Count);
                Assert.Equal(mine, (string)corps[1]["ID"]);
                // Selected is compared as the string "true"; with a single warehouse for the user,
                // that warehouse is preselected.
                Assert.Equal("true", (string)corps[1]["Selected"]);
                // The linked warehouse's line list has two entries, while an unlinked warehouse
                // gives an empty array with no placeholder at all.
                Assert.Equal(2, Combo(app, "/Dict/GetLineUsersComBoxDataSource?cropId=" + mine).Count);
                Assert.Empty(Combo(app, "/Dict/GetLineUsersComBoxDataSource?cropId=" + other));
            }
        }

        private static string Box()
        {
            string no = AppClient.Unique("B");
            TestDb.Execute("INSERT INTO PrintGoodsBoxInfo (MATERIALSGATHERID, GETMATERIALSNO, PRINTFLG) VALUES (@p0, @p0, '1')", no);
            return no;
        }

        private static string SaveBoxes(AppClient app, params string[] nos)
        {
            // GoodsBox/Save takes a single InfoList field holding a JSON array with one object per
            // list number; for nos a, b the field is [{"GETMATERIALSNO": a}, {"GETMATERIALSNO":
            // b}].
            return app.Ok(app.Post("/GoodsBox/Save", new Dictionary<string, string>() { { "InfoList", new JArray(nos.Select(n => new JObject(new JProperty("GETMATERIALSNO", n)))).ToString() } }));
        }

        [Fact]
        public void GoodsBox_scanned_lists_are_checked_and_saved_as_boxed()
        {
            using (AppClient app = new AppClient(8081))
            {
                // The scan page must include the scanBox() script that drives scanning.
                Assert.Contains("scanBox()", app.Ok(app.Get("/GoodsBox/GoodsBoxDeal")));
                string a = Box(), b = Box();
                // CheckHu with an existing, not yet boxed number answers result true.
                Assert.True((bool)JObject.Parse(app.Ok(app.Get("/GoodsBox/CheckHu?JB=" + a)))["result"]);
                Assert.Contains("保存成功", SaveBoxes(app, a, b));
                // After the save both lists carry BOXFLAG '1'; the COUNT comes back through
                // Convert.ToInt64 so the comparison does not depend on the integer type the
                // provider returns.
                Assert.Equal(2L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM PrintGoodsBoxInfo WHERE GETMATERIALSNO IN (@p0, @p1) AND BOXFLAG = '1'", a, b)));
                // Checking the same number again fails, and the message reports it as already
                // boxed.
                JObject again = JObject.Parse(app.Ok(app.Get("/GoodsBox/CheckHu?JB=" + a)));
                Assert.False((bool)again["result"]);
                Assert.Contains("已装箱", (string)again["msg"]);
            }
        }

        [Fact]
        public void GoodsBox_save_boxes_none_when_one_list_is_unknown_repeated_or_boxed()
        {
            using (AppClient app = new AppClient(8081))
            {
                string a = Box(), b = Box(), boxed = Box();
                // Boxing this list on its own first makes it the already-boxed case in the mixed
                // batch below.
                SaveBoxes(app, boxed);
                // An unknown number is refused by CheckHu with a not-found message.
                Assert.Contains("不存在", JObject.Parse(app.Ok(app.Get("/GoodsBox/CheckHu?JB=nosuch")))["msg"].ToString());
                // One batch mixes a good list, an unknown number, b repeated twice and the boxed
                // list, so one reply can be checked for all three refusal messages.
                string reply = SaveBoxes(app, a, "nosuch" + a, b, b, boxed);
                Assert.Contains("料箱清单不存在", reply);
                Assert.Contains("料箱清单重复", reply);
                Assert.Contains("料箱清单已装箱", reply);
                // Neither good list got BOXFLAG '1', so one bad entry stops the whole batch from
                // being saved.
                Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM PrintGoodsBoxInfo WHERE GETMATERIALSNO IN (@p0, @p1) AND BOXFLAG = '1'", a, b)));
            }
        }

        /// <summary>
        /// Grid query helper: page 1 with up to 50 rows, and fields taken as name, value pairs,
        /// where a later pair with the same name overwrites an earlier one. An odd number of fields
        /// throws IndexOutOfRangeException on fields[i + 1].
        /// </summary>
        private static JObject Returns(AppClient app, params string[] fields)
        {
            Dictionary<string, string> form = new Dictionary<string, string>() { { "page", "1" }, { "rows", "50" } };
            for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            return JObject.Parse(app.Ok(app.Post("/HReturnSearch/GetList", form, true)));
        }

        [Fact]
        public void HReturnSearch_lists_and_exports_returns_by_date_and_fields()
        {
            using (AppClient app = new AppClient(8081))
            {
                string user = AppClient.Unique("退"), corp = AppClient.Unique("c");
                // Three returns for the same user: HU1 and HU2 in corp on 1 and 2 March, the
                // latter at 23:00, and HU3 in another warehouse on 5 March.
                TestDb.Execute("INSERT INTO ReturnSearchInfo (ID, MATHU, MATERIALNO, CORPID, USERDES, CREATEDATE) VALUES (@p0, 'HU1', 'M1', @p2, @p1, '2020-03-01 10:00:00'), (@p3, 'HU2', 'M2', @p2, @p1, '2020-03-02 23:00:00'), (@p4, 'HU3', 'M3', 'other', @p1, '2020-03-05 08:00:00')",
                    AppClient.Unique("r"), user, corp, AppClient.Unique("r"), AppClient.Unique("r"));
                Assert.Contains("/HReturnSearch/GetList", app.Ok(app.Get("/HReturnSearch/HReturnSearchList")));
                // An end date of 2020-03-02 still takes HU2 from 23:00 that day, so the end date
                // covers the whole day; HU3 on 5 March falls outside. Rows come newest first, HU2
                // before HU1.
                Assert.Equal(new[] { "HU2", "HU1" }, Returns(app, "USERDES", user, "CREATEDATEBEGIN", "2020-03-01", "CREATEDATEEND", "2020-03-02")["rows"].Select(r => (string)r["MATHU"]));
                // The warehouse filter alone is enough for a result: HU1 and HU2 match, HU3
                // belongs to another warehouse.
                Assert.Equal(2, (int)Returns(app, "CORPID", corp)["total"]);
                // The user filter alone matches all three returns.
                Assert.Equal(3, (int)Returns(app, "USERDES", user)["total"]);
                // The export takes the same filter fields as the grid; with begin 2020-03-02 and
                // no end date, HU2 and HU3 qualify.
                byte[] file = app.Post("/HReturnSearch/ExportExcel", new Dictionary<string, string>() { { "USERDES", user }, { "CREATEDATEBEGIN", "2020-03-02" } }).Content.ReadAsByteArrayAsync().Result;
                // HSSFWorkbook reads the binary .xls format, so the export must be in that format
                // for this line to succeed.
                NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(new System.IO.MemoryStream(file)).GetSheetAt(0);
                Assert.Equal("条码号", sheet.GetRow(0).GetCell(0).StringCellValue);
                // LastRowNum is the zero-based index of the last row: 2 means a header and two
                // data rows.
                Assert.Equal(2, sheet.LastRowNum);
                // The first data row is HU3, the newest of the two, so the export keeps the grid's
                // newest-first order.
                Assert.Equal("HU3", sheet.GetRow(1).GetCell(0).StringCellValue);
            }
        }

        [Fact]
        public void HReturnSearch_without_a_begin_date_or_a_key_field_gives_an_empty_grid()
        {
            using (AppClient app = new AppClient(8081))
            {
                // An end date without a begin date gives no rows at all, even though matching data
                // exists.
                Assert.Equal(0, (int)Returns(app, "CREATEDATEEND", "2030-01-01")["total"]);
                // MATERIALNO alone is not enough to query: the grid stays empty although M1
                // exists.
                Assert.Equal(0, (int)Returns(app, "MATERIALNO", "M1")["total"]);
            }
        }

        /// <summary>A part, a package of it in stock at bin A of a warehouse (bins A and B), and a bin of another warehouse; returns { corp, part no, barcode, bin A, bin B, other bin }.</summary>
        private static string[] Stocked()
        {
            // The barcode is "J", k and fifteen zeros cut to 20 characters; for a 5-character k
            // such as abcde it is Jabcde00000000000000. k must have at least 6 characters, since
            // the Substring calls here and below throw ArgumentOutOfRangeException otherwise.
            string k = AppClient.Unique(""), corp = "c" + k, part = "P" + k, code = ("J" + k + "000000000000000").Substring(0, 20);
            // The warehouse code is the first four characters of k; the second warehouse with code
            // OT owns the foreign bin.
            TestDb.Execute("INSERT INTO Corp (CORPID, CORPCODE) VALUES (@p0, @p1), (@p2, 'OT')", corp, k.Substring(0, 4), "o" + k);
            TestDb.Execute("INSERT INTO Material (MATERIALID, MATERIALNO) VALUES (@p0, @p1)", "m" + k, part);
            // Bins A and B belong to the fixture's warehouse and bin X to the other one; each bin
            // number is its letter plus the first six characters of k.
            TestDb.Execute("INSERT INTO StorageBin (BINID, BINNO, CORPID) VALUES (@p0, @p1, @p2), (@p3, @p4, @p2), (@p5, @p6, @p7)", "a" + k, "A" + k.Substring(0, 6), corp, "b" + k, "B" + k.Substring(0, 6), "x" + k, "X" + k.Substring(0, 6), "o" + k);
            // One package of the part, stored at bin A, which the return tests move to bin B and
            // back.
            TestDb.Execute("INSERT INTO Stock (STOCKINFOID, JBARCODE, MATERIALID, MATERIALNO, CORPID, BINID, BINNO) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", "s" + k, code, "m" + k, part, corp, "a" + k, "A" + k.Substring(0, 6));
            // Callers index this array: 0 warehouse id, 1 part number, 2 barcode, 3 bin A, 4 bin
            // B, 5 the other warehouse's bin.
            return new[] { corp, part, code, "A" + k.Substring(0, 6), "B" + k.Substring(0, 6), "X" + k.Substring(0, 6) };
        }

        /// <summary>
        /// Same name, value pairing as Returns; the reply is read through AppClient.Text because
        /// the refusal tests compare message text.
        /// </summary>
        private static string Return(AppClient app, string action, params string[] fields)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            return AppClient.Text(app.Post("/MatReturnBin/" + action, form));
        }

        [Fact]
        public void MatReturnBin_returns_parts_and_packages_into_bins_and_records_them()
        {
            using (AppClient app = new AppClient(8081))
            {
                string[] s = Stocked();
                // Each return page must reference its own execute action.
                Assert.Contains("ExeCorpReturnBin", app.Ok(app.Get("/MatReturnBin/MatCorpReturnBin")));
                Assert.Contains("ExeBuildReturnBin", app.Ok(app.Get("/MatReturnBin/MatBuildReturnBin")));
                // Looking up a part number answers NoKind "0" and the MaterialID that the part
                // return below sends as NoID.
                JObject part = JObject.Parse(app.Ok(app.Post("/MatReturnBin/GetCorpReturnBinData", new Dictionary<string, string>() { { "no", s[1] } })));
                Assert.Equal("0", (string)part["NoKind"]);
                // A scan made of the stored barcode plus one extra character still finds the
                // package, and it reports bin A.
                JObject pack = JObject.Parse(app.Ok(app.Post("/MatReturnBin/GetStockInfoByNO", new Dictionary<string, string>() { { "no", s[2] + "9" } })));
                Assert.Equal(s[3], (string)pack["BinNO"]);
                // Returns four of the part into bin B with a reason.
                Assert.Contains("退库成功", Return(app, "ExeCorpReturnBin", "No", s[1], "NoID", (string)part["MaterialID"], "CorpID", s[0], "StorageBin", s[4], "Amount", "4", "ReturnReasonDes", "多送"));
                // Returns the package by its extended scan into bin B, with no warehouse id
                // posted; the stock row then moves to bin B.
                Assert.Contains("退库成功", Return(app, "ExeCorpReturnBin", "No", s[2] + "9", "StorageBin", s[4], "Amount", "1"));
                Assert.Equal(s[4], TestDb.Scalar("SELECT BINNO FROM Stock WHERE JBARCODE = @p0", s[2]));
                // The build-side return identifies the package by StockInfoID and puts it back in
                // bin A.
                Assert.Contains("退库成功", Return(app, "ExeBuildReturnBin", "No", s[2], "StockInfoID", (string)pack["StockInfoID"], "CorpID", s[0], "StorageBin", s[3], "Amount", "2"));
                Assert.Equal(s[3], TestDb.Scalar("SELECT BINNO FROM Stock WHERE JBARCODE = @p0", s[2]));
                // Each successful return writes one ReturnSearchInfo row: status 1 for the two
                // warehouse returns and status 2 for the build return, with MATCOUNT equal to the
                // posted Amount. IFNULL turns a missing reason into an empty text, giving
                // "1:4:多送,1:1:,2:2:".
                Assert.Equal("1:4:多送,1:1:,2:2:", TestDb.Scalar("SELECT GROUP_CONCAT(CONCAT(DYNAMICSTATUS, ':', MATCOUNT, ':', IFNULL(PRORETURNREASON, '')) ORDER BY DYNAMICSTATUS, MATHU, MATCOUNT DESC) FROM ReturnSearchInfo WHERE MATERIALNO = @p0", s[1]));
            }
        }

        [Fact]
        public void MatReturnBin_refuses_unknown_numbers_bad_amounts_and_bins_of_other_warehouses()
        {
            using (AppClient app = new AppClient(8081))
            {
                string[] s = Stocked();
                // An empty number is refused before any lookup takes place.
                Assert.Contains("号码不能为空", AppClient.Text(app.Post("/MatReturnBin/GetStockInfoByNO", new Dictionary<string, string>() { { "no", "" } })));
                Assert.Contains("零件不存在", AppClient.Text(app.Post("/MatReturnBin/GetCorpReturnBinData", new Dictionary<string, string>() { { "no", "nosuch" } })));
                // A 20-character value that matches no package gets the barcode message, while the
                // short "nosuch" above gets the part message.
                Assert.Contains("条码不存在", AppClient.Text(app.Post("/MatReturnBin/GetCorpReturnBinData", new Dictionary<string, string>() { { "no", "Z0000000000000000000" } })));
                // An amount of zero is refused.
                Assert.Contains("数量必须大于0", Return(app, "ExeCorpReturnBin", "No", s[1], "CorpID", s[0], "StorageBin", s[4], "Amount", "0"));
                // Bin X belongs to the other warehouse, so it is refused for this warehouse.
                Assert.Contains("库位不属于该仓库", Return(app, "ExeCorpReturnBin", "No", s[1], "CorpID", s[0], "StorageBin", s[5], "Amount", "1"));
                // The build return without a CorpID is refused with a prompt to pick a warehouse.
                Assert.Contains("请选择仓库", Return(app, "ExeBuildReturnBin", "No", s[1], "StorageBin", s[4], "Amount", "1"));
                Assert.Contains("零件不存在", Return(app, "ExeCorpReturnBin", "No", "NOSUCH", "CorpID", s[0], "StorageBin", s[4], "Amount", "1"));
                // None of the refused calls wrote a return record for the part.
                Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM ReturnSearchInfo WHERE MATERIALNO = @p0", s[1])));
                // With IsCheckLoc "true", bin FREE1 is accepted although no StorageBin row was
                // seeded for it.
                Assert.Contains("退库成功", Return(app, "ExeCorpReturnBin", "No", s[1], "CorpID", s[0], "StorageBin", "FREE1", "IsCheckLoc", "true", "Amount", "1"));
            }
        }

        [Fact]
        public void MatReturnBin_batch_check_knows_the_batches_in_stock_only()
        {
            using (AppClient app = new AppClient(8081))
            {
                string[] s = Stocked();
                string batch = AppClient.Unique("BT");
                // Gives the seeded package a unique batch for CheckBath to find.
                TestDb.Execute("UPDATE Stock SET BATCH = @p1 WHERE JBARCODE = @p0", s[2], batch);
                // Both return pages must call the batch check endpoint.
                foreach (string page in new[] { "MatCorpReturnBin", "MatBuildReturnBin" }) Assert.Contains("/MatReturnBin/CheckBath", app.Ok(app.Get("/MatReturnBin/" + page)));
                // A known batch answers a JSON-encoded empty string, which is the two quote
                // characters in the body.
                Assert.Equal("\"\"", Return(app, "CheckBath", "bathno", batch));
                // An unknown batch answers a message that repeats the batch as entered.
                Assert.Equal("\"批次不存在：" + batch + "X\"", Return(app, "CheckBath", "bathno", batch + "X"));
                // An empty batch gets a prompt instead of a lookup.
                Assert.Equal("\"请输入批次\"", Return(app, "CheckBath", "bathno", ""));
            }
        }

        /// <summary>A stock-up form requested now, with a plain line, and a cart line and a material-box line when asked; its number.</summary>
        private static string SendForm(string printFlag, bool cart, bool box)
        {
            // The form number doubles as the key prefix for its detail rows, e.g. id + "1" for the
            // plain line.
            string id = AppClient.Unique("F");
            // The header is requested and submitted now, so a filter on today's date finds it;
            // printFlag decides which print pages list it.
            TestDb.Execute("INSERT INTO RepSendFormInfo (FORMINDEX, `LINENO`, CORPCODE, REQUESTUSER, SUBMITDATE, REQUESTTIME, UPLINEWORKSTATIONNO, PRINTFLAG) VALUES (@p0, 'L9', 'C9', '张三', NOW(), NOW(), 'W1-W2', @p1)", id, printFlag);
            // Parameters are bound in order, so @p0 is the form number and @p1 the detail id; the
            // plain line has SEQ 1 and a work station.
            TestDb.Execute("INSERT INTO RepSendFormDetail (DETAILID, FORMINDEX, SEQ, MATERIALNO, MATCOUNT, WORKSTATIONNO) VALUES (@p1, @p0, 1, 'PLAIN1', 3, 'W1')", id, id + "1");
            // The cart line is marked by SONCARTYPENO.
            if (cart) TestDb.Execute("INSERT INTO RepSendFormDetail (DETAILID, FORMINDEX, SEQ, MATERIALNO, MATCOUNT, SONCARTYPENO) VALUES (@p1, @p0, 2, 'CART1', 4, 'SC')", id, id + "2");
            // The material-box line is marked by LIAOXIANG '1' and has SEQ 3.
            if (box) TestDb.Execute("INSERT INTO RepSendFormDetail (DETAILID, FORMINDEX, SEQ, MATERIALNO, MATCOUNT, LIAOXIANG) VALUES (@p1, @p0, 3, 'BOX1', 5, '1')", id, id + "3");
            return id;
        }

        /// <summary>
        /// The column name is put straight into the SQL text, so callers pass only fixed column
        /// names. Convert.ToString maps both null and DBNull to "", which is what an unset flag
        /// compares equal to.
        /// </summary>
        private static string Flag(string column, string id)
        {
            return Convert.ToString(TestDb.Scalar("SELECT " + column + " FROM RepSendFormInfo WHERE FORMINDEX = @p0", id));
        }

        /// <summary>
        /// The first two pages list forms with PRINTFLAG "0" and mark PRINTFLAG; the reprint pages
        /// list forms already printed (PRINTFLAG "1") and mark REPRINTFLAG.
        /// </summary>
        [Theory]
        [InlineData("PrintSendFormNew", "0", "SendFromPrintNewUpdate", "PRINTFLAG")]
        [InlineData("PrintRepSendForm", "0", "SendFormUpdate", "PRINTFLAG")]
        [InlineData("PrintAGSendNew", "1", "ReSendFromPrintNewUpdate", "REPRINTFLAG")]
        [InlineData("PrintRepAgainForm", "1", "ReSendFormUpdate", "REPRINTFLAG")]
        public void SendForm_pages_list_show_print_and_mark_their_forms(string page, string listed, string update, string flag)
        {
            using (AppClient app = new AppClient(8081))
            {
                // a has all three kinds of line, b only the plain line, and other carries the
                // opposite print flag so the page must leave it out.
                string a = SendForm(listed, true, true), b = SendForm(listed, false, false), other = SendForm(listed == "0" ? "1" : "0", false, false);
                Assert.Contains("/" + page + "/GetList", app.Ok(app.Get("/" + page + "/List")));
                string today = DateTime.Today.ToString("yyyy-MM-dd");
                // The grid query narrows to one form number and to today's request time, since
                // forms are seeded with NOW().
                Func<string, JObject> list = no => JObject.Parse(app.Ok(app.Post("/" + page + "/GetList", new Dictionary<string, string>() { { "FORMINDEX", no }, { "REQUESTTIMEBEGIN", today }, { "REQUESTTIMEEND", today }, { "page", "1" }, { "rows", "10" } }, true)));
                Assert.Equal(a, (string)list(a)["rows"].Single()["FORMINDEX"]);
                // The form with the other print flag is not listed even when asked for by number.
                Assert.Equal(0, (int)list(other)["total"]);
                string detail = app.Ok(app.Get("/" + page + "/ShowDetail?formIndex=" + a));
                Assert.Contains(a, detail);
                // The detail page hides its pager.
                Assert.Contains("<div id=\"pager\" class=\"q-pager\" style=\"display: none\">", detail);
                // Takes the first data-url attribute from the detail HTML and turns &amp; back
                // into & so the query string is intact before fetching the detail rows.
                string lines = app.Ok(app.Get(System.Text.RegularExpressions.Regex.Match(detail, "data-url=\"([^\"]+)\"").Groups[1].Value.Replace("&amp;", "&"), true));
                Assert.Contains("CART1", lines);
                // Several forms are printed at once by joining their numbers with colons.
                string print = app.Ok(app.Get("/" + page + "/AutoPrint?ids=" + a + ":" + b));
                Assert.Contains("备货单号：" + b, print);
                Assert.Contains("PLAIN1", print);
                // The print page calls back into the parent page's update function, whose endpoint
                // is hit directly on the next line.
                Assert.Contains("parent." + update + "()", print);
                // Success is a JSON-encoded empty string, after which both forms carry 1 in the
                // page's flag column.
                Assert.Equal("\"\"", app.Ok(app.Post("/" + page + "/" + update, new Dictionary<string, string>() { { "ids", a + ":" + b } })));
                Assert.Equal("1", Flag(flag, a));
                Assert.Equal("1", Flag(flag, b));
                // The cart print takes the same colon-joined ids and shows the box line of a.
                string moSon = app.Ok(app.Get("/" + page + "/AutoPrintMoSonSendForm?ids=" + a + ":" + b));
                Assert.Contains("子母车备货单", moSon);
                Assert.Contains("BOX1", moSon);
                // Four material-box lines fill the first box page exactly: the box list is printed once.
                string four = SendForm(listed, false, true);
                // Adds BOX2 to BOX4 with SEQ 4 to 6, after the seeded BOX1 at SEQ 3, giving four
                // box lines on one form.
                for (int n = 2; n <= 4; n++) TestDb.Execute("INSERT INTO RepSendFormDetail (DETAILID, FORMINDEX, SEQ, MATERIALNO, MATCOUNT, LIAOXIANG) VALUES (@p1, @p0, @p2, @p3, 5, '1')", four, four + "B" + n, n + 2, "BOX" + n);
                Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(app.Ok(app.Get("/" + page + "/AutoPrintMoSonSendForm?ids=" + four)), "BOX4").Count);
            }
        }

        [Fact]
        public void SendForm_material_box_section_keeps_each_form_with_box_lines_and_flags_them()
        {
            using (AppClient app = new AppClient(8081))
            {
                // a and c have box lines and b only a cart line, so the box section must hold a
                // and c.
                string a = SendForm("0", false, true), b = SendForm("0", true, false), c = SendForm("0", false, true);
                string print = app.Ok(app.Get("/PrintSendFormNew/AutoPrintMoSonSendForm?ids=" + a + ":" + b + ":" + c));
                Assert.Contains("子母车备货单", print);
                // The box section starts at this heading; both form numbers must appear after it.
                int box = print.IndexOf("料箱备货单");
                Assert.True(box > 0);
                Assert.Contains(a, print.Substring(box));
                Assert.Contains(c, print.Substring(box));
                // The sf style rule appears after the cart heading.
                Assert.Contains(".sf{", print.Substring(print.IndexOf("子母车备货单")));
                // Printing a box section sets LXPRINTFLAG on its form.
                Assert.Equal("1", Flag("LXPRINTFLAG", a));
                string d = SendForm("0", false, false);
                // A form with only a plain line gives neither heading and leaves LXPRINTFLAG
                // unset, which reads back as "" through Flag.
                string none = app.Ok(app.Get("/PrintAGSendNew/AutoPrintMoSonSendForm?ids=" + d));
                Assert.DoesNotContain("料箱备货单", none);
                Assert.DoesNotContain("子母车备货单", none);
                Assert.Equal("", Flag("LXPRINTFLAG", d));
            }
        }

        [Fact]
        public void SendForm_errors_reach_the_page_and_printed_lists_need_a_date()
        {
            using (AppClient app = new AppClient(8081))
            {
                string a = SendForm("1", false, false);
                // A reprint-list query by form number alone finds nothing: printed lists need a
                // date range.
                Assert.Equal(0, (int)JObject.Parse(app.Ok(app.Post("/PrintRepAgainForm/GetList", new Dictionary<string, string>() { { "FORMINDEX", a } }, true)))["total"]);
                // An unknown form id gives a page with an error message rather than a failed
                // request.
                Assert.Contains("获取打印数据时出现异常", app.Ok(app.Get("/PrintRepSendForm/AutoPrint?ids=nosuchform")));
                // Marking an unknown form answers the JSON string Error.
                Assert.Equal("\"Error\"", app.Ok(app.Post("/PrintSendFormNew/SendFromPrintNewUpdate", new Dictionary<string, string>() { { "ids", "nosuchform" } })));
                app.Ok(app.Get("/PrintRepAgainForm/AutoPrint?ids=" + a));
                // One reprint writes exactly one print log row for the form.
                Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM RepSendFormPrintLog WHERE FORMINDEX = @p0", a)));
                app.Ok(app.Get("/PrintRepSendForm/AutoPrint?ids=" + a));
                // One print from the first-print page sets PRINTCOUNT to 1.
                Assert.Equal("1", Flag("PRINTCOUNT", a));
            }
        }

        [Fact]
        public void PrintCpack_lists_prints_and_asks_awms_for_a_scanned_package()
        {
            using (AppClient app = new AppClient(8081))
            {
                // "K", k and eleven zeros cut to 20 characters; k must be at least 8 characters or
                // Substring throws.
                string k = AppClient.Unique(""), code = ("K" + k + "00000000000").Substring(0, 20);
                TestDb.Execute("INSERT INTO Stock (STOCKINFOID, JBARCODE, MATERIALNO) VALUES (@p0, @p1, 'CPM')", "s" + k, code);
                // Two prepare forms for the same package: A on line L1 with a request time and B
                // on L2 with none.
                TestDb.Execute("INSERT INTO PrepairForm (PREPAIRFORMID, MATERIALNO, MATHU, LINEID, CONTENT, REQUESTTIME) VALUES (@p0, 'CPM', @p2, 'L1', 20, NOW()), (@p1, 'CPM', @p2, 'L2', 10, NULL)", "A" + k, "B" + k, code);
                // An AWMS record for the package that AWMSTEST reads back.
                TestDb.Execute("INSERT INTO AWMS_PACKAGE (JBARCODE, LOCATION, STATUS) VALUES (@p0, 'AS-1', '在库')", code);
                Assert.Contains("PrintCpackEKB", app.Ok(app.Get("/PrintCpack/PrintCpackList")));
                // A scan with a trailing character and an empty lineid returns both forms.
                JObject all = JObject.Parse(app.Ok(app.Get("/PrintCpack/PrintCpackEKB?jbarcode=" + code + "9&lineid=&lineNO=")));
                Assert.True((bool)all["result"]);
                Assert.Equal(2, ((JArray)all["dt"]).Count);
                // A lineid of L2 narrows the result to form B.
                Assert.Equal("B" + k, (string)JObject.Parse(app.Ok(app.Get("/PrintCpack/PrintCpackEKB?jbarcode=" + code + "&lineid=L2&lineNO=")))["dt"].Single()["PREPAIRFORMID"]);
                string print = app.Ok(app.Get("/PrintCpack/AutoPrint?jbarcode=" + code));
                Assert.Contains("A" + k, print);
                Assert.Contains("B" + k, print);
                // The print for two forms holds eight print-barcode occurrences.
                Assert.Equal(8, System.Text.RegularExpressions.Regex.Matches(print, "print-barcode").Count);
                // AWMSTEST answers the AWMS row for the package, including its location.
                Assert.Equal("AS-1", (string)JObject.Parse(app.Ok(app.Get("/PrintCpack/AWMSTEST?jbarcode=" + code)))["dt"].Single()["LOCATION"]);
            }
        }

        [Fact]
        public void PrintCpack_tells_unknown_barcodes_and_packages_without_forms()
        {
            using (AppClient app = new AppClient(8081))
            {
                string code = ("N" + AppClient.Unique("") + "00000000000").Substring(0, 20);
                // A barcode with no Stock row gets the barcode-not-found message.
                Assert.Contains("条码不存在", (string)JObject.Parse(app.Ok(app.Get("/PrintCpack/PrintCpackEKB?jbarcode=" + code)))["msg"]);
                TestDb.Execute("INSERT INTO Stock (STOCKINFOID, JBARCODE) VALUES (@p0, @p0)", code);
                // Once the package exists but has no prepare forms, the reply fails with the
                // no-forms message, and the print page shows the same message.
                JObject none = JObject.Parse(app.Ok(app.Get("/PrintCpack/PrintCpackEKB?jbarcode=" + code)));
                Assert.False((bool)none["result"]);
                Assert.Contains("没有配货单", (string)none["msg"]);
                Assert.Contains("没有配货单", app.Ok(app.Get("/PrintCpack/AutoPrint?jbarcode=" + code)));
                // No AWMS row exists for this package, so AWMSTEST answers result false.
                Assert.False((bool)JObject.Parse(app.Ok(app.Get("/PrintCpack/AWMSTEST?jbarcode=" + code)))["result"]);
            }
        }

        /// <summary>
        /// An empty id adds a waybill and a non-empty one edits that waybill. MatNoList holds one
        /// JSON line per material, using the material for both id and number, with CONTENT 2 and
        /// MATCONTENT 40. PREDICTDATE is posted in the date-time-local form yyyy-MM-ddTHH:mm.
        /// </summary>
        private static string SaveBill(AppClient app, string id, string no, params string[] materials)
        {
            JArray lines = new JArray(materials.Select(m => new JObject(new JProperty("MATERIALID", m), new JProperty("MATERIALNO", m), new JProperty("CONTENT", 2), new JProperty("MATCONTENT", 40))));
            return app.Ok(app.Post("/PrintInOrderWayBill/Save", new Dictionary<string, string>() { { "INORDERWAYBILLID", id }, { "WAYBILLNO", no }, { "SENDSPLRNO", "S1" }, { "PREDICTDATE", "2026-12-14T08:30" }, { "MatNoList", lines.ToString() } }));
        }

        private static JObject Bills(AppClient app, string no)
        {
            // The grid filter on WAYBILLNO matches partially, as the next test's query by the
            // shared prefix returns both no + "a" and no + "b".
            return JObject.Parse(app.Ok(app.Post("/PrintInOrderWayBill/GetList", new Dictionary<string, string>() { { "WAYBILLNO", no }, { "page", "1" }, { "rows", "10" } }, true)));
        }

        [Fact]
        public void InOrderWayBill_is_added_edited_printed_received_and_deleted()
        {
            using (AppClient app = new AppClient(8081))
            {
                string no = AppClient.Unique("W");
                Assert.Contains("/PrintInOrderWayBill/GetList", app.Ok(app.Get("/PrintInOrderWayBill/InOrderWayBillList")));
                // The print-state combo offers an entry with ID "1".
                Assert.Contains("\"ID\":\"1\"", app.Ok(app.Get("/PrintInOrderWayBill/IsPrint")));
                Assert.Contains("WAYBILLNO", app.Ok(app.Get("/PrintInOrderWayBill/InOrderWayBillEdit")));
                Assert.Contains("保存成功", SaveBill(app, "", no + "a", "M1", "M2"));
                Assert.Contains("保存成功", SaveBill(app, "", no + "b", "M3"));
                JArray rows = (JArray)Bills(app, no)["rows"];
                Assert.Equal(2, rows.Count);
                // Each waybill id is read back from the grid by its exact number, for use in edit,
                // print, receive and delete.
                string a = (string)rows.Single(r => (string)r["WAYBILLNO"] == no + "a")["INORDERWAYBILLID"], b = (string)rows.Single(r => (string)r["WAYBILLNO"] == no + "b")["INORDERWAYBILLID"];
                Assert.Contains("M2", app.Ok(app.Get("/PrintInOrderWayBill/InOrderWayBillEdit?INORDERWAYBILLID=" + a)));
                // Saving a with only M2 leaves one list row for a, so an edit replaces the lines
                // rather than adding to them.
                Assert.Contains("保存成功", SaveBill(app, a, no + "a", "M2"));
                Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM InOrderWayBillList WHERE INORDERWAYBILLID = @p0", a)));
                string print = app.Ok(app.Get("/PrintInOrderWayBill/PrintList?ids=" + a + ":" + b));
                // Splitting on the page class leaves markup before the first page in pages[0], so
                // pages[1] and pages[2] are the two waybills in id order.
                string[] pages = print.Split(new[] { "class=\"print-page\"" }, StringSplitOptions.None);
                Assert.Contains(no + "a", pages[1]);
                Assert.DoesNotContain(no + "a", pages[2]);
                Assert.Contains(no + "b", pages[2]);
                // Printing sets PRINTSTATUS to 1.
                Assert.Equal("1", (string)Bills(app, no + "a")["rows"][0]["PRINTSTATUS"]);
                Assert.Equal("\"\"", app.Ok(app.Post("/PrintInOrderWayBill/InUpdate", new Dictionary<string, string>() { { "ids", a } })));
                // Receiving the same waybill a second time answers Error.
                Assert.Equal("\"Error\"", app.Ok(app.Post("/PrintInOrderWayBill/InUpdate", new Dictionary<string, string>() { { "ids", a } })));
                // Delete takes colon-joined ids in selectKey and removes both waybills from the
                // grid.
                Assert.Contains("删除成功", app.Ok(app.Post("/PrintInOrderWayBill/Delete", new Dictionary<string, string>() { { "selectKey", a + ":" + b } })));
                Assert.Equal(0, (int)Bills(app, no)["total"]);
            }
        }

        [Fact]
        public void InOrderWayBill_numbers_are_unique_among_live_waybills()
        {
            using (AppClient app = new AppClient(8081))
            {
                string no = AppClient.Unique("U");
                SaveBill(app, "", no, "M1");
                SaveBill(app, "", no + "x", "M1");
                // A new waybill with a live number is refused.
                Assert.Contains("编号已存在", SaveBill(app, "", no, "M1"));
                string other = (string)Bills(app, no + "x")["rows"][0]["INORDERWAYBILLID"];
                // Renaming another waybill to that number is refused too.
                Assert.Contains("编号已存在", SaveBill(app, other, no, "M1"));
                app.Ok(app.Post("/PrintInOrderWayBill/Delete", new Dictionary<string, string>() { { "selectKey", (string)Bills(app, no)["rows"].Single(r => (string)r["WAYBILLNO"] == no)["INORDERWAYBILLID"] } }));
                // After the holder is deleted the same rename succeeds, so deleted waybills do not
                // count.
                Assert.Contains("保存成功", SaveBill(app, other, no, "M1"));
                // PrintList without ids still renders the print-page layout.
                Assert.Contains("print-page", app.Ok(app.Get("/PrintInOrderWayBill/PrintList")));
            }
        }

        [Fact]
        public void RepCpackMat_lists_forms_by_request_day_or_key_shows_and_prints_their_lines()
        {
            using (AppClient app = new AppClient(8081))
            {
                string k = AppClient.Unique(""), form = "CF" + k, station = "st" + k, today = DateTime.Today.ToString("yyyy-MM-dd");
                // Rows a and b form one list requested today; the third is a separate list
                // requested in 2020 at the same station.
                TestDb.Execute("INSERT INTO CpackMatInfo (CPREQUESTID, CPACKFORMID, MATERIALNO, MATCOUNT, CPACKPLACEID, REQUESTTIME) VALUES (@p0, @p2, 'MA', '3', @p3, @p4), (@p1, @p2, 'MB', '2', @p3, @p4), (@p5, @p6, 'MC', '1', @p3, '2020-01-01')",
                    "a" + k, "b" + k, form, station, today, "c" + k, "old" + k);
                Assert.Contains("/PrintRepCpackMat/GetList", app.Ok(app.Get("/PrintRepCpackMat/RepCpackMatList")));
                // Same name, value pairing as Returns, for the CpackMat grid.
                Func<string[], JObject> list = f => { Dictionary<string, string> d = new Dictionary<string, string>() { { "page", "1" }, { "rows", "50" } }; for (int i = 0; i < f.Length; i += 2) d[f[i]] = f[i + 1]; return JObject.Parse(app.Ok(app.Post("/PrintRepCpackMat/GetList", d, true))); };
                // A station filter alone lists both forms, today's first and the 2020 one after
                // it.
                Assert.Equal(new[] { form, "old" + k }, list(new[] { "CPACKPLACEID", station })["rows"].Select(r => (string)r["CPACKFORMID"]));
                // The RECEIVEEDTIME range of today keeps only today's form, which the test name
                // ties to the request day.
                Assert.Equal(new[] { form }, list(new[] { "CPACKPLACEID", station, "RECEIVEEDTIMEBEGIN", today, "RECEIVEEDTIMEEND", today })["rows"].Select(r => (string)r["CPACKFORMID"]));
                // An end date with no begin date gives an empty grid.
                Assert.Equal(0, (int)list(new[] { "RECEIVEEDTIMEEND", today })["total"]);
                Assert.Contains("GetListShowDetail?CPACKFORMID=" + form, app.Ok(app.Get("/PrintRepCpackMat/ShowDetail?CPACKFORMID=" + form)));
                // The detail grid lists the form's two lines in the order MA, MB.
                Assert.Equal(new[] { "MA", "MB" }, JObject.Parse(app.Ok(app.Get("/PrintRepCpackMat/GetListShowDetail?CPACKFORMID=" + form)))["rows"].Select(r => (string)r["MATERIALNO"]));
                // Both forms are printed together, each under its own list heading.
                string print = app.Ok(app.Get("/PrintRepCpackMat/AutoPrint?ids=" + form + ":old" + k));
                Assert.Contains("清单顺序号：" + form, print);
                Assert.Contains("<td>MB</td>", print);
                Assert.Contains("清单顺序号：old" + k, print);
                // An unknown form gives a page with an error message.
                Assert.Contains("获取打印数据时出现异常", app.Ok(app.Get("/PrintRepCpackMat/AutoPrint?ids=nosuch" + k)));
            }
        }

        [Fact]
        public void PrintStorageBin_lists_bins_by_stock_type_and_prints_labels_with_barcodes()
        {
            using (AppClient app = new AppClient(8081))
            {
                // Only the first seven characters of the unique value are kept, so bin numbers
                // stay short.
                string k = AppClient.Unique("").Substring(0, 7), corp = "c" + k;
                // Cargo type H has stock type 1 and D has stock type 2.
                TestDb.Execute("INSERT INTO CargoType (CARGOTYPEID, CARGOTYPECODE, STOCKTYPE) VALUES (@p0, 'H', '1'), (@p1, 'D', '2')", "h" + k, "d" + k);
                // Bins A and B get the stock-type-1 cargo type (@p6) and bin X the stock-type-2
                // one (@p8), all in the same warehouse.
                TestDb.Execute("INSERT INTO StorageBin (BINID, BINNO, CORPID, CARGOTYPEID) VALUES (@p0, @p1, @p4, @p6), (@p2, @p3, @p4, @p6), (@p5, @p7, @p4, @p8)", "a" + k, "A" + k, "b" + k, "B" + k, corp, "x" + k, "h" + k, "X" + k, "d" + k);
                Assert.Contains("/PrintStorageBin/GetList", app.Ok(app.Get("/PrintStorageBin/StorageBinList")));
                Func<string, JObject> list = type => JObject.Parse(app.Ok(app.Post("/PrintStorageBin/GetList", new Dictionary<string, string>() { { "CORPID", corp }, { "STOCKTYPE", type }, { "page", "1" }, { "rows", "10" } }, true)));
                // An empty STOCKTYPE lists A and B only, leaving out the stock-type-2 bin X.
                Assert.Equal(new[] { "A" + k, "B" + k }, list("")["rows"].Select(r => (string)r["BINNO"]));
                // STOCKTYPE "2" lists X alone.
                Assert.Equal("X" + k, (string)list("2")["rows"].Single()["BINNO"]);
                foreach (string type in new[] { "1", "2" })
                {
                    // Both print types give one barcode for each of the two bins asked for.
                    string print = app.Ok(app.Get("/PrintStorageBin/AutoPrint?type=" + type + "&ids=a" + k + ":b" + k));
                    Assert.Contains("B" + k, print);
                    Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(print, "print-barcode").Count);
                }
                // An empty ids list gives a page with an error message.
                Assert.Contains("获取打印数据时出现异常", app.Ok(app.Get("/PrintStorageBin/AutoPrint?type=1&ids=")));
            }
        }

        [Fact]
        public void PrintStorageBinDZ_imports_the_template_sheet_and_prints_two_labels_a_page()
        {
            using (AppClient app = new AppClient(8081))
            {
                Assert.Contains("importFile", app.Ok(app.Get("/PrintStorageBinDZ/StorageBinDZList")));
                // The template comes back as an .xls workbook whose first header cell is checked
                // next.
                byte[] template = app.Post("/PrintStorageBinDZ/GetTemplate", new Dictionary<string, string>()).Content.ReadAsByteArrayAsync().Result;
                NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook(new System.IO.MemoryStream(template));
                NPOI.SS.UserModel.ISheet sheet = book.GetSheetAt(0);
                Assert.Equal("零件号", sheet.GetRow(0).GetCell(0).StringCellValue);
                // Fills rows 1 to 3 under the header with ten columns: part number, name, utensil,
                // content, and the remaining fields, ending with DZ-n.
                for (int i = 1; i <= 3; i++)
                {
                    NPOI.SS.UserModel.IRow row = sheet.CreateRow(i);
                    string[] v = { "M" + i, "零件" + i, "U" + i, "10", "W" + i, "EA", "1", "9", "自制", "DZ-" + i };
                    for (int c = 0; c < v.Length; c++) row.CreateCell(c).SetCellValue(v[c]);
                }
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // The filled workbook is written to memory and uploaded as a multipart file part
                // named file.
                book.Write(ms);
                System.Net.Http.MultipartFormDataContent upload = new System.Net.Http.MultipartFormDataContent();
                upload.Add(new System.Net.Http.ByteArrayContent(ms.ToArray()), "file", "dz.xls");
                // The reply is the stored file name that ImportExcel reads back.
                string saved = app.Ok(app.Post("/PrintStorageBinDZ/UploadFile", upload, true));
                string page = app.Ok(app.Post("/PrintStorageBinDZ/ImportExcel", new Dictionary<string, string>() { { "fileName", saved } }));
                // The import page embeds its rows in a JSON.parse('...') call; the lazy regex
                // takes the first such literal, and Regex.Unescape undoes its backslash escapes
                // before parsing.
                JArray rows = JArray.Parse(System.Text.RegularExpressions.Regex.Unescape(System.Text.RegularExpressions.Regex.Match(page, @"JSON\.parse\('(.*?)'\)").Groups[1].Value));
                Assert.Equal(3, rows.Count);
                Assert.Equal("零件2", (string)rows[1]["MATERIALNAME"]);
                // Utensil and content are combined with a slash, so U2 and 10 become U2/10.
                Assert.Equal("U2/10", (string)rows[1]["UTENSILNOANDCONTENT"]);
                string print = app.Ok(app.Post("/PrintStorageBinDZ/AutoPrint", new Dictionary<string, string>() { { "content", rows.ToString() } }));
                string[] pages = print.Split(new[] { "class=\"print-page\"" }, StringSplitOptions.None);
                // Three parts after the split means two pages for three labels: two on the first
                // page and DZ-3 on the second.
                Assert.Equal(3, pages.Length);
                Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(pages[1], "class=\"dz\"").Count);
                Assert.Contains("DZ-3", pages[2]);
                // The text DZ-1CODE must not appear anywhere in the print.
                Assert.DoesNotContain("DZ-1CODE", print);
                // Importing a file name that was never uploaded answers a message instead of rows.
                Assert.Contains("导入文件不存在", AppClient.Text(app.Post("/PrintStorageBinDZ/ImportExcel", new Dictionary<string, string>() { { "fileName", "nosuch.xls" } })));
            }
        }
    }
}
