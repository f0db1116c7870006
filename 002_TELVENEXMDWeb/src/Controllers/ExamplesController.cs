/*
 * Sample controller: a user list with edit, save and delete over UserInfo1, Excel export and
 * import, a print page, and demo endpoints that return fixed JSON for grids, comboboxes and trees.
 * The list view's grid loads rows from GetList, which binds the query model, converts it to a
 * UserInfo1 entity and calls a named service function through the service agent, then returns
 * Total and Rows as grid JSON. GetList stores the bound query with SetSelectBuffer on a normal
 * call and reads it back with TryGetSelectBuffer when callBack is true. SingleTableDelete
 * re-renders the list with callBack true. ImportExcel reads only files that IsInsideTempPath
 * places under MvcApplication.TempPath.
 */
using TELVENEX.MD.Entity.Example;
using TELVENEX.MD.Web.Models;
using TELVENEX.MD.BLL.Example;
using TELVENEX.MD.Common;
using QMFrameWork.Common.Log;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Web.Mvc;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using QMFrameWork.Data;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;

namespace TELVENEX.MD.Web.Controllers
{
    public class ExamplesController : QController
    {
        //
        // GET: /Examples/

        public ActionResult E1()
        {
            return View();
        }

        public ActionResult Index()
        {
            return View();
        }

        #region 单表单记录操作，

        /// <summary>
        /// 用户信息列表
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult SingleTableList(bool? callBack)
        {
            // templateID is null when the query string lacks it and is passed as is to
            // ApplyQueryTemplate.
            string templateID = Request.QueryString["templateID"];
            ExampleUserInfoModel dataModel = new ExampleUserInfoModel();

            // callBack is nullable, so only an explicit true reads the buffer; null or false keeps
            // the fresh model.
            if (callBack == true)
                TryGetSelectBuffer<ExampleUserInfoModel>(ref dataModel);

            dataModel.rownumbers = false;
            // The rendered grid fetches its rows from GetList below.
            dataModel.url = "/Examples/GetList";
            dataModel = this.ApplyQueryTemplate<ExampleUserInfoModel>("SingleTableList", dataModel, templateID);

            return View("SingleTableList", dataModel);
        }

        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            var SingleTable = new List<ExampleUserInfoModel>();
            // GetModel binds the query fields of the current request into the model.
            var temp = GetModel<ExampleUserInfoModel>();
            // A call with callBack true swaps temp for the buffered conditions; any other call
            // stores the current conditions for later callBack requests.
            if (callBack == true)
                TryGetSelectBuffer<ExampleUserInfoModel>(ref temp);
            else
                SetSelectBuffer<ExampleUserInfoModel>(temp);

            // The paging object is built from temp and then replaced by the service result.
            var pageData = this.GetDataPage(temp);
            // The first type argument of CopyToModel is the target, so this yields a UserInfo1
            // from the bound model.
            var enity = this.CopyToModel<UserInfo1, ExampleUserInfoModel>(temp);
            DateTime dt = DateTime.Now;
            var serviceAgent = GetServiceAgent();
            // The service function is chosen by name; its DataPage carries the record count and,
            // in Result, JSON text of the rows.
            pageData = serviceAgent.InvokeServiceFunction<DataPage>("ExampleUserManageBLL1_GetList", enity, pageData);
            // The elapsed time only goes to the console and does not affect the response.
            TimeSpan elapsed = DateTime.Now - dt;
            Console.WriteLine(elapsed.ToString());

            //操作日志
            this.RecordSystemOperateLog("样例", "你查询信息表", "样例");

            var json = new DataGridResult<UserInfo1>();
            json.Total = pageData.RecordCount;
            // Result must hold a JSON array that deserializes to a list of UserInfo1.
            json.Rows = JsonConvertHelper.GetDeserialize<List<UserInfo1>>(pageData.Result.ToString());
            return this.Content(json.GetJsonSource());
        }

        /// <summary>
        /// 用户指标编辑行
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult SingleTableEdit()
        {
            var temp = new ExampleUserInfoModel();
            // Request.Params also covers form and query values; a missing or empty userID leaves
            // temp blank, giving an empty form for a new record.
            string editID = Request.Params["userID"];

            var user = new UserInfo1();

            try
            {
                if (!string.IsNullOrEmpty(editID))
                {
                    user.UserID = editID;
                    var blluser = BLLFactory.CreateBLL<UserManageBLL1>();
                    // Get returns the loaded entity, which replaces the stub that only held the
                    // key.
                    user = blluser.Get(user);

                    // Type arguments are reversed here, so the entity is copied into the view
                    // model.
                    temp = this.CopyToModel<ExampleUserInfoModel, UserInfo1>(user);
                }

                return View("SingleTableEdit", temp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存用户对象
        /// </summary>
        /// <param name="saveModel"></param>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableSave(ExampleUserInfoModel saveModel)
        {
            UserInfo1 userInfo = null;
            UserManageBLL1 bll = null;
            try
            {
                userInfo = this.CopyToModel<UserInfo1, ExampleUserInfoModel>(saveModel);
                bll = BLLFactory.CreateBLL<UserManageBLL1>();

                // An empty UserID marks a new record and goes to Insert; an edit form that posts
                // an existing ID goes to Update.
                if (string.IsNullOrEmpty(userInfo.UserID))
                {

                    bll.Insert(userInfo);
                    this.RecordSystemOperateLog("样例", "你插入信息", "样例");
                }
                else
                {
                    bll.Update(userInfo);
                    this.RecordSystemOperateLog("样例", "你更新信息", "样例");
                }

                // The script runs in the parent window: it reloads page 1 of the list, shows the
                // save message and closes the dialog, so the parent page must define List,
                // showTitle and closeAppWindow1.
                return this.GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HandleException]
        [HttpPost]
        public ActionResult SingleTableDelete()
        {
            // selectKey holds IDs separated by colons, e.g. "a:b" gives ["a", "b"]; a missing
            // field gives null, and Split then throws before anything is deleted.
            string selectId = Request.Form["selectKey"];

            string[] roleList = selectId.Split(":".ToCharArray());

            UserManageBLL1 bll = null;
            try
            {
                bll = BLLFactory.CreateBLL<UserManageBLL1>();
                bll.Delete(roleList, new UserInfo1());

                this.RecordSystemOperateLog("样例", "删除信息", "样例");

                // The message is set before the list is rendered so that the rebuilt page can show
                // it.
                this.SetMessage(AppResource.DeleteMessage);
                // Calling the action directly with true renders the list view from the buffered
                // query conditions.
                return this.SingleTableList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HttpPost]
        public ActionResult ExportExcel()
        {
            ExampleUserInfoModel temp = null;
            var user = new UserInfo1();
            var ds = new DataTable();
            var serviceAgent = GetServiceAgent();
            try
            {
                // Export binds the same filter model as the list, so the file follows the current
                // query.
                temp = this.GetModel<ExampleUserInfoModel>();
                user = this.CopyToModel<UserInfo1, ExampleUserInfoModel>(temp);
                UserManageBLL1 bll = BLLFactory.CreateBLL<UserManageBLL1>();
                ds = bll.GetExportData(user);

                IEFileTool ef = new IEFileTool();
                // "SingleTable" is also the key that ImportExcel uses to read files back.
                return ef.GetExcelFileResult("SingleTable", "用户信息.xlsx", ds);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        [HttpPost]
        public ActionResult ImportExcel()
        {
            // fileName is taken as a name relative to the temp folder.
            string file = Request.Form["fileName"];
            try
            {
                // The name is appended without a separator, so TempPath needs a trailing one; e.g.
                // "C:\tmp\" + "a.xlsx". A name like "..\x.xlsx" resolves outside and is rejected
                // below.
                string filePath = MvcApplication.TempPath + file;
                if (!IsInsideTempPath(filePath))
                    throw new ArgumentException("Invalid file name.", "fileName");

                IEFileTool ef = new IEFileTool();
                DataTable data = null;
                // data starts as null; only the returned table is used.
                data = ef.ExcelToDataTable("SingleTable", filePath, data);
                // All rows are bound to UserInfo1 and handed to Import in one call.
                BLLFactory.CreateBLL<UserManageBLL1>().Import(QMFrameWork.Common.Util.BindHelper.ConvertToList<UserInfo1>(data));
                return this.RedirectToAction("SingleTableList");
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private static bool IsInsideTempPath(string filePath)
        {
            string tempPath = MvcApplication.TempPath;
            // A null or empty TempPath falls back to the current directory; GetFullPath resolves
            // ".." segments before the prefix test.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(tempPath) ? "." : tempPath);
            // A separator is always appended. Without it, "C:\tmp" would also match
            // "C:\tmp2\file" in the prefix test.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(filePath);
            // The length check rejects the folder itself. Example: base "C:\tmp\" accepts
            // "C:\tmp\a.xlsx", while "C:\tmp\..\x" becomes "C:\x" and fails. Case is ignored.
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase)
                && fullPath.Length > basePath.Length;
        }

        [HandleException]
        public ActionResult PrintList()
        {
            PrintInfoModel info = new PrintInfoModel();

            // The one PrintController instance supplies the template, the print result and the
            // error result.
            var pc = new PrintController();

            var serviceAgent = GetServiceAgent();
            try
            {
                // Page setup: A4 with margins given as strings.
                info.PageName = "A4";
                info.PrintAction = PrintActionMode.Right;
                info.Top = "0";
                info.Left = "1";
                info.Right = "0";
                info.Bottom = "0";
                string resultInfo = string.Empty;

                // The printed content is only the "exampleprint"/"main" template; no data is
                // merged in.
                string printTemplate = pc.GetPrintTemplate("exampleprint", "main");
                resultInfo += printTemplate;
                info.AddContent(resultInfo);
                return pc.PrintHtml(info);
            }
            catch (Exception ex)
            {
                // On failure a script closing the parent's progress indicator is written to the
                // response ahead of the error result.
                Response.Write("<script>parent._closeProgress();</script>");

                return pc.DealException(new Exception("data - " + ex.Message));
            }
        }

        #endregion

        public ActionResult MultiList()
        {
            return View();
        }

        public ActionResult GetRows()
        {
            // Fixed sample data: Total is 1 to match the single row.
            var json = new DataGridResult<UserInfo1>();
            json.Total = 1;
            json.Rows = new List<UserInfo1>();

            var user = new UserInfo1();
            user.UserID = "01";
            user.UserName = "u1";
            user.UserDes = "333";
            json.Rows.Add(user);

            return this.Content(json.GetJsonSource());
        }

        [HttpPost]
        public ActionResult SaveMultiList()
        {
            string rows = Request.Form["dgRows"];
            return View("MultiList");
        }

        public ActionResult Combobox()
        {
            return View();
        }

        public ActionResult GetComboboxList1()
        {
            var users = new List<UserInfo1>();

            // The leading entry has an empty ID and an ideographic space as text, so the list
            // offers a visible blank choice.
            var empty = new UserInfo1();
            empty.UserID = "";
            empty.UserDes = "\u3000";
            users.Add(empty);

            var user1 = new UserInfo1();
            user1.UserID = "1";
            user1.UserDes = "user1";
            users.Add(user1);

            var user2 = new UserInfo1();
            user2.UserID = "2";
            user2.UserDes = "user2";
            users.Add(user2);

            return this.Content(JsonConvertHelper.GetSerializes(users));
        }

        public ActionResult GetComboboxList2(string userID)
        {
            var roles = new List<UserAndRole1>();
            // "1" yields roles r1 and r2; any other value, null included, yields r3 and r4.
            if (userID == "1")
            {
                roles.Add(new UserAndRole1() { ID = 1, RoleID = "r1" });
                roles.Add(new UserAndRole1() { ID = 2, RoleID = "r2" });
            }
            else
            {
                roles.Add(new UserAndRole1() { ID = 3, RoleID = "r3" });
                roles.Add(new UserAndRole1() { ID = 4, RoleID = "r4" });
            }

            return this.Content(JsonConvertHelper.GetSerializes(roles));
        }

        public ActionResult Trees()
        {
            return View();
        }

        public ActionResult GetTreeData()
        {
            var nodes = new List<TreeNodeResult>();
            // Builds 10 top nodes with 5 children each; child IDs 0 to 4 repeat under every
            // parent, so a child Tid is unique only within its parent.
            for (int i = 0; i < 10; i++)
            {
                var node = new TreeNodeResult();
                node.Tid = i.ToString();
                node.Ttext = i.ToString() + "text";
                for (int j = 0; j < 5; j++)
                {
                    var child = new TreeNodeResult();
                    child.Tid = j.ToString();
                    child.Ttext = j.ToString() + "text";
                    node.AddchildNode(child);
                }
                nodes.Add(node);
            }
            // Only the first top node starts checked.
            nodes[0].TChecked = true;

            return this.Content(TreeNodeResult.GetResultJosnS(nodes.ToArray()));
        }

        [HttpPost]
        public ActionResult SaveTree()
        {
            string selectId = Request.Form["selectKey"];
            return View("Trees");
        }

        public ActionResult CheckboxList()
        {
            var items = new List<SelectListItem>();
            items.Add(new SelectListItem() { Value = "01", Selected = true, Text = "01text" });
            items.Add(new SelectListItem() { Value = "01", Selected = true, Text = "01text" });
            items.Add(new SelectListItem() { Value = "02", Selected = true, Text = "02text" });

            // The items are passed to the view as an IEnumerable of SelectListItem.
            return View(items.AsEnumerable());
        }
    }
}
