/*
 * Drives the MD web site on port 8082 over HTTP, end to end, for storage areas, storage bins,
 * workstation cargo types, workstations, workstation parts, delivery places, request types, return
 * reasons and carriers. Each test seeds its own rows straight into the database through TestDb,
 * with codes from AppClient.Unique so runs do not collide. It then posts the same forms, list
 * queries, Excel exports and Excel imports the pages post. The small helpers build form
 * dictionaries, read the JSON grid, round-trip an .xls sheet through upload and import, and open
 * an exported workbook. Within each test the steps depend on the rows the earlier steps left, so
 * their order matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace TELVENEX.Tests
{
    /// <summary>MD web (8082): storage areas, bins, workstations and their parts, delivery places, request types, return reasons, carriers.</summary>
    public class MDStorageTests
    {
        /// <summary>
        /// Port passed to every AppClient in this class.
        /// </summary>
        private const int MD = 8082;

        /// <summary>
        /// Turns a flat key, value, key, value list into a form dictionary. A trailing key without
        /// a value is dropped, and a repeated key keeps its last value: F("a","1","b") gives {a:1}
        /// and F("a","1","a","2") gives {a:2}.
        /// </summary>
        private static Dictionary<string, string> F(params string[] kv)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            // Stepping by two while i + 1 is in range is what drops an odd last element instead of
            // throwing.
            for (int i = 0; i + 1 < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        /// <summary>
        /// Posts a grid query and returns its "rows" array. Only the first page of 50 is read, so a
        /// test filter must match fewer than 50 records or the counts asserted on the result are
        /// cut short.
        /// </summary>
        private static JArray Rows(AppClient app, string url, params string[] kv)
        {
            Dictionary<string, string> f = F(kv);
            // Added after the caller's pairs, so a caller passing page or rows is overridden.
            f["page"] = "1"; f["rows"] = "50";
            // The answer must be a JSON object with a "rows" array; otherwise the parse or the
            // cast throws and the test fails at this call.
            return (JArray)JObject.Parse(app.Ok(app.Post(url, f, true)))["rows"];
        }

        /// <summary>A warehouse with one line, and a plant with two parts, made for one test.</summary>
        private static string Corp(string code)
        {
            // Both inserts take their ids from the code. The line id is the code, then "-line-",
            // then zeros, cut to 36 characters, and its number is the code plus "L". For code
            // "C6a1" the line number is "C6a1L". Line recomputes the same id, and the tests use
            // code + "L" wherever a sheet or lock key names the line.
            TestDb.Execute("INSERT INTO Corp (CORPID, CORPCODE, CORPNAME, FLGDEL) VALUES (@p0, @p0, @p1, '0')", code, "仓库" + code);
            TestDb.Execute("INSERT INTO Line (LINEID, LINENO, LINENAME, CORPID, CORPCODE, FLGDEL) VALUES (@p0, @p1, @p1, @p2, @p2, '0')", (code + "-line-000000000000000000000000000000").Substring(0, 36), code + "L", code);
            return code;
        }

        /// <summary>
        /// Must stay the same expression as the line id in Corp. If either changes alone, the saves
        /// that post LINEID and HiddeLineId point at no line.
        /// </summary>
        private static string Line(string corp) { return (corp + "-line-000000000000000000000000000000").Substring(0, 36); }

        /// <summary>A plant (id werks, number = its last 4 characters) with parts werks+"M1" and werks+"M2".</summary>
        private static string Plant(string werks)
        {
            // The plant number is the last four characters in upper case, so "W6ab12" gives
            // "AB12". A werks shorter than four characters makes Substring throw. Tests use the
            // returned number wherever a form or sheet asks for the plant.
            string no = werks.Substring(werks.Length - 4).ToUpper();
            TestDb.Execute("INSERT INTO Factory (WerksId, WerksNo, WerksName, FlgDel) VALUES (@p0, @p1, @p0, '0')", werks, no);
            // Both parts use their id as their number and carry the plant id and the plant number.
            // Tests therefore send werks + "M1" both as MATERIALID and as the part number in
            // sheets.
            TestDb.Execute("INSERT INTO Material (MATERIALID, MATERIALNO, MATERIALNAME, WERKSID, WERKSNO, FLGDEL) VALUES (@p0, @p0, '零件', @p1, @p3, '0'), (@p2, @p2, '零件', @p1, @p3, '0')", werks + "M1", werks, werks + "M2", no);
            return no;
        }

        /// <summary>Uploads a sheet (header row = captions) and posts it to the import action; the answer page.</summary>
        private static string Import(AppClient app, string controller, string[] header, params string[][] rows)
        {
            // Row 0 of the sheet holds the header and row r holds rows[r - 1], so the loop runs
            // one step past rows.Length. Every cell is written as a string, numbers included.
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("s");
            for (int r = 0; r <= rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                string[] cells = r == 0 ? header : rows[r - 1];
                for (int c = 0; c < cells.Length; c++) row.CreateCell(c).SetCellValue(cells[c]);
            }
            MemoryStream ms = new MemoryStream();
            // HSSF writes the old binary .xls format, which matches the "in.xls" name given to the
            // upload.
            book.Write(ms);
            MultipartFormDataContent upload = new MultipartFormDataContent();
            upload.Add(new ByteArrayContent(ms.ToArray()), "file", "in.xls");
            // Whatever the upload action answers is passed on unchanged as fileName to
            // ImportExcel. The two posts must run in this order within one client.
            string saved = app.Ok(app.Post("/" + controller + "/UploadFile", upload, true));
            return app.Ok(app.Post("/" + controller + "/ImportExcel", F("fileName", saved)));
        }

        private static ISheet Export(AppClient app, string url, params string[] kv)
        {
            // Sends no third argument, unlike Rows and the upload post, and checks the status
            // itself rather than going through app.Ok, because the body is a workbook and not
            // text.
            HttpResponseMessage res = app.Post(url, F(kv));
            Assert.Equal(HttpStatusCode.OK, res.StatusCode);
            // Only the first sheet is returned. LastRowNum counts from zero, so a value of 1 in
            // the tests means a header plus one data row.
            return new HSSFWorkbook(new MemoryStream(res.Content.ReadAsByteArrayAsync().Result)).GetSheetAt(0);
        }

        // ---------------------------------------------------------------- StorageArea

        private static string SaveArea(AppClient app, string id, string code, string corp)
        {
            // CARGOTYPE is always "1" and the name is derived from the code. An empty id asks for
            // a new record; a known id edits that record.
            return app.Ok(app.Post("/StorageArea/SingleTableSave", F("AREAID", id, "AREACODE", code, "AREANAME", "区" + code, "CARGOTYPE", "1", "CORPID", corp)));
        }

        /// <summary>
        /// Runs one storage-area pair through list, save, duplicate checks, export, import, delete
        /// guard and delete. The state carries forward: the area with suffix 3 made by the import
        /// is the one left at the end.
        /// </summary>
        [Fact]
        public void StorageArea_jobs_from_list_to_import()
        {
            using (AppClient app = new AppClient(MD))
            {
                // The code is cut to 8 characters and then gets suffixes 1 to 4. The GetList
                // filter on the bare code finds every suffix, which is why one query returns both
                // areas.
                string corp = Corp(AppClient.Unique("C6a")), code = AppClient.Unique("A").Substring(0, 8);
                Assert.Contains("/StorageArea/GetList", app.Ok(app.Get("/StorageArea/StorageAreaList")));
                Assert.Contains("parent.List(1)", SaveArea(app, "", code + "1", corp));
                Assert.Contains("parent.List(1)", SaveArea(app, "", code + "2", corp));
                // Saving suffix 1 again with no id is refused; the text checked is the
                // duplicate-code message.
                Assert.Contains("区域编号已存在", SaveArea(app, "", code + "1", corp));
                JArray rows = Rows(app, "/StorageArea/GetList", "AREACODE", code);
                Assert.Equal(2, rows.Count);
                string id1 = (string)rows.First(r => (string)r["AREACODE"] == code + "1")["AREAID"], id2 = (string)rows.First(r => (string)r["AREACODE"] == code + "2")["AREAID"];
                Assert.Contains("仓库" + corp, app.Ok(app.Get("/StorageArea/StorageAreaEdit?AREAID=" + id1)));
                // Editing area 1 to take area 2's code is refused too, so the uniqueness check
                // also applies to edits.
                Assert.Contains("区域编号已存在", SaveArea(app, id1, code + "2", corp));

                // A selectKey limits the export to that id, which gives one data row. An empty
                // selectKey falls back to the AREACODE filter, which gives both areas.
                ISheet sheet = Export(app, "/StorageArea/ExportExcel", "AREACODE", code, "selectKey", id2);
                Assert.Equal(1, sheet.LastRowNum);
                Assert.Equal(code + "2", sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal(2, Export(app, "/StorageArea/ExportExcel", "AREACODE", code, "selectKey", "").LastRowNum);

                string[] head = { "区域编号", "区域名称", "存储类型", "仓库", "备注" };
                // One good row and one row with an unknown warehouse. The next assertion shows the
                // good row was not stored either, so a single bad row rejects the whole sheet.
                string bad = Import(app, "StorageArea", head, new[] { code + "3", "新", "1", corp, "" }, new[] { code + "4", "新", "1", "NOSUCHCORP", "" });
                Assert.Contains("仓库不存在", bad);
                Assert.Empty(Rows(app, "/StorageArea/GetList", "AREACODE", code + "3"));
                // Suffix 3 is new and suffix 1 already exists, so the import reports one insert
                // and one update. The update changes the name and the cargo type of area 1.
                Assert.Contains("新增1条，更新1条", Import(app, "StorageArea", head, new[] { code + "3", "新", "1", corp, "" }, new[] { code + "1", "改", "2", corp, "" }));
                Assert.Equal("改", (string)Rows(app, "/StorageArea/GetList", "AREACODE", code + "1")[0]["AREANAME"]);

                // A bin on area 2 blocks the delete of both selected ids. Area 1 survives as well,
                // as the count of 3 that follows shows.
                TestDb.Execute("INSERT INTO StorageBin (BINID, BINNO, AREAID) VALUES (@p0, 'X', @p1)", code + "b", id2);
                Assert.Contains("不能删除", app.Ok(app.Post("/StorageArea/SingleTableDelete", F("selectKey", id1 + ":" + id2))));
                Assert.Equal(3, Rows(app, "/StorageArea/GetList", "AREACODE", code).Count);
                TestDb.Execute("DELETE FROM StorageBin WHERE BINID = @p0", code + "b");
                // With the bin removed, the same colon-joined selection deletes two areas and
                // leaves only suffix 3.
                Assert.Contains("已删除2条", app.Ok(app.Post("/StorageArea/SingleTableDelete", F("selectKey", id1 + ":" + id2))));
                Assert.Single(Rows(app, "/StorageArea/GetList", "AREACODE", code));
                // No file by that name was uploaded in this test; the import answers with a server
                // error and not with a message page.
                Assert.Equal(HttpStatusCode.InternalServerError, app.Post("/StorageArea/ImportExcel", F("fileName", "StorageArea.xls")).StatusCode);
                Assert.Equal(HttpStatusCode.OK, app.Post("/StorageArea/GetTemplate", F()).StatusCode);
            }
        }

        // ---------------------------------------------------------------- StorageBin

        private static string SaveBin(AppClient app, string id, string no, string corp, string line, string mats, params string[] more)
        {
            // Default bin form. HiddeLineId repeats the line id, and the line check reads it: the
            // test empties only HiddeLineId to get the missing-line message. Pairs in more are
            // applied afterwards and override these defaults.
            Dictionary<string, string> f = F("BINID", id, "BINNO", no, "BINNAME", "库位" + no, "HiddeType", "", "CORPID", corp, "LINEID", line, "HiddeLineId", line, "MatNoList", mats, "CREATEDATE", "2026-01-02 03:04:05");
            // Same pair rule as F: an odd last item is ignored.
            for (int i = 0; i + 1 < more.Length; i += 2) f[more[i]] = more[i + 1];
            return app.Ok(app.Post("/StorageBin/SingleTableSave", f));
        }

        /// <summary>
        /// Follows two bins on one line through part ownership, stock guards, lock flags, posting
        /// to SAP_STORAGEPOST, export, import and delete. The bin with suffix 3 made by the import
        /// is the one left at the end.
        /// </summary>
        [Fact]
        public void StorageBin_jobs_save_check_lock_sync_and_import()
        {
            using (AppClient app = new AppClient(MD))
            {
                string corp = Corp(AppClient.Unique("C6b")), line = Line(corp), werks = AppClient.Unique("W6"), werksNo = Plant(werks);
                // m1 is the JSON list of parts posted in MatNoList; here it holds only plant part
                // M1.
                string no = AppClient.Unique("B").Substring(0, 8), m1 = "[{\"MATERIALID\":\"" + werks + "M1\"}]";
                Assert.Contains("/StorageBin/GetList", app.Ok(app.Get("/StorageBin/StorageBinList")));
                Assert.Contains("editForm", app.Ok(app.Get("/StorageBin/StorageBinEdit")));
                Assert.Contains(werks + "M2", app.Ok(app.Get("/Dict/GetMaterialByIdComBoxDataSource?werksID=" + werks)));
                Assert.Contains("cropId=" + corp, app.Ok(app.Get("/StorageBin/UpdateDivLine?CORPID=" + corp + "&LINENO=")));
                Assert.Contains("线路不能为空", SaveBin(app, "", no + "1", corp, "", "[]", "HiddeLineId", ""));
                // The checkbox value "true" is stored as "1", as the INSTORAGELOCK assertion below
                // shows.
                Assert.Contains("parent.List(1)", SaveBin(app, "", no + "1", corp, line, m1, "INSTORAGELOCK", "true"));
                Assert.Contains("parent.List(1)", SaveBin(app, "", no + "2", corp, line, "[]"));
                Assert.Contains("存在相同数据", SaveBin(app, "", no + "1", corp, line, "[]"));
                JArray rows = Rows(app, "/StorageBin/GetList", "BINNO", no);
                Assert.Equal(2, rows.Count);
                JObject b1 = (JObject)rows.First(r => (string)r["BINNO"] == no + "1");
                string id1 = (string)b1["BINID"], id2 = (string)rows.First(r => (string)r["BINNO"] == no + "2")["BINID"];
                Assert.Equal("1", (string)b1["INSTORAGELOCK"]);
                // The list row shows the line number, which is derived from the warehouse code.
                Assert.Equal(corp + "L", (string)b1["LINENO"]);
                // The edit key is the bin id followed by four commas, and the edit page lists the
                // bin's parts.
                Assert.Contains(werks + "M1", app.Ok(app.Get("/StorageBin/StorageBinEdit?BINID=" + id1 + ",,,,")));

                // the part is on bin 1 of the line: adding it to bin 2 is refused; stock in bin 1 blocks its removal, a cargo-type change and the delete
                Assert.Equal("\"\"", app.Ok(app.Post("/StorageBin/CheckMaterial", F("MATERIALID", werks + "M1", "LINEID", line, "BINNO", no + "2"))));
                // CheckMaterial returns a JSON string: empty when the part already sits on another
                // bin of the same line, "OK" when it is free. M1 belongs to bin 1, so bin 2 may
                // not take it, while M2 is free.
                Assert.Equal("\"OK\"", app.Ok(app.Post("/StorageBin/CheckMaterial", F("MATERIALID", werks + "M2", "LINEID", line, "BINNO", no + "2"))));
                TestDb.Execute("INSERT INTO Stock (STOCKINFOID, MATERIALID, BINID) VALUES (@p0, @p1, @p2)", no, werks + "M1", id1);
                // With stock of M1 in bin 1, the removal check for that part also returns an empty
                // string.
                Assert.Equal("\"\"", app.Ok(app.Post("/StorageBin/CheckdDeleteMaterial", F("MATERIALID", werks + "M1", "BINID", id1))));
                string ct = (string)TestDb.Scalar("SELECT CARGOTYPEID FROM CargoType LIMIT 1");
                // Runs only when some CargoType row exists, since changing the cargo type needs a
                // real id to change to.
                if (ct != null) Assert.Contains("不能修改存储类型", SaveBin(app, id1, no + "1", corp, line, m1, "CARGOTYPEID", ct));
                Assert.Contains("不能删除", app.Ok(app.Post("/StorageBin/SingleTableDelete", F("selectKey", id1 + ":" + id2))));
                TestDb.Execute("DELETE FROM Stock WHERE STOCKINFOID = @p0", no);
                // Once the stock is gone, the save replaces bin 1's part list with M2 alone and
                // renames the bin. The posted list is the whole set, so M1 is dropped.
                Assert.Contains("parent.List(1)", SaveBin(app, id1, no + "1", corp, line, "[{\"MATERIALID\":\"" + werks + "M2\"}]", "BINNAME", "改"));
                Assert.Equal(werks + "M2", (string)TestDb.Scalar("SELECT MATERIALNO FROM MaterialStorageBin WHERE BINID = @p0", id1));

                // The lock form is filled from the colon-joined ids.
                Assert.Contains("checked", app.Ok(app.Get("/StorageBin/ToLock?ids=" + id1 + ":" + id2)));
                app.Ok(app.Post("/StorageBin/Lock", F("BinIds", id1 + ":" + id2, "OUTSTORAGELOCK", "true")));
                // Posting only OUTSTORAGELOCK clears the inbound lock that bin 1 had, so both bins
                // read "0" inbound and "1" outbound, joined as "01".
                Assert.All(Rows(app, "/StorageBin/GetList", "BINNO", no), r => Assert.Equal("01", (string)r["INSTORAGELOCK"] + (string)r["OUTSTORAGELOCK"]));

                // A lock row keyed warehouse/bin number makes bin 2 fail the sync. Bin 1 succeeds,
                // and its posted data carries the new name.
                TestDb.Execute("INSERT INTO SAP_STORAGELOCK (KIND, KEYNO) VALUES ('BIN', @p0)", corp + "/" + no + "2");
                Assert.Contains("成功1条，失败1条", app.Ok(app.Post("/StorageBin/SapSyn", F("selectKey", id1 + ":" + id2))));
                Assert.Contains("\"BINNAME\":\"改\"", (string)TestDb.Scalar("SELECT DATA FROM SAP_STORAGEPOST WHERE KIND = 'BIN' AND KEYNO = @p0", corp + "/" + no + "1"));

                Assert.Equal(1, Export(app, "/StorageBin/ExportExcel", "BINNO", no, "selectKey", id2).LastRowNum);
                string[] head = { "库位", "库位名称", "仓库", "路线", "区域", "工厂", "货位类型", "入库锁", "出库锁" };
                // An unknown line number rejects the sheet.
                Assert.Contains("路线不存在", Import(app, "StorageBin", head, new[] { no + "3", "n", corp, "NOLINE", "", "", "", "", "" }));
                // Suffix 3 is new, with the plant number and inbound lock "1". Suffix 2 is updated
                // by warehouse and bin number and gets a new name.
                Assert.Contains("新增1条，更新1条", Import(app, "StorageBin", head, new[] { no + "3", "n", corp, corp + "L", "", werksNo, "", "1", "" }, new[] { no + "2", "导入", corp, corp + "L", "", "", "", "", "" }));
                Assert.Equal("导入", (string)Rows(app, "/StorageBin/GetList", "BINNO", no + "2")[0]["BINNAME"]);
                // This delete answers with the grid page. It removes bins 1 and 2 and the part
                // links of bin 1, leaving only suffix 3.
                Assert.Contains("id=\"grid\"", app.Ok(app.Post("/StorageBin/SingleTableDelete", F("selectKey", id1 + ":" + id2))));
                Assert.Equal(0L, System.Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM MaterialStorageBin WHERE BINID = @p0", id1)));
                Assert.Single(Rows(app, "/StorageBin/GetList", "BINNO", no));
                Assert.Equal(HttpStatusCode.OK, app.Post("/StorageBin/GetTemplate", F()).StatusCode);
            }
        }

        // ---------------------------------------------------------------- MatstorageBinstation

        /// <summary>A cargo type with this code.</summary>
        private static string CargoType(string code)
        {
            // Inserts a cargo type whose id and code are both the given code, so a test can post
            // it straight as CARGOTYPEID.
            TestDb.Execute("INSERT INTO CargoType (CARGOTYPEID, CARGOTYPECODE, CARGOTYPE, FLGDEL) VALUES (@p0, @p0, '1', '0')", code);
            return code;
        }

        /// <summary>
        /// Gives one workstation part relation a set of cargo types. It checks listing, edit,
        /// whole-list replacement, the rejection of a repeated cargo type, export and an import
        /// update.
        /// </summary>
        [Fact]
        public void MatstorageBinstation_jobs_replace_export_and_import_cargo_types()
        {
            using (AppClient app = new AppClient(MD))
            {
                // ws is cut to 5 characters. The relation id mw is ws + "-mw" and is also used as
                // the part id and part number of the relation.
                string corp = Corp(AppClient.Unique("C6m")), ws = AppClient.Unique("S").Substring(0, 5), mw = ws + "-mw", ct1 = CargoType(AppClient.Unique("T6")), ct2 = CargoType(AppClient.Unique("T6"));
                TestDb.Execute("INSERT INTO WorkStation (WORKSTATID, WORKSTATIONNO, CORPID, CORPCODE, LINEID, LINENO, FLGDEL) VALUES (@p0, @p0, @p1, @p1, @p2, @p3, '0')", ws, corp, Line(corp), corp + "L");
                TestDb.Execute("INSERT INTO MaterialWorkStation (MWID, WORKSTATID, MATERIALID, MATERIALNO, WERKSNO) VALUES (@p0, @p1, @p0, @p0, '')", mw, ws);
                Assert.Contains("/MatStorageBinStation/GetList", app.Ok(app.Get("/MatstorageBinstation/MatstorageBinstationList")));
                // The list reports the relation id in its WORKSTATID column. Edit, save, export
                // and import all key on mw, not on the workstation.
                Assert.Equal(mw, (string)Rows(app, "/MatStorageBinStation/GetList", "WORKSTATIONNO", ws).Single()["WORKSTATID"]);
                Assert.Contains(corp + "L", app.Ok(app.Get("/MatstorageBinstation/MatstorageBinstationEdit?WORKSTATID=" + mw)));
                Assert.Equal(HttpStatusCode.InternalServerError, app.Get("/MatstorageBinstation/MatstorageBinstationEdit?WORKSTATID=nosuch").StatusCode);
                string two = "[{\"CARGOTYPEID\":\"" + ct1 + "\",\"CARGOTYPELEVEL\":\"1\",\"LAYEROFHIGH\":2},{\"CARGOTYPEID\":\"" + ct2 + "\",\"CARGOTYPELEVEL\":\"2\",\"LAYEROFHIGH\":3}]";
                // The two entries replace the relation's cargo types, so the list then returns one
                // row per cargo type.
                Assert.Contains("parent.List(1)", app.Ok(app.Post("/MatstorageBinstation/SingleTableSave", F("MWID", mw, "MatNoList", two))));
                Assert.Equal(2, Rows(app, "/MatStorageBinStation/GetList", "WORKSTATIONNO", ws).Count);
                Assert.Contains("数据保存失败", app.Ok(app.Post("/MatstorageBinstation/SingleTableSave", F("MWID", "nosuch", "MatNoList", "[]"))));
                // The same cargo type posted twice ends in a server error, not a message page.
                Assert.Equal(HttpStatusCode.InternalServerError, app.Post("/MatstorageBinstation/SingleTableSave", F("MWID", mw, "MatNoList", two.Replace(ct2, ct1))).StatusCode);
                // Two data rows, one for each cargo type saved before.
                Assert.Equal(2, Export(app, "/MatstorageBinstation/ExportExcel", "selectKey", mw).LastRowNum);

                string[] head = { "工位", "仓库", "路线", "零件号", "工厂", "货位类型", "优先级", "库位能力" };
                // The sheet is rejected because no relation matches the workstation, warehouse,
                // unknown line and part.
                Assert.Contains("工位零件关系不存在", Import(app, "MatstorageBinstation", head, new[] { ws, corp, "NOLINE", mw, "", ct1, "1", "5" }));
                // A matching row with cargo type ct1 updates the existing ct1 entry instead of
                // adding one. Its capacity column value 5 is stored as LAYEROFHIGH, which had been
                // 2.
                Assert.Contains("新增0条，更新1条", Import(app, "MatstorageBinstation", head, new[] { ws, corp, corp + "L", mw, "", ct1, "9", "5" }));
                JArray rows = Rows(app, "/MatStorageBinStation/GetList", "WORKSTATIONNO", ws, "CARGOTYPECODE", ct1);
                Assert.Equal(5, (int)rows.Single()["LAYEROFHIGH"]);
                Assert.Equal(HttpStatusCode.OK, app.Post("/MatstorageBinstation/GetTemplate", F()).StatusCode);
            }
        }

        // ---------------------------------------------------------------- WorkStation

        private static string SaveWs(AppClient app, string action, string id, string no, string corp, string mats, params string[] more)
        {
            // Default workstation form on the warehouse's line. The action argument picks the full
            // save or the PAD save, and pairs in more override the defaults.
            Dictionary<string, string> f = F("WORKSTATID", id, "WORKSTATIONNO", no, "CORPID", corp, "LINEID", Line(corp), "HiddeLineId", Line(corp), "MatNoList", mats, "CREATEDATE", "2026-01-02 03:04:05");
            for (int i = 0; i + 1 < more.Length; i += 2) f[more[i]] = more[i + 1];
            return app.Ok(app.Post("/WorkStation/" + action, f));
        }

        /// <summary>
        /// Follows two workstations through the full and PAD saves, part replacement, SAP lock
        /// failures, a stock guard, export and import. The workstation with suffix 3 made by the
        /// import is the one left at the end.
        /// </summary>
        [Fact]
        public void WorkStation_jobs_parts_pad_delete_sync_and_import()
        {
            using (AppClient app = new AppClient(MD))
            {
                // The number is only 4 characters, so the list query also filters on CORPCODE to
                // keep other runs' workstations out.
                string corp = Corp(AppClient.Unique("C6w")), werks = AppClient.Unique("W6"), werksNo = Plant(werks), no = AppClient.Unique("").Substring(0, 4);
                // Workstation 1 starts with part M1 and a consume time, a position and a batch
                // flag.
                string part1 = "[{\"MATERIALID\":\"" + werks + "M1\",\"CONSUMETIME\":5,\"SXWZ\":\"A1\",\"BATSTATUS\":\"是\"}]";
                Assert.Contains("/WorkStation/GetList", app.Ok(app.Get("/WorkStation/WorkStationList")));
                Assert.Contains("/WorkStation/PADTableSave", app.Ok(app.Get("/WorkStation/WorkStationPADEdit")));
                Assert.Contains("cropId=" + corp, app.Ok(app.Get("/WorkStation/UpdateDivLine?CORPID=" + corp + "&LINENO=")));
                Assert.Contains("保存成功", SaveWs(app, "SingleTableSave", "", no + "1", corp, part1));
                Assert.Contains("保存成功", SaveWs(app, "PADTableSave", "", no + "2", corp, "[]"));
                string dup = SaveWs(app, "PADTableSave", "", no + "2", corp, "[]");
                Assert.Contains("存在相同数据", dup);
                // The duplicate answer from the PAD save refers back to the PAD action.
                Assert.Contains("PADTableSave", dup);
                JArray rows = Rows(app, "/WorkStation/GetList", "WORKSTATIONNO", no, "CORPCODE", corp);
                Assert.Equal(2, rows.Count);
                string id1 = (string)rows.First(r => (string)r["WORKSTATIONNO"] == no + "1")["WORKSTATID"], id2 = (string)rows.First(r => (string)r["WORKSTATIONNO"] == no + "2")["WORKSTATID"];
                // The MWID of workstation 1's single part, which the following steps use.
                string mw = (string)TestDb.Scalar("SELECT MWID FROM MaterialWorkStation WHERE WORKSTATID = @p0", id1);
                Assert.Contains(werks + "M1", app.Ok(app.Get("/WorkStation/WorkStationEdit?WORKSTATID=" + id1 + ",,,,")));

                // a part with cargo types kept cannot be removed; an area without bins is refused
                TestDb.Execute("INSERT INTO MatStorageBinStation (MSID, MWID) VALUES (@p0, @p1)", mw.Substring(0, 30) + "ms", mw);
                Assert.Equal("\"1\"", app.Ok(app.Post("/WorkStation/DivGrid", F("MWID", mw))));
                TestDb.Execute("DELETE FROM MatStorageBinStation WHERE MWID = @p0", mw);
                Assert.Equal("\"\"", app.Ok(app.Post("/WorkStation/DivGrid", F("MWID", mw))));
                // An area without bins gives an empty answer.
                Assert.Equal("\"\"", app.Ok(app.Post("/WorkStation/CheckdArea", F("AREAID", "noarea"))));
                // The PAD save on workstation 1 removes the relation named in hidDeletes and adds
                // M2, so GROUP_CONCAT then finds only M2.
                Assert.Contains("保存成功", SaveWs(app, "PADTableSave", id1, no + "1", corp, "[{\"MATERIALID\":\"" + werks + "M2\",\"BATSTATUS\":\"否\"}]", "hidDeletes", mw));
                Assert.Equal(werks + "M2", (string)TestDb.Scalar("SELECT GROUP_CONCAT(MATERIALNO) FROM MaterialWorkStation WHERE WORKSTATID = @p0", id1));

                // The lock key is warehouse/line number/workstation number. It fails the sync for
                // workstation 2 and also blocks both its save and its delete until the row is
                // removed.
                TestDb.Execute("INSERT INTO SAP_STORAGELOCK (KIND, KEYNO) VALUES ('WORKSTATION', @p0)", corp + "/" + corp + "L/" + no + "2");
                Assert.Contains("成功1条，失败1条", app.Ok(app.Post("/WorkStation/SapSyn", F("selectKey", id1 + ":" + id2))));
                Assert.Contains("SAP同步失败", SaveWs(app, "SingleTableSave", id2, no + "2", corp, "[]"));
                Assert.Contains("SAP同步失败", app.Ok(app.Post("/WorkStation/SingleTableDelete", F("selectKey", id2))));
                TestDb.Execute("DELETE FROM SAP_STORAGELOCK WHERE KEYNO = @p0", corp + "/" + corp + "L/" + no + "2");
                // Stock pointing at workstation 1 blocks a delete that includes it.
                TestDb.Execute("INSERT INTO Stock (STOCKINFOID, WORKSTATIONID) VALUES (@p0, @p1)", no + id1.Substring(0, 20), id1);
                Assert.Contains("该工位被库存使用", app.Ok(app.Post("/WorkStation/SingleTableDelete", F("selectKey", id1 + ":" + id2))));
                TestDb.Execute("DELETE FROM Stock WHERE WORKSTATIONID = @p0", id1);

                Assert.Equal(1, Export(app, "/WorkStation/ExportExcel", "WORKSTATIONNO", no, "selectKey", id2).LastRowNum);
                // Reads the first data row of workstation 1's export at columns 0, 5 and 9: its
                // number, its part M2 and the batch column, which reads "0" for the value M2 was
                // saved with. Each column read makes a separate export call.
                Assert.Equal(new[] { no + "1", werks + "M2", "0" }, new[] { 0, 5, 9 }.Select(c => Export(app, "/WorkStation/ExportExcel", "WORKSTATIONNO", no, "selectKey", id1).GetRow(1).GetCell(c).ToString()));
                string[] head = { "工位", "仓库", "路线", "工位顺序", "工厂", "零件号", "区域", "消耗时间", "上线位置", "批次管理" };
                // An unknown part number rejects the sheet.
                Assert.Contains("零件不存在", Import(app, "WorkStation", head, new[] { no + "3", corp, corp + "L", "1", "", "NOPART", "", "", "", "" }));
                // Suffix 3 is new. The row for suffix 1 brings M1 back beside M2, so workstation 1
                // ends with two part relations and its export has two data rows.
                Assert.Contains("新增1条，更新1条", Import(app, "WorkStation", head, new[] { no + "3", corp, corp + "L", "3", werksNo, werks + "M1", "", "4", "", "1" }, new[] { no + "1", corp, corp + "L", "9", "", werks + "M1", "", "", "", "" }));
                Assert.Equal(2L, System.Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM MaterialWorkStation WHERE WORKSTATID = @p0", id1)));
                Assert.Equal(2, Export(app, "/WorkStation/ExportExcel", "WORKSTATIONNO", no, "selectKey", id1).LastRowNum);
                Assert.Contains("删除成功", app.Ok(app.Post("/WorkStation/SingleTableDelete", F("selectKey", id1 + ":" + id2))));
                Assert.Single(Rows(app, "/WorkStation/GetList", "WORKSTATIONNO", no, "CORPCODE", corp));
                Assert.Equal(HttpStatusCode.OK, app.Post("/WorkStation/GetTemplate", F()).StatusCode);
            }
        }

        /// <summary>
        /// Checks that the creator fields survive. The edit pages render the logged-in user as
        /// CREATEUSERID and CREATEUSER for a new record and the stored creator for an existing one,
        /// and saves store what is posted.
        /// </summary>
        [Fact]
        public void StorageBin_and_WorkStation_forms_post_their_creator()
        {
            using (AppClient app = new AppClient(MD))
            {
                string user = AppClient.Unique("u"), corp = Corp(AppClient.Unique("C6c")), line = Line(corp), no = AppClient.Unique("").Substring(0, 4);
                // Pairs passed through the save helpers' more argument, as the hidden fields would
                // post them.
                string[] posted = { "CREATEUSERID", user, "CREATEUSER", user };
                app.Ok(app.Post("/Account/Login", F("userName", user)));
                foreach (string page in new[] { "/StorageBin/StorageBinEdit", "/WorkStation/WorkStationEdit", "/WorkStation/WorkStationPADEdit" })
                    Assert.Contains("name=\"CREATEUSERID\" value=\"" + user + "\" /><input type=\"hidden\" name=\"CREATEUSER\" value=\"" + user + "\"", app.Ok(app.Get(page)));
                Assert.Contains("parent.List(1)", SaveBin(app, "", no, corp, line, "[]", posted));
                Assert.Contains("保存成功", SaveWs(app, "SingleTableSave", "", no, corp, "[]", posted));
                string bin = (string)TestDb.Scalar("SELECT BINID FROM StorageBin WHERE BINNO = @p0 AND CORPID = @p1", no, corp), ws = (string)TestDb.Scalar("SELECT WORKSTATID FROM WorkStation WHERE WORKSTATIONNO = @p0 AND CORPID = @p1", no, corp);
                // Each WHERE clause picks one row from each table, so CONCAT yields the two
                // creators joined, user + user.
                Assert.Equal(user + user, (string)TestDb.Scalar("SELECT CONCAT(b.CREATEUSER, w.CREATEUSER) FROM StorageBin b, WorkStation w WHERE b.BINID = @p0 AND w.WORKSTATID = @p1", bin, ws));

                // another user's edit posts the record's creator, which the save keeps
                app.Ok(app.Post("/Account/Login", F("userName", "other")));
                // Logged in as "other", the edit pages still render the original creator.
                Assert.Contains("name=\"CREATEUSERID\" value=\"" + user + "\"", app.Ok(app.Get("/StorageBin/StorageBinEdit?BINID=" + bin + ",,,,")));
                Assert.Contains("name=\"CREATEUSERID\" value=\"" + user + "\"", app.Ok(app.Get("/WorkStation/WorkStationPADEdit?WORKSTATID=" + ws + ",,,,")));
                Assert.Contains("parent.List(1)", SaveBin(app, bin, no, corp, line, "[]", posted));
                Assert.Contains("保存成功", SaveWs(app, "PADTableSave", ws, no, corp, "[]", posted));
                // After the other user's saves, both records still hold the original creator.
                Assert.Equal(user + user, (string)TestDb.Scalar("SELECT CONCAT(b.CREATEUSER, w.CREATEUSER) FROM StorageBin b, WorkStation w WHERE b.BINID = @p0 AND w.WORKSTATID = @p1", bin, ws));
            }
        }

        // ---------------------------------------------------------------- WorkStationMaterial (GWQJ)

        [Fact]
        public void WorkStationMaterial_list_view_and_push_to_SAP()
        {
            // Seeds two rows for one part with different CX values and pushes them to
            // SAP_STORAGEPOST one at a time and all together. The post key is plant/part/CX.
            using (AppClient app = new AppClient(MD))
            {
                string g = AppClient.Unique("G6"), part = g.Substring(0, 9);
                // Both rows share the part and the plant "W6" and differ only in CX, which puts
                // AB1 and AB2 into their post keys.
                TestDb.Execute("INSERT INTO GWQJ (GWQJID, MATERIALNO, CX, WERKSNO) VALUES (@p0, @p1, 'AB1', 'W6'), (@p2, @p1, 'AB2', 'W6')", g + "1", part, g + "2");
                Assert.Contains("/WorkStationMaterial/GetList", app.Ok(app.Get("/WorkStationMaterial/WorkStationMaterialList")));
                JArray rows = Rows(app, "/WorkStationMaterial/GetList", "MATERIALNO", part);
                Assert.Equal(2, rows.Count);
                // Before any sync the update date text is empty or absent; ?? maps a missing value
                // to "".
                Assert.Equal("", (string)rows[0]["UPDATEDATETXT"] ?? "");
                Assert.Contains("AB1", app.Ok(app.Get("/WorkStationMaterial/WorkStationSearch?GWQJID=" + g + "1")));
                // Syncing row 1 fills its update date and writes post data under W6/part/AB1. An
                // empty selection only gets the select-first message.
                Assert.Contains("成功1条，失败0条", app.Ok(app.Post("/WorkStationMaterial/SingleSynData", F("selectKey", g + "1"))));
                Assert.Contains("请选择", app.Ok(app.Post("/WorkStationMaterial/SingleSynData", F("selectKey", ""))));
                Assert.NotEqual("", (string)Rows(app, "/WorkStationMaterial/GetList", "GWQJID", g + "1")[0]["UPDATEDATETXT"] ?? "");
                Assert.Contains("AB1", (string)TestDb.Scalar("SELECT DATA FROM SAP_STORAGEPOST WHERE KIND = 'GWQJ' AND KEYNO = @p0", "W6/" + part + "/AB1"));
                TestDb.Execute("INSERT INTO SAP_STORAGELOCK (KIND, KEYNO) VALUES ('GWQJ', @p0)", "W6/" + part + "/AB2");
                // AllSynData with a lock on the AB2 key names that key as locked in its answer.
                Assert.Contains("W6/" + part + "/AB2被锁定", app.Ok(app.Post("/WorkStationMaterial/AllSynData", F())));
                Assert.Equal(HttpStatusCode.InternalServerError, app.Get("/WorkStationMaterial/WorkStationSearch?GWQJID=nosuch").StatusCode);
            }
        }

        // ---------------------------------------------------------------- Placedis

        [Fact]
        public void Placedis_jobs_save_with_SAP_delete_export_import()
        {
            // Runs delivery places through save, a duplicate check, a SAP lock refusal, the OUT
            // flag, export, import, a GWQJ delete guard and delete. The place with suffix 4 made
            // by the import is the one left at the end.
            using (AppClient app = new AppClient(MD))
            {
                string corp = Corp(AppClient.Unique("C6p")), werks = AppClient.Unique("W6"), werksNo = Plant(werks), no = AppClient.Unique("").Substring(0, 5);
                // The save helper posts plant number, warehouse and a description derived from the
                // number. Pairs in more override them, in the same way as F.
                Func<string, string, string[], string> save = (id, n, more) =>
                {
                    Dictionary<string, string> f = F("PLACEDISID", id, "PLACEDISNO", n, "WERKSNO", werksNo, "CORPCODE", corp, "DESCRIBE_SITE", "描述" + n);
                    for (int i = 0; i + 1 < more.Length; i += 2) f[more[i]] = more[i + 1];
                    return app.Ok(app.Post("/Placedis/SingleTableSave", f));
                };
                Assert.Contains("/Placedis/GetList", app.Ok(app.Get("/Placedis/PlacedisList")));
                // Posting OUTTEMP as "true" stores OUT as "1". The edit of place 1 below posts no
                // OUTTEMP and turns OUT back to "0".
                Assert.Contains("parent.List(1)", save("", no + "1", new[] { "OUTTEMP", "true" }));
                Assert.Contains("parent.List(1)", save("", no + "2", new string[0]));
                Assert.Contains("要货地编号已存在", save("", no + "1", new string[0]));
                // A lock keyed plant number/place number makes the save of suffix 3 fail, and that
                // place is not stored, so the list still has two.
                TestDb.Execute("INSERT INTO SAP_STORAGELOCK (KIND, KEYNO) VALUES ('PLACEDIS', @p0)", werksNo + "/" + no + "3");
                Assert.Contains("同步SAP失败", save("", no + "3", new string[0]));
                JArray rows = Rows(app, "/Placedis/GetList", "PLACEDISNO", no, "WERKSNO", werksNo);
                Assert.Equal(2, rows.Count);
                JObject p1 = (JObject)rows.First(r => (string)r["PLACEDISNO"] == no + "1");
                string id1 = (string)p1["PLACEDISID"], id2 = (string)rows.First(r => (string)r["PLACEDISNO"] == no + "2")["PLACEDISID"];
                Assert.Equal("1", (string)p1["OUT"]);
                Assert.Contains("checked", app.Ok(app.Get("/Placedis/PlacedisEdit?PLACEDISID=" + id1)));
                Assert.Contains("要货地编号已存在", save(id2, no + "1", new string[0]));
                Assert.Contains("parent.List(1)", save(id1, no + "1", new[] { "DESCRIBE_SITE", "改" }));
                Assert.Equal("0", (string)Rows(app, "/Placedis/GetList", "PLACEDISID", id1)[0]["OUT"]);
                // Saving place 2 wrote its description into the post data under plant number/place
                // number.
                Assert.Contains("描述" + no + "2", (string)TestDb.Scalar("SELECT DATA FROM SAP_STORAGEPOST WHERE KIND = 'PLACEDIS' AND KEYNO = @p0", werksNo + "/" + no + "2"));
                Assert.Contains("SAP同步要货地", app.Ok(app.Post("/Placedis/SapSyn", F())));

                Assert.Equal(1, Export(app, "/Placedis/ExportExcel", "WERKSNO", werksNo, "selectKey", id2).LastRowNum);
                string[] head = { "要货地编号", "仓库", "工厂", "要货地描述", "成本中心" };
                Assert.Contains("工厂不存在", Import(app, "Placedis", head, new[] { no + "4", corp, "NOWK", "", "" }));
                // Suffix 4 is new; suffix 2 is matched and gets a new description.
                Assert.Contains("新增1条，更新1条", Import(app, "Placedis", head, new[] { no + "4", corp, werksNo, "新", "C1" }, new[] { no + "2", corp, werksNo, "导入", "C2" }));
                Assert.Equal("导入", (string)Rows(app, "/Placedis/GetList", "PLACEDISID", id2)[0]["DESCRIBE_SITE"]);

                // A GWQJ row pointing at place 1 blocks a delete that includes it.
                TestDb.Execute("INSERT INTO GWQJ (GWQJID, PLACEDISID) VALUES (@p0, @p1)", no + "gwqj", id1);
                Assert.Contains("不能删除", app.Ok(app.Post("/Placedis/SingleTableDelete", F("selectKey", id1 + ":" + id2))));
                TestDb.Execute("DELETE FROM GWQJ WHERE GWQJID = @p0", no + "gwqj");
                Assert.Contains("删除成功", app.Ok(app.Post("/Placedis/SingleTableDelete", F("selectKey", id1 + ":" + id2))));
                Assert.Single(Rows(app, "/Placedis/GetList", "PLACEDISNO", no, "WERKSNO", werksNo));
                // No file by that name was uploaded in this test; the import answers with a server
                // error.
                Assert.Equal(HttpStatusCode.InternalServerError, app.Post("/Placedis/ImportExcel", F("fileName", "Placedis.xls")).StatusCode);
                Assert.Equal(HttpStatusCode.OK, app.Post("/Placedis/GetTemplate", F()).StatusCode);
            }
        }

        // ---------------------------------------------------------------- RequestType

        [Fact]
        public void RequestType_jobs_one_record_per_plant_warehouse_and_part()
        {
            // Request types allow one record per plant, warehouse and part. Saves and edits that
            // would repeat a combination are refused, and the import updates matching records
            // instead of adding new ones.
            using (AppClient app = new AppClient(MD))
            {
                string corp = Corp(AppClient.Unique("C6r")), werks = AppClient.Unique("W6"), werksNo = Plant(werks);
                // Every save posts the same plant and warehouse, so only the part and the type
                // vary.
                Func<string, string, string, string> save = (id, part, type) => app.Ok(app.Post("/RequestType/SingleTableSave", F("ID", id, "WERKSNO", werksNo, "CORPCODE", corp, "MATERIALNO", part, "REQTYPE", type, "CONSUMETIME", "3")));
                Assert.Contains("/RequestType/GetList", app.Ok(app.Get("/RequestType/List")));
                Assert.Contains("data-value=\"1\"", app.Ok(app.Get("/RequestType/Edit")));
                Assert.Contains("parent.List(1)", save("", werks + "M1", "1"));
                Assert.Contains("parent.List(1)", save("", werks + "M2", "2"));
                Assert.Contains("数据已存在", save("", werks + "M1", "2"));
                // With no plant and an unknown part the save ends in a server error, not a
                // message.
                Assert.Equal(HttpStatusCode.InternalServerError, app.Post("/RequestType/SingleTableSave", F("ID", "", "CORPCODE", corp, "MATERIALNO", "NOPART", "REQTYPE", "1")).StatusCode);
                JArray rows = Rows(app, "/RequestType/GetList", "WERKSNO", werksNo);
                Assert.Equal(2, rows.Count);
                string id1 = (string)rows.First(r => (string)r["MATERIALNO"] == werks + "M1")["ID"], id2 = (string)rows.First(r => (string)r["MATERIALNO"] == werks + "M2")["ID"];
                Assert.Contains(werks + "M1", app.Ok(app.Get("/RequestType/Edit?ID=" + id1)));
                // Editing record 2 onto part M1 collides with record 1; saving record 1 with its
                // own part passes.
                Assert.Contains("数据已存在", save(id2, werks + "M1", "2"));
                Assert.Contains("parent.List(1)", save(id1, werks + "M1", "2"));
                Assert.Equal(1, Export(app, "/RequestType/ExportExcel", "WERKSNO", werksNo, "selectKey", id2).LastRowNum);
                string[] head = { "工厂", "仓库", "零件号", "要货类型", "消耗时间", "备注" };
                Assert.Contains("零件不存在", Import(app, "RequestType", head, new[] { werksNo, corp, "NOPART", "1", "1", "" }));
                // Both sheet rows match existing records by plant, warehouse and part, so the
                // import makes no inserts and two updates, setting both types to "1".
                Assert.Contains("新增0条，更新2条", Import(app, "RequestType", head, new[] { werksNo, corp, werks + "M1", "1", "7", "" }, new[] { werksNo, corp, werks + "M2", "1", "8", "" }));
                Assert.All(Rows(app, "/RequestType/GetList", "WERKSNO", werksNo), r => Assert.Equal("1", (string)r["REQTYPE"]));
                Assert.Contains("删除成功", app.Ok(app.Post("/RequestType/SingleTableDelete", F("selectKey", id1 + ":" + id2))));
                Assert.Empty(Rows(app, "/RequestType/GetList", "WERKSNO", werksNo));
                Assert.Equal(HttpStatusCode.OK, app.Post("/RequestType/GetTemplate", F()).StatusCode);
            }
        }

        // ---------------------------------------------------------------- ReturnReason

        [Fact]
        public void ReturnReason_jobs_unique_number()
        {
            // Return reasons have a number unique on both add and edit. Import refuses a sheet in
            // which any description is empty, even when other rows are complete.
            using (AppClient app = new AppClient(MD))
            {
                // A 5-character number prefix with suffixes 1 to 4; the GetList filter on the
                // prefix finds all of them.
                string no = AppClient.Unique("").Substring(0, 5);
                Func<string, string, string> save = (id, n) => app.Ok(app.Post("/ReturnReason/ReturnReasonSave", F("REASONID", id, "REASONNO", n, "REASONDESC", "原因" + n)));
                Assert.Contains("/ReturnReason/GetList", app.Ok(app.Get("/ReturnReason/ReturnReasonList")));
                Assert.Contains("parent.List(1)", save("", no + "1"));
                Assert.Contains("parent.List(1)", save("", no + "2"));
                Assert.Contains("已存在", save("", no + "1"));
                JArray rows = Rows(app, "/ReturnReason/GetList", "REASONNO", no);
                Assert.Equal(2, rows.Count);
                string id1 = (string)rows.First(r => (string)r["REASONNO"] == no + "1")["REASONID"], id2 = (string)rows.First(r => (string)r["REASONNO"] == no + "2")["REASONID"];
                Assert.Contains("原因" + no + "1", app.Ok(app.Get("/ReturnReason/ReturnReasonEdit?REASONID=" + id1)));
                Assert.Contains("已存在", save(id2, no + "1"));
                Assert.Equal(1, Export(app, "/ReturnReason/ExportExcel", "REASONNO", no, "selectKey", id2).LastRowNum);
                string[] head = { "原因编号", "原因描述" };
                // The second row is complete, yet the empty description in the first row stops the
                // import. The suffix 3 row is then imported again below as new.
                Assert.Contains("不能为空", Import(app, "ReturnReason", head, new[] { no + "3", "" }, new[] { no + "4", "新" }));
                Assert.Contains("新增1条，更新1条", Import(app, "ReturnReason", head, new[] { no + "3", "新" }, new[] { no + "1", "改" }));
                Assert.Equal("改", (string)Rows(app, "/ReturnReason/GetList", "REASONID", id1)[0]["REASONDESC"]);
                // The delete answer is not checked; the list count that follows shows what was
                // removed.
                app.Ok(app.Post("/ReturnReason/SingleTableDelete", F("selectKey", id1 + ":" + id2)));
                Assert.Single(Rows(app, "/ReturnReason/GetList", "REASONNO", no));
                Assert.Equal(HttpStatusCode.OK, app.Post("/ReturnReason/GetTemplate", F()).StatusCode);
            }
        }

        // ---------------------------------------------------------------- SendSplr

        [Fact]
        public void SendSplr_jobs_unique_number_and_checked_import()
        {
            // Carriers have a unique number and must name an existing warehouse. The import checks
            // every row and names the failing row without storing any of the sheet.
            using (AppClient app = new AppClient(MD))
            {
                string corp = Corp(AppClient.Unique("C6s")), no = AppClient.Unique("").Substring(0, 8);
                // Every save names the test's warehouse and a transport capacity of 5.
                Func<string, string, string> save = (id, n) => app.Ok(app.Post("/SendSplr/SingleTableSave", F("SENDSPLRID", id, "SENDSPLRNO", n, "SENDSPLR", "承运" + n, "CORPCODE", corp, "TRANSCAPACITY", "5")));
                Assert.Contains("/SendSplr/GetList", app.Ok(app.Get("/SendSplr/SendSplrList")));
                Assert.Contains("GetWarehouseComboxSource", app.Ok(app.Get("/SendSplr/SendSplrEdit")));
                Assert.Contains(corp, app.Ok(app.Get("/Dict/GetWarehouseComboxSource")));
                Assert.Contains("parent.List(1)", save("", no + "1"));
                Assert.Contains("parent.List(1)", save("", no + "2"));
                Assert.Contains("承运商编号已存在", save("", no + "1"));
                // An unknown warehouse is refused on save.
                Assert.Contains("仓库不存在", app.Ok(app.Post("/SendSplr/SingleTableSave", F("SENDSPLRID", "", "SENDSPLRNO", no + "9", "SENDSPLR", "x", "CORPCODE", "NOCORP"))));
                JArray rows = Rows(app, "/SendSplr/GetList", "SENDSPLRNO", no);
                Assert.Equal(2, rows.Count);
                string id1 = (string)rows.First(r => (string)r["SENDSPLRNO"] == no + "1")["SENDSPLRID"], id2 = (string)rows.First(r => (string)r["SENDSPLRNO"] == no + "2")["SENDSPLRID"];
                Assert.Contains("承运" + no + "1", app.Ok(app.Get("/SendSplr/SendSplrEdit?id=" + id1)));
                Assert.Contains("承运商编号已存在", save(id2, no + "1"));
                Assert.Equal(1, Export(app, "/SendSplr/ExportExcel", "SENDSPLRNO", no, "selectKey", id2).LastRowNum);
                string[] head = { "承运商编号", "承运商", "车牌号", "仓库", "联系电话", "运输能力", "备注" };
                string bad = Import(app, "SendSplr", head, new[] { no + "3", "新", "", corp, "", "1", "" }, new[] { no + "4", "新", "", "NOCORP", "", "1", "" });
                // The unknown warehouse is in the second data row, and the message names that row.
                // The next assertion shows the valid first row was not stored either.
                Assert.Contains("第2行", bad);
                Assert.Empty(Rows(app, "/SendSplr/GetList", "SENDSPLRNO", no + "3"));
                // Suffix 3 is new and suffix 1 is updated with a new name and a capacity of 2.
                Assert.Contains("新增1条，更新1条", Import(app, "SendSplr", head, new[] { no + "3", "新", "", corp, "", "1", "" }, new[] { no + "1", "改", "", corp, "", "2", "" }));
                Assert.Equal("改", (string)Rows(app, "/SendSplr/GetList", "SENDSPLRID", id1)[0]["SENDSPLR"]);
                app.Ok(app.Post("/SendSplr/SingleTableDelete", F("selectKey", id1 + ":" + id2)));
                Assert.Single(Rows(app, "/SendSplr/GetList", "SENDSPLRNO", no));
                // The carrier template is fetched with a GET on DownloadTemplate, unlike the
                // GetTemplate posts the other pages use.
                Assert.Equal(HttpStatusCode.OK, app.Get("/SendSplr/DownloadTemplate").StatusCode);
            }
        }
    }
}
