/*
 * Runs the same checks of the Examples pages on each of the three apps, since each theory runs
 * once per port with a fresh AppClient. Add and Find are the shared steps. Add saves a user
 * through SingleTableSave and checks that the answer reloads the parent list. It then reads the
 * row back with Find, which searches GetList by name and keeps only the exact match, because the
 * search also returns users whose names merely contain the text. Names come from AppClient.Unique,
 * so users left over from earlier runs do not disturb the counts.
 */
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
    /// <summary>The sign-in stand-in and the Examples pages of each app (PLP 8081, MD 8082, Report 8083).</summary>
    public class ExamplesTests
    {
        private static JObject Find(AppClient app, string userName)
        {
            // Only the first 10 hits are searched. A null result means no row on that page has
            // exactly this name.
            JObject page = JObject.Parse(app.Ok(app.Post("/Examples/GetList", new Dictionary<string, string>() { { "UserName", userName }, { "page", "1" }, { "rows", "10" } }, true)));
            return page["rows"].Children<JObject>().FirstOrDefault(r => (string)r["UserName"] == userName);
        }

        private static JObject Add(AppClient app, string userName, string des, string organID = "")
        {
            string script = app.Ok(app.Post("/Examples/SingleTableSave", new Dictionary<string, string>() { { "UserID", "" }, { "UserName", userName }, { "UserDes", des }, { "Sex", "M" }, { "OrganID", organID }, { "Age", "30" } }));
            // A successful save answers with a script that calls the parent page's List(1). Its
            // presence is the test's sign that the save went through.
            Assert.Contains("parent.List(1)", script);
            return Find(app, userName);
        }

        [Theory, InlineData(8081), InlineData(8082), InlineData(8083)]
        public void Login_keeps_the_user_name_for_the_visit(int port)
        {
            using (AppClient app = new AppClient(port))
            {
                Assert.Contains("name=\"userName\"", app.Ok(app.Get("/Login/Login")));
                // Only a user name is posted. The home page must then show that name and the grid.
                string home = app.Ok(app.Post("/Account/Login", new Dictionary<string, string>() { { "userName", "zhangsan" } }));
                Assert.Contains("zhangsan", home);
                Assert.Contains("id=\"grid\"", home);
            }
        }

        [Theory, InlineData(8081), InlineData(8082), InlineData(8083)]
        public void List_pages_the_users_matching_the_search(int port)
        {
            using (AppClient app = new AppClient(port))
            {
                // The root page must be a list page that loads its rows from GetList.
                Assert.Contains("/Examples/GetList", app.Ok(app.Get("/")));
                string name = AppClient.Unique("list");
                Add(app, name + "a", "甲");
                Add(app, name + "b", "乙");
                // The search matches both users. With 1 row per page, total still counts both (2),
                // and page 2 must hold only the "b" user.
                JObject page = JObject.Parse(app.Ok(app.Post("/Examples/GetList", new Dictionary<string, string>() { { "UserName", name }, { "page", "2" }, { "rows", "1" } }, true)));
                Assert.Equal(2, (int)page["total"]);
                Assert.Equal(name + "b", (string)page["rows"].Single()["UserName"]);
            }
        }

        [Theory, InlineData(8081), InlineData(8082), InlineData(8083)]
        public void Save_inserts_without_key_and_updates_with_key(int port)
        {
            using (AppClient app = new AppClient(port))
            {
                string name = AppClient.Unique("save");
                // Takes the last organ offered by the combo source. Its non-empty ID shows that a
                // real organ is being assigned.
                string organ = (string)JArray.Parse(app.Ok(app.Get("/Dict/GetOrganComboxDataSource"))).Last()["ID"];
                Assert.NotEqual("", organ);
                JObject row = Add(app, name, "旧", organ);
                Assert.Equal(organ, (string)row["OrganID"]);
                string id = (string)row["UserID"];
                Assert.Contains(name, app.Ok(app.Get("/Examples/SingleTableEdit?userID=" + id)));
                // A non-empty UserID makes this an update. Sex and OrganID are not sent this time.
                app.Ok(app.Post("/Examples/SingleTableSave", new Dictionary<string, string>() { { "UserID", id }, { "UserName", name }, { "UserDes", "新" }, { "Age", "31" } }));
                JObject updated = Find(app, name);
                // The row keeps its id, which shows that the save updated it instead of inserting
                // a new user.
                Assert.Equal(id, (string)updated["UserID"]);
                Assert.Equal("新", (string)updated["UserDes"]);
                Assert.Equal(31, (int)updated["Age"]);
            }
        }

        [Theory, InlineData(8081), InlineData(8082), InlineData(8083)]
        public void Delete_removes_the_selected_users(int port)
        {
            using (AppClient app = new AppClient(port))
            {
                string name = AppClient.Unique("del");
                string a = (string)Add(app, name + "a", "甲")["UserID"], b = (string)Add(app, name + "b", "乙")["UserID"];
                // selectKey joins several ids with ':'. The delete answers with the list page.
                Assert.Contains("id=\"grid\"", app.Ok(app.Post("/Examples/SingleTableDelete", new Dictionary<string, string>() { { "selectKey", a + ":" + b } })));
                Assert.Null(Find(app, name + "a"));
                Assert.Null(Find(app, name + "b"));
            }
        }

        [Theory, InlineData(8081), InlineData(8082), InlineData(8083)]
        public void Export_then_import_an_xls(int port)
        {
            using (AppClient app = new AppClient(port))
            {
                string name = AppClient.Unique("xls");
                Add(app, name, "导出");
                // The export is filtered by UserName. Row 0 holds the captions and row 1 the user.
                // NPOI's LastRowNum is zero-based, so 1 means exactly one data row.
                HttpResponseMessage res = app.Post("/Examples/ExportExcel", new Dictionary<string, string>() { { "UserName", name } });
                byte[] file = res.Content.ReadAsByteArrayAsync().Result;
                ISheet sheet = new HSSFWorkbook(new MemoryStream(file)).GetSheetAt(0);
                Assert.Equal("用户名", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal(name, sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal(1, sheet.LastRowNum);


                // the exported row, changed, updates its user; a row filled in below it is a new user
                sheet.GetRow(1).GetCell(1).SetCellValue("导入");
                // Only column 0 (name) and column 4 (age) are filled. The other cells of the new
                // row stay absent.
                IRow added = sheet.CreateRow(2);
                added.CreateCell(0).SetCellValue(name + "n");
                added.CreateCell(4).SetCellValue("40");
                MemoryStream ms = new MemoryStream();
                sheet.Workbook.Write(ms);
                MultipartFormDataContent upload = new MultipartFormDataContent();
                // UploadFile stores the file under the form field "file" and answers with the
                // saved name, which ImportExcel then takes as fileName.
                upload.Add(new ByteArrayContent(ms.ToArray()), "file", "users.xls");
                string saved = app.Ok(app.Post("/Examples/UploadFile", upload, true));
                Assert.Contains("id=\"grid\"", app.Ok(app.Post("/Examples/ImportExcel", new Dictionary<string, string>() { { "fileName", saved } })));
                JObject page = JObject.Parse(app.Ok(app.Post("/Examples/GetList", new Dictionary<string, string>() { { "UserName", name }, { "page", "1" }, { "rows", "10" } }, true)));
                // 2 = the updated exported user + the new one from the added row.
                Assert.Equal(2, (int)page["total"]);
                Assert.Equal("导入", (string)Find(app, name)["UserDes"]);
                Assert.Equal(40, (int)Find(app, name + "n")["Age"]);
            }
        }

        [Theory, InlineData(8081), InlineData(8082), InlineData(8083)]
        public void Import_of_a_missing_file_fails(int port)
        {
            using (AppClient app = new AppClient(port))
            {
                // A file that is not in the upload folder must not succeed.
                HttpResponseMessage res = app.Post("/Examples/ImportExcel", new Dictionary<string, string>() { { "fileName", "missing.xls" } });
                Assert.NotEqual(HttpStatusCode.OK, res.StatusCode);
                // A name that climbs parent folders must also end in a 500.
                Assert.Equal(HttpStatusCode.InternalServerError, app.Post("/Examples/ImportExcel", new Dictionary<string, string>() { { "fileName", "..\\..\\Web.config" } }).StatusCode);
            }
        }

        [Theory, InlineData(8081), InlineData(8082), InlineData(8083)]
        public void Print_shows_the_template_on_the_print_master(int port)
        {
            using (AppClient app = new AppClient(port))
            {
                string page = app.Ok(app.Get("/Examples/PrintList"));
                Assert.Contains("打印样例", page);
                // The print page must carry the template title and a CSS page rule for A4.
                Assert.Contains("@page { size: A4", page);
            }
        }

        [Theory, InlineData(8081), InlineData(8082), InlineData(8083)]
        public void Demo_pages_and_their_data(int port)
        {
            using (AppClient app = new AppClient(port))
            {
                // These demo pages only have to answer 200.
                foreach (string page in new[] { "MultiList", "Combobox", "Trees", "CheckboxList", "E1", "Index" })
                    app.Ok(app.Get("/Examples/" + page));
                Assert.Equal("u1", (string)JObject.Parse(app.Ok(app.Get("/Examples/GetRows")))["rows"][0]["UserName"]);
                // The demo combo data depends on userID: 1 gives role r1 first, 9 gives r3.
                Assert.Equal("r1", (string)JArray.Parse(app.Ok(app.Get("/Examples/GetComboboxList2?userID=1")))[0]["RoleID"]);
                Assert.Equal("r3", (string)JArray.Parse(app.Ok(app.Get("/Examples/GetComboboxList2?userID=9")))[0]["RoleID"]);
                Assert.Equal(3, JArray.Parse(app.Ok(app.Get("/Examples/GetComboboxList1"))).Count);
                JArray tree = JArray.Parse(app.Ok(app.Get("/Examples/GetTreeData")));
                // The demo tree has 10 top nodes. The first has 5 children and starts checked.
                Assert.Equal(10, tree.Count);
                Assert.Equal(5, tree[0]["children"].Count());
                Assert.True((bool)tree[0]["checked"]);
                Assert.Contains("02text", app.Ok(app.Get("/Examples/CheckboxList")));
                // Only the status is checked. "1:2" selects two tree keys, and "[]" posts an empty
                // set of grid rows.
                app.Ok(app.Post("/Examples/SaveTree", new Dictionary<string, string>() { { "selectKey", "1:2" } }));
                app.Ok(app.Post("/Examples/SaveMultiList", new Dictionary<string, string>() { { "dgRows", "[]" } }));
            }
        }
    }
}
