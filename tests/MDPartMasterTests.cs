/*
 * Checks the MD app's master-data pages on port 8082, one Fact per page or feature. Setup goes
 * partly through the pages and partly straight into the database through TestDb, which also seeds
 * the SAP and JDE tables that the sync actions read. F builds form dictionaries from key/value
 * pairs, and Rows posts a search to a GetList action and returns its rows. Import writes an .xls,
 * uploads it through the same controller's UploadFile and posts the saved name to the import
 * action. Export posts and opens the returned workbook. Codes are random, because rows from
 * earlier runs stay in the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace TELVENEX.Tests
{
    /// <summary>MD web (8082): part categories, part master, quotas, special quotas, source list, CKD batch priority, cart relations, fixtures.</summary>
    public class MDPartMasterTests
    {
        /// <summary>
        /// Pairs are read in order. A trailing key without a value is dropped, and a repeated key
        /// keeps its last value, so F("a", "1", "b") gives {a: 1}.
        /// </summary>
        private static Dictionary<string, string> F(params string[] kv)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            for (int i = 0; i + 1 < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        private static JArray Rows(AppClient app, string url, params string[] search)
        {
            Dictionary<string, string> f = F(search);
            // Set after the search pairs, so these override any page or rows passed in. Searches
            // must narrow the result to at most 50 rows.
            f["page"] = "1"; f["rows"] = "50";
            return (JArray)JObject.Parse(app.Ok(app.Post(url, f, true)))["rows"];
        }

        private static string Code(int n)
        {
            // Upper-case hex digits, so n can be at most 32. Code(6) gives 6 characters, such as a
            // fixture number at its length limit.
            return Guid.NewGuid().ToString("N").Substring(0, n).ToUpper();
        }

        /// <summary>Builds an .xls of the rows (first = captions), uploads it and posts its name to the import action.</summary>
        private static string Import(AppClient app, string url, params string[][] rows)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("s");
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.GetRow(r) ?? sheet.CreateRow(r);
                // Every cell is written as text, so numbers such as priorities and ages reach the
                // import as strings.
                for (int c = 0; c < rows[r].Length; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            MultipartFormDataContent upload = new MultipartFormDataContent();
            upload.Add(new ByteArrayContent(ms.ToArray()), "file", "i.xls");
            // Derives the upload action from the import URL: "/Zspqa/ImportExcel" becomes
            // "/Zspqa/UploadFile".
            string saved = app.Ok(app.Post(url.Substring(0, url.LastIndexOf('/')) + "/UploadFile", upload, true));
            // Returns the import result page, which the tests search for the added, updated and
            // failed counts and for row messages.
            return app.Ok(app.Post(url, F("fileName", saved)));
        }

        private static ISheet Export(AppClient app, string url, params string[] form)
        {
            HttpResponseMessage res = app.Post(url, F(form));
            // Checked first, because an error page would not open as a workbook.
            Assert.Equal(HttpStatusCode.OK, res.StatusCode);
            return new HSSFWorkbook(new MemoryStream(res.Content.ReadAsByteArrayAsync().Result)).GetSheetAt(0);
        }

        // ---------------- MaterialSort ----------------

        /// <summary>A 3-character category code no row has yet (categories stay behind, so a random one may be taken).</summary>
        private static string SortCode()
        {
            string c = Code(3);
            // Recurses until the code is held by no MaterialSort row. With 3 random hex characters
            // (4096 codes), taken codes can come up as leftovers pile up.
            return Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM MaterialSort WHERE MATSORTNO = @p0", c)) == 0 ? c : SortCode();
        }

        /// <summary>The category rows whose code is exactly code (the search matches with LIKE, and longer codes of other tests may hold it).</summary>
        private static JToken[] Sorts(AppClient app, string code)
        {
            // Exact filter, since searching for "A1B" also returns longer codes that contain it.
            return Rows(app, "/MaterialSort/GetList", "MATSORTNO", code).Where(r => (string)r["MATSORTNO"] == code).ToArray();
        }

        [Fact]
        public void MaterialSort_add_edit_delete_from_the_pages()
        {
            using (AppClient app = new AppClient(8082))
            {
                Assert.Contains("/MaterialSort/GetList", app.Ok(app.Get("/MaterialSort/MaterialSortList")));
                Assert.Contains("SingleTableSave", app.Ok(app.Get("/MaterialSort/MaterialsortEdit")));
                string code = SortCode(), name = AppClient.Unique("类别");
                // An empty MATSORTID makes the save an insert.
                Assert.Contains("parent.List(1)", app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTID", "", "MATSORTNO", code, "SORTNAME", name))));
                JObject row = (JObject)Sorts(app, code).Single();
                string id = (string)row["MATSORTID"];
                Assert.Contains(name, app.Ok(app.Get("/MaterialSort/MaterialsortEdit?MATSORTID=" + id)));
                // The update posts the code "ZZZ", yet the test still finds the row under the old
                // code. The save is expected to keep an existing row's code.
                app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTID", id, "MATSORTNO", "ZZZ", "SORTNAME", name + "改")));
                row = (JObject)Sorts(app, code).Single();
                Assert.Equal(name + "改", (string)row["SORTNAME"]);
                Assert.Contains("id=\"grid\"", app.Ok(app.Post("/MaterialSort/SingleTableDelete", F("selectKey", id))));
                Assert.Empty(Sorts(app, code));
            }
        }

        [Fact]
        public void MaterialSort_name_and_code_are_unique()
        {
            using (AppClient app = new AppClient(8082))
            {
                string name = AppClient.Unique("类别"), code = SortCode();
                // Two categories exist after this step. The next three saves each break the
                // uniqueness rule in a different way.
                app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTNO", code, "SORTNAME", name)));
                app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTNO", SortCode(), "SORTNAME", name + "2")));
                // A new code with a name already taken is refused.
                Assert.Contains("零件类别名称已存在", app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTNO", SortCode(), "SORTNAME", name))));
                // The taken code with a fresh name gets the same name-exists message.
                Assert.Contains("零件类别名称已存在", app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTNO", code, "SORTNAME", AppClient.Unique("x")))));
                string other = (string)Rows(app, "/MaterialSort/GetList", "SORTNAME", name + "2").Single()["MATSORTID"];
                // Renaming another existing row to the taken name is refused as well. Only the id
                // and name are posted.
                Assert.Contains("零件类别名称已存在", app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTID", other, "SORTNAME", name))));
            }
        }

        [Fact]
        public void MaterialSort_export_selected_import_and_template()
        {
            using (AppClient app = new AppClient(8082))
            {
                string a = SortCode(), b = SortCode(), name = AppClient.Unique("导");
                app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTNO", a, "SORTNAME", name + "a")));
                app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTNO", b, "SORTNAME", name + "b")));
                string idA = (string)Sorts(app, a).Single()["MATSORTID"];
                // A non-empty selectKey limits the export to the selected rows, even though the
                // search matches both. An empty selectKey exports every match (LastRowNum 2 = two
                // data rows).
                ISheet sheet = Export(app, "/MaterialSort/ExportExcel", "SORTNAME", name, "selectKey", idA);
                Assert.Equal(1, sheet.LastRowNum);
                Assert.Equal(a, sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal(2, Export(app, "/MaterialSort/ExportExcel", "SORTNAME", name, "selectKey", "").LastRowNum);
                Assert.Equal("零件类别名称", Export(app, "/MaterialSort/GetTemplate").GetRow(0).GetCell(1).StringCellValue);

                string c = SortCode();
                // Code a exists and is updated, code c is new, so the page reports 1 added and 1
                // updated.
                string page = Import(app, "/MaterialSort/ImportExcel", new[] { "零件类别", "零件类别名称" }, new[] { a, name + "a改" }, new[] { c, name + "c" });
                Assert.Contains("新增1条，更新1条", page);
                Assert.Equal(name + "a改", (string)Sorts(app, a).Single()["SORTNAME"]);
                // Both rows fail: "ABCD" exceeds the 3-character code limit, and name+"b" is
                // already category b's name.
                page = Import(app, "/MaterialSort/ImportExcel", new[] { "零件类别", "零件类别名称" }, new[] { "ABCD", "x" }, new[] { SortCode(), name + "b" });
                Assert.Contains("失败2条", page);
                Assert.Contains("零件类别不能超过3位", page);
                Assert.Contains("零件类别名称已存在", page);
            }
        }

        // ---------------- Matnr (SAP part master) ----------------

        [Fact]
        public void Matnr_sync_all_and_selected_from_SAP()
        {
            using (AppClient app = new AppClient(8082))
            {
                // The part is seeded for plants 1000 and 2000. A full sync must bring in both, as
                // two rows.
                string m = "T" + Code(9);
                TestDb.Execute("INSERT INTO SAP_MATNR (MATNR, WERKS, MATKL, MAKTX) VALUES (@p0, '1000', 'A01', '甲'), (@p0, '2000', 'A01', '乙')", m);
                Assert.Contains("/Matnr/GetList", app.Ok(app.Get("/Matnr/MatnrList")));
                Assert.Contains("同步完成", app.Ok(app.Post("/Matnr/AllSynData", F())));
                JArray rows = Rows(app, "/Matnr/GetList", "MATNR", m);
                Assert.Equal(2, rows.Count);
                // After SAP changes, syncing only the plant-1000 row reports 1 synced and picks up
                // the new text.
                TestDb.Execute("UPDATE SAP_MATNR SET MAKTX = '甲改' WHERE MATNR = @p0", m);
                string id = (string)rows.First(r => (string)r["WERKS"] == "1000")["MATNRID"];
                Assert.Contains("同步1条", app.Ok(app.Post("/Matnr/SingleSynData", F("selectKey", id))));
                Assert.Equal("甲改", (string)Rows(app, "/Matnr/GetList", "MATNR", m, "WERKS", "1000").Single()["MAKTX"]);
                Assert.Contains("请选择要同步的物料", app.Ok(app.Post("/Matnr/SingleSynData", F("selectKey", ""))));
                TestDb.Execute("DELETE FROM SAP_MATNR WHERE MATNR = @p0", m);
                // With the SAP rows gone, syncing the row reports the part as missing in SAP,
                // naming it.
                Assert.Contains("SAP中不存在物料：" + m, app.Ok(app.Post("/Matnr/SingleSynData", F("selectKey", id))));
            }
        }

        // ---------------- QuoTa (JDE), QuotaListPercept, Zspqa ----------------

        /// <summary>Two JDE quota lines of a new part (suppliers V1 and V2, valid in 2026), synced; the part number.</summary>
        private static string Quotas(AppClient app)
        {
            // Both lines share plant 1000 and one validity year, with quotas 60 and 40, so later
            // tests can pick a supplier's line by LIFNR.
            string m = "Q" + Code(9);
            TestDb.Execute("INSERT INTO JDE_QUOTA (MATERIALNO, WERKSNO, LIFNR, QUPOS, MATERIALNAME, VDATU, BDATU, QUOTE, MENGE) VALUES (@p0, '1000', 'V1', 1, '件', '2026-01-01', '2026-12-31', 60, 6), (@p0, '1000', 'V2', 2, '件', '2026-01-01', '2026-12-31', 40, 4)", m);
            Assert.Contains("同步完成", app.Ok(app.Post("/QuoTa/AllSynData", F())));
            return m;
        }

        [Fact]
        public void QuoTa_sync_from_JDE_and_search_by_dates()
        {
            using (AppClient app = new AppClient(8082))
            {
                Assert.Contains("/QuoTa/GetList", app.Ok(app.Get("/QuoTa/List")));
                string m = Quotas(app);
                JArray rows = Rows(app, "/QuoTa/GetList", "MATERIALNO", m);
                Assert.Equal(2, rows.Count);
                // VDATUTXT is the start date as text in yyyy-MM-dd form.
                Assert.Equal("2026-01-01", (string)rows[0]["VDATUTXT"]);
                // A start-date lower bound one day after the lines start excludes both.
                Assert.Empty(Rows(app, "/QuoTa/GetList", "MATERIALNO", m, "VDATUBEGIN", "2026-01-02"));
                // Using the lines' end date as both bounds still matches them, so the bounds are
                // inclusive.
                Assert.Equal(2, Rows(app, "/QuoTa/GetList", "MATERIALNO", m, "BDATUBEGIN", "2026-12-31", "BDATUEND", "2026-12-31").Count);
                TestDb.Execute("UPDATE JDE_QUOTA SET QUOTE = 70 WHERE MATERIALNO = @p0 AND LIFNR = 'V1'", m);
                // Only one line is selected, yet 2 are reported synced: the sync refreshes every
                // JDE line of the selected row's part.
                Assert.Contains("同步2条", app.Ok(app.Post("/QuoTa/SingleSynData", F("selectKey", (string)rows[0]["QUOTAID"]))));
                Assert.Equal(70, (int)Rows(app, "/QuoTa/GetList", "MATERIALNO", m, "LIFNR", "V1").Single()["QUOTE"]);
                TestDb.Execute("DELETE FROM JDE_QUOTA WHERE MATERIALNO = @p0", m);
                // Without JDE lines the sync names the part that JDE lacks.
                Assert.Contains("JDE中没有零件" + m, app.Ok(app.Post("/QuoTa/SingleSynData", F("selectKey", (string)rows[0]["QUOTAID"]))));
                string blank = AppClient.Unique("q");
                // A quota row with only an id, and no part number, gets the same message without a
                // part.
                TestDb.Execute("INSERT INTO QuoTa (QUOTAID) VALUES (@p0)", blank);
                Assert.Contains("JDE中没有零件", app.Ok(app.Post("/QuoTa/SingleSynData", F("selectKey", blank))));
            }
        }

        [Fact]
        public void QuotaListPercept_pages_and_filters_the_quotas()
        {
            using (AppClient app = new AppClient(8082))
            {
                string m = Quotas(app);
                Assert.Contains("selectItem", app.Ok(app.Get("/QuotaListPercept/QuotaListPercept?kind=materialnolistbyquota&paramList=all")));
                // The term is lower-cased, yet it still finds the upper-case part number. With
                // mode=list the answer is a paged object: page 2 at 1 row per page holds the
                // second supplier, V2, out of total 2.
                JObject page = JObject.Parse(app.Ok(app.Post("/QuotaListPercept/GetPerceptData?kind=materialnolistbyquota&paramList=all&mode=list&term=" + m.ToLower(), F("page", "2", "rows", "1"))));
                Assert.Equal(2, (int)page["total"]);
                Assert.Equal("V2", (string)page["rows"].Single()["LIFNR"]);
                // Without mode the answer is a plain array. With paramList set to the part, both
                // of its lines come back.
                Assert.Equal(2, JArray.Parse(app.Ok(app.Get("/QuotaListPercept/GetPerceptData?kind=materialnolistbyquota&paramList=" + m + "&term=" + m))).Count);
                Assert.Empty(JArray.Parse(app.Ok(app.Get("/QuotaListPercept/GetPerceptData?kind=materialnolistbyquota&paramList=none&term=" + m))));
            }
        }

        [Fact]
        public void Zspqa_add_edit_delete_and_its_rules()
        {
            using (AppClient app = new AppClient(8082))
            {
                string m = Quotas(app);
                string q = (string)Rows(app, "/QuoTa/GetList", "MATERIALNO", m, "LIFNR", "V1").Single()["QUOTAID"];
                Assert.Contains("/Zspqa/GetList", app.Ok(app.Get("/Zspqa/ZspqaList")));
                Assert.Contains("QuotaListPercept", app.Ok(app.Get("/Zspqa/ZspqaEdit")));
                // Index 2 of the month list is the third month, shown as "3月".
                Assert.Equal("3月", (string)JArray.Parse(app.Ok(app.Get("/Zspqa/GetMonthList")))[2]["Text"]);
                // Month 03 with dates inside the quota's validity is accepted. The row then shows
                // the quota's supplier V1.
                Assert.Contains("保存成功", app.Ok(app.Post("/Zspqa/ZspqaSave", F("QUOTAID", q, "MONTH", "03", "VDATU", "2026-03-01", "BDATU", "2026-03-31"))));
                JObject row = (JObject)Rows(app, "/Zspqa/GetList", "MATERIALNO", m).Single();
                Assert.Equal("V1", (string)row["LIFNR"]);
                Assert.Equal("2026-03-01", (string)row["VDATUTXT"]);
                string id = (string)row["ZSPQAID"];
                Assert.Contains("2026-03-31", app.Ok(app.Get("/Zspqa/ZspqaEdit?ID=" + id)));
                // Posting the ZSPQAID updates the row with narrower dates.
                Assert.Contains("保存成功", app.Ok(app.Post("/Zspqa/ZspqaSave", F("ZSPQAID", id, "QUOTAID", q, "MONTH", "03", "VDATU", "2026-03-02", "BDATU", "2026-03-30"))));
                Assert.Equal("2026-03-30", (string)Rows(app, "/Zspqa/GetList", "MATERIALNO", m).Single()["BDATUTXT"]);

                // A second special quota for the same quota and month is refused.
                Assert.Contains("该配额在03月已有特殊配额", app.Ok(app.Post("/Zspqa/ZspqaSave", F("QUOTAID", q, "MONTH", "03", "VDATU", "2026-03-01", "BDATU", "2026-03-31"))));
                Assert.Contains("有效起始日期不能大于有效截止日期", app.Ok(app.Post("/Zspqa/ZspqaSave", F("QUOTAID", q, "MONTH", "04", "VDATU", "2026-04-30", "BDATU", "2026-04-01"))));
                // A start date before the quota's validity is refused, even when the end is valid.
                Assert.Contains("特殊配额的有效期须在配额有效期内", app.Ok(app.Post("/Zspqa/ZspqaSave", F("QUOTAID", q, "MONTH", "04", "VDATU", "2025-12-01", "BDATU", "2026-04-01"))));
                Assert.Contains("请选择配额", app.Ok(app.Post("/Zspqa/ZspqaSave", F("QUOTAID", "", "MONTH", "04", "VDATU", "2026-04-01", "BDATU", "2026-04-30"))));
                // Month 13 is refused with the choose-a-month message, the same as a missing month
                // would be.
                Assert.Contains("请选择月份", app.Ok(app.Post("/Zspqa/ZspqaSave", F("QUOTAID", q, "MONTH", "13", "VDATU", "2026-04-01", "BDATU", "2026-04-30"))));

                Assert.Contains("删除成功", app.Ok(app.Post("/Zspqa/ZspqaDelete", F("selectKey", id))));
                Assert.Empty(Rows(app, "/Zspqa/GetList", "MATERIALNO", m));
            }
        }

        [Fact]
        public void Zspqa_export_import_and_template()
        {
            using (AppClient app = new AppClient(8082))
            {
                string m = Quotas(app);
                string[] head = { "零件号", "工厂编号", "供应商代码", "月份", "有效起始日期", "有效截止日期" };
                Assert.Equal(head[5], Export(app, "/Zspqa/GetTemplate").GetRow(0).GetCell(5).StringCellValue);
                // Rows name the quota by part, plant and supplier. Both are new, so the page
                // reports 2 added.
                Assert.Contains("新增2条，更新0条", Import(app, "/Zspqa/ImportExcel", head, new[] { m, "1000", "V1", "03", "2026-03-01", "2026-03-31" }, new[] { m, "1000", "V2", "03", "2026-03-01", "2026-03-31" }));
                // The same quota and month again updates the V1 row instead of adding one.
                Assert.Contains("新增0条，更新1条", Import(app, "/Zspqa/ImportExcel", head, new[] { m, "1000", "V1", "03", "2026-03-05", "2026-03-25" }));
                // The first row's part has no quota. The second ends in the following year, past
                // the quota's validity. Both fail, and the result page links back to the list with
                // callBack=true.
                string page = Import(app, "/Zspqa/ImportExcel", head, new[] { m + "X", "1000", "V1", "03", "2026-03-05", "2026-03-25" }, new[] { m, "1000", "V2", "04", "2026-04-05", "2027-03-25" });
                Assert.Contains("失败2条", page);
                Assert.Contains("配额不存在", page);
                Assert.Contains("/Zspqa/ZspqaList?callBack=true", page);
                JArray rows = Rows(app, "/Zspqa/GetList", "MATERIALNO", m);
                Assert.Equal(2, rows.Count);
                // V1's start date is the one from the second import, so the update took effect.
                Assert.Equal("2026-03-05", rows.First(r => (string)r["LIFNR"] == "V1")["VDATUTXT"]);
                ISheet sheet = Export(app, "/Zspqa/ExportExcel", "MATERIALNO", m, "selectKey", (string)rows[0]["ZSPQAID"]);
                Assert.Equal(1, sheet.LastRowNum);
                Assert.Equal(2, Export(app, "/Zspqa/ExportExcel", "MATERIALNO", m, "selectKey", "").LastRowNum);
            }
        }

        // ---------------- SourceList (SAP) ----------------

        [Fact]
        public void SourceList_sync_from_SAP_and_into_the_part_table()
        {
            using (AppClient app = new AppClient(8082))
            {
                string m = "S" + Code(9);
                // One SAP source-list line with supplier V9 and an end date late in the year.
                TestDb.Execute("INSERT INTO SAP_EORD (MATNR, ZEORD, MAKTX, VDATU, BDATU, LIFNR, EBELN, EBELP) VALUES (@p0, '1', '源件', '2026-02-01', '2026-12-31', 'V9', '4500', '10')", m);
                Assert.Contains("/SourceList/GetList", app.Ok(app.Get("/SourceList/List")));
                Assert.Contains("同步完成", app.Ok(app.Post("/SourceList/AllSynData", F())));
                JObject row = (JObject)Rows(app, "/SourceList/GetList", "MATERIALNO", m).Single();
                Assert.Equal("V9", (string)row["LIFNR"]);
                // An upper bound on the start date that falls before the line starts excludes it.
                Assert.Empty(Rows(app, "/SourceList/GetList", "MATERIALNO", m, "VDATUEND", "2026-01-31"));
                // Single sync of a source-list row adds its part to the Material table. A second
                // run only reports that the part is already there.
                Assert.Contains("已新增到物料表", app.Ok(app.Post("/SourceList/SingleSynData", F("selectKey", (string)row["SOURCELISTID"]))));
                Assert.Contains("已在物料表中", app.Ok(app.Post("/SourceList/SingleSynData", F("selectKey", (string)row["SOURCELISTID"]))));
                // Exactly one Material row with SAP's text, so the second sync inserted nothing.
                Assert.Equal(1L, System.Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM Material WHERE MATERIALNO = @p0 AND MATERIALNAME = '源件'", m)));
                // After the sync the source-list row is linked to the new Material row.
                Assert.False(string.IsNullOrEmpty((string)Rows(app, "/SourceList/GetList", "MATERIALNO", m).Single()["MATERIALID"]));
                Assert.Contains("请选择要同步的货源清单", app.Ok(app.Post("/SourceList/SingleSynData", F("selectKey", ""))));
                string empty = AppClient.Unique("sl");
                TestDb.Execute("INSERT INTO SourceList (SOURCELISTID, FLGDEL) VALUES (@p0, '0')", empty);
                // A source-list row without a part number is refused with its own message.
                Assert.Contains("该货源清单没有零件号", app.Ok(app.Post("/SourceList/SingleSynData", F("selectKey", empty))));
            }
        }

        // ---------------- CKDBatchPriority ----------------

        /// <summary>A new plant (Factory row): its id and number.</summary>
        private static string[] Plant()
        {
            // The id comes from Unique and the number from 4 random hex characters, so each test
            // gets its own plant and its own priority sequence.
            string id = AppClient.Unique("w"), no = Code(4);
            TestDb.Execute("INSERT INTO Factory (WerksId, WerksNo, WerksName, FlgDel) VALUES (@p0, @p1, '测试厂', '0')", id, no);
            return new[] { id, no };
        }

        private static List<string> Order(AppClient app, string werksNo)
        {
            // Each entry is the filter text followed by its priority, in list order, such as "A1".
            return Rows(app, "/CKDBatchPriority/GetList", "WERKSNO", werksNo).Select(r => (string)r["FILTERSTRING"] + (int)r["PRIORITY"]).ToList();
        }

        [Fact]
        public void CKDBatchPriority_add_edit_move_delete()
        {
            using (AppClient app = new AppClient(8082))
            {
                string[] w = Plant();
                // The list page fills its plant select from the factory combo source.
                Assert.Contains("qmLoadCombo(document.querySelector('#searchForm select[name=WERKSID]'), '/Dict/GetFactoryComBoxDataSource')", app.Ok(app.Get("/CKDBatchPriority/CKDBatchPriorityList")));
                Assert.Contains("GetFactoryComBoxDataSource", app.Ok(app.Get("/CKDBatchPriority/CKDBatchPriorityEdit")));
                Assert.Contains(w[0], app.Ok(app.Get("/Dict/GetFactoryComBoxDataSource")));
                Assert.Contains("批次号", app.Ok(app.Get("/Dict/GetFixedComboxSource?kind=FilterType")));
                // Every save posts PRIORITY 0, yet the test expects A1, B2, C3: a new row gets the
                // next priority in its plant.
                foreach (string f in new[] { "A", "B", "C" })
                    Assert.Contains("parent.List(1)", app.Ok(app.Post("/CKDBatchPriority/Save", F("FILTERTYPE", "1", "FILTERSTRING", f, "PRIORITY", "0", "WERKSID", w[0]))));
                Assert.Equal(new[] { "A1", "B2", "C3" }, Order(app, w[1]));
                // Searching by plant id finds the same 3 rows as searching by plant number.
                Assert.Equal(3, Rows(app, "/CKDBatchPriority/GetList", "WERKSID", w[0]).Count);
                // The same filter text within one plant is refused, on insert here and on edit
                // below.
                Assert.Contains("编号已存在", app.Ok(app.Post("/CKDBatchPriority/Save", F("FILTERTYPE", "1", "FILTERSTRING", "A", "WERKSID", w[0]))));
                JArray rows = Rows(app, "/CKDBatchPriority/GetList", "WERKSNO", w[1]);
                string a = (string)rows[0]["CKDBATCHPRIORITYID"], c = (string)rows[2]["CKDBATCHPRIORITYID"];
                Assert.Contains("编号已存在", app.Ok(app.Post("/CKDBatchPriority/Save", F("CKDBATCHPRIORITYID", c, "FILTERTYPE", "1", "FILTERSTRING", "B", "WERKSID", w[0]))));
                Assert.Contains("测试厂", app.Ok(app.Get("/CKDBatchPriority/CKDBatchPriorityEdit?CKDBATCHPRIORITYID=" + a)));

                // Forward swaps C with the row above it: A1 B2 C3 becomes A1 C2 B3.
                app.Ok(app.Post("/CKDBatchPriority/Forward", F("selectKey", c)));
                Assert.Equal(new[] { "A1", "C2", "B3" }, Order(app, w[1]));
                Assert.Contains("已经是第一个了", app.Ok(app.Post("/CKDBatchPriority/Forward", F("selectKey", a))));
                // Backone swaps A with the row below it: A1 C2 B3 becomes C1 A2 B3. A second
                // Backone makes A last, so a third one is refused.
                app.Ok(app.Post("/CKDBatchPriority/Backone", F("selectKey", a)));
                Assert.Equal(new[] { "C1", "A2", "B3" }, Order(app, w[1]));
                app.Ok(app.Post("/CKDBatchPriority/Backone", F("selectKey", a)));
                Assert.Contains("已经是最后一个了", app.Ok(app.Post("/CKDBatchPriority/Backone", F("selectKey", a))));
                // An unknown id makes the move fail with a message, not an error status.
                Assert.Contains("前移失败", app.Ok(app.Post("/CKDBatchPriority/Forward", F("selectKey", "nokey"))));

                // C is changed to filter type 2 with text P1. The list then shows type 2's name in
                // FILTERTYPECONTENT.
                app.Ok(app.Post("/CKDBatchPriority/Save", F("CKDBATCHPRIORITYID", c, "FILTERTYPE", "2", "FILTERSTRING", "P1", "PRIORITY", "1", "WERKSID", w[0])));
                Assert.Equal("零件号", (string)Rows(app, "/CKDBatchPriority/GetList", "WERKSNO", w[1], "FILTERSTRING", "P1").Single()["FILTERTYPECONTENT"]);
                Rows(app, "/CKDBatchPriority/GetList", "WERKSNO", w[1]);
                // Deleting several rows answers with the list page, which keeps the plant number
                // in its search field.
                Assert.Contains("value=\"" + w[1] + "\"", app.Ok(app.Post("/CKDBatchPriority/Delete", F("selectKey", a + ":" + c))));
                // B keeps priority 2 after A and C are deleted, so the remaining rows are not
                // renumbered.
                Assert.Equal(new[] { "B2" }, Order(app, w[1]));
                // A save without a plant ends in a 500.
                Assert.Equal(HttpStatusCode.InternalServerError, app.Post("/CKDBatchPriority/Save", F("FILTERTYPE", "1", "FILTERSTRING", "X", "WERKSID", "")).StatusCode);
            }
        }

        [Fact]
        public void CKDBatchPriority_export_import_and_template()
        {
            using (AppClient app = new AppClient(8082))
            {
                string[] w = Plant();
                string[] head = { "工厂", "筛选类型", "筛选内容", "优先级", "激活状态" };
                Assert.Equal("筛选内容", Export(app, "/CKDBatchPriority/GetTemplate").GetRow(0).GetCell(2).StringCellValue);
                // The filter type may be given by name or by number ("3"), and an empty priority
                // is accepted on import.
                Assert.Contains("新增2条，更新0条", Import(app, "/CKDBatchPriority/ImportExcel", head, new[] { w[1], "批次号", "X1", "", "1" }, new[] { w[1], "3", "V9", "", "1" }));
                // X1 exists and is updated to inactive ("0"). The unknown plant and filter type 9
                // each fail their row.
                string page = Import(app, "/CKDBatchPriority/ImportExcel", head, new[] { w[1], "1", "X1", "7", "0" }, new[] { "NOPL", "1", "X2", "", "" }, new[] { w[1], "9", "X3", "", "" });
                Assert.Contains("新增0条，更新1条，失败2条", page);
                Assert.Contains("工厂不存在", page);
                Assert.Contains("筛选类型不存在", page);
                JArray rows = Rows(app, "/CKDBatchPriority/GetList", "WERKSNO", w[1]);
                Assert.Equal("0", (string)rows.First(r => (string)r["FILTERSTRING"] == "X1")["ISACTIVE"]);
                ISheet sheet = Export(app, "/CKDBatchPriority/ExportExcel", "WERKSNO", w[1], "selectKey", (string)rows[0]["CKDBATCHPRIORITYID"]);
                Assert.Equal(1, sheet.LastRowNum);
                Assert.Equal(2, Export(app, "/CKDBatchPriority/ExportExcel", "WERKSNO", w[1]).LastRowNum);
                // An empty file name ends in a 500.
                Assert.Equal(HttpStatusCode.InternalServerError, app.Post("/CKDBatchPriority/ImportExcel", F("fileName", "")).StatusCode);
            }
        }

        // ---------------- MotherSonRelation ----------------

        /// <summary>New master rows: mother car, two son cars, plant, warehouse, line and part; their ids and codes.</summary>
        private static Dictionary<string, string> Carts()
        {
            // One random code u marks every row of the set. The plant number is its first 4
            // characters, stored as "wno".
            string u = Code(6);
            // lid and cid are GUIDs: the line's and the warehouse's ids, while "l" and "c" are
            // their codes.
            Dictionary<string, string> d = F("m", "m" + u, "s1", "s1" + u, "s2", "s2" + u, "w", "w" + u, "c", "c" + u, "l", "l" + u, "lid", Guid.NewGuid().ToString(), "p", "p" + u, "cid", Guid.NewGuid().ToString());
            TestDb.Execute("INSERT INTO MotherCarType (MOTHERCARTYPEID, MOTHERCARTYPENO, FLGDEL) VALUES (@p0, @p0, '0')", d["m"]);
            TestDb.Execute("INSERT INTO SonCarType (SONCARTYPEID, SONCARTYPENO, FLGDEL) VALUES (@p0, @p0, '0'), (@p1, @p1, '0')", d["s1"], d["s2"]);
            TestDb.Execute("INSERT INTO Factory (WerksId, WerksNo, FlgDel) VALUES (@p0, @p1, '0')", d["w"], u.Substring(0, 4));
            // The warehouse is a Corp row, and its CORPCODE is what the relation search filters
            // on.
            TestDb.Execute("INSERT INTO Corp (CORPID, CORPCODE, FLGDEL) VALUES (@p0, @p1, '0')", d["cid"], d["c"]);
            TestDb.Execute("INSERT INTO Line (LINEID, LINENO, CORPID, FLGDEL) VALUES (@p0, @p1, @p2, '0')", d["lid"], d["l"], d["cid"]);
            // The part's id and number are the same value.
            TestDb.Execute("INSERT INTO Material (MATERIALID, MATERIALNO, MATERIALNAME, WERKSID, FLGDEL) VALUES (@p0, @p0, '件', @p1, '0')", d["p"], d["w"]);
            d["wno"] = u.Substring(0, 4);
            return d;
        }

        private static Dictionary<string, string> Relation(Dictionary<string, string> d, string son, string side)
        {
            // An empty MSID makes this an insert. side is the CAROPEN value: 1 shows as "左开", 3 as
            // "双开".
            return F("MSID", "", "MOTHERCARTYPEID", d["m"], "SONCARTYPEID", son, "CORPID", d["cid"], "LINEID", d["lid"], "WERKSID", d["w"], "MATERIALID", d["p"], "CAROPEN", side, "REMARK", "r");
        }

        [Fact]
        public void MotherSonRelation_add_edit_delete_with_its_cascades()
        {
            using (AppClient app = new AppClient(8082))
            {
                Dictionary<string, string> d = Carts();
                string list = app.Ok(app.Get("/MotherSonRelation/MotherSonRelationList"));
                Assert.Contains("/MotherSonRelation/GetList", list);
                Assert.Contains("GetMotherCarComBoxDataSource", app.Ok(app.Get("/MotherSonRelation/MotherSonRelationEdit")));
                // The returned markup's combo URL carries the corp id under the parameter name
                // cropId.
                Assert.Contains("cropId=" + d["cid"], app.Ok(app.Get("/MotherSonRelation/UpdateDivLine?corpID=" + d["cid"])));
                Assert.Contains("werksID=" + d["w"], app.Ok(app.Get("/MotherSonRelation/UpdateDivMat?werksID=" + d["w"])));
                Assert.Contains(d["l"], app.Ok(app.Get("/Dict/GetLineComBoxDataSource?cropId=" + d["cid"])));
                Assert.Contains(d["p"], app.Ok(app.Get("/Dict/GetMaterialByIdComBoxDataSource?werksID=" + d["w"])));
                foreach (string url in new[] { "/Dict/GetMotherCarComBoxDataSource", "/Dict/GetSonCarComBoxDataSource", "/Dict/GetCorpComBoxDataSource", "/Dict/GetFixedComboxSource?kind=CarOpen" })
                    Assert.NotEmpty(JArray.Parse(app.Ok(app.Get(url))));

                Assert.Contains("parent.List(1)", app.Ok(app.Post("/MotherSonRelation/MotherSonRelationSave", Relation(d, d["s1"], "1"))));
                Assert.Contains("parent.List(1)", app.Ok(app.Post("/MotherSonRelation/MotherSonRelationSave", Relation(d, d["s2"], "1"))));
                // The same mother car and son car with another opening side counts as an existing
                // relation.
                Assert.Contains("子母车关联关系已存在", app.Ok(app.Post("/MotherSonRelation/MotherSonRelationSave", Relation(d, d["s1"], "2"))));
                // the warehouse search select offers the code the service filters on, not the id
                JToken corp = JArray.Parse(app.Ok(app.Get(Regex.Match(list, "name=\"CORPCODE\" data-url=\"([^\"]+)\"").Groups[1].Value))).Single(o => ((string)o["Text"]).StartsWith(d["c"]));
                // The option's ID is the warehouse code itself, not the Corp row's id.
                Assert.Equal(d["c"], (string)corp["ID"]);
                // Searching with the Corp id therefore finds nothing.
                Assert.Empty(Rows(app, "/MotherSonRelation/GetList", "CORPCODE", d["cid"]));
                JArray rows = Rows(app, "/MotherSonRelation/GetList", "CORPCODE", (string)corp["ID"]);
                Assert.Equal(2, rows.Count);
                JObject one = (JObject)rows.First(r => (string)r["SONCARTYPEID"] == d["s1"]);
                Assert.Equal(d["l"], (string)one["LINENO"]);
                Assert.Equal("左开", (string)one["CAROPENNAME"]);
                string id = (string)one["MSID"], other = (string)rows.First(r => (string)r["SONCARTYPEID"] == d["s2"])["MSID"];
                // The edit page takes the relation id as BINID and preselects the line through
                // data-value.
                Assert.Contains("data-value=\"" + d["lid"] + "\"", app.Ok(app.Get("/MotherSonRelation/MotherSonRelationEdit?BINID=" + id)));
                Dictionary<string, string> edit = Relation(d, d["s1"], "3");
                edit["MSID"] = id;
                app.Ok(app.Post("/MotherSonRelation/MotherSonRelationSave", edit));
                Assert.Equal("双开", (string)Rows(app, "/MotherSonRelation/GetList", "CORPCODE", d["c"], "SONCARTYPENO", d["s1"]).Single()["CAROPENNAME"]);
                edit["SONCARTYPEID"] = d["s2"];
                // Moving the s1 relation onto s2, which already has a relation with this mother
                // car, is refused.
                Assert.Contains("子母车关联关系已存在", app.Ok(app.Post("/MotherSonRelation/MotherSonRelationSave", edit)));
                Dictionary<string, string> bad = Relation(d, d["s1"], "1");
                bad["LINEID"] = "";
                // A save without a line ends in a 500.
                Assert.Equal(HttpStatusCode.InternalServerError, app.Post("/MotherSonRelation/MotherSonRelationSave", bad).StatusCode);

                Assert.Contains("id=\"grid\"", app.Ok(app.Post("/MotherSonRelation/MSRDelete", F("selectKey", id + ":" + other))));
                Assert.Empty(Rows(app, "/MotherSonRelation/GetList", "CORPCODE", d["c"]));
            }
        }

        [Fact]
        public void MotherSonRelation_export_import_and_template()
        {
            using (AppClient app = new AppClient(8082))
            {
                Dictionary<string, string> d = Carts();
                string[] head = { "母车型号", "子车型号", "零件号", "工厂", "仓库", "路线", "开口方向", "备注" };
                Assert.Equal("路线", Export(app, "/MotherSonRelation/GetTemplate").GetRow(0).GetCell(5).StringCellValue);
                // The opening side may be given by name or by number ("2"). The warehouse is given
                // by code and the plant by number.
                Assert.Contains("新增2条，更新0条", Import(app, "/MotherSonRelation/ImportExcel", head, new[] { d["m"], d["s1"], d["p"], d["wno"], d["c"], d["l"], "左开", "a" }, new[] { d["m"], d["s2"], d["p"], d["wno"], d["c"], d["l"], "2", "b" }));
                // The s1 row updates to "右开". An unknown line and an unknown side name each fail
                // their row.
                string page = Import(app, "/MotherSonRelation/ImportExcel", head, new[] { d["m"], d["s1"], d["p"], d["wno"], d["c"], d["l"], "右开", "c" }, new[] { d["m"], d["s2"], d["p"], d["wno"], d["c"], "NOLINE", "1", "" }, new[] { d["m"], d["s2"], d["p"], d["wno"], d["c"], d["l"], "上开", "" });
                Assert.Contains("新增0条，更新1条，失败2条", page);
                Assert.Contains("路线不存在", page);
                Assert.Contains("开口方向不存在", page);
                JArray rows = Rows(app, "/MotherSonRelation/GetList", "CORPCODE", d["c"]);
                Assert.Equal("右开", (string)rows.First(r => (string)r["SONCARTYPEID"] == d["s1"])["CAROPENNAME"]);
                ISheet sheet = Export(app, "/MotherSonRelation/ExportExcel", "CORPCODE", d["c"], "selectKey", (string)rows[0]["MSID"]);
                Assert.Equal(1, sheet.LastRowNum);
                Assert.Equal(2, Export(app, "/MotherSonRelation/ExportExcel", "CORPCODE", d["c"], "selectKey", "").LastRowNum);
            }
        }

        // ---------------- UtenSil ----------------

        [Fact]
        public void UtenSil_add_edit_delete_and_fixtures_in_use_stay()
        {
            using (AppClient app = new AppClient(8082))
            {
                // Six characters, the fixture number's limit, as the import's length message
                // shows.
                string a = Code(6), b = Code(6);
                Assert.Contains("/UtenSil/GetList", app.Ok(app.Get("/UtenSil/UtenSilList")));
                Assert.Contains("/UtenSil/SingleTableSave", app.Ok(app.Get("/UtenSil/UtenSilEdit")));
                Assert.Contains("parent.List(1)", app.Ok(app.Post("/UtenSil/SingleTableSave", F("UTENSILNO", a, "UTENSILNAME", "器具甲"))));
                Assert.Contains("parent.List(1)", app.Ok(app.Post("/UtenSil/SingleTableSave", F("UTENSILNO", b, "UTENSILNAME", "器具乙"))));
                Assert.Contains("自制件器具编号已存在", app.Ok(app.Post("/UtenSil/SingleTableSave", F("UTENSILNO", a, "UTENSILNAME", "x"))));
                string idA = (string)Rows(app, "/UtenSil/GetList", "UTENSILNO", a).Single()["UTENSILID"], idB = (string)Rows(app, "/UtenSil/GetList", "UTENSILNO", b).Single()["UTENSILID"];
                Assert.Contains("器具甲", app.Ok(app.Get("/UtenSil/UtenSilEdit?UTENSILID=" + idA)));
                app.Ok(app.Post("/UtenSil/SingleTableSave", F("UTENSILID", idA, "UTENSILNO", a, "UTENSILNAME", "器具甲改", "REMARK", "备")));
                Assert.Equal("器具甲改", (string)Rows(app, "/UtenSil/GetList", "UTENSILNO", a).Single()["UTENSILNAME"]);
                // Renaming fixture a to b's number on edit is refused as well.
                Assert.Contains("自制件器具编号已存在", app.Ok(app.Post("/UtenSil/SingleTableSave", F("UTENSILID", idA, "UTENSILNO", b, "UTENSILNAME", "x"))));

                // An HMaterial row referencing fixture b marks it as in use.
                TestDb.Execute("INSERT INTO HMaterial (HMATERIALID, UTENSILID) VALUES (@p0, @p1)", AppClient.Unique("h"), idB);
                // Deleting a and b together names b as in use by a part. a is still deleted, and b
                // stays.
                Assert.Contains("器具" + b + "已被自制件零件使用，不能删除", app.Ok(app.Post("/UtenSil/SingleTableDelete", F("selectKey", idA + ":" + idB))));
                Assert.Empty(Rows(app, "/UtenSil/GetList", "UTENSILNO", a));
                Assert.Single(Rows(app, "/UtenSil/GetList", "UTENSILNO", b));
            }
        }

        [Fact]
        public void UtenSil_export_import_and_template()
        {
            using (AppClient app = new AppClient(8082))
            {
                string a = Code(6), b = Code(6);
                string[] head = { "器具", "器具名称", "备注" };
                Assert.Equal("器具名称", Export(app, "/UtenSil/GetTemplate").GetRow(0).GetCell(1).StringCellValue);
                // Both numbers are new, so the page reports 2 added.
                Assert.Contains("新增2条，更新0条", Import(app, "/UtenSil/ImportExcel", head, new[] { a, "甲", "" }, new[] { b, "乙", "r" }));
                // a is updated. "TOOLONG1" has 8 characters, over the 6 allowed, and fails.
                string page = Import(app, "/UtenSil/ImportExcel", head, new[] { a, "甲改", "" }, new[] { "TOOLONG1", "x", "" });
                Assert.Contains("新增0条，更新1条，失败1条", page);
                Assert.Contains("器具编号不能超过6位", page);
                Assert.Equal("甲改", (string)Rows(app, "/UtenSil/GetList", "UTENSILNO", a).Single()["UTENSILNAME"]);
                string idA = (string)Rows(app, "/UtenSil/GetList", "UTENSILNO", a).Single()["UTENSILID"];
                // The name search matches only a, and the selection keeps the export to that one
                // row.
                ISheet sheet = Export(app, "/UtenSil/ExportExcel", "UTENSILNAME", "甲改", "selectKey", idA);
                Assert.Equal(a, sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal(1, sheet.LastRowNum);
            }
        }
    }
}
