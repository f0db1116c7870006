/*
 * Integration tests that drive the web app on port 8082 over HTTP and also change its database
 * directly through TestDb, either to seed rows the pages read or to alter them between calls. Each
 * test logs in through Md, creates records under fresh codes from AppClient.Unique, and reads
 * their generated ids back from grid searches before it edits, exports or deletes them. Form turns
 * key/value pairs into posted fields. Grid and Row read JSON list rows, Sheet opens an exported
 * .xls, and Import builds a workbook, uploads it, then imports the uploaded file. Shared rows such
 * as the 'i4-w1' plant and the 'i4-s1'/'i4-s3' part categories are inserted with INSERT IGNORE, so
 * every test that needs them can run in any order and more than once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace TELVENEX.Tests
{
    /// <summary>MD web (8082): source list, CKD stock, cargo types, warehouses, C-pack places, cart types, lines, parts.</summary>
    public class MDWarehouseTests
    {
        /// <summary>
        /// Port passed to the AppClient constructor in Md.
        /// </summary>
        private const int MD = 8082;

        /// <summary>
        /// Builds the posted fields from alternating names and values: ("a","1","b","2") gives a=1,
        /// b=2. A repeated name keeps its last value. An odd count throws on the missing value, and
        /// no arguments give an empty form, which is used for posts that take no fields.
        /// </summary>
        private static Dictionary<string, string> Form(params string[] pairs)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2) d[pairs[i]] = pairs[i + 1];
            return d;
        }

        /// <summary>The grid rows of a GetList post with the search fields given.</summary>
        private static JArray Grid(AppClient app, string url, params string[] search)
        {
            // Paging is added after the search fields, so it overrides any search field with the
            // same name. Only the first 50 matching rows come back, and the tests keep their
            // searches narrow by using unique codes.
            Dictionary<string, string> f = Form(search);
            f["page"] = "1"; f["rows"] = "50";
            return (JArray)JObject.Parse(app.Ok(app.Post(url, f, true)))["rows"];
        }

        /// <summary>The one grid row whose field equals value (the search matches with LIKE).</summary>
        private static JObject Row(AppClient app, string url, string field, string value)
        {
            // The server search also returns codes that merely contain the value, so "AB12" would
            // also bring back "AB123". The exact filter removes those, and Single throws unless
            // exactly one row is left.
            return (JObject)Grid(app, url, field, value).Single(r => (string)r[field] == value);
        }

        /// <summary>
        /// Reads the whole body synchronously and opens it as a binary .xls (HSSF) workbook.
        /// LastRowNum is zero-based, so a header plus n data rows gives n, and the export checks
        /// below count data rows that way.
        /// </summary>
        private static ISheet Sheet(HttpResponseMessage res) { return new HSSFWorkbook(new MemoryStream(res.Content.ReadAsByteArrayAsync().Result)).GetSheetAt(0); }

        /// <summary>An .xls of the captions and rows given, uploaded and posted to the controller's ImportExcel; the answer page.</summary>
        private static string Import(AppClient app, string controller, string[] captions, params string[][] rows)
        {
            // The captions go in row 0 and each data row follows in order.
            HSSFWorkbook wb = new HSSFWorkbook();
            ISheet sheet = wb.CreateSheet("s");
            // Prepends the caption row to the data rows so one loop writes every row of the sheet.
            string[][] all = new[] { captions }.Concat(rows).ToArray();
            for (int r = 0; r < all.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                // Every cell is written as a string, so numbers such as "1" or "30" reach the
                // importer as text cells.
                for (int c = 0; c < all[r].Length; c++) row.CreateCell(c).SetCellValue(all[r][c]);
            }
            MemoryStream ms = new MemoryStream();
            wb.Write(ms);
            MultipartFormDataContent upload = new MultipartFormDataContent();
            // The workbook goes up as form part "file" with the name import.xls.
            upload.Add(new ByteArrayContent(ms.ToArray()), "file", "import.xls");
            // The answer text of the upload is used as the fileName for ImportExcel, so the upload
            // must finish before the import post is sent.
            string saved = app.Ok(app.Post("/" + controller + "/UploadFile", upload, true));
            return app.Ok(app.Post("/" + controller + "/ImportExcel", Form("fileName", saved)));
        }

        /// <summary>
        /// Each test opens its own client and logs in as i4tester before any other request; callers
        /// dispose it through using.
        /// </summary>
        private static AppClient Md()
        {
            // Connects to the app at the port held in MD.
            AppClient app = new AppClient(MD);
            app.Ok(app.Post("/Account/Login", Form("userName", "i4tester")));
            return app;
        }

        // ---- Index pages and the required inputs of the edit forms ----

        [Fact]
        public void Index_pages_link_to_their_list_pages()
        {
            // Each Index page must contain at least one link whose href starts with its own
            // controller path.
            using (AppClient app = Md())
                foreach (string c in new[] { "Corp", "CpackPlaceMat", "HMatSendPlace", "Line", "MatLowerUpper", "Material", "MaterialForPAD", "MaterialSort", "Zspqa", "UtenSil", "StorageArea", "StorageBin", "MatstorageBinstation", "WorkStation", "Placedis", "RequestType", "ReturnReason" })
                    Assert.Contains("<a href=\"/" + c + "/", app.Ok(app.Get("/" + c + "/Index")));
        }

        [Fact]
        public void Edit_forms_require_the_fields_the_model_requires()
        {
            using (AppClient app = Md())
            {
                // [^>]* cannot cross a '>', so the name and required="required" must sit in the
                // same tag, with name first.
                foreach (string[] f in new[] { new[] { "/Corp/Edit", "CORPCODE" }, new[] { "/Line/LineEdit", "LINENO" }, new[] { "/HMatSendPlace/HMatSendPlaceEdit", "SENDPLACENO" }, new[] { "/DictMotherCarType/MotherCarTypeEdit", "MOTHERCARTYPENO" }, new[] { "/DictSonCarType/SonCarTypeEdit", "SONCARTYPENO" } })
                    Assert.Matches("name=\"" + f[1] + "\"[^>]*required=\"required\"", app.Ok(app.Get(f[0])));
                // Negative checks: the optional REMARK field carries no required attribute, and
                // the CORPCODE search box on the list page is not required either.
                Assert.DoesNotMatch("name=\"REMARK\"[^>]*required", app.Ok(app.Get("/Corp/Edit")));
                Assert.DoesNotMatch("name=\"CORPCODE\"[^>]*required", app.Ok(app.Get("/Corp/List")));
            }
        }

        // ---- BESI source list and CKD stock: synced from the SAP stand-in ----

        [Fact]
        public void Besi_sync_all_then_single_follows_the_sap_quota()
        {
            // Seeds two quota lines for a new material and checks that a full sync folds them into
            // one grid row.
            using (AppClient app = Md())
            {
                string mat = AppClient.Unique("B");
                // ZEILE 1 and 2 hold quotas 60 and 40, and after the sync they appear as QUOTE1
                // and QUOTE2 on one row.
                TestDb.Execute("INSERT INTO SAP_QUOTA VALUES (@p0,'1000',1,'2026-01-01','2026-12-31','60','100'),(@p0,'1000',2,'2026-01-01','2026-12-31','40','50')", mat);
                Assert.Contains("同步完成", app.Ok(app.Post("/BESI/AllSynData", Form())));
                JObject row = (JObject)Grid(app, "/BESI/GetList", "MATERIALNO", mat).Single();
                Assert.Equal("60", (string)row["QUOTE1"]);
                Assert.Equal("40", (string)row["QUOTE2"]);

                TestDb.Execute("UPDATE SAP_QUOTA SET QUOTE = '70' WHERE MATNR = @p0 AND ZEILE = 1", mat);
                Assert.Contains("同步成功", app.Ok(app.Post("/BESI/SingleSynData", Form("selectKey", (string)row["BESIID"]))));
                Assert.Equal("70", (string)Grid(app, "/BESI/GetList", "MATERIALNO", mat).Single()["QUOTE1"]);

                // With every quota line gone, the single sync of the same BESIID removes the row
                // instead of updating it.
                TestDb.Execute("DELETE FROM SAP_QUOTA WHERE MATNR = @p0", mat);
                Assert.Contains("已删除", app.Ok(app.Post("/BESI/SingleSynData", Form("selectKey", (string)row["BESIID"]))));
                Assert.Empty(Grid(app, "/BESI/GetList", "MATERIALNO", mat));
            }
        }

        /// <summary>
        /// Two storage locations of one material become two stock rows. The single sync is then
        /// given both ids at once and must update one row and remove the other.
        /// </summary>
        [Fact]
        public void Ckd_stock_sync_all_then_selected_rows()
        {
            using (AppClient app = Md())
            {
                string mat = AppClient.Unique("C");
                // L001 holds 25 and L002 holds 7; the check at 123 expects the rows in that order.
                TestDb.Execute("INSERT INTO SAP_CKDSTOCK VALUES (@p0,'1000','L001','25','5'),(@p0,'1000','L002','7','0')", mat);
                Assert.Contains("同步完成", app.Ok(app.Post("/CKDStock/AllSynData", Form())));
                JArray rows = Grid(app, "/CKDStock/GetList", "MATERIALNO", mat);
                Assert.Equal(new[] { "25", "7" }, rows.Select(r => (string)r["CLABS"]).ToArray());

                // Both rows change to 9, then L002 is removed, so of the two selected rows one
                // syncs and one is deleted.
                TestDb.Execute("UPDATE SAP_CKDSTOCK SET CLABS = '9' WHERE MATNR = @p0", mat);
                TestDb.Execute("DELETE FROM SAP_CKDSTOCK WHERE MATNR = @p0 AND LGORT = 'L002'", mat);
                // Several selected ids are posted as one selectKey joined by ':', the same form
                // used for warehouse deletes.
                string page = app.Ok(app.Post("/CKDStock/SingleSynData", Form("selectKey", string.Join(":", rows.Select(r => (string)r["CKDSTOCKID"])))));
                Assert.Contains("同步成功1条", page);
                Assert.Contains("已删除", page);
                // Only the L001 row is left, now holding 9.
                Assert.Equal("9", (string)Grid(app, "/CKDStock/GetList", "MATERIALNO", mat).Single()["CLABS"]);
            }
        }

        // ---- Cargo types ----

        private static string SaveCargoType(AppClient app, string id, string code, string name)
        {
            // An empty id adds a record and an existing id edits it. The type, character and stock
            // type fields are fixed, so only the code and name vary.
            return app.Ok(app.Post("/CargoType/CargoTypeSave", Form("CARGOTYPEID", id, "CARGOTYPECODE", code, "CARGOTYPENAME", name, "CARGOTYPE", "1", "CARGOTYPECH", "A", "STOCKTYPE", "2")));
        }

        /// <summary>
        /// Covers the whole lifecycle of one cargo type under a unique code, with the id read from
        /// the grid after the first save.
        /// </summary>
        [Fact]
        public void Cargo_type_add_edit_delete_and_unique_code()
        {
            using (AppClient app = Md())
            {
                string code = AppClient.Unique("T");
                Assert.Contains("id=\"grid\"", app.Ok(app.Get("/CargoType/CargoTypeList")));
                // A successful save answers with a script that closes the dialog window.
                Assert.Contains("parent.closeAppWindow1()", SaveCargoType(app, "", code, "甲"));
                // A second add with the same code must be refused.
                Assert.Contains("已存在", SaveCargoType(app, "", code, "乙"));
                string id = (string)Grid(app, "/CargoType/GetList", "CARGOTYPECODE", code).Single()["CARGOTYPEID"];
                // The edit page of an existing record marks the code readonly.
                Assert.Contains("readonly", app.Ok(app.Get("/CargoType/CargoTypeEdit?id=" + id)));
                // Saving under the same id with the same code counts as an edit, not as a
                // duplicate.
                SaveCargoType(app, id, code, "丙");
                Assert.Equal("丙", (string)Grid(app, "/CargoType/GetList", "CARGOTYPECODE", code).Single()["CARGOTYPENAME"]);
                Assert.Contains("删除成功", app.Ok(app.Post("/CargoType/CargoTypeDelete", Form("selectKey", id))));
                Assert.Empty(Grid(app, "/CargoType/GetList", "CARGOTYPECODE", code));
            }
        }

        /// <summary>
        /// Sets up code+"a" and code+"b" so the search on code matches both.
        /// </summary>
        [Fact]
        public void Cargo_type_export_import_and_template()
        {
            using (AppClient app = Md())
            {
                string code = AppClient.Unique("X");
                SaveCargoType(app, "", code + "a", "甲");
                SaveCargoType(app, "", code + "b", "乙");
                string a = (string)Grid(app, "/CargoType/GetList", "CARGOTYPECODE", code + "a").Single()["CARGOTYPEID"];
                // With a selectKey the export holds only the selected row, even though the search
                // matches two; LastRowNum 1 means one data row.
                ISheet sheet = Sheet(app.Post("/CargoType/ExportExcel", Form("selectKey", a, "CARGOTYPECODE", code)));
                Assert.Equal("货位类型", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal(1, sheet.LastRowNum);
                // With an empty selectKey every search match is exported: two data rows, since
                // code+"c" does not exist yet.
                Assert.Equal(2, Sheet(app.Post("/CargoType/ExportExcel", Form("selectKey", "", "CARGOTYPECODE", code))).LastRowNum);
                Assert.Equal("货位类型名称", Sheet(app.Post("/CargoType/GetTemplate", Form())).GetRow(0).GetCell(1).StringCellValue);

                string[] caps = { "货位类型", "货位类型名称", "堆存类型", "备注" };
                // Row "a" already exists and is updated, while row "c" is new, giving one add and
                // one update.
                Assert.Contains("新增1条，更新1条", Import(app, "CargoType", caps, new[] { code + "a", "改", "1", "" }, new[] { code + "c", "新", "1", "" }));
                Assert.Equal("改", (string)Grid(app, "/CargoType/GetList", "CARGOTYPECODE", code + "a").Single()["CARGOTYPENAME"]);
                // An empty name fails validation and the answer names the field and counts one
                // failed row.
                string failed = Import(app, "CargoType", caps, new[] { code + "d", "", "1", "" });
                Assert.Contains("货位类型名称不能为空", failed);
                Assert.Contains("失败1条", failed);
            }
        }
        // ---- Warehouses ----

        private static string SaveCorp(AppClient app, string id, string code, string name)
        {
            // WERKSID is always sent empty.
            return app.Ok(app.Post("/Corp/SingleTableSave", Form("CORPID", id, "CORPCODE", code, "CORPNAME", name, "WERKSID", "")));
        }

        /// <summary>
        /// Looks up a warehouse id by its exact code.
        /// </summary>
        private static string CorpId(AppClient app, string code)
        {
            return (string)Row(app, "/Corp/GetList", "CORPCODE", code)["CORPID"];
        }

        [Fact]
        public void Warehouse_add_edit_and_unique_code()
        {
            using (AppClient app = Md())
            {
                // Takes four characters because warehouse codes longer than 4 are rejected (see
                // 246). Unlike NewCorp there is no retry, so a clash with an existing code would
                // fail the first save.
                string code = AppClient.Unique("").Substring(0, 4);
                Assert.Contains("id=\"grid\"", app.Ok(app.Get("/Corp/List")));
                Assert.Contains("数据保存成功", SaveCorp(app, "", code, "甲库"));
                Assert.Contains("仓库编号已存在", SaveCorp(app, "", code, "乙库"));
                string id = CorpId(app, code);
                Assert.Contains("甲库", app.Ok(app.Get("/Corp/Edit?CORPID=" + id)));
                SaveCorp(app, id, code, "丙库");
                Assert.Equal("丙库", (string)Row(app, "/Corp/GetList", "CORPCODE", code)["CORPNAME"]);
                // Removes the warehouse again; only the Ok call checks the result.
                app.Ok(app.Post("/Corp/SingleTableDelete", Form("selectKey", id)));
            }
        }

        [Fact]
        public void Warehouse_in_use_by_a_line_is_not_deleted()
        {
            using (AppClient app = Md())
            {
                // Two warehouses, but only b is referenced by a line row, inserted directly at
                // 220.
                string a = AppClient.Unique("").Substring(0, 4), b = AppClient.Unique("").Substring(0, 4);
                SaveCorp(app, "", a, "甲");
                SaveCorp(app, "", b, "乙");
                string ida = CorpId(app, a), idb = CorpId(app, b), line = AppClient.Unique("L");
                TestDb.Execute("INSERT INTO Line (LINEID, LINENO, CORPID) VALUES (@p0, 'X', @p1)", line, idb);
                // Deleting a and b together is refused, and a stays in place (222) although
                // nothing references it, so one used id blocks the whole selection.
                Assert.Contains("已被路线或转换包装台使用", app.Ok(app.Post("/Corp/SingleTableDelete", Form("selectKey", ida + ":" + idb))));
                Assert.Single(Grid(app, "/Corp/GetList", "CORPCODE", a));
                TestDb.Execute("DELETE FROM Line WHERE LINEID = @p0", line);
                // Once the line row is gone, the same two ids are deleted together and the answer
                // counts 2.
                Assert.Contains("删除成功2条", app.Ok(app.Post("/Corp/SingleTableDelete", Form("selectKey", ida + ":" + idb))));
                Assert.Empty(Grid(app, "/Corp/GetList", "CORPCODE", a));
            }
        }

        [Fact]
        public void Warehouse_export_import_and_template()
        {
            using (AppClient app = Md())
            {
                // Three characters leave room for one suffix letter within the 4-character limit;
                // code+"xx" has 5 and must fail at 246.
                string code = AppClient.Unique("").Substring(0, 3);
                SaveCorp(app, "", code + "a", "甲");
                SaveCorp(app, "", code + "b", "乙");
                ISheet all = Sheet(app.Post("/Corp/ExportExcel", Form("CORPCODE", code, "selectKey", "")));
                // Counts only rows whose code starts with this prefix, since the contains-search
                // may also match other warehouses; rows 1..LastRowNum skip the header.
                Assert.Equal(2, Enumerable.Range(1, all.LastRowNum).Count(r => all.GetRow(r).GetCell(0).StringCellValue.StartsWith(code)));
                ISheet one = Sheet(app.Post("/Corp/ExportExcel", Form("CORPCODE", code, "selectKey", CorpId(app, code + "b"))));
                // Column 0 of the export holds the warehouse code.
                Assert.Equal(code + "b", one.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal(1, one.LastRowNum);
                Assert.Equal("仓库名称", Sheet(app.Post("/Corp/GetTemplate", Form())).GetRow(0).GetCell(1).StringCellValue);
                string[] caps = { "仓库", "仓库名称", "备注" };
                // "a" exists and is updated; "c" is new.
                Assert.Contains("新增1条，更新1条", Import(app, "Corp", caps, new[] { code + "a", "改", "" }, new[] { code + "c", "新", "" }));
                Assert.Equal("改", (string)Row(app, "/Corp/GetList", "CORPCODE", code + "a")["CORPNAME"]);
                Assert.Contains("仓库编号不能超过4位", Import(app, "Corp", caps, new[] { code + "xx", "长", "" }));
            }
        }
        // ---- C-pack places ----

        private static string NewCorp(AppClient app)
        {
            // Tries random 4-character codes until the save answer no longer reports an existing
            // code. It returns the code, not the id, so callers pass it to CorpId when they need
            // the id.
            string code;
            do code = AppClient.Unique("").Substring(0, 4); while (SaveCorp(app, "", code, "库" + code).Contains("已存在"));
            return code;
        }

        /// <summary>
        /// The place name is derived from its number; corpId is the warehouse id, and an empty one
        /// is sent unchanged.
        /// </summary>
        private static string SaveCpackPlace(AppClient app, string id, string no, string corpId)
        {
            return app.Ok(app.Post("/CpackPlace/CpackPlaceSave", Form("CPACKPLACEID", id, "CPACKPLACENO", no, "CPACKPLACENAME", "台" + no, "CORPID", corpId)));
        }

        /// <summary>
        /// The same place number may be used in two warehouses but not twice in one.
        /// </summary>
        [Fact]
        public void Cpack_place_number_is_unique_per_warehouse()
        {
            using (AppClient app = Md())
            {
                // Two fresh warehouses and one place number shared by both.
                string c1 = CorpId(app, NewCorp(app)), c2 = CorpId(app, NewCorp(app)), no = AppClient.Unique("P");
                Assert.Contains("id=\"grid\"", app.Ok(app.Get("/CpackPlace/CpackPlaceList")));
                Assert.Contains("保存成功", SaveCpackPlace(app, "", no, c1));
                Assert.Contains("保存成功", SaveCpackPlace(app, "", no, c2));
                Assert.Contains("同仓库下转换包装台编号已存在", SaveCpackPlace(app, "", no, c1));
                // An empty warehouse id fails on the warehouse lookup, which is reported before
                // any number check.
                Assert.Contains("原包装仓库不存在", SaveCpackPlace(app, "", no + "x", ""));
                JArray rows = Grid(app, "/CpackPlace/GetList", "CPACKPLACENO", no);
                Assert.Equal(2, rows.Count);
                string id = (string)rows[0]["CPACKPLACEID"];
                Assert.Contains(no, app.Ok(app.Get("/CpackPlace/CpackPlaceEdit?id=" + id)));
                // Moving row 0 into the warehouse of row 1, which already has this number, is
                // refused like a new duplicate.
                Assert.Contains("已存在", SaveCpackPlace(app, id, no, (string)rows[1]["CORPID"]));
                // Deleting one of the two places leaves the other.
                Assert.Contains("删除成功", app.Ok(app.Post("/CpackPlace/CpackPlaceDelete", Form("selectKey", id))));
                Assert.Single(Grid(app, "/CpackPlace/GetList", "CPACKPLACENO", no));
            }
        }

        /// <summary>
        /// Checks that export writes the warehouse as a code and that import looks warehouses up by
        /// code.
        /// </summary>
        [Fact]
        public void Cpack_place_export_import_by_warehouse_code()
        {
            using (AppClient app = Md())
            {
                string corp = NewCorp(app), no = AppClient.Unique("Q");
                SaveCpackPlace(app, "", no + "a", CorpId(app, corp));
                SaveCpackPlace(app, "", no + "b", CorpId(app, corp));
                // The search on no matches no+"a" and no+"b": two data rows.
                ISheet sheet = Sheet(app.Post("/CpackPlace/ExportExcel", Form("CPACKPLACENO", no)));
                Assert.Equal(2, sheet.LastRowNum);
                // Column 1 holds the warehouse code, not its id.
                Assert.Equal(corp, sheet.GetRow(1).GetCell(1).StringCellValue);
                Assert.Equal("原包装仓库", Sheet(app.Post("/CpackPlace/GetTemplate", Form())).GetRow(0).GetCell(1).StringCellValue);
                string[] caps = { "转换包装台", "原包装仓库", "转换包装台名称", "备注" };
                Assert.Contains("新增1条，更新1条", Import(app, "CpackPlace", caps, new[] { no + "a", corp, "改", "" }, new[] { no + "c", corp, "新", "" }));
                Assert.Equal("改", (string)Grid(app, "/CpackPlace/GetList", "CPACKPLACENO", no + "a").Single()["CPACKPLACENAME"]);
                // An unknown warehouse code fails the import row.
                Assert.Contains("原包装仓库不存在", Import(app, "CpackPlace", caps, new[] { no + "d", "NOPE", "x", "" }));
            }
        }
        // ---- Parts on C-pack places (checked against the SAP stand-in) ----

        /// <summary>A part of plant 1000 with the SAP data given: W/F segments, vendor validity (null: none).</summary>
        private static string NewPart(string no, bool packaging, string vendorUntil)
        {
            string id = AppClient.Unique("m");
            TestDb.Execute("INSERT INTO Material (MATERIALID, MATERIALNO, MATERIALNAME, WERKSID, WERKSNO) VALUES (@p0, @p1, '件', 'i4-w1', '1000')", id, no);
            // Packaging row: content 20, W segment W01, F segment F01; the 20 appears as WCONTENT
            // at 344.
            if (packaging) TestDb.Execute("INSERT INTO SAP_PACKAGING VALUES (@p0, '1000', 20, 'W01', 5, 'F01')", no);
            // One vendor V1, valid until vendorUntil.
            if (vendorUntil != null) TestDb.Execute("INSERT INTO SAP_SOURCELIST VALUES (@p0, '1000', 'V1', '2020-01-01', @p1)", no, vendorUntil);
            return id;
        }

        /// <summary>
        /// Both CPACKPLACEID and LOCCORPID are ids, and the plant is fixed to 'i4-w1'.
        /// </summary>
        private static string SaveCpackMat(AppClient app, string id, string mat, string place, string corp)
        {
            return app.Ok(app.Post("/CpackPlaceMat/Save", Form("CPACKPLACEMATID", id, "WERKSID", "i4-w1", "MATERIALID", mat, "CPACKPLACEID", place, "LOCCORPID", corp)));
        }

        /// <summary>
        /// Builds parts that differ in one piece of data each, so each rejection answer can be
        /// checked on its own.
        /// </summary>
        [Fact]
        public void Cpack_part_add_checks_sap_data_and_one_part_per_station()
        {
            using (AppClient app = Md())
            {
                // Ensures the plant row exists without failing when another test or run has
                // already added it.
                TestDb.Execute("INSERT IGNORE INTO Factory (WerksId, WerksNo) VALUES ('i4-w1', '1000')");
                string corp = NewCorp(app), corpId = CorpId(app, corp), no = AppClient.Unique("N");
                SaveCpackPlace(app, "", no, corpId);
                string place = (string)Grid(app, "/CpackPlace/GetList", "CPACKPLACENO", no).Single()["CPACKPLACEID"];
                Assert.Contains("id=\"grid\"", app.Ok(app.Get("/CpackPlaceMat/CpackPlaceMatList")));
                Assert.Contains("matDiv", app.Ok(app.Get("/CpackPlaceMat/CpackPlaceMatEdit")));
                // The query parameter is named for a part-place id but is given a place id; the
                // answer must carry that place's warehouse code as a field value.
                Assert.Contains("value=\"" + corp + "\"", app.Ok(app.Get("/CpackPlaceMat/UpdateDivCorp?cpackPlaceMatID=" + place)));
                Assert.Contains("werksID=i4-w1", app.Ok(app.Get("/CpackPlaceMat/UpdateDivMat?werksID=i4-w1")));

                string ok = NewPart(no + "1", true, "2099-12-31");
                // A part with packaging and a still-valid vendor is accepted.
                Assert.Contains("parent.closeAppWindow1()", SaveCpackMat(app, "", ok, place, corpId));
                // The same part on the same place a second time is refused.
                Assert.Contains("增加出错，同一零件号不能维护到一个转换包装台", SaveCpackMat(app, "", ok, place, corpId));
                // Without the packaging row the part is refused.
                Assert.Contains("R3未维护W,F段数据", SaveCpackMat(app, "", NewPart(no + "2", false, "2099-12-31"), place, corpId));
                // Without any vendor row the part is refused.
                Assert.Contains("R3未维护供应商信息", SaveCpackMat(app, "", NewPart(no + "3", true, null), place, corpId));
                // A vendor whose validity has already ended is refused, and the answer shows the
                // edit form again (LOCCORPID field present).
                string expired = SaveCpackMat(app, "", NewPart(no + "4", true, "2021-12-31"), place, corpId);
                Assert.Contains("有效期内R3中未维护供应商信息", expired);
                Assert.Contains("name=\"LOCCORPID\"", expired);
                // An empty target warehouse id makes the save fail.
                Assert.Contains("处理失败", SaveCpackMat(app, "", ok, place, ""));

                JObject row = (JObject)Grid(app, "/CpackPlaceMat/GetList", "CPACKPLACENO", no).Single();
                // The row copies content 20 and vendor V1 from the seeded data, and the warehouse
                // code appears under OLDCOPRCODE.
                Assert.Equal(20, (int)row["WCONTENT"]);
                Assert.Equal("V1", (string)row["LIFNR"]);
                Assert.Equal(corp, (string)row["OLDCOPRCODE"]);
                string id = (string)row["CPACKPLACEMATID"];
                Assert.Contains("W01", app.Ok(app.Get("/CpackPlaceMat/CpackPlaceMatEdit?CPACKPLACEMATID=" + id)));
                // Saving the existing id with the same part and place is an edit, so the
                // one-part-per-place check does not fire.
                Assert.Contains("修改成功", SaveCpackMat(app, id, ok, place, corpId));

                // Changes the packaging content behind the app; SapSyn must copy the 40 into the
                // saved row.
                TestDb.Execute("UPDATE SAP_PACKAGING SET WCONTENT = 40 WHERE MATNR = @p0", no + "1");
                Assert.Contains("SAP同步完成", app.Ok(app.Post("/CpackPlaceMat/SapSyn", Form())));
                Assert.Equal(40, (int)Grid(app, "/CpackPlaceMat/GetList", "CPACKPLACENO", no).Single()["WCONTENT"]);
                // A place that still holds a part cannot be deleted; deleting the part itself
                // reports one row.
                Assert.Contains("已维护零件关系", app.Ok(app.Post("/CpackPlace/CpackPlaceDelete", Form("selectKey", place))));
                Assert.Contains("删除成功1条", app.Ok(app.Post("/CpackPlaceMat/SingleTableDelete", Form("selectKey", id))));
            }
        }

        /// <summary>
        /// Seeds three parts: no+"1" already placed, no+"2" valid but unplaced, and no+"3" without
        /// packaging or vendor.
        /// </summary>
        [Fact]
        public void Cpack_part_export_import_and_template()
        {
            using (AppClient app = Md())
            {
                TestDb.Execute("INSERT IGNORE INTO Factory (WerksId, WerksNo) VALUES ('i4-w1', '1000')");
                string corp = NewCorp(app), corpId = CorpId(app, corp), no = AppClient.Unique("I");
                SaveCpackPlace(app, "", no, corpId);
                string place = (string)Grid(app, "/CpackPlace/GetList", "CPACKPLACENO", no).Single()["CPACKPLACEID"];
                SaveCpackMat(app, "", NewPart(no + "1", true, "2099-12-31"), place, corpId);
                NewPart(no + "2", true, "2099-12-31");
                NewPart(no + "3", false, null);
                ISheet sheet = Sheet(app.Post("/CpackPlaceMat/ExportExcel", Form("CPACKPLACENO", no)));
                // The first data row of the export is the part placed at 368.
                Assert.Equal(no + "1", sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("目标仓库", Sheet(app.Post("/CpackPlaceMat/GetTemplate", Form())).GetRow(0).GetCell(4).StringCellValue);
                string[] caps = { "零件号", "工厂", "转换包装台", "原仓库", "目标仓库" };
                // no+"1" is already on the place and is updated; no+"2" is new.
                Assert.Contains("新增1条，更新1条", Import(app, "CpackPlaceMat", caps, new[] { no + "1", "1000", no, corp, corp }, new[] { no + "2", "1000", no, corp, corp }));
                // no+"3" lacks packaging data and NOPART has no Material row, so both rows fail.
                string failed = Import(app, "CpackPlaceMat", caps, new[] { no + "3", "1000", no, corp, corp }, new[] { "NOPART", "1000", no, corp, corp });
                Assert.Contains("R3未维护W,F段数据", failed);
                Assert.Contains("零件不存在", failed);
                // The failed rows added nothing: the place still holds the two parts from 375.
                Assert.Equal(2, Grid(app, "/CpackPlaceMat/GetList", "CPACKPLACENO", no).Count);
            }
        }
        // ---- Mother and son cart types (the same jobs on two tables) ----

        [Theory, InlineData("DictMotherCarType", "MotherCarType", "MOTHERCARTYPE", "母车"), InlineData("DictSonCarType", "SonCarType", "SONCARTYPE", "子车")]
        public void Cart_type_add_edit_delete_export_import(string ctrl, string name, string col, string caption)
        {
            using (AppClient app = Md())
            {
                string no = AppClient.Unique("K");
                // Always saves the same number no; key empty means add, and text is the
                // description.
                Func<string, string, string> save = (key, text) => app.Ok(app.Post("/" + ctrl + "/" + name + "Save", Form(col + "ID", key, col + "NO", no, col + "CONTENT", text)));
                Assert.Contains("id=\"grid\"", app.Ok(app.Get("/" + ctrl + "/" + name + "List")));
                Assert.Contains("数据保存成功", save("", "甲"));
                Assert.Contains(caption + "型号已存在", save("", "乙"));
                // The id field is col+"ID", such as MOTHERCARTYPEID.
                string id = (string)Grid(app, "/" + ctrl + "/GetList", col + "NO", no).Single()[col + "ID"];
                Assert.Contains("甲", app.Ok(app.Get("/" + ctrl + "/" + name + "Edit?" + col + "ID=" + id)));
                save(id, "丙");
                Assert.Equal("丙", (string)Grid(app, "/" + ctrl + "/GetList", col + "NO", no).Single()[col + "CONTENT"]);

                // Column 0 of the export holds the type number.
                Assert.Equal(no, Sheet(app.Post("/" + ctrl + "/ExportExcel", Form(col + "NO", no, "selectKey", ""))).GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal(1, Sheet(app.Post("/" + ctrl + "/ExportExcel", Form(col + "NO", no, "selectKey", id))).LastRowNum);
                Assert.Equal(caption + "型号", Sheet(app.Post("/" + ctrl + "/GetTemplate", Form())).GetRow(0).GetCell(0).StringCellValue);
                string[] caps = { caption + "型号", "型号描述" };
                Assert.Contains("新增1条，更新1条", Import(app, ctrl, caps, new[] { no, "丁" }, new[] { no + "b", "戊" }));
                // The contains-search on no also returns no+"b" from 403, so First expects the
                // exact number to come first in the grid.
                Assert.Equal("丁", (string)Grid(app, "/" + ctrl + "/GetList", col + "NO", no).First()[col + "CONTENT"]);
                // The importer limits type numbers to 20 characters; no plus 13 more digits must
                // exceed that.
                Assert.Contains("型号不能超过20位", Import(app, ctrl, caps, new[] { no + "0123456789012", "x" }));

                // Puts this type's id into the relation table, which blocks the delete until the
                // row is removed again.
                TestDb.Execute("INSERT INTO MotherSonRelation (MSID, " + col + "ID) VALUES (@p0, @p1)", id, id);
                Assert.Contains("已维护子母车关系", app.Ok(app.Post("/" + ctrl + "/" + name + "Delete", Form("selectKey", id))));
                TestDb.Execute("DELETE FROM MotherSonRelation WHERE MSID = @p0", id);
                Assert.Contains("删除成功", app.Ok(app.Post("/" + ctrl + "/" + name + "Delete", Form("selectKey", id))));
                // no+"b", added by the import, is still there after no is deleted.
                Assert.Single(Grid(app, "/" + ctrl + "/GetList", col + "NO", no));
            }
        }

        // ---- Ship-from places of in-house parts ----

        [Fact]
        public void Send_place_add_edit_delete_export_import()
        {
            // Covers ship-from places from save through import, then the delete block while a part
            // still uses the place.
            using (AppClient app = Md())
            {
                // Three characters, since import rejects numbers longer than 3 (see 435); there is
                // no retry on a clash.
                string no = AppClient.Unique("").Substring(0, 3);
                Func<string, string, string> save = (key, name) => app.Ok(app.Post("/HMatSendPlace/SingleTableSave", Form("SENDPLACEID", key, "SENDPLACENO", no, "SENDPLACENAME", name)));
                Assert.Contains("id=\"grid\"", app.Ok(app.Get("/HMatSendPlace/HMatSendPlaceList")));
                Assert.Contains("数据保存成功", save("", "甲"));
                Assert.Contains("自制件发货地编号已存在", save("", "乙"));
                string id = (string)Row(app, "/HMatSendPlace/GetList", "SENDPLACENO", no)["SENDPLACEID"];
                Assert.Contains("readonly", app.Ok(app.Get("/HMatSendPlace/HMatSendPlaceEdit?SENDPLACEID=" + id)));
                save(id, "丙");
                Assert.Equal("丙", (string)Row(app, "/HMatSendPlace/GetList", "SENDPLACENO", no)["SENDPLACENAME"]);
                Assert.Equal(1, Sheet(app.Post("/HMatSendPlace/ExportExcel", Form("SENDPLACENO", no, "selectKey", id))).LastRowNum);
                Assert.Equal("发货地名称", Sheet(app.Post("/HMatSendPlace/GetTemplate", Form())).GetRow(0).GetCell(1).StringCellValue);
                string[] caps = { "发货地", "发货地名称", "备注" };
                // The only row names the existing number, so the import only updates.
                Assert.Contains("更新1条", Import(app, "HMatSendPlace", caps, new[] { no, "丁", "" }));
                Assert.Contains("发货地编号不能超过3位", Import(app, "HMatSendPlace", caps, new[] { no + "9", "x", "" }));
                // A part row pointing at this place makes the delete answer report it in use.
                TestDb.Execute("INSERT INTO HMaterial (HMATERIALID, SENDPLACEID) VALUES (@p0, @p0)", id);
                Assert.Contains("已被自制件零件使用", app.Ok(app.Post("/HMatSendPlace/SingleTableDelete", Form("selectKey", id))));
                TestDb.Execute("DELETE FROM HMaterial WHERE HMATERIALID = @p0", id);
                Assert.Contains("删除成功", app.Ok(app.Post("/HMatSendPlace/SingleTableDelete", Form("selectKey", id))));
            }
        }

        // ---- Delivery routes ----

        [Fact]
        public void Line_number_is_unique_per_warehouse_and_imports_by_warehouse_code()
        {
            using (AppClient app = Md())
            {
                // Two fresh warehouse codes and a two-character route number used in both.
                string c1 = NewCorp(app), c2 = NewCorp(app), no = AppClient.Unique("").Substring(0, 2);
                // Routes are saved with the warehouse code, not the id; 457 checks that the saved
                // CORPID matches that code.
                Func<string, string, string> save = (key, corp) => app.Ok(app.Post("/Line/SingleTableSave", Form("LINEID", key, "LINENO", no, "LINENAME", "线", "CORPCODE", corp, "PLANDATE", "30", "REPEATDATE", "60")));
                Assert.Contains("id=\"grid\"", app.Ok(app.Get("/Line/LineList")));
                Assert.Contains("数据保存成功", save("", c1));
                Assert.Contains("数据保存成功", save("", c2));
                Assert.Contains("同仓库下此路线编号已存在", save("", c1));
                // Both search fields are sent, but only the exact pair of route and warehouse is
                // kept, since the searches match by containing.
                JObject row = (JObject)Grid(app, "/Line/GetList", "LINENO", no, "CORPCODE", c1).Single(r => (string)r["CORPCODE"] == c1 && (string)r["LINENO"] == no);
                Assert.Equal(CorpId(app, c1), (string)row["CORPID"]);
                string id = (string)row["LINEID"];
                Assert.Contains(c1, app.Ok(app.Get("/Line/LineEdit?LineID=" + id)));
                // Moving the route to c2, which already has this number, is refused.
                Assert.Contains("同仓库下此路线编号已存在", save(id, c2));

                ISheet sheet = Sheet(app.Post("/Line/ExportExcel", Form("LINENO", no, "selectKey", id)));
                Assert.Equal(1, sheet.LastRowNum);
                // Column 1 of the export holds the warehouse code.
                Assert.Equal(c1, sheet.GetRow(1).GetCell(1).StringCellValue);
                Assert.Equal("仓库", Sheet(app.Post("/Line/GetTemplate", Form())).GetRow(0).GetCell(1).StringCellValue);
                string[] caps = { "路线", "仓库", "路线名称", "备注" };
                // "x" is new and no is updated; the answer text starts with a summary line before
                // the counts.
                Assert.Contains("，如下：<br/>新增1条，更新1条", Import(app, "Line", caps, new[] { no, c1, "改", "" }, new[] { no + "x", c1, "新", "" }));
                Assert.Equal("改", (string)Grid(app, "/Line/GetList", "LINENO", no, "CORPCODE", c1).First(r => (string)r["LINENO"] == no && (string)r["CORPCODE"] == c1)["LINENAME"]);
                // An unknown warehouse code fails the row.
                Assert.Contains("仓库不存在", Import(app, "Line", caps, new[] { "Z", "NOPE", "x", "" }));

                // A stock-level row pointing at this route blocks the delete.
                TestDb.Execute("INSERT INTO MatLowerUpper (MATLUID, LINEID) VALUES (@p0, @p0)", id);
                Assert.Contains("已维护零件高低储", app.Ok(app.Post("/Line/SingleTableDelete", Form("selectKey", id))));
                TestDb.Execute("DELETE FROM MatLowerUpper WHERE MATLUID = @p0", id);
                Assert.Contains("删除成功", app.Ok(app.Post("/Line/SingleTableDelete", Form("selectKey", id))));
            }
        }
        // ---- In-house parts (HMaterialController sends the service names as numbers) ----

        [Fact]
        public void In_house_part_is_unique_per_warehouse_and_place_and_imports_by_codes()
        {
            // Sets up one warehouse, one ship-from place and two parts, then checks uniqueness
            // over part, warehouse and place together.
            using (AppClient app = Md())
            {
                string corp = NewCorp(app), corpId = CorpId(app, corp), place = AppClient.Unique("").Substring(0, 3), no = AppClient.Unique("H");
                app.Ok(app.Post("/HMatSendPlace/SingleTableSave", Form("SENDPLACEID", "", "SENDPLACENO", place, "SENDPLACENAME", "地")));
                string placeId = (string)Row(app, "/HMatSendPlace/GetList", "SENDPLACENO", place)["SENDPLACEID"];
                // In-house parts need no packaging or vendor data.
                string m1 = NewPart(no + "1", false, null), m2 = NewPart(no + "2", false, null);
                Func<string, string, string> save = (key, mat) => app.Ok(app.Post("/HMaterial/SingleTableSave", Form("HMATERIALID", key, "MATERIALID", mat, "CORPID", corpId, "SENDPLACEID", placeId, "CONTENT", "12")));
                Assert.Contains("id=\"grid\"", app.Ok(app.Get("/HMaterial/HMaterialList")));
                Assert.Contains("数据保存成功", save("", m1));
                Assert.Contains("数据保存成功", save("", m2));
                Assert.Contains("相同的自制件零件相关信息已存在", save("", m1));
                // Posts without a MATERIALID and reads the answer through Text instead of Ok; it
                // must report a missing part.
                Assert.Contains("零件不存在", AppClient.Text(app.Post("/HMaterial/SingleTableSave", Form("HMATERIALID", "", "MATERIALID", "", "CORPID", corpId, "SENDPLACEID", placeId))));
                JObject row = (JObject)Grid(app, "/HMaterial/GetList", "MATERIALNO", no + "2").Single();
                Assert.Equal(corp, (string)row["CORPCODE"]);
                Assert.Equal(place, (string)row["SENDPLACENO"]);
                string id = (string)row["HMATERIALID"];
                Assert.Contains("editForm", app.Ok(app.Get("/HMaterial/HMaterialEdit?HMATERIALID=" + id)));
                // Changing the no+"2" row to part m1 would duplicate the m1 row, so the edit is
                // refused.
                Assert.Contains("相同的自制件零件相关信息已存在", save(id, m1));

                // The search on no matches both saved parts: two data rows.
                Assert.Equal(2, Sheet(app.Post("/HMaterial/ExportExcel", Form("MATERIALNO", no))).LastRowNum);
                Assert.Equal("发货地", Sheet(app.Post("/HMaterial/GetTemplate", Form())).GetRow(0).GetCell(2).StringCellValue);
                string[] caps = { "零件号", "仓库", "发货地", "工厂", "器具", "器具容量", "备注" };
                // The only row matches the existing m1 row, so nothing is added and its content
                // becomes 30 (505).
                Assert.Contains("新增0条，更新1条", Import(app, "HMaterial", caps, new[] { no + "1", corp, place, "1000", "", "30", "" }));
                Assert.Equal(30, (int)Grid(app, "/HMaterial/GetList", "MATERIALNO", no + "1").Single()["CONTENT"]);
                // One row names an unknown utensil and the other an unknown part; both must be
                // reported.
                string failed = Import(app, "HMaterial", caps, new[] { no + "1", corp, place, "1000", "NOPE", "1", "" }, new[] { "NOPART", corp, place, "1000", "", "1", "" });
                Assert.Contains("器具不存在", failed);
                Assert.Contains("零件不存在", failed);
                Assert.Contains("删除成功", app.Ok(app.Post("/HMaterial/SingleTableDelete", Form("selectKey", id))));
                // Deleting the no+"2" row leaves the no+"1" row.
                Assert.Single(Grid(app, "/HMaterial/GetList", "MATERIALNO", no));
            }
        }
        // ---- Part stock alert levels ----

        [Fact]
        public void Stock_levels_check_route_part_and_range_and_import_by_codes()
        {
            // Stock levels tie a part to a warehouse and one of its routes; the checks cover
            // duplicates, low above high, and a route from another warehouse.
            using (AppClient app = Md())
            {
                TestDb.Execute("INSERT IGNORE INTO Factory (WerksId, WerksNo) VALUES ('i4-w1', '1000')");
                // other is the id of a second warehouse; it has no route R1.
                string corp = NewCorp(app), corpId = CorpId(app, corp), other = CorpId(app, NewCorp(app)), no = AppClient.Unique("U");
                // A fresh warehouse has just this route, so the search by warehouse code at 523
                // returns it alone.
                app.Ok(app.Post("/Line/SingleTableSave", Form("LINEID", "", "LINENO", "R1", "LINENAME", "线", "CORPCODE", corp)));
                string line = (string)Row(app, "/Line/GetList", "CORPCODE", corp)["LINEID"];
                string m1 = NewPart(no + "1", false, null), m2 = NewPart(no + "2", false, null);
                // Every save uses route R1 of corp, so passing a different warehouse id makes the
                // route mismatch.
                Func<string, string, string, string, string, string> save = (key, mat, corpKey, low, high) => app.Ok(app.Post("/MatLowerUpper/SingleTableSave",
                    Form("MATLUID", key, "WERKSID", "i4-w1", "MATERIALID", mat, "CORPID", corpKey, "LINEID", line, "LOWERNUMBER", low, "UPPERNUMBER", high, "CACHELOWNUMBER", "2", "LOWERALERTFLAG", "1")));
                Assert.Contains("id=\"grid\"", app.Ok(app.Get("/MatLowerUpper/MatLowerUpperList")));
                Assert.Contains("lineDiv", app.Ok(app.Get("/MatLowerUpper/MatLowerUpperEdit")));
                Assert.Contains("corpID=" + corpId, app.Ok(app.Get("/MatLowerUpper/UpdateDivLine?CORPID=" + corpId)));
                Assert.Contains("werksID=i4-w1", app.Ok(app.Get("/MatLowerUpper/UpdateDivMat?WERKSID=i4-w1")));
                Assert.Contains("数据保存成功", save("", m1, corpId, "5", "50"));
                // A low value of 0 is accepted.
                Assert.Contains("数据保存成功", save("", m2, corpId, "0", "10"));
                Assert.Contains("高低储已存在", save("", m1, corpId, "5", "50"));
                // Low 60 above high 50 is refused; a new part is used so the duplicate check
                // cannot answer first.
                Assert.Contains("低储报警值不能大于高储报警值", save("", NewPart(no + "3", false, null), corpId, "60", "50"));
                // Same part, but the warehouse does not own the route.
                Assert.Contains("路线不属于该仓库", save("", m1, other, "5", "50"));

                // Only m1 and m2 were saved for this warehouse and route.
                JArray rows = Grid(app, "/MatLowerUpper/GetList", "CORPID", corpId, "LINEID", line);
                Assert.Equal(2, rows.Count);
                JObject row = (JObject)rows.First(r => (string)r["MATERIALID"] == m1);
                Assert.Equal("1", (string)row["LOWERALERTFLAG"]);
                // UPPERALERTFLAG was never posted and reads back as "0".
                Assert.Equal("0", (string)row["UPPERALERTFLAG"]);
                string id = (string)row["MATLUID"];
                Assert.Contains(m1, app.Ok(app.Get("/MatLowerUpper/MatLowerUpperEdit?ID=" + id)));
                Assert.Contains("数据保存成功", save(id, m1, corpId, "7", "70"));
                Assert.Equal(7, (int)Grid(app, "/MatLowerUpper/GetList", "MATERIALNO", no + "1").Single()["LOWERNUMBER"]);

                Assert.Equal(1, Sheet(app.Post("/MatLowerUpper/ExportExcel", Form("MATERIALNO", no, "selectKey", id))).LastRowNum);
                Assert.Equal("路线", Sheet(app.Post("/MatLowerUpper/GetTemplate", Form())).GetRow(0).GetCell(2).StringCellValue);
                string[] caps = { "零件号", "仓库", "路线", "工厂", "低储报警值", "高储报警值", "低储报警标识", "高储报警标识", "缓存区低储要货触发值" };
                // no+"1" exists and gets 8/80; no+"3" was refused at 534, so here it is new.
                Assert.Contains("新增1条，更新1条", Import(app, "MatLowerUpper", caps, new[] { no + "1", corp, "R1", "1000", "8", "80", "1", "1", "3" }, new[] { no + "3", corp, "R1", "1000", "1", "9", "0", "0", "0" }));
                Assert.Equal(80, (int)Grid(app, "/MatLowerUpper/GetList", "MATERIALNO", no + "1").Single()["UPPERNUMBER"]);
                // The first row names a route the warehouse lacks; the second has low 9 above high
                // 1.
                string failed = Import(app, "MatLowerUpper", caps, new[] { no + "2", corp, "R9", "1000", "1", "9", "0", "0", "0" }, new[] { no + "2", corp, "R1", "1000", "9", "1", "0", "0", "0" });
                Assert.Contains("路线不属于该仓库", failed);
                Assert.Contains("低储报警值不能大于高储报警值", failed);
                Assert.Contains("删除成功1条", app.Ok(app.Post("/MatLowerUpper/SingleTableDelete", Form("selectKey", id))));
            }
        }
        // ---- Parts (Material and its second screen MaterialForPAD share the rules) ----

        [Theory, InlineData("Material"), InlineData("MaterialForPAD")]
        public void Part_add_edit_stop_restore_delete(string ctrl)
        {
            using (AppClient app = Md())
            {
                TestDb.Execute("INSERT IGNORE INTO Factory (WerksId, WerksNo) VALUES ('i4-w1', '1000')");
                // Category 's1' is purchased and 's3' is in-house, going by their names.
                TestDb.Execute("INSERT IGNORE INTO MaterialSort (MATSORTID, MATSORTNO, SORTNAME) VALUES ('i4-s1', '01', '外购件I4'), ('i4-s3', '03', '自制件I4')");
                string no = AppClient.Unique("P");
                // Relation carries the chosen category ids joined by commas.
                Func<string, string, string, string> save = (key, name, sorts) => app.Ok(app.Post("/" + ctrl + "/SingleTableSave", Form("MATERIALID", key, "MATERIALNO", no, "MATERIALNAME", name, "WERKSID", "i4-w1", "MATERIALLEVEL", "9", "Relation", sorts)));
                Assert.Contains("id=\"grid\"", app.Ok(app.Get("/" + ctrl + "/" + ctrl + "List")));
                Assert.Contains("value=\"i4-s3\"", app.Ok(app.Get("/" + ctrl + "/" + ctrl + "Edit")));
                // An empty name is refused once the in-house category is included, yet accepted
                // with only the purchased one (572).
                Assert.Contains("自制件零件名称必填", save("", "", "i4-s1,i4-s3"));
                Assert.Contains("数据保存成功", save("", "", "i4-s1"));
                Assert.Contains("已存在", save("", "乙", "i4-s1"));
                JObject row = (JObject)Grid(app, "/" + ctrl + "/GetList", "MATERIALNO", no).Single();
                Assert.Equal("1000", (string)row["WERKSNO"]);
                string id = (string)row["MATERIALID"];
                // Editing adds the second category; SORTNAME then lists both names joined by a
                // comma.
                Assert.Contains("数据保存成功", save(id, "甲", "i4-s1,i4-s3"));
                Assert.Equal("外购件I4,自制件I4", (string)Grid(app, "/" + ctrl + "/GetList", "MATERIALNO", no).Single()["SORTNAME"]);
                Assert.Contains("value=\"i4-s3\" checked", app.Ok(app.Get("/" + ctrl + "/" + ctrl + "Edit?MATERIALID=" + id)));

                Assert.Contains(id, app.Ok(app.Get("/" + ctrl + "/StopReason?type=" + id)));
                // Stop takes the id as MATITEM; stopped parts drop out of the default list and
                // show up only when searched with STOPFLG=1.
                Assert.Contains("停用成功", app.Ok(app.Post("/" + ctrl + "/Stop", Form("MATITEM", id, "STOPREASON", "停产"))));
                Assert.Empty(Grid(app, "/" + ctrl + "/GetList", "MATERIALNO", no));
                Assert.Equal("停产", (string)Grid(app, "/" + ctrl + "/GetList", "MATERIALNO", no, "STOPFLG", "1").Single()["STOPREASON"]);
                // Restoring uses type=R with the id in selectKey rather than MATITEM.
                Assert.Contains("恢复成功", app.Ok(app.Post("/" + ctrl + "/Stop?type=R", Form("selectKey", id))));
                Assert.Single(Grid(app, "/" + ctrl + "/GetList", "MATERIALNO", no));

                // A stock-level row that names this part blocks the delete.
                TestDb.Execute("INSERT INTO MatLowerUpper (MATLUID, MATERIALID) VALUES (@p0, @p0)", id);
                Assert.Contains("已被使用", app.Ok(app.Post("/" + ctrl + "/SingleTableDelete", Form("selectKey", id))));
                TestDb.Execute("DELETE FROM MatLowerUpper WHERE MATLUID = @p0", id);
                Assert.Contains("删除成功", app.Ok(app.Post("/" + ctrl + "/SingleTableDelete", Form("selectKey", id))));
                Assert.Empty(Grid(app, "/" + ctrl + "/GetList", "MATERIALNO", no));
            }
        }

        [Theory, InlineData("Material"), InlineData("MaterialForPAD")]
        public void Part_export_import_by_category_names(string ctrl)
        {
            using (AppClient app = Md())
            {
                TestDb.Execute("INSERT IGNORE INTO Factory (WerksId, WerksNo) VALUES ('i4-w1', '1000')");
                TestDb.Execute("INSERT IGNORE INTO MaterialSort (MATSORTID, MATSORTNO, SORTNAME) VALUES ('i4-s1', '01', '外购件I4'), ('i4-s3', '03', '自制件I4')");
                string no = AppClient.Unique("E");
                // Saved with only the purchased category, so no name is needed.
                app.Ok(app.Post("/" + ctrl + "/SingleTableSave", Form("MATERIALID", "", "MATERIALNO", no + "a", "WERKSID", "i4-w1", "Relation", "i4-s1")));
                Assert.Equal(no + "a", Sheet(app.Post("/" + ctrl + "/ExportExcel", Form("MATERIALNO", no))).GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("零件类别", Sheet(app.Post("/" + ctrl + "/GetTemplate", Form())).GetRow(0).GetCell(2).StringCellValue);
                string[] caps = { "零件号", "工厂", "零件类别", "零件名称", "零件优先级", "状态", "到货时长(小时)", "停用原因" };
                // The third row repeats no+"b" with the other category; 609 shows it adds that
                // category to the same part instead of a second part.
                Assert.Contains("新增1条，更新1条", Import(app, ctrl, caps, new[] { no + "a", "1000", "外购件I4", "改", "5", "0", "2", "" }, new[] { no + "b", "1000", "外购件I4", "新", "9", "0", "1", "" }, new[] { no + "b", "1000", "自制件I4", "新", "9", "0", "1", "" }));
                Assert.Equal("外购件I4,自制件I4", (string)Grid(app, "/" + ctrl + "/GetList", "MATERIALNO", no + "b").Single()["SORTNAME"]);
                Assert.Equal("改", (string)Grid(app, "/" + ctrl + "/GetList", "MATERIALNO", no + "a").Single()["MATERIALNAME"]);
                // One row names an unknown category; the other has the in-house category but no
                // name.
                string failed = Import(app, ctrl, caps, new[] { no + "c", "1000", "无此类别", "x", "9", "0", "1", "" }, new[] { no + "d", "1000", "自制件I4", "", "9", "0", "1", "" });
                Assert.Contains("零件类别不存在", failed);
                Assert.Contains("自制件零件名称必填", failed);
            }
        }
    }
}
