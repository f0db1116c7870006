/*
 * Sample MVC actions for a user table. The list page sets up a grid that pages on the server
 * through GetList. GetList binds the query model from the request, then either restores or stores
 * the query conditions in the select buffer. It then asks a named service for one DataPage and
 * returns it as grid JSON. Edit, save, delete, Excel export and import all work through a
 * UserManageBLL1 instance from BLLFactory. Delete reopens the list with callBack set, so the
 * buffered conditions come back. The remaining actions return hard-coded demo data for grids,
 * comboboxes, trees and checkbox lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using TELVENEX.PLP.Web.Models;

using TELVENEX.ServicesAgent;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;
using QMFrameWork.Data;
using TELVENEX.PLP.Entity.Example;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Common.Serialization;
using System.Data;
using System.IO;
using QMFrameWork.WebUI.Util;
using TELVENEX.Common.Web.Models;

using TELVENEX.PLP.BLL.Example;
using TELVENEX.PLP.Web.Common;



namespace TELVENEX.PLP.Web.Controllers
{
    /// <summary>
    /// Each action either renders a view or returns JSON or script text as content, and query
    /// conditions travel between requests through TryGetSelectBuffer and SetSelectBuffer.
    /// </summary>
    public class ExamplesController : QController
    {
        public ActionResult E1()
        {
            return View();
        }

        public ActionResult Index() {
            return View();
        }

        #region SingleTable

        /// <summary>
        /// 单表查询显示
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult SingleTableList(bool? callBack)
        {
            // templateID is read from the query string and passed only to ApplyQueryTemplate
            // below.
            string templateID = Request.QueryString["templateID"];
            ExampleUserInfoModel model = new ExampleUserInfoModel();
            //是否使用老的查询条件
            if (callBack.HasValue && callBack.Value)
            {
                // Only an explicit callBack of true restores the earlier conditions;
                // SingleTableDelete uses this path after removing rows.
                TryGetSelectBuffer(ref model);
            }

            //服务器端分页
            model.rownumbers = false;
            // The grid fetches each page from GetList, so paging and filtering happen there and
            // not in this action.
            model.url = "/Examples/GetList";
            //应用模版中的查询条件
            model = ApplyQueryTemplate(model.pageName, model, templateID);

            return View("SingleTableList", model);
        }

        /// <summary>
        /// 获取列表数据，服务器端分页用
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<ExampleUserInfoModel> modelList = new List<ExampleUserInfoModel>();
            ExampleUserInfoModel model = null;
            DataPage result = new DataPage();
            try
            {
                UserInfo1 entity = null;

                model = GetModel<ExampleUserInfoModel>();
                // Any callBack value, false included, restores the buffered conditions. Only a
                // request without the parameter saves the current ones.
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer(ref model);
                }
                else
                {
                    SetSelectBuffer(model);
                }
                // GetDataPage turns the model's paging fields into a DataPage. The service call
                // below sends it in and replaces it with the filled page.
                result = GetDataPage(model);
                // In CopyToModel the first type argument is the target and the second the source;
                // here the query model becomes the entity the service filters on.
                entity = CopyToModel<UserInfo1, ExampleUserInfoModel>(model);

                DateTime ts = DateTime.Now;
                ServiceAgent agent = GetServiceAgent();
                // The service is found by name and gets the entity and page as an object array.
                // Its DataPage carries RecordCount and a JSON text in Result.
                result = agent.InvokeServiceFunction<DataPage>("ExampleUserManageBLL1_GetList", new object[] { entity, result });
                TimeSpan ss = DateTime.Now - ts;
                Console.WriteLine(ss.ToString());

                RecordSystemOperateLog("样例", "你查询信息表", "样例");

                DataGridResult<UserInfo1> gridresult = new DataGridResult<UserInfo1>();
                // Total holds the count of all matching records so the pager can work out page
                // numbers, while Rows holds only the current page deserialized from Result.
                gridresult.Total = result.RecordCount;
                gridresult.Rows = JsonConvertHelper.GetDeserialize<List<UserInfo1>>(result.Result.ToString());

                return Content(gridresult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region SingleTableEdit

        [HandleException]
        public ActionResult SingleTableEdit()
        {
            ExampleUserInfoModel model = new ExampleUserInfoModel();
            string userID = Request.Params["userID"];
            UserInfo1 entity = new UserInfo1();
            try
            {
                // Without a userID the view gets an empty model, which becomes the form for a new
                // record.
                if (!string.IsNullOrEmpty(userID))
                {
                    entity.UserID = userID;
                    UserManageBLL1 instance = BLLFactory.CreateBLL<UserManageBLL1>();
                    entity = instance.Get(entity);
                    // The source and target types are reversed here compared with the list
                    // actions, so the loaded entity is turned into the view model.
                    model = CopyToModel<ExampleUserInfoModel, UserInfo1>(entity);
                }
                return View("SingleTableEdit", model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult SingleTableSave(ExampleUserInfoModel saveModel)
        {
            UserInfo1 entity = null;
            UserManageBLL1 instance = null;
            try
            {
                entity = CopyToModel<UserInfo1, ExampleUserInfoModel>(saveModel);
                instance = BLLFactory.CreateBLL<UserManageBLL1>();
                // An empty or null UserID means insert, and anything else means update. A
                // new-record form must therefore post the key field empty.
                if (string.IsNullOrEmpty(entity.UserID))
                {
                    instance.Insert(entity);
                    RecordSystemOperateLog("样例", "你插入信息", "样例");
                }
                else
                {
                    instance.Update(entity);
                    RecordSystemOperateLog("样例", "你更新信息", "样例");
                }
                // The returned script runs in the parent page. It reloads the list at page 1,
                // shows the save message and closes the popup window.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();",AppResource.SaveMessge));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region SingleTableDelete

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult SingleTableDelete()
        {
            string selectKey = Request.Form["selectKey"];
            // Keys arrive joined by colons; for example, "u1:u2" gives the two keys "u1" and "u2".
            string[] selectKeys = selectKey.Split(":".ToCharArray());
            UserManageBLL1 instance = null;
            try
            {
                instance = BLLFactory.CreateBLL<UserManageBLL1>();
                instance.Delete(selectKeys, new UserInfo1());
                RecordSystemOperateLog("样例", "删除信息", "样例");
                SetMessage(AppResource.DeleteMessage);
                // The message is set first and the list is then rebuilt through the callBack path,
                // so the page keeps its earlier query conditions.
                return SingleTableList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region ExcelExportImport

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult ExportExcel()
        {
            ExampleUserInfoModel model = null;
            UserInfo1 entity = null;
            DataTable dt = new DataTable();
            ServiceAgent agt = GetServiceAgent();
            try
            {
                // The export binds the same query model the list uses, so the spreadsheet holds
                // the rows matching the posted conditions.
                model = GetModel<ExampleUserInfoModel>();
                entity = CopyToModel<UserInfo1, ExampleUserInfoModel>(model);
                UserManageBLL1 instance = null;
                instance = BLLFactory.CreateBLL<UserManageBLL1>();
                dt = instance.GetExportData(entity);
                IEFileTool file = new IEFileTool();
                // The name "SingleTable" is also passed to ExcelToDataTable in ImportExcel.
                return file.GetExcelFileResult("SingleTable", "用户信息.xlsx", dt);
            }
            catch (Exception ex)
            {                
                throw ex;
            }
        }

        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult ImportExcel()
        {
            string fileName = Request.Form["fileName"];
            try
            {
                IEFileTool file = new IEFileTool();
                DataTable dt = null;
                // The rows read from the upload are saved as users; the user is sent back to the list.
                dt = file.ExcelToDataTable("SingleTable", GetTempFilePath(fileName), dt);
                // BindHelper maps the table rows to UserInfo1 objects before the whole list goes
                // to Import.
                BLLFactory.CreateBLL<UserManageBLL1>().Import(QMFrameWork.Common.Util.BindHelper.ConvertToList<UserInfo1>(dt));
                return RedirectToAction("SingleTableList");
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the upload path from TempPath and fileName by plain concatenation. It throws
        /// ArgumentException when the resolved path lies outside TempPath. For example, a name such
        /// as "..\x" resolves above the base and is rejected.
        /// </summary>
        private static string GetTempFilePath(string fileName)
        {
            string tempPath = MvcApplication.TempPath;
            string filePath = tempPath + fileName;
            // An empty TempPath makes the current directory the base. The trailing separator stops
            // a sibling folder from passing the prefix test, such as "temp2" when the base is
            // "temp".
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(tempPath) ? "." : tempPath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(filePath);
            // The comparison ignores case. The returned value is the joined path, not fullPath.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid file name.", "fileName");
            }
            return filePath;
        }

        #endregion

        #region PrintList

        /// <summary>
        /// 打印列表
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult PrintList()
        {
            PrintInfoModel print = new PrintInfoModel();
            PrintController p = new PrintController();
            ServiceAgent agt = GetServiceAgent();
            try
            {
                // Paper name and the four margins are set as strings before any content is added.
                print.PageName = "A4";
                print.PrintAction = PrintActionMode.KMSPrint;
                print.Top = "0";
                print.Left = "1";
                print.Right = "0";
                print.Bottom = "0";

                //填充打印内容
                string content = string.Empty;
                // The content comes only from the "main" part of the "exampleprint" template.
                string tmpContent = p.GetPrintTemplate("exampleprint", "main");
                content += tmpContent;
                print.AddContent(content);
                return p.PrintHtml(print);
            }
            catch (Exception ex)
            {
                // The script closes the progress indicator in the parent page, then DealException
                // builds the error result with the message prefixed "data - ".
                Response.Write("<script>parent._closeProgress();</script>");
                return p.DealException(new Exception("data - " + ex.Message));
            }
        }

        #endregion

        #region MultiListView

        public ActionResult MultiList()
        {
            return View();
        }

        public ActionResult GetRows()
        {
            // Demo data: a single fixed row with Total 1, in the same grid JSON format GetList
            // returns.
            DataGridResult<UserInfo1> res = new DataGridResult<UserInfo1>();
            res.Total = 1;
            res.Rows = new List<UserInfo1>();
            res.Rows.Add(new UserInfo1
            {
                UserID = "01",
                UserName = "u1",
                UserDes = "333"
            });
            return Content(res.GetJsonSource());
        }

        [HttpPost]
        public ActionResult SaveMultiList()
        {
            // The grid's rows are posted in the dgRows field, and the MultiList view is rendered
            // again.
            string rowsStr = Request.Form["dgRows"];   
            return View("MultiList");
        }

        #endregion

        #region Combobox

        public ActionResult Combobox()
        {
            return View();
        }

        public ActionResult GetComboboxList1()
        {
            // The first entry has an empty UserID and a full-width space as its text, which gives
            // the combobox a blank choice.
            List<UserInfo1> list = new List<UserInfo1>();
            list.Add(new UserInfo1
            {
                UserID = "",
                UserDes = "　"
            });
            list.Add(new UserInfo1
            {
                UserID = "1",
                UserDes = "user1"
            });
            list.Add(new UserInfo1
            {
                UserID = "2",
                UserDes = "user2"
            });
            return Content(JsonConvertHelper.GetSerializes(list));
        }

        public ActionResult GetComboboxList2(string userID)
        {
            List<UserAndRole1> list = new List<UserAndRole1>();
            // Cascading demo: userID "1" gives roles r1 and r2, and any other value, including a
            // missing one, gives r3 and r4.
            if (userID == "1")
            {
                list.Add(new UserAndRole1
                {
                    ID = 1,
                    RoleID = "r1"
                });
                list.Add(new UserAndRole1
                {
                    ID = 2,
                    RoleID = "r2"
                });
            }
            else
            {
                list.Add(new UserAndRole1
                {
                    ID = 3,
                    RoleID = "r3"
                });
                list.Add(new UserAndRole1
                {
                    ID = 4,
                    RoleID = "r4"
                });
            }
            return Content(JsonConvertHelper.GetSerializes(list));
        }

        #endregion

        #region Tree

        public ActionResult Trees()
        {
            return View();
        }

        public ActionResult GetTreeData()
        {
            List<TreeNodeResult> list = new List<TreeNodeResult>();
            // Builds ten top nodes with ids "0" to "9", each holding five children with ids "0" to
            // "4". Child ids therefore repeat under every parent.
            for (int i = 0; i < 10; i++)
            {
                TreeNodeResult tnode = new TreeNodeResult();
                tnode.Tid = i.ToString();
                tnode.Ttext = i.ToString() + "text";
                for (int j = 0; j < 5; j++)
                {
                    TreeNodeResult tchild = new TreeNodeResult();
                    tchild.Tid = j.ToString();
                    tchild.Ttext = j.ToString() + "text";
                    tnode.AddchildNode(tchild);
                }
                list.Add(tnode);
            }
            // Only the first top node starts checked.
            list[0].TChecked = true;
            return Content(TreeNodeResult.GetResultJosnS(list.ToArray()));
        }

        [HttpPost]
        public ActionResult SaveTree()
        {
            // The checked keys are posted in selectKey, and the Trees view is rendered again.
            string selectKey = Request.Form["selectKey"];
            return View("Trees");
        }

        #endregion

        #region CheckboxList

        public ActionResult CheckboxList()
        {
            List<SelectListItem> list = new List<SelectListItem>();
            // All three items start selected, and the first two share the value "01" and the text
            // "01text".
            list.Add(new SelectListItem { Value = "01", Selected = true, Text = "01text" });
            list.Add(new SelectListItem { Value = "01", Selected = true, Text = "01text" });
            list.Add(new SelectListItem { Value = "02", Selected = true, Text = "02text" });

            return View(list.AsEnumerable());
        }

        #endregion
    }
}
