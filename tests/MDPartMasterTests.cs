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
    /// <summary>MD web (8082): part categories, part master, quotas, special quotas, source list, CKD batch priority, cart relations, fixtures.</summary>
    public class MDPartMasterTests
    {
        private static Dictionary<string, string> F(params string[] kv)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            for (int i = 0; i + 1 < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        private static JArray Rows(AppClient app, string url, params string[] search)
        {
            Dictionary<string, string> f = F(search);
            f["page"] = "1"; f["rows"] = "50";
            return (JArray)JObject.Parse(app.Ok(app.Post(url, f, true)))["rows"];
        }

        private static string Code(int n)
        {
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
                for (int c = 0; c < rows[r].Length; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            MultipartFormDataContent upload = new MultipartFormDataContent();
            upload.Add(new ByteArrayContent(ms.ToArray()), "file", "i.xls");
            string saved = app.Ok(app.Post(url.Substring(0, url.LastIndexOf('/')) + "/UploadFile", upload, true));
            return app.Ok(app.Post(url, F("fileName", saved)));
        }

        private static ISheet Export(AppClient app, string url, params string[] form)
        {
            HttpResponseMessage res = app.Post(url, F(form));
            Assert.Equal(HttpStatusCode.OK, res.StatusCode);
            return new HSSFWorkbook(new MemoryStream(res.Content.ReadAsByteArrayAsync().Result)).GetSheetAt(0);
        }

        // ---------------- MaterialSort ----------------

        [Fact]
        public void MaterialSort_add_edit_delete_from_the_pages()
        {
            using (AppClient app = new AppClient(8082))
            {
                Assert.Contains("/MaterialSort/GetList", app.Ok(app.Get("/MaterialSort/MaterialSortList")));
                Assert.Contains("SingleTableSave", app.Ok(app.Get("/MaterialSort/MaterialsortEdit")));
                string code = Code(3), name = AppClient.Unique("类别");
                Assert.Contains("parent.List(1)", app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTID", "", "MATSORTNO", code, "SORTNAME", name))));
                JObject row = (JObject)Rows(app, "/MaterialSort/GetList", "MATSORTNO", code).Single();
                string id = (string)row["MATSORTID"];
                Assert.Contains(name, app.Ok(app.Get("/MaterialSort/MaterialsortEdit?MATSORTID=" + id)));
                app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTID", id, "MATSORTNO", "ZZZ", "SORTNAME", name + "改")));
                row = (JObject)Rows(app, "/MaterialSort/GetList", "MATSORTNO", code).Single();
                Assert.Equal(name + "改", (string)row["SORTNAME"]);
                Assert.Contains("id=\"grid\"", app.Ok(app.Post("/MaterialSort/SingleTableDelete", F("selectKey", id))));
                Assert.Empty(Rows(app, "/MaterialSort/GetList", "MATSORTNO", code));
            }
        }

        [Fact]
        public void MaterialSort_name_and_code_are_unique()
        {
            using (AppClient app = new AppClient(8082))
            {
                string name = AppClient.Unique("类别"), code = Code(3);
                app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTNO", code, "SORTNAME", name)));
                app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTNO", Code(3), "SORTNAME", name + "2")));
                Assert.Contains("零件类别名称已存在", app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTNO", Code(3), "SORTNAME", name))));
                Assert.Contains("零件类别名称已存在", app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTNO", code, "SORTNAME", AppClient.Unique("x")))));
                string other = (string)Rows(app, "/MaterialSort/GetList", "SORTNAME", name + "2").Single()["MATSORTID"];
                Assert.Contains("零件类别名称已存在", app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTID", other, "SORTNAME", name))));
            }
        }

        [Fact]
        public void MaterialSort_export_selected_import_and_template()
        {
            using (AppClient app = new AppClient(8082))
            {
                string a = Code(3), b = Code(3), name = AppClient.Unique("导");
                app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTNO", a, "SORTNAME", name + "a")));
                app.Ok(app.Post("/MaterialSort/SingleTableSave", F("MATSORTNO", b, "SORTNAME", name + "b")));
                string idA = (string)Rows(app, "/MaterialSort/GetList", "MATSORTNO", a).Single()["MATSORTID"];
                ISheet sheet = Export(app, "/MaterialSort/ExportExcel", "SORTNAME", name, "selectKey", idA);
                Assert.Equal(1, sheet.LastRowNum);
                Assert.Equal(a, sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal(2, Export(app, "/MaterialSort/ExportExcel", "SORTNAME", name).LastRowNum);
                Assert.Equal("零件类别名称", Export(app, "/MaterialSort/GetTemplate").GetRow(0).GetCell(1).StringCellValue);

                string c = Code(3);
                string page = Import(app, "/MaterialSort/ImportExcel", new[] { "零件类别", "零件类别名称" }, new[] { a, name + "a改" }, new[] { c, name + "c" });
                Assert.Contains("新增1条，更新1条", page);
                Assert.Equal(name + "a改", (string)Rows(app, "/MaterialSort/GetList", "MATSORTNO", a).Single()["SORTNAME"]);
                page = Import(app, "/MaterialSort/ImportExcel", new[] { "零件类别", "零件类别名称" }, new[] { "ABCD", "x" }, new[] { Code(3), name + "b" });
                Assert.Contains("失败2条", page);
                Assert.Contains("零件类别不能超过3位", page);
                Assert.Contains("零件类别名称已存在", page);
            }
        }
    }
}
