/*
 * Drives the material-flow endpoints of the web app on port 8081 end to end. Each test writes its
 * own rows straight into the database with TestDb, logs in through App, calls controller actions
 * over HTTP, and then checks both the JSON or HTML body and the rows left behind. Seed, Form and
 * Hu build the shared fixtures. Ids come from AppClient.Unique and Guid, and filtering by them
 * lets a test assert exact totals. Steps inside a test run in order, and later assertions rely on
 * state left by earlier calls, such as a label already requested, received or booked out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TELVENEX.Tests
{
    /// <summary>PLP web (8081): material requests, send plans, waybills, returns, in-transit goods-out, SAP differences, prints and stock moves.</summary>
    public class PlpMaterialFlowTests
    {
        /// <summary>
        /// Turns alternating arguments into a form dictionary: F("a", "1", "b", "2") gives {a: 1,
        /// b: 2}. A repeated key keeps its last value. F() gives an empty form, which the template
        /// downloads use. An odd number of arguments throws when kv[i + 1] is read past the end.
        /// </summary>
        private static Dictionary<string, string> F(params string[] kv)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            // Steps by two so each even index is a key and the following index is its value.
            for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        /// <summary>
        /// Each test wraps this in a using block, so the client is disposed when the test ends.
        /// </summary>
        private static AppClient App()
        {
            AppClient app = new AppClient(8081);
            // Login posts only a user name. It runs once per client, before any test request is
            // made.
            app.Ok(app.Post("/Account/Login", F("userName", "i8tester")));
            return app;
        }

        /// <summary>A 20-character label unique to the test.</summary>
        private static string Hu() { return ("HU" + Guid.NewGuid().ToString("N")).Substring(0, 20).ToUpper(); }

        /// <summary>A company, a material with a delivery point and two labels of it in stock; returns corp, material no, hu1, hu2.</summary>
        private static string[] Seed()
        {
            // The first four characters of corp become CORPCODE, so Unique("c") must return at
            // least four characters. Hu keeps 20 of the 34 characters of "HU" plus 32 hex digits,
            // then upper-cases them.
            string corp = AppClient.Unique("c"), mat = AppClient.Unique("M").ToUpper(), hu1 = Hu(), hu2 = Hu();
            TestDb.Execute("INSERT INTO Corp (CORPID, CORPCODE, FLGDEL) VALUES (@p0, @p1, '0')", corp, corp.Substring(0, 4));
            TestDb.Execute("INSERT INTO Material (MATERIALID, MATERIALNO, MATERIALNAME, FLGDEL) VALUES (@p0, @p1, '零件', '0')", "id" + mat, mat);
            // Ties the material to the company and to the delivery point "sp"+corp with number
            // SP1. The delivery-point checks and SaveSpecial depend on this row.
            TestDb.Execute("INSERT INTO HMaterial (HMATERIALID, MATERIALID, MATERIALNO, CORPID, SENDPLACEID, SENDPLACENO, FLGDEL) VALUES (@p0, @p1, @p2, @p3, @p4, 'SP1', '0')", Guid.NewGuid().ToString(), "id" + mat, mat, corp, "sp" + corp);
            // Both labels go into bin "bin"+corp, numbered B1, with MATHU and JBARCODE set to the
            // same value. StockMove reuses that bin id.
            foreach (string hu in new[] { hu1, hu2 })
                TestDb.Execute("INSERT INTO Stock (STOCKINFOID, MATHU, JBARCODE, MATERIALID, MATERIALNO, CORPID, BINID, BINNO) VALUES (@p0, @p1, @p1, @p2, @p3, @p4, @p5, 'B1')", Guid.NewGuid().ToString(), hu, "id" + mat, mat, corp, "bin" + corp);
            // Callers index the result by position: s[0] company, s[1] material number, s[2] and
            // s[3] the two labels.
            return new[] { corp, mat, hu1, hu2 };
        }

        #region Request

        [Fact]
        public void Request_pages_open()
        {
            using (AppClient app = App())
            {
                // Every request page must render the form with id reqForm. R3ReqMid also takes its
                // values from the query string.
                foreach (string page in new[] { "QuestSpecial", "NewQuestSpecial", "QuestSingle", "NewQuestSingle", "QuestMore", "NewQuestMore", "R3ReqMid?Jcode=J&mat=M&mathu=H" })
                    Assert.Contains("id=\"reqForm\"", app.Ok(app.Get("/Request/" + page)));
                Assert.Contains("/Request/GetList", app.Ok(app.Get("/Request/QuestSearch")));
                Assert.Contains("/Request/GetListPrepariForm", app.Ok(app.Get("/Request/PrepairFormDel")));
                Assert.Contains("name=\"LINEID\"", app.Ok(app.Get("/Request/UpdateDivLine?CORPID=x")));
            }
        }

        /// <summary>
        /// The label check, material check and delivery-point checks, each run with a hit and with
        /// a miss.
        /// </summary>
        [Fact]
        public void Request_checks_find_material_label_and_delivery_points()
        {
            string[] s = Seed();
            using (AppClient app = App())
            {
                // The scanned code is the label plus extra text ("XYZ"). It still resolves to the
                // seeded label, and the reply carries that label's material number.
                JObject hu = JObject.Parse(app.Ok(app.Post("/Request/CheckHu", F("JB", s[2] + "XYZ", "CORPID", s[0]))));
                Assert.True((bool)hu["result"]);
                Assert.Equal(s[1], (string)hu["ReturnModel"]["MATERIALNO"]);
                // A freshly generated label was never stocked, so result comes back false rather
                // than as an error page.
                Assert.False((bool)JObject.Parse(app.Ok(app.Post("/Request/CheckHu", F("JB", Hu(), "CORPID", s[0]))))["result"]);
                Assert.Equal("id" + s[1], (string)JObject.Parse(app.Ok(app.Post("/Request/CheckMaterial", F("JB", s[1]))))["ReturnModel"]["MATERIALID"]);
                Assert.Contains("零件号不存在", app.Ok(app.Post("/Request/CheckMaterial", F("JB", "NOSUCH"))));
                // The delivery point listed here comes from the HMaterial row that Seed inserts.
                Assert.Equal("SP1", (string)JObject.Parse(app.Ok(app.Post("/Request/CheckSendPlaceList", F("MATID", s[1], "CORPID", s[0]))))["dt"][0]["SENDPLACENO"]);
                // A matching material, delivery point and company return the material id.
                Assert.Equal("id" + s[1], (string)JObject.Parse(app.Ok(app.Post("/Request/CheckMatNum", F("MatNo", s[1], "sendplaceID", "sp" + s[0], "corpID", s[0]))))["MATERIALID"]);
                // A delivery point that does not match still returns a JSON object, but with an
                // empty MATERIALID.
                Assert.Equal("", (string)JObject.Parse(app.Ok(app.Post("/Request/CheckMatNum", F("MatNo", s[1], "sendplaceID", "other", "corpID", s[0]))))["MATERIALID"]);
            }
        }

        [Fact]
        public void Request_saves_refuse_missing_company_unknown_and_requested_labels()
        {
            string[] s = Seed();
            using (AppClient app = App())
            {
                // The scanned value carries a TAIL suffix. The next query shows the stored MATHU
                // is the bare 20-character label.
                JObject ok = JObject.Parse(app.Ok(app.Post("/Request/Save", F("JB", s[2] + "TAIL", "CORPID", s[0], "materialno", s[1]))));
                Assert.True((bool)ok["IsSuccess"]);
                Assert.Equal(s[2], (string)TestDb.Scalar("SELECT MATHU FROM RequestMaterial WHERE MATHU = @p0", s[2]));
                // A second request for the same label, through a different save action, is refused
                // with the duplicate-request message.
                Assert.Contains("条码已要货", app.Ok(app.Post("/Request/NewSaveSingle", F("JB", s[2], "CORPID", s[0]))));
                // Three entries: a valid s[3], an unknown label NOPE, and s[3] again without a
                // company.
                string list = "[{\"MATHU\":\"" + s[3] + "\",\"CORPID\":\"" + s[0] + "\"},{\"MATHU\":\"NOPE\",\"CORPID\":\"" + s[0] + "\"},{\"MATHU\":\"" + s[3] + "\"}]";
                JObject more = JObject.Parse(app.Ok(app.Post("/Request/SaveNewMore", F("RequestInfoList", list))));
                Assert.Equal(1, (int)more["Result"]["insertNum"]);
                // Error keys are 1-based positions in the list. Entry 1 is inserted (insertNum 1).
                // Entry 2, the unknown label, and entry 3, the repeat of s[3], both fail.
                Assert.Equal(new[] { 2, 3 }, more["Result"]["Errors"].Select(e => (int)e["Key"]).ToArray());
                // SaveMore applies the same duplicate check, now that s[3] was requested by
                // SaveNewMore.
                Assert.Contains("条码已要货", app.Ok(app.Post("/Request/SaveMore", F("RequestInfoList", "[{\"MATHU\":\"" + s[3] + "\",\"CORPID\":\"" + s[0] + "\"}]"))));
                Assert.Contains("保存成功", app.Ok(app.Post("/Request/SaveSpecial", F("JB", s[1], "CORPID", s[0], "sendplaceid", "SP1", "MATCOUNT", "4"))));
                // Without CORPID the special request is refused. So only the previous call adds a
                // row, and the count query below finds exactly the 4 it sent.
                Assert.Contains("请选择仓库", app.Ok(app.Post("/Request/SaveSpecial", F("JB", s[1], "MATCOUNT", "4"))));
                Assert.Equal(4, Convert.ToInt32(TestDb.Scalar("SELECT MATCOUNT FROM RequestMaterial WHERE CORPID = @p0 AND SENDPLACENO = 'SP1'", s[0])));
            }
        }

        /// <summary>
        /// A supplier request is accepted only when a SAP schedule line links the material to that
        /// supplier (V1 here). V9 has no such line.
        /// </summary>
        [Fact]
        public void Request_supplier_request_goes_to_SAP_for_a_supplier_of_the_part_only()
        {
            string[] s = Seed();
            // A prepared form for label s[2] and a schedule line for material s[1] with supplier
            // V1 are the preconditions for a successful request.
            TestDb.Execute("INSERT INTO PrepairForm (PREPAIRFORMID, MATHU, MATERIALID, MATERIALNO) VALUES (UUID(), @p0, @p1, @p2)", s[2], "id" + s[1], s[1]);
            TestDb.Execute("INSERT INTO SAP_SCHEDLINE (MATNR, LIFNR, EBELN, PLAN) VALUES (@p0, 'V1', '450001', '10')", s[1]);
            using (AppClient app = App())
            {
                Assert.Contains("/Request/RequestSupplier", app.Ok(app.Get("/Request/NewQuestSingle")));
                // As in the first save, the TAIL suffix is stripped, and the SAP row is keyed by
                // the bare label.
                JObject ok = JObject.Parse(app.Ok(app.Post("/Request/RequestSupplier", F("JB", s[2] + "TAIL", "CORPID", s[0], "materialno", s[1], "workid", "V1"), true)));
                Assert.True((bool)ok["IsSuccess"]);
                Assert.Equal("V1", Convert.ToString(TestDb.Scalar("SELECT LIFNR FROM SAP_SUPPLYREQ WHERE MATHU = @p0", s[2])));
                // The refusal message ends with the rejected supplier code.
                Assert.Equal("该供应商不供此零件：V9", (string)JObject.Parse(app.Ok(app.Post("/Request/RequestSupplier", F("JB", s[2], "CORPID", s[0], "workid", "V9"), true)))["Msg"]);
            }
        }

        [Fact]
        public void Request_search_and_deletes_keep_requests_with_prepared_or_printed_forms()
        {
            string[] s = Seed();
            using (AppClient app = App())
            {
                // Two label requests plus one special request give the three rows that the list
                // below totals.
                foreach (string hu in new[] { s[2], s[3] }) app.Ok(app.Post("/Request/Save", F("JB", hu, "CORPID", s[0])));
                app.Ok(app.Post("/Request/SaveSpecial", F("JB", s[1], "CORPID", s[0])));
                string today = DateTime.Today.ToString("yyyy-MM-dd");
                // Lists requests dated today for this company, first page of ten. Filtering by the
                // unique company keeps other tests' rows out.
                Func<string, JObject> list = url => JObject.Parse(app.Ok(app.Post(url, F("BEGREQUESTDATE", today, "ENDREQUESTDATE", today, "CORPID", s[0], "page", "1", "rows", "10"))));
                Assert.Equal(3, (int)list("/Request/GetList")["total"]);
                // A begin date of tomorrow excludes all three requests made today.
                Assert.Equal(0, (int)JObject.Parse(app.Ok(app.Post("/Request/GetList", F("BEGREQUESTDATE", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"), "CORPID", s[0]))))["total"]);
                string[] ids = list("/Request/GetList")["rows"].Select(r => (string)r["REQUESTID"]).ToArray();
                // The first listed request gets an unprinted form (PRINTFLAG '0'). The second gets
                // a printed one ('1'). The third has none.
                TestDb.Execute("INSERT INTO PrepairForm (PREPAIRFORMID, REQUESTID, PRINTFLAG) VALUES (@p0, @p1, '0'), (@p2, @p3, '1')", Guid.NewGuid().ToString(), ids[0], Guid.NewGuid().ToString(), ids[1]);
                // Only requests that have a prepared form appear in this list, so the total is 2
                // of the 3.
                Assert.Equal(2, (int)list("/Request/GetListPrepariForm")["total"]);
                // Deleting both forms refuses the printed one with a message. The total dropping
                // to 1 shows the unprinted form was deleted anyway.
                Assert.Contains("配货单已打印", app.Ok(app.Post("/Request/DeletePrePair", F("selectKey", ids[0] + ":" + ids[1]))));
                Assert.Equal(1, (int)list("/Request/GetListPrepariForm")["total"]);
                // Three requests selected. ids[0], whose form was just deleted, and ids[2], which
                // never had one, are deleted. ids[1] is kept because its printed form still
                // exists.
                Assert.Contains("删除2条；已生成配货单", app.Ok(app.Post("/Request/SingleTableDelete", F("selectKey", string.Join(":", ids)))));
                Assert.Equal(ids[1], (string)list("/Request/GetList")["rows"].Single()["REQUESTID"]);
            }
        }

        #endregion

        #region SendPlan

        /// <summary>
        /// Inserts a prepared form for the company with material M1, bin B1, count 2 and the
        /// current time, and returns its id. SendPlan and TransportForm attach these forms to
        /// plans.
        /// </summary>
        private static string Form(string corp)
        {
            string id = Guid.NewGuid().ToString();
            TestDb.Execute("INSERT INTO PrepairForm (PREPAIRFORMID, MATERIALNO, BINNO, CORPID, REQUESTTIME, MATCOUNT) VALUES (@p0, 'M1', 'B1', @p1, NOW(), 2)", id, corp);
            return id;
        }

        [Fact]
        public void SendPlan_save_lists_prints_and_deletes_with_its_prepared_forms()
        {
            // Three free forms of one fresh company. The helper below counts how many are still
            // unassigned.
            string corp = AppClient.Unique("c"), code = AppClient.Unique("S"), f1 = Form(corp), f2 = Form(corp), f3 = Form(corp);
            string truck = Guid.NewGuid().ToString();
            // The truck row's id is used both as the TRUCKNO option value and as SendSplrid in the
            // save.
            TestDb.Execute("INSERT INTO SendSplr (SENDSPLRID, SENDSPLRNO, SENDSPLR, TRUCKNO, FLGDEL) VALUES (@p0, 'S9', '承运', 'T1', '0')", truck);
            using (AppClient app = App())
            {
                Assert.Contains("/SendPlan/GetSendPlanList", app.Ok(app.Get("/SendPlan/SendPlanIndex")));
                Assert.Contains("editForm", app.Ok(app.Get("/SendPlan/SendPlanEdit")));
                Assert.Contains(truck, app.Ok(app.Get("/Dict/GetSendTrucknoComboxSource")));
                Assert.True((bool)JObject.Parse(app.Ok(app.Get("/SendPlan/GetSendSplr?trucknoID=" + truck)))["IsSuccess"]);
                Assert.Contains("未获取到该车辆信息", app.Ok(app.Get("/SendPlan/GetSendSplr?trucknoID=x")));
                // Lists the company's forms that are not in any plan. The form id passed as
                // MATHUSTRING is left out, so free(f3) counts only f1 and f2.
                Func<string, JObject> free = skip => JObject.Parse(app.Ok(app.Post("/SendPlan/GetEkbList?CORPID=" + corp + "&MATHUSTRING=" + skip, F("page", "1", "rows", "10"))));
                Assert.Equal(2, (int)free(f3)["total"]);
                // Creates the plan with f1 bound to it. From here on f1 is no longer free.
                string saved = app.Ok(app.Post("/SendPlan/SendPlanSave", F("SENDID", "", "SENDCODE", code, "CORPID", corp, "TRUCKNO", truck, "SendSplrid", truck, "TRUCKNOVALUE", "T1", "EkbInfo", "[{\"PREPAIRFORMID\":\"" + f1 + "\"}]")));
                Assert.Contains("parent.showTitle('保存成功')", saved);
                // A second plan with the same SENDCODE is refused, which is why Single() below can
                // expect exactly one row.
                Assert.Contains("要货单号已存在", app.Ok(app.Post("/SendPlan/SendPlanSave", F("SENDID", "", "SENDCODE", code, "CORPID", corp, "EkbInfo", "[]"))));
                JObject plan = (JObject)JObject.Parse(app.Ok(app.Post("/SendPlan/GetSendPlanList", F("SENDCODE", code, "page", "1", "rows", "10"))))["rows"].Single();
                string sid = (string)plan["SENDID"];
                Assert.Equal("T1", (string)plan["TRUCKNO"]);
                string edit = app.Ok(app.Get("/SendPlan/SendPlanEdit?SENDID=" + sid));
                Assert.Contains("value=\"" + code + "\"", edit);
                // The truck dropdown on the edit page carries the saved truck id in data-value.
                Assert.Matches("<select name=\"TRUCKNO\"[^>]* data-value=\"" + truck + "\"", edit);
                Assert.Equal("1", (string)JArray.Parse(app.Ok(app.Get("/Dict/GetFixedComboxSource?kind=SENDSTATE")))[2]["ID"]);
                // f1 is bound, and f3 is no longer excluded, so the free forms are f2 and f3:
                // still 2.
                Assert.Equal(2, (int)free("")["total"]);
                Assert.True((bool)JObject.Parse(app.Ok(app.Get("/SendPlan/AddEkb?ADDEKB=" + f2 + "&SENDID=" + sid)))["IsSuccess"]);
                // f2 now belongs to this plan, so adding it to another plan is refused.
                Assert.Contains("已在其他要货单中", app.Ok(app.Get("/SendPlan/AddEkb?ADDEKB=" + f2 + "&SENDID=other")));
                // Listing by SENDID shows the forms inside the plan: f1 and f2.
                Assert.Equal(2, (int)JObject.Parse(app.Ok(app.Post("/SendPlan/GetEkbList?SENDID=" + sid, F("page", "1", "rows", "10"))))["total"]);
                string print = app.Ok(app.Get("/SendPlan/PrintTransList?ids=" + sid));
                Assert.Contains(code, print);
                Assert.Contains(f2, print);
                // Removing f2 and then deleting the plan releases every form. That is why the free
                // count returns to all three.
                Assert.True((bool)JObject.Parse(app.Ok(app.Get("/SendPlan/DeleteEkb?DeleteEkb=" + f2 + "&SENDID=" + sid)))["IsSuccess"]);
                Assert.Contains("删除成功", app.Ok(app.Get("/SendPlan/Delete?ID=" + sid)));
                Assert.Equal(0, (int)JObject.Parse(app.Ok(app.Post("/SendPlan/GetSendPlanList", F("SENDCODE", code))))["total"]);
                Assert.Equal(3, (int)free("")["total"]);
            }
        }

        [Fact]
        public void SendPlan_print_of_two_plans_prints_each_plan_once()
        {
            // Two plans without forms. Only their unique codes are needed to find them in the
            // print.
            string corp = AppClient.Unique("c"), a = AppClient.Unique("PA"), b = AppClient.Unique("PB");
            using (AppClient app = App())
            {
                foreach (string code in new[] { a, b }) app.Ok(app.Post("/SendPlan/SendPlanSave", F("SENDCODE", code, "CORPID", corp, "EkbInfo", "[]")));
                // The print endpoint takes SENDIDs joined by colons, looked up by each plan's
                // code.
                string ids = string.Join(":", new[] { a, b }.Select(c => (string)JObject.Parse(app.Ok(app.Post("/SendPlan/GetSendPlanList", F("SENDCODE", c))))["rows"][0]["SENDID"]));
                string print = app.Ok(app.Get("/SendPlan/PrintTransList?ids=" + ids));
                // Splitting on code a and subtracting one counts its occurrences: "x a y" splits
                // into 2 pieces, which is 1 occurrence. Code a must appear exactly once.
                Assert.Equal(1, print.Split(new[] { a }, StringSplitOptions.None).Length - 1);
            }
        }

        [Fact]
        public void TransportForm_receives_the_forms_of_a_waybill_once_and_at_their_place()
        {
            string corp = AppClient.Unique("c"), code = AppClient.Unique("W"), f1 = Form(corp), f2 = Form(corp);
            using (AppClient app = App())
            {
                Assert.Contains("tfForm", app.Ok(app.Get("/TransportForm/TransportFormDeal")));
                app.Ok(app.Get("/TransportForm/Index"));
                // One waybill holds two forms. Only f1 gets an unloading place (P7). f2 has none
                // and is still accepted at P7 later.
                app.Ok(app.Post("/SendPlan/SendPlanSave", F("SENDCODE", code, "CORPID", corp, "EkbInfo", "[{\"PREPAIRFORMID\":\"" + f1 + "\"},{\"PREPAIRFORMID\":\"" + f2 + "\"}]")));
                TestDb.Execute("UPDATE PrepairForm SET PLACEDISNO = 'P7' WHERE PREPAIRFORMID = @p0", f1);
                Func<string, string[], JObject> call = (url, kv) => JObject.Parse(app.Ok(app.Post("/TransportForm/" + url, F(kv))));
                // The place is sent as "P7-门" and still matches f1's P7. The lookup returns STATUS
                // 2 and the waybill's SENDID.
                JObject bill = call("GetYunDan", new[] { "JB", code, "PLACE", "P7-门" });
                Assert.Equal(2, (int)bill["STATUS"]);
                string sid = (string)bill["dt"][0]["SENDID"];
                Assert.Contains("运单不存在", call("GetYunDan", new[] { "JB", "nope", "PLACE", "" })["msg"].ToString());
                // Scanning f1 at P8 is refused because its place is P7.
                Assert.Contains("卸货点不符", call("YunDanIn", new[] { "FORMID", sid, "JB", f1, "PLACE", "P8-x" })["msg"].ToString());
                Assert.Equal(1, (int)call("YunDanIn", new[] { "FORMID", sid, "JB", f1, "PLACE", "P7" })["STATUS"]);
                // A second scan of f1 is refused as already received, so each form is received
                // only once.
                Assert.Contains("已接收", call("YunDanIn", new[] { "FORMID", sid, "JB", f1, "PLACE", "P7" })["msg"].ToString());
                Assert.Contains("不在此运单中", call("YunDanIn", new[] { "FORMID", sid, "JB", "other", "PLACE", "P7" })["msg"].ToString());
                // f2, which has no place of its own, is accepted at P7. Being the last form, it
                // completes the waybill with this exact message.
                Assert.Equal("运单已全部接收", (string)call("YunDanIn", new[] { "FORMID", sid, "JB", f2, "PLACE", "P7" })["msg"]);
                // After every form is received, a refresh at P7 reports STATUS 0.
                Assert.Equal(0, (int)call("RefYunDan", new[] { "FORMID", sid, "PLACE", "P7" })["STATUS"]);
            }
        }

        #endregion

        #region ReturnBin, ReturnSearch

        [Fact]
        public void ReturnBin_books_returns_into_bins_and_staging_area_and_the_search_lists_them()
        {
            string[] s = Seed();
            string bin = Guid.NewGuid().ToString(), binNo = AppClient.Unique("B");
            // A bin of the seeded company, and a binding of the material to it. GetBinByWorkID
            // finds this bin through the label's material.
            TestDb.Execute("INSERT INTO StorageBin (BINID, BINNO, CORPID, CORPCODE, FLGDEL) VALUES (@p0, @p1, @p2, 'CC', '0')", bin, binNo, s[0]);
            TestDb.Execute("INSERT INTO MaterialStorageBin (BINID, MATERIALID, MATERIALNO) VALUES (@p0, @p1, @p2)", bin, "id" + s[1], s[1]);
            using (AppClient app = App())
            {
                foreach (string page in new[] { "CorpReturnBinRecord", "CorpReturnBinCount", "BuildReturnBinRecord", "BuildReturnBinCount" })
                    Assert.Contains("rbForm", app.Ok(app.Get("/ReturnBin/" + page)));
                Assert.Contains("name=\"BatchNo\" required=\"required\"", app.Ok(app.Get("/ReturnBin/CorpReturnBinRecord")));
                // The lookup takes a scanned value longer than the label ("99" appended) and still
                // returns the label's stock row.
                Assert.Equal(s[2], (string)JArray.Parse(app.Ok(app.Get("/ReturnBin/GetStockInfoByNO?no=" + s[2] + "99")))[0]["MATHU"]);
                Assert.Equal("id" + s[1], (string)JArray.Parse(app.Ok(app.Get("/ReturnBin/GetCorpReturnBinData?no=" + s[1])))[0]["MATERIALID"]);
                Assert.Equal(binNo, (string)JArray.Parse(app.Ok(app.Get("/ReturnBin/GetBinByWorkID?no=" + s[2])))[0]["BINNO"]);
                Func<string, string[], string> post = (url, kv) => app.Ok(app.Post("/ReturnBin/" + url, F(kv)));
                // Label plus "XX" is returned into the new bin. The next query shows the stock
                // row's BINNO moved to that bin's number.
                Assert.Contains("退货成功", post("ExeBuildReturnBin", new[] { "No", s[2] + "XX", "StorageBinID", bin, "Amount", "2", "StoreReturnReason", "R1" }));
                Assert.Equal(binNo, (string)TestDb.Scalar("SELECT BINNO FROM Stock WHERE MATHU = @p0", s[2]));
                Assert.Contains("库位不存在", post("ExeBuildReturnBin", new[] { "No", s[3], "StorageBinID", "x", "Amount", "2", "StoreReturnReason", "R1" }));
                // A material number padded to 20 characters, the same length as a label, is
                // refused with a prompt naming that material.
                Assert.Contains("请扫描包装条码：" + s[1], post("ExeBuildReturnBin", new[] { "No", s[1].PadRight(20), "StorageBinID", bin, "Amount", "2", "StoreReturnReason", "R1" }));
                Assert.Contains("请扫描包装条码", post("ExeBuildReturnBinCount", new[] { "No", s[1], "ReturnMotorList", "[]", "Amount", "1", "StoreReturnReason", "R1" }));
                Assert.Contains("条码不存在", post("ExeCorpReturnBin", new[] { "No", "NOSUCHLABEL000000000", "IsCheckLoc", "true", "Amount", "1", "StoreReturnReason", "R1" }));
                // With IsCheckLoc=true the bin name "nowhere" does not stop the return. The same
                // call without the flag is refused for an unknown bin.
                Assert.Contains("退货成功", post("ExeCorpReturnBin", new[] { "No", s[3], "StorageBin", "nowhere", "IsCheckLoc", "true", "Amount", "1", "StoreReturnReason", "R2" }));
                Assert.Contains("库位不存在", post("ExeCorpReturnBin", new[] { "No", s[3], "StorageBin", "nowhere", "Amount", "1", "StoreReturnReason", "R2" }));
                // Returns by material number need a positive Amount and a reason. 0 and an empty
                // reason are each refused before anything is booked.
                Assert.Contains("数量必须大于0", post("ExeCorpReturnBin", new[] { "No", s[1], "CorpID", s[0], "StorageBin", binNo, "FactoryID", "W1", "BatchNo", "BT", "Amount", "0", "StoreReturnReason", "R2" }));
                Assert.Contains("请选择退货原因", post("ExeCorpReturnBin", new[] { "No", s[1], "CorpID", s[0], "StorageBin", binNo, "FactoryID", "W1", "BatchNo", "BT", "Amount", "3", "StoreReturnReason", "" }));
                // Three motor codes with one blank. The search shows the stored codes as "E1,E2",
                // so blanks are dropped.
                Assert.Contains("退货成功", post("ExeCorpReturnBinCount", new[] { "No", s[1], "CorpID", s[0], "StorageBin", binNo, "FactoryID", "W1", "BatchNo", "BT", "Amount", "3", "StoreReturnReason", "R2", "ReturnMotorList", "[{\"MotorCode\":\"E1\"},{\"MotorCode\":\"\"},{\"MotorCode\":\"E2\"}]" }));

                Assert.Contains("/ReturnSearch/GetList", app.Ok(app.Get("/ReturnSearch/ReturnSearchList")));
                JObject all = JObject.Parse(app.Ok(app.Post("/ReturnSearch/GetList", F("CORPID", s[0], "page", "1", "rows", "10"))));
                // Three returns succeeded above (by label into a bin, by label with the location
                // flag, and by material count), so the company total is 3.
                Assert.Equal(3, (int)all["total"]);
                Assert.Equal("E1,E2", (string)all["rows"].Single(r => (string)r["MOTOCODE"] != null)["MOTOCODE"]);
                Assert.Equal(0, (int)JObject.Parse(app.Ok(app.Post("/ReturnSearch/GetList", F("MATERIALNO", s[1]))))["total"]);
                // With these filters, an end date of today returns none of today's returns, while
                // a begin date of today finds all three.
                Assert.Equal(0, (int)JObject.Parse(app.Ok(app.Post("/ReturnSearch/GetList", F("CORPID", s[0], "CREATEDATEEND", DateTime.Today.ToString("yyyy-MM-dd")))))["total"]);
                Assert.Equal(3, (int)JObject.Parse(app.Ok(app.Post("/ReturnSearch/GetList", F("MATERIALNO", s[1], "CREATEDATEBEGIN", DateTime.Today.ToString("yyyy-MM-dd")))))["total"]);
                var xls = app.Post("/ReturnSearch/ExportExcel", F("CORPID", s[0]));
                var sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(xls.Content.ReadAsStreamAsync().Result).GetSheetAt(0);
                // LastRowNum is zero-based. One header row plus three data rows gives 3.
                Assert.Equal(3, sheet.LastRowNum);
                Assert.Equal("条码号", sheet.GetRow(0).GetCell(0).StringCellValue);
            }
        }

        #endregion

        #region SInTransitStockOut

        /// <summary>
        /// Round-trips the controller's own template. The labels go into column 0 from row 1 on,
        /// row 0 keeps the template's header, and the file is uploaded and then imported.
        /// </summary>
        private static string Import(AppClient app, string controller, params string[] hus)
        {
            NPOI.HSSF.UserModel.HSSFWorkbook wb = new NPOI.HSSF.UserModel.HSSFWorkbook(app.Post("/" + controller + "/GetTemplate", F()).Content.ReadAsStreamAsync().Result);
            for (int i = 0; i < hus.Length; i++) wb.GetSheetAt(0).CreateRow(i + 1).CreateCell(0).SetCellValue(hus[i]);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            wb.Write(ms);
            System.Net.Http.MultipartFormDataContent upload = new System.Net.Http.MultipartFormDataContent();
            upload.Add(new System.Net.Http.ByteArrayContent(ms.ToArray()), "file", "in.xls");
            // The body returned by UploadFile is passed back as fileName for the import step.
            string saved = app.Ok(app.Post("/" + controller + "/UploadFile", upload, true));
            return app.Ok(app.Post("/" + controller + "/ImportExcel", F("fileName", saved)));
        }

        [Fact]
        public void SInTransitStockOut_books_labels_out_once_by_scan_and_by_import()
        {
            // A second seed supplies two labels that nothing else touches, for the clean import at
            // the end.
            string[] s = Seed(), t = Seed();
            using (AppClient app = App())
            {
                Assert.Contains("soForm", app.Ok(app.Get("/SInTransitStockOut/SInTransitStockOut")));
                // A successful scan returns an empty JSON string and sets INOROUT to '2'. A repeat
                // scan is then refused as already booked out.
                Assert.Equal("\"\"", app.Ok(app.Post("/SInTransitStockOut/SSInTransitStockOut", F("MATHU", s[2]))));
                Assert.Equal("2", (string)TestDb.Scalar("SELECT INOROUT FROM Stock WHERE MATHU = @p0", s[2]));
                Assert.Contains("条码已出库", app.Ok(app.Post("/SInTransitStockOut/SSInTransitStockOut", F("MATHU", s[2]))));
                Assert.Contains("条码不存在", app.Ok(app.Post("/SInTransitStockOut/SSInTransitStockOut", F("MATHU", "NOSUCH"))));
                // File rows: s[3] (valid), NOSUCH (unknown), s[2] (already out), and s[3] again.
                // The errors name the row's label.
                string failed = Import(app, "SInTransitStockOut", s[3], "NOSUCH", s[2], s[3]);
                Assert.Contains("条码不存在：NOSUCH", failed);
                Assert.Contains("条码已出库：" + s[2], failed);
                // Even with errors in the same file, the valid row s[3] was booked out.
                Assert.Equal("2", (string)TestDb.Scalar("SELECT INOROUT FROM Stock WHERE MATHU = @p0", s[3]));
                Assert.Contains("更新2条", Import(app, "SInTransitStockOut", t[2], t[3]));
            }
        }

        #endregion

        #region DiffDeal

        [Fact]
        public void DiffDeal_reposts_to_sap_keeps_refused_ones_deletes_and_exports_each_list()
        {
            // Four difference rows labelled tag+0 to tag+3. Row 1 uses the blocked material. Rows
            // 0 to 2 have kind L, row 3 has kind C.
            string blocked = AppClient.Unique("BLK"), tag = AppClient.Unique("H");
            string[] ids = Enumerable.Range(0, 4).Select(i => Guid.NewGuid().ToString()).ToArray();
            TestDb.Execute("INSERT INTO SAP_POSTING_BLOCK (MATNR, MESSAGE) VALUES (@p0, '物料已冻结')", blocked);
            for (int i = 0; i < 4; i++)
                TestDb.Execute("INSERT INTO CWDiffDeal (OPERATESAPID, MATHU, MATERIALNO, OPERATESAPTIME, OPERATETYPE, DIFFKIND) VALUES (@p0, @p1, @p2, NOW(), '101', @p3)", ids[i], tag + i, i == 1 ? blocked : "M1", i < 3 ? "L" : "C");
            using (AppClient app = App())
            {
                foreach (string page in new[] { "DiffDealList", "DiffDealList1", "CWDiffDealList", "CWDiffDealList1" })
                    Assert.Contains("/DiffDeal/", app.Ok(app.Get("/DiffDeal/" + page)));
                Assert.Equal("101", (string)JArray.Parse(app.Ok(app.Get("/Dict/GetFixedComboxSource?kind=OPERATETYPE")))[1]["ID"]);
                // MATHU is given only the tag, yet it matches tag0 to tag3. The list also stays
                // empty until FirstInFlag is "ok".
                Func<string, string, int> total = (url, flag) => (int)JObject.Parse(app.Ok(app.Post("/DiffDeal/" + url, F("MATHU", tag, "FirstInFlag", flag, "page", "1", "rows", "10"))))["total"];
                Assert.Equal(0, total("GetList", ""));
                // Kind L lists 3 rows. The CW list, checked next, holds the single C row.
                Assert.Equal(3, total("GetList", "ok"));
                Assert.Equal(1, total("CWGetList1", ""));
                var xls = new NPOI.HSSF.UserModel.HSSFWorkbook(app.Post("/DiffDeal/ExportExcel", F("MATHU", tag, "selectKey", ids[0] + ":" + ids[2])).Content.ReadAsStreamAsync().Result).GetSheetAt(0);
                // Two selected rows plus the header give LastRowNum 2. An empty selection exports
                // all three L rows of the tag.
                Assert.Equal(2, xls.LastRowNum);
                Assert.Equal(3, new NPOI.HSSF.UserModel.HSSFWorkbook(app.Post("/DiffDeal/ExportExcel", F("MATHU", tag, "selectKey", "")).Content.ReadAsStreamAsync().Result).GetSheetAt(0).LastRowNum);
                // ids[0] is posted to SAP_POSTING. ids[1] is refused because its material is
                // blocked, and the block message is saved as SAPMSG.
                Assert.Contains("处理成功1条，失败1条", app.Ok(app.Post("/DiffDeal/DiffDealProcess", F("selectKey", ids[0] + ":" + ids[1]))));
                Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM SAP_POSTING WHERE MATHU = @p0", tag + "0")));
                Assert.Equal("物料已冻结", (string)TestDb.Scalar("SELECT SAPMSG FROM CWDiffDeal WHERE OPERATESAPID = @p0", ids[1]));
                // GetList1 drops rows once they are posted. It shows 2 here (ids[1] refused,
                // ids[2] untouched) and 1 after ids[2] is posted.
                Assert.Equal(2, total("GetList1", ""));
                // The C row cannot be deleted through the L-list action. It is deleted only
                // through CWDiffDealDelete.
                Assert.Contains("请选择要删除的差异", app.Ok(app.Post("/DiffDeal/DiffDealDelete", F("selectKey", ids[3]))));
                Assert.Contains("删除1条", app.Ok(app.Post("/DiffDeal/CWDiffDealDelete", F("selectKey", ids[3]))));
                Assert.Contains("处理成功1条", app.Ok(app.Post("/DiffDeal/DiffDealProcess", F("selectKey", ids[2]))));
                Assert.Equal(1, total("GetList1", ""));
                Assert.Equal(200, (int)app.Post("/DiffDeal/GetTemplate", F()).StatusCode);
            }
        }

        #endregion

        #region EKBPrint

        [Fact]
        public void EKBPrint_prints_reprints_and_corrects_slips_by_kind()
        {
            string corp = AppClient.Unique("c"), today = DateTime.Today.ToString("yyyy-MM-dd");
            string[] ids = Enumerable.Range(0, 3).Select(i => AppClient.Unique("e")).ToArray();
            // Three slips of one company for today, with INOUT null, IN and OUT. Backticks quote
            // the INOUT column name for MySQL.
            for (int i = 0; i < 3; i++)
                TestDb.Execute("INSERT INTO EKBHomemade (PREPAIRFORMID, REQUESTID, MATERIALNO, CORPID, MATCOUNT, REQUESTDATA, `INOUT`) VALUES (@p0, @p1, 'M1', @p2, 5, @p3, @p4)", ids[i], "r" + ids[i], corp, today, new[] { null, "IN", "OUT" }[i]);
            using (AppClient app = App())
            {
                foreach (string page in new[] { "Index", "EKBPrintList", "HMatInList", "HMatNoInList" }) app.Ok(app.Get("/EKBPrint/" + page));
                Func<string, JObject> list = url => JObject.Parse(app.Ok(app.Post("/EKBPrint/" + url, F("CORPID", corp, "REQUIREDATEBEGIN", today, "REQUIREDATEEND", today, "page", "1", "rows", "10"))));
                // Each list returns exactly one slip, chosen by kind: null for the main list, IN
                // for HMatIn, OUT for HMatNoIn.
                Assert.Equal(ids[0], (string)list("GetList")["rows"].Single()["PREPAIRFORMID"]);
                Assert.Equal(ids[1], (string)list("GetHMatInList")["rows"].Single()["PREPAIRFORMID"]);
                Assert.Equal(ids[2], (string)list("GetHMatNoInList")["rows"].Single()["PREPAIRFORMID"]);
                Assert.Equal(0, (int)JObject.Parse(app.Ok(app.Post("/EKBPrint/GetList", F("CORPID", corp, "REQUIREDATEBEGIN", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd")))))["total"]);
                // Auto-print takes the REQUESTID ("r" plus the form id), prints the form id and
                // sets LOOKCARDPRINT to '1'.
                Assert.Contains(ids[0], app.Ok(app.Get("/EKBPrint/EKBAutoPrint?ids=r" + ids[0])));
                Assert.Equal("1", (string)TestDb.Scalar("SELECT LOOKCARDPRINT FROM EKBHomemade WHERE PREPAIRFORMID = @p0", ids[0]));
                Assert.Contains(ids[1], app.Ok(app.Get("/EKBPrint/EKBHMatInPrint?ids=" + ids[1])));
                // InUpdate returns an empty JSON string for a known slip and "Error" for an
                // unknown id.
                Assert.Equal("\"\"", app.Ok(app.Post("/EKBPrint/InUpdate", F("ids", ids[1]))));
                Assert.Equal("\"Error\"", app.Ok(app.Post("/EKBPrint/InUpdate", F("ids", "nope"))));
                Assert.Contains("value=\"5\"", app.Ok(app.Get("/EKBPrint/NoInNum?type=" + ids[2])));
                // Spaces are removed before the search so the printed number can be matched as
                // ">9<" whatever the page layout.
                Assert.Contains(">9<", app.Ok(app.Get("/EKBPrint/UpdateNumPrint?ids=" + ids[2] + "&content=9")).Replace(" ", ""));
                // A negative count (-3) gets a non-empty reply. 9 is accepted and stored as
                // CONTENT.
                Assert.NotEqual("\"\"", app.Ok(app.Post("/EKBPrint/NoInUpdate", F("ids", ids[2], "content", "-3"))));
                Assert.Equal("\"\"", app.Ok(app.Post("/EKBPrint/NoInUpdate", F("ids", ids[2], "content", "9"))));
                Assert.Equal(9, Convert.ToInt32(TestDb.Scalar("SELECT CONTENT FROM EKBHomemade WHERE PREPAIRFORMID = @p0", ids[2])));
            }
        }

        #endregion

        #region PrintCpackMat

        [Fact]
        public void PrintCpackMat_binds_demands_to_one_form_and_prints_30_rows_a_page()
        {
            // The line number keeps 3 characters of a unique value, so only this test's demands
            // match the LINENO filter.
            string place = Guid.NewGuid().ToString(), placeNo = AppClient.Unique("CP"), line = AppClient.Unique("L").Substring(0, 3);
            TestDb.Execute("INSERT INTO CpackPlace (CPACKPLACEID, CPACKPLACENO, CORPID, CORPCODE, FLGDEL) VALUES (@p0, @p1, 'oc', 'OC', '0')", place, placeNo);
            // 31 demands, one more than a page of 30. REQUESTTIME is "000" to "030".
            string[] ids = Enumerable.Range(0, 31).Select(i => Guid.NewGuid().ToString()).ToArray();
            for (int i = 0; i < ids.Length; i++)
                TestDb.Execute("INSERT INTO CpackMatInfo (CPREQUESTID, MATERIALNO, MATCOUNT, CPACKPLACEID, LINENO, REQUESTTIME) VALUES (@p0, @p1, '2', @p2, @p3, @p4)", ids[i], "M" + i, place, line, i.ToString("D3"));
            using (AppClient app = App())
            {
                Assert.Contains("/PrintCpackMat/GetList", app.Ok(app.Get("/PrintCpackMat/List")));
                Assert.Contains(placeNo, app.Ok(app.Get("/Dict/GetCpackPlaceList2ComBoxDataSource")));
                Func<int> open = () => (int)JObject.Parse(app.Ok(app.Post("/PrintCpackMat/GetList", F("CPACKPLACEID", place, "LINENO", line, "page", "1", "rows", "10"))))["total"];
                Assert.Equal(31, open());
                // Prints the first 30. The factory header appears once, so they fill a single
                // page, and the 30th material, M29, is on it.
                string print = app.Ok(app.Get("/PrintCpackMat/AutoPrint?ids=" + string.Join(":", ids.Take(30)) + "&CPACKPLACEID=" + place + "&PREPARECORPCODE=PC&LINENO=" + line));
                Assert.Equal(1, print.Split(new[] { "<th>工厂</th>" }, StringSplitOptions.None).Length - 1);
                Assert.Contains("M29", print);
                // Only ids[30] is still open. The count query shows all 30 printed demands share
                // one CPACKFORMID.
                Assert.Equal(1, open());
                Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(DISTINCT CPACKFORMID) FROM CpackMatInfo WHERE LINENO = @p0 AND CPACKFORMID IS NOT NULL", line)));
                // A selection that mixes the printed ids[0] with the open ids[30] is refused. An
                // unknown place is refused too, and ids[30] stays open after both.
                Assert.Contains("已生成领料单", app.Ok(app.Get("/PrintCpackMat/AutoPrint?ids=" + ids[0] + ":" + ids[30] + "&CPACKPLACEID=" + place)));
                Assert.Contains("转换包装台不存在", app.Ok(app.Get("/PrintCpackMat/AutoPrint?ids=" + ids[30] + "&CPACKPLACEID=nope")));
                Assert.Equal(1, open());
            }
        }

        #endregion

        #region PrintGoodsBox

        [Fact]
        public void PrintGoodsBox_lists_details_prints_and_marks_slips_printed()
        {
            string no = AppClient.Unique("GB"), a = Guid.NewGuid().ToString(), b = Guid.NewGuid().ToString(), today = DateTime.Today.ToString("yyyy-MM-dd");
            // The parameters bind in argument order. @p3 is the shared 08:00 timestamp and @p4 is
            // slip B's number.
            TestDb.Execute("INSERT INTO PrintGoodsBoxInfo (MATERIALSGATHERID, GETMATERIALSNO, CREATEUSER, CREATEDATE) VALUES (@p0, @p1, 'u1', @p3), (@p2, @p4, 'u1', @p3)", a, no + "A", b, today + " 08:00:00", no + "B");
            // Both detail lines belong to slip A. Slip B has none but is still printed.
            TestDb.Execute("INSERT INTO PrintGoodsBoxDetailInfo (IMPLEMENTCOUNTID, IMPLEMENTSMODLE, IMPLEMENTSNUM, MATERIALSGATHERID) VALUES (@p0, 'QJ1', '3', @p2), (@p1, 'QJ2', '4', @p2)", Guid.NewGuid().ToString(), Guid.NewGuid().ToString(), a);
            using (AppClient app = App())
            {
                Assert.Contains("/PrintGoodsBox/GetList", app.Ok(app.Get("/PrintGoodsBox/GoodsBoxList")));
                Func<string, string, int> total = (flag, printed) => (int)JObject.Parse(app.Ok(app.Post("/PrintGoodsBox/GetList", F("GETMATERIALSNO", no, "FirstInFlag", flag, "PRINTFLG", printed, "CREATEDATEBEGIN", today, "CREATEDATEEND", today, "page", "1", "rows", "10"))))["total"];
                // Like the other lists, this one stays empty until FirstInFlag is "ok". Then both
                // slips of the unique prefix match.
                Assert.Equal(0, total("", ""));
                Assert.Equal(2, total("ok", ""));
                Assert.Contains(no + "A", app.Ok(app.Get("/PrintGoodsBox/ShowDetail?GETMATERIALSNO=" + no + "A")));
                JObject detail = JObject.Parse(app.Ok(app.Get("/PrintGoodsBox/GetListShowDetail?GETMATERIALSNO=" + no + "A")));
                // Detail lines come back in the order QJ1, QJ2 for slip A.
                Assert.Equal(new[] { "QJ1", "QJ2" }, detail["rows"].Select(r => (string)r["IMPLEMENTSMODLE"]).ToArray());
                Assert.Equal(2, (int)detail["total"]);
                string print = app.Ok(app.Get("/PrintGoodsBox/AutoPrint?ids=" + a + ":" + b));
                Assert.Contains("QJ2", print);
                Assert.Contains(no + "B", print);
                Assert.Contains("签收", print);
                // Marks both slips printed. An unknown id answers "Error". Afterwards PRINTFLG 1
                // matches both slips and PRINTFLG 0 matches neither.
                Assert.Equal("\"\"", app.Ok(app.Post("/PrintGoodsBox/UpdateState", F("id", a + ":" + b))));
                Assert.Equal("\"Error\"", app.Ok(app.Post("/PrintGoodsBox/UpdateState", F("id", "nope"))));
                Assert.Equal(2, total("ok", "1"));
                Assert.Equal(0, total("ok", "0"));
            }
        }

        #endregion

        #region StockMove

        [Fact]
        public void StockMove_moves_a_label_or_chosen_bin_items_to_another_bin()
        {
            string[] s = Seed();
            // bin must equal the BINID that Seed gave the stock rows, so both labels start in B1.
            string bin = "bin" + s[0], other = Guid.NewGuid().ToString(), locked = Guid.NewGuid().ToString();
            // B1 is the source bin, B2 the free target and B3 a target with INSTORAGELOCK '1'.
            TestDb.Execute("INSERT INTO StorageBin (BINID, BINNO, CORPID, CORPCODE, FLGDEL, INSTORAGELOCK) VALUES (@p0, 'B1', @p3, 'CC', '0', '0'), (@p1, 'B2', @p3, 'CC', '0', '0'), (@p2, 'B3', @p3, 'CC', '0', '1')", bin, other, locked, s[0]);
            using (AppClient app = App())
            {
                foreach (string page in new[] { "AllStationMove", "HuNoMove", "StockBetweenMove" }) app.Ok(app.Get("/StockMove/" + page));
                // A label with trailing text resolves to its stock row, and the current bin's id
                // is shown as a value.
                Assert.Contains("value=\"" + bin + "\"", app.Ok(app.Post("/StockMove/DivStorageBin", F("MATHU", s[2] + "TAIL"))));
                Assert.Contains("条码不在库存中", app.Ok(app.Post("/StockMove/DivStorageBin", F("MATHU", Hu()))));
                Assert.Contains("corpId=" + s[0], app.Ok(app.Get("/StockMove/UpdateDivStorage?NEWCORPID=" + s[0])));
                Assert.Contains(other, app.Ok(app.Get("/Dict/GetBinByCorpComboxSource?corpId=" + s[0])));
                Assert.Equal(2, (int)JObject.Parse(app.Ok(app.Post("/StockMove/DivStockList1", F("OLDBINID", bin, "CORPID", s[0]))))["total"]);
                // The checks run before the move: a locked target, the same bin as the source, and
                // an unknown label are each refused.
                Assert.Contains("目标库位已锁定", app.Ok(app.Post("/StockMove/HuNoMoveSave", F("MATHU", s[2], "NEWBINID", locked))));
                Assert.Contains("目标库位与原库位相同", app.Ok(app.Post("/StockMove/HuNoMoveSave", F("MATHU", s[2], "NEWBINID", bin))));
                Assert.Contains("条码不存在", app.Ok(app.Post("/StockMove/HuNoMoveSave", F("MATHU", Hu() + "TAIL", "NEWBINID", other))));
                // Moves s[2] into B2. After this the B2 listing holds only that label.
                Assert.Contains("移库成功", app.Ok(app.Post("/StockMove/HuNoMoveSave", F("MATHU", s[2] + "TAIL", "NEWBINID", other))));
                string[] ids = JObject.Parse(app.Ok(app.Post("/StockMove/DivStockList1", F("OLDBINID", other, "CORPID", s[0]))))["rows"].Select(r => (string)r["STOCKINFOID"]).ToArray();
                string left = (string)TestDb.Scalar("SELECT STOCKINFOID FROM Stock WHERE MATHU = @p0", s[3]);
                // ids[0] is already in B2, so a selection that names source B1 is refused as a
                // whole, and the still-unmoved s[3] stays put.
                Assert.Contains("所选零件不在原库位中", app.Ok(app.Post("/StockMove/StockMove", F("selectKey", ids[0] + ":" + left, "OLDBINID", bin, "NEWBINID", other))));
                Assert.Contains("请选择要移库的零件", app.Ok(app.Post("/StockMove/StockMove", F("selectKey", "", "OLDBINID", bin, "NEWBINID", other))));
                // Moves s[3] by its stock id. B2 then holds both labels, and the move history
                // records B1 as OLDBINNO.
                Assert.Contains("移库成功", app.Ok(app.Post("/StockMove/StockMove", F("selectKey", left, "OLDBINID", bin, "NEWBINID", other))));
                Assert.Contains("sm-key", app.Ok(app.Post("/StockMove/DivStockList", F("OLDBINID", other, "CORPID", s[0]))));
                Assert.Equal(2, JObject.Parse(app.Ok(app.Post("/StockMove/DivStockList1", F("OLDBINID", other, "CORPID", s[0]))))["rows"].Count());
                Assert.Equal("B1", (string)TestDb.Scalar("SELECT OLDBINNO FROM StoragDynamic WHERE STOCKINFOID = @p0", left));
            }
        }

        #endregion
    }
}
