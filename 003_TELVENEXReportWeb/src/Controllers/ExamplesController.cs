/*
 * Serves example pages for a grid list with filter, edit, save, delete, Excel export and import
 * and print preview, plus fixed demo data for a multi-row grid, linked comboboxes, a tree and a
 * checkbox list. The SingleTableList view points its grid at GetList. GetList either stores the
 * posted filter model with SetSelectBuffer or reads it back with TryGetSelectBuffer, then pages
 * through the service agent and returns JSON with a total and rows. Edit, save and delete call
 * UserManageBLL1 directly and record an operation log. After a delete, the list is rebuilt with
 * callBack true, so the buffered filter is read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.Data;
using TELVENEX.ServicesAgent;
using System.Data;
using System.IO;
using QMFrameWork.WebUI.Util;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Report.Entity.Example;
using TELVENEX.Report.BLL.Example;
using TELVENEX.Report.Web.Models;
using QMFrameWork.Common.Serialization;
using TELVENEX.Common.Web.Controllers;

namespace TELVENEX.Report.Web.Controllers
{
    public class ExamplesController : TELVENEX.Common.Web.Controllers.QController
    {
        #region 样例

        public ActionResult E1()
        {
            return View();
        }

        public ActionResult Index()
        {
            return View();
        }

        #region 单表列表分页


        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult SingleTableList(bool? callBack)
        {
            String templateID = Request.QueryString["templateID"];
            ExampleUserInfoModel model = new ExampleUserInfoModel();

            // A missing callBack counts as false, so only an explicit true reads back the model
            // that GetList stored with SetSelectBuffer.
            if ((callBack ?? false))
            {
                TryGetSelectBuffer<ExampleUserInfoModel>(ref model);
            }
            // Grid settings are set after the buffer read, and the query template named
            // "SingleTableList" is applied last.
            model.rownumbers = false;
            model.url = "/Examples/GetList";
            model = ApplyQueryTemplate<ExampleUserInfoModel>("SingleTableList", model, templateID);
            return View("SingleTableList", model);
        }


        /// <summary>
        /// 读取列表（配合AJAX）
        /// </summary> 
        /// <returns></returns> 
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<ExampleUserInfoModel> strList = new List<ExampleUserInfoModel>();
            ExampleUserInfoModel inModel = null;

            DataPage page = new DataPage();
            UserInfo1 bindInfo = null;
            try
            {


                inModel = GetModel<ExampleUserInfoModel>();
                // Any value of callBack, even false, takes the read-back branch. Only a request
                // without the parameter stores the posted model as the new buffer.
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer<ExampleUserInfoModel>(ref inModel);
                }
                else
                {
                    SetSelectBuffer<ExampleUserInfoModel>(inModel);
                }

                // The paging request is built from the model before it is copied into the
                // UserInfo1 filter sent to the service.
                page = GetDataPage(inModel);
                bindInfo = CopyToModel<UserInfo1, ExampleUserInfoModel>(inModel);

                // Measures the service call and writes the elapsed time to the console.
                DateTime startTime = DateTime.Now;

                ServiceAgent client = GetServiceAgent();
                // The service function is invoked by name with the filter and page. The returned
                // page carries RecordCount and a Result whose string form is a JSON list of
                // UserInfo1.
                page = client.InvokeServiceFunction<DataPage>("ExampleUserManageBLL1_GetList", bindInfo, page);
                TimeSpan elapsed = DateTime.Now - startTime;
                System.Console.WriteLine(elapsed.ToString());

                RecordSystemOperateLog("样例", "你查询信息表", "样例");

                DataGridResult<UserInfo1> dg = new DataGridResult<UserInfo1>();
                dg.Total = page.RecordCount;
                // Result is turned back into a string and deserialized, so Rows holds typed
                // objects before the grid JSON is produced.
                dg.Rows = JsonConvertHelper.GetDeserialize<List<UserInfo1>>(page.Result.ToString());
                return Content(dg.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        #region 单表编辑


        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult SingleTableEdit()
        {
            ExampleUserInfoModel model = new ExampleUserInfoModel();

            String userID = Request.Params["userID"];
            UserInfo1 bindInfo = new UserInfo1();
            UserManageBLL1 customerBLL = null;
            try
            {
                // With no userID, a blank model is shown for a new record. Otherwise the record is
                // loaded through the BLL and copied into the view model.
                if (!String.IsNullOrEmpty(userID))
                {
                    bindInfo.UserID = userID;
                    customerBLL = BLLFactory.CreateBLL<UserManageBLL1>();
                    bindInfo = customerBLL.Get(bindInfo);

                    model = CopyToModel<ExampleUserInfoModel, UserInfo1>(bindInfo);
                }
                return View("SingleTableEdit", model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 单表保存


        [QMFrameWork.WebUI.Attribute.HandleException]
        [HttpPost]
        public ActionResult SingleTableSave(ExampleUserInfoModel saveModel)
        {
            UserInfo1 bindInfo = null;
            UserManageBLL1 customerBLL = null;
            try
            {
                bindInfo = CopyToModel<UserInfo1, ExampleUserInfoModel>(saveModel);
                customerBLL = BLLFactory.CreateBLL<UserManageBLL1>();

                // An empty UserID means the form came from the blank new-record view, so it is
                // inserted. Any other value updates the existing record.
                if (String.IsNullOrEmpty(bindInfo.UserID))
                {
                    customerBLL.Insert(bindInfo);

                    RecordSystemOperateLog("样例", "你插入信息", "样例");
                }
                else
                {
                    customerBLL.Update(bindInfo);

                    RecordSystemOperateLog("样例", "你更新信息", "样例");
                }
                // Returns script run in the parent window: reload the list at page 1, show the
                // save message, then close the dialog.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 单表删除


        [HttpPost]
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult SingleTableDelete()
        {
            String selectKey = Request.Form["selectKey"];

            // selectKey holds colon-separated keys, so "a:b:c" gives three keys. The form field
            // must be present, or the Split call throws on null.
            String[] keys = selectKey.Split(":".ToCharArray());

            UserManageBLL1 customerBLL = null;
            try
            {
                customerBLL = BLLFactory.CreateBLL<UserManageBLL1>();
                customerBLL.Delete(keys, new UserInfo1());

                RecordSystemOperateLog("样例", "删除信息", "样例");
                SetMessage(AppResource.DeleteMessage);
                // Passing true makes the list view read back the buffered filter, so the user
                // returns to the same filtered list.
                return SingleTableList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 导出Excel

        [HttpPost]
        public ActionResult ExportExcel()
        {
            ExampleUserInfoModel model = null;
            UserInfo1 bindInfo = null;
            DataTable dt = new DataTable();
            ServiceAgent client = GetServiceAgent();
            try
            {

                model = GetModel<ExampleUserInfoModel>();

                bindInfo = CopyToModel<UserInfo1, ExampleUserInfoModel>(model);

                UserManageBLL1 customerBLL = BLLFactory.CreateBLL<UserManageBLL1>();
                // The export uses the same filter mapping as GetList but reads the rows from the
                // BLL as a DataTable. "SingleTable" is also the layout name used by the import.
                dt = customerBLL.GetExportData(bindInfo);

                IEFileTool iEFileTool = new IEFileTool();
                return iEFileTool.GetExcelFileResult("SingleTable", "用户信息.xlsx", dt);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        #endregion

        #region 导入Excel

        [HttpPost]
        public ActionResult ImportExcel()
        {


            String fileName = Request.Form["fileName"];

            try
            {
                // fileName is appended to TempPath unchanged, so the resolved path must be checked
                // before the file is read.
                String filePath = MvcApplication.TempPath + fileName;
                // Rejects names that resolve outside TempPath. For example, with TempPath
                // "C:\tmp\" and fileName "..\x.xlsx", the full path is "C:\x.xlsx", and the check
                // fails.
                if (!IsInsideFolder(MvcApplication.TempPath, filePath))
                {
                    throw new ArgumentException("Invalid file name.", "fileName");
                }
                IEFileTool iEFileTool = new IEFileTool();
                DataTable dt = null;
                // Passes a null table in and uses the returned one.
                dt = iEFileTool.ExcelToDataTable("SingleTable", filePath, dt);
                // Each row is converted to a UserInfo1 and the whole list is imported in one call.
                // The import then redirects to the list.
                BLLFactory.CreateBLL<UserManageBLL1>().Import(QMFrameWork.Common.Util.BindHelper.ConvertToList<UserInfo1>(dt));
                return RedirectToAction("SingleTableList");
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Resolves both paths to full form and checks that the file path starts with the folder
        /// path, ignoring case.
        /// </summary>
        private static bool IsInsideFolder(string basePath, string filePath)
        {
            // The base path is trimmed and given exactly one trailing separator. This stops
            // "C:\tmp" from matching "C:\tmp2\a.xlsx". An empty base means the current directory.
            string baseFull = Path.GetFullPath(String.IsNullOrEmpty(basePath) ? "." : basePath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fileFull = Path.GetFullPath(String.IsNullOrEmpty(filePath) ? "." : filePath);
            // A file path equal to the folder itself lacks the trailing separator and returns
            // false.
            return fileFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region 打印列表数据


        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult PrintList()
        {
            TELVENEX.Common.Web.Models.PrintInfoModel printInfoModel = new TELVENEX.Common.Web.Models.PrintInfoModel();
            TELVENEX.Common.Web.Controllers.PrintController printController = new TELVENEX.Common.Web.Controllers.PrintController();
            ServiceAgent client = GetServiceAgent();

            try
            {

                // The page is fixed to A4 in preview mode, with margins given as strings.
                printInfoModel.PageName = "A4";
                printInfoModel.PrintAction = TELVENEX.Common.Web.Models.PrintActionMode.Preview;
                printInfoModel.Top = "0";
                printInfoModel.Left = "1";
                printInfoModel.Right = "0";
                printInfoModel.Bottom = "0";

                string sendValue = string.Empty;
                // The template "exampleprint", section "main", is the whole print content. No data
                // is merged into it here.
                string template = printController.GetPrintTemplate("exampleprint", "main");

                sendValue += template;
                printInfoModel.AddContent(sendValue);
                return printController.PrintHtml(printInfoModel);
            }
            catch (Exception ex)
            {
                // Writes a script that closes the parent's progress indicator, then lets
                // PrintController build the error result with a "data - " prefix.
                Response.Write("<script>parent._closeProgress();</script>");
                return printController.DealException(new Exception("data - " + ex.Message));
            }
        }

        #endregion
        #endregion

        #region 多表列表






        public ActionResult MultiList()
        {
            return View();
        }

        public ActionResult GetRows()
        {
            // Fixed demo data: one row with Total 1.
            DataGridResult<UserInfo1> dg = new DataGridResult<UserInfo1>();
            dg.Total = 1;
            dg.Rows = new List<UserInfo1>();
            dg.Rows.Add(new UserInfo1 { UserID = "01", UserName = "u1", UserDes = "333" });
            return Content(dg.GetJsonSource());
        }

        [HttpPost]
        public ActionResult SaveMultiList()
        {


            // Reads the grid rows posted as JSON and re-renders the MultiList view.
            String dgRowsJson = Request.Form["dgRows"];

            return View("MultiList");
        }

        #endregion



        #region comboboxTree
        public ActionResult Combobox()
        {
            return View();
        }

        /// <summary>
        /// 在后台取值时。必须遵循 UserID;UserDes的方式给前台
        /// </summary>
        /// <returns></returns>
        public ActionResult GetComboboxList1()
        {
            List<UserInfo1> list = new List<UserInfo1>();
            // The first entry has an empty ID and a full-width space as its text, giving the
            // combobox a blank choice.
            list.Add(new UserInfo1() { UserID = "", UserDes = "\u3000" });
            list.Add(new UserInfo1() { UserID = "1", UserDes = "user1" });
            list.Add(new UserInfo1() { UserID = "2", UserDes = "user2" });
            return Content(JsonConvertHelper.GetSerializes(list));
        }
        public ActionResult GetComboboxList2(string userID)
        {
            List<UserAndRole1> list = new List<UserAndRole1>();
            // userID "1" gives roles r1 and r2. Any other value, including null, gives r3 and r4.
            if (userID == "1")
            {
                list.Add(new UserAndRole1() { ID = 1, RoleID = "r1" });
                list.Add(new UserAndRole1() { ID = 2, RoleID = "r2" });
            }
            else
            {
                list.Add(new UserAndRole1() { ID = 3, RoleID = "r3" });
                list.Add(new UserAndRole1() { ID = 4, RoleID = "r4" });
            }

            return Content(JsonConvertHelper.GetSerializes(list));
        }
        #endregion comboboxTree

        #region tree
        public ActionResult Trees()
        {
            return View();
        }

        public ActionResult GetTreeData()
        {
            List<TreeNodeResult> list = new List<TreeNodeResult>();
            // Builds 10 root nodes with 5 children each. Child Tids are 0 to 4 under every root,
            // so they repeat across the tree.
            for (int i = 0; i < 10; i++)
            {
                TreeNodeResult treeN = new TreeNodeResult();
                treeN.Tid = i.ToString();
                treeN.Ttext = i.ToString() + "text";
                for (int j = 0; j < 5; j++)
                {
                    TreeNodeResult tNode = new TreeNodeResult();
                    tNode.Tid = j.ToString();
                    tNode.Ttext = j.ToString() + "text";
                    treeN.AddchildNode(tNode);
                }
                list.Add(treeN);
            }
            // Marks only the first root as checked.
            list[0].TChecked = true;
            return Content(TreeNodeResult.GetResultJosnS(list.ToArray()));
        }

        [HttpPost]
        public ActionResult SaveTree()
        {
            // Reads the posted tree selection and re-renders the Trees view.
            String selectKey = Request.Form["selectKey"];
            return View("Trees");
        }
        #endregion
        #region checkboxList

        public ActionResult CheckboxList()
        {
            List<SelectListItem> list = new List<SelectListItem>();
            // Three items, all preselected. The first two share Value "01" and Text "01text".
            list.Add(new SelectListItem { Value = "01", Selected = true, Text = "01text" });
            list.Add(new SelectListItem { Value = "01", Selected = true, Text = "01text" });
            list.Add(new SelectListItem { Value = "02", Selected = true, Text = "02text" });
            return View(list.AsEnumerable());
        }
        #endregion
    }
}
