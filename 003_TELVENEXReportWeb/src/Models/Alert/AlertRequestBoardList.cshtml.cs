/*
 * Declares a data-grid model whose attributes drive the form inputs and grid columns for material
 * request rows, and a controller that checks an uploaded list of materials. The check depends on
 * Session state shared by three actions. WSCheckImport blanks five Session keys. ImportMaterial
 * parses the uploaded Excel sheet into comma-separated plant:material pairs and stores them with
 * the chosen warehouse and plant ids and codes. GetLineList copies those keys into its model
 * before paging the result through the WorkStorageCheckBLL_GetList service, while GetTemplate
 * serves the sheet layout the upload expects.
 */
using System; 
using System.Web.UI;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.Mvc;
using TELVENEX.Common.Web;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.Report.Entity;
using TELVENEX.Report.Web.Models;
using QMFrameWork.Common;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI;
using System.Web.Mvc.Html;
using TELVENEX.MD.Entity;

using QMFrameWork.Log;


namespace TELVENEX.Report.Web.Models.Alert
{
	 /// <summary>
	 /// Grid model whose properties are all strings, dates included; each property's HTMLInput,
	 /// InputType and DGColumn attributes set its form input (length, required) and its grid column
	 /// (width, alignment, frozen, hidden), and SENDFORMID is the grid's primary key.
	 /// </summary>
	 public class NoPrintRequestModel : QDGModel
	 {
        public NoPrintRequestModel()
        {
             // The page size comes from the application-wide setting and is stored as text,
             // because InitPageSize is a string.
             this.InitPageSize = MvcApplication.PageSize.ToString() ;

        }

        /// <summary>
        /// 备货单号	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=36)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns =true, Sortable = true, Width = 100, DataAlign = DataAlign.left, PrimaryKey = true, Hidden = true)]
        [Description("备货单号")]
        public string SENDFORMID { get; set; } 

        /// <summary>
        /// 备货流水号	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=18)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns =true, Sortable = true, Width = 150, DataAlign = DataAlign.left)]
        [Description("备货流水号")]
        public string FORMINDEX { get; set; }        
        
        /// <summary>
        /// 要货条码号	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=20)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.left)]
        [Description("要货条码号")]
        public string MATHU { get; set; }        
        
        /// <summary>
        /// 零件代码	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=18)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.left)]
        [Description("零件号")]
        public string MATERIALNO { get; set; }        
        
        /// <summary>
        /// 零件ID	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=18)]
        [InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("零件号")]
        public string MATERIALID { get; set; }        
        
        /// <summary>
        /// 零件名称	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=18)]
        [InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("零件名称")]
        public string MATERIALNAME { get; set; }        
        
        /// <summary>
        /// 路线代码	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=3)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("路线")]
        public string LINENO { get; set; }        
        
        /// <summary>
        /// 路线ID	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=3)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("路线ID")]
        public string LINEID { get; set; }        
        
        /// <summary>
        /// 路线名称	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=3)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("路线名称")]
        public string LINENAME { get; set; }        
        
        /// <summary>
        /// 仓库ID	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=4)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("仓库ID")]
        public string CORPID { get; set; }        
        
        /// <summary>
        /// 仓库Code	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=4)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("仓库")]
        public string CORPCODE { get; set; }        
        
        /// <summary>
        /// 仓库名称	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=4)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("仓库名称")]
        public string CORPNAME { get; set; }        
        
        /// <summary>
        /// 库位代码	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=10)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("库位")]
        public string BINNO { get; set; }        
        
        /// <summary>
        /// 库位名称	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=10)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("库位")]
        public string BINNAME { get; set; }        
        
        /// <summary>
        /// 库位ID	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=10)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("库位")]
        public string BINID { get; set; }        
        
        /// <summary>
        /// 工位代码	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=5)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("工位")]
        public string WORKSTATIONNO { get; set; }        
        
        /// <summary>
        /// 工位ID	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=5)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("工位")]
        public string WORKSTATID { get; set; }        
        
        /// <summary>
        /// 要货人Code	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=15)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = false)]
        [Description("要货人")]
        public string REQUESTUSERNO { get; set; }        
        
        /// <summary>
        /// 要货日期	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=20, Width=155)]
        [InputType(inputType.date)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.center)]
        [Description("要货日期")]
        public string REQUESTDATE { get; set; }
        /// <summary>
        /// 要货日期	
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10, Width = 151)]
        [InputType(inputType.date)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [Description("要货日期")]
        public string REQUESTDATEBEGIN { get; set; }

        /// <summary>
        /// 要货日期	
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10, Width = 151)]
        [InputType(inputType.date)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [Description("要货日期")]
        public string REQUESTDATEEND { get; set; }        
        
        /// <summary>
        /// 提交时间	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=19)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.center)]
        [Description("提交时间")]
        public string SUBMITDATE { get; set; }        
        
        /// <summary>
        /// 报警时间	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=10, DataType = QDataType.date)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [Description("报警时间")]
        public string ALERTMIN { get; set; }        
        
        /// <summary>
        /// 刷新时间	
        /// </summary>
        [HTMLInput(UpdateRead=false, required=true, MaxLength=10, DataType = QDataType.date)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [Description("刷新时间")]
        public string REFTIME { get; set; }

	  }
}

namespace TELVENEX.Report.Web.Controllers
{
    public class ReportWSCheckController : QController
    {
        [HandleException]
        public ActionResult WorkStorageCheckList(bool? callBack)
        {
            // A fresh model is built on each call, so nothing from an earlier request survives
            // unless the select buffer refills it.
            WorkStorageCheckModel model = new WorkStorageCheckModel();
            // Only a request with callBack set to true passes the model to TryGetSelectBuffer,
            // which takes it by ref and may replace or fill it; false or a missing value leaves
            // the blank model.
            if (callBack != null && callBack.Value)
            {
                TryGetSelectBuffer<WorkStorageCheckModel>(ref model);
            }
            // The grid is shown without a row-number column and loads its rows from the GetList
            // action of this controller.
            model.rownumbers = false;
            model.url = "/ReportWSCheck/GetList";
            return View("ReportWSCheckList", model); 
        }

        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            DateGridResult<WorkStorageCheck> result = new DateGridResult<WorkStorageCheck>();
            result.Total = 0;
            result.Rows = new List<WorkStorageCheck>();
            return Content(result.GetJsonSource());
        }

        [HandleException]
        public ActionResult WSCheckImport ()
        {
            WSCheckLineModel model = new WSCheckLineModel();
            try
            {
                // All five keys are reset to empty strings, so a new import page does not reuse
                // the materials, warehouse or plant of an earlier import in the same session, and
                // GetLineList reads strings rather than leftovers.
                Session["matlist"] = "";
                Session["AREAID"] = "";
                Session["AREACODE"] = "";
                Session["CORPID"] = "";
                Session["CORPCODE"] = "";
                return View(model);
            }
            catch ( Exception ex)
            {
                throw ex;
            }
        }

        [HandleException]
        public ActionResult GetLineList(bool? callBack)
        {
            List<WSCheckLineModel> Wscmodel = new List<WSCheckLineModel>();
            WSCheckLineModel model = null;
            DataPage result = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            WorkStorageCheck returnModel = null;
            try
            {
                // The model is first bound from the request and then offered to the select buffer;
                // the Session values assigned next overwrite whatever either step put in those
                // five fields.
                model = GetModel<WSCheckLineModel>();
                TryGetSelectBuffer<WSCheckLineModel>(ref model);
                
                // GetLineList expects WSCheckImport or ImportMaterial to have run earlier in the
                // session, since it reads all five keys with ToString; after a fresh WSCheckImport
                // they are all empty strings.
                model.wscmList = Session["matlist"].ToString();
                model.AREAID = Session["AREAID"].ToString();
                model.AREACODE = Session["AREACODE"].ToString();
                model.CORPID = Session["CORPID"].ToString();
                model.CORPCODE = Session["CORPCODE"].ToString();

                // GetDataPage derives the paging request from the model, and that page object is
                // passed to the service call below, whose returned DataPage replaces it.
                result = GetDataPage(model);

                // The check runs on the copy, for the page GetDataPage asked for.
                returnModel = CopyToModel<WorkStorageCheck, WSCheckLineModel>(model);
                result = serviceAgent.InvokeServiceFunction<DataPage>("WorkStorageCheckBLL_GetList", returnModel, result);

                DateGridResult<WorkStorageCheck> viewResult = new DateGridResult<WorkStorageCheck>();
                // The service returns the total count separately from the page rows, and the rows
                // arrive as JSON text in Result that is deserialized into WorkStorageCheck
                // objects.
                viewResult.Total = result.RecordCount;
                viewResult.Rows = JsonConvertHelper.GetDeserialize<List<WorkStorageCheck>>(result.Result.ToString());
                // An empty page only adds a message saying that no route is maintained for the
                // materials in the checked Excel; the empty grid is still returned as JSON.
                if (viewResult.Rows.Count == 0)
                {
                    SetMessage("当前校验的excel中的物料，没有维护相关的路线。");
                }

                return Content(viewResult.GetJsonSource());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads the uploaded material sheet (Temp/fileName, layout WSMaterialCheck) and keeps its
        /// parts and the chosen warehouse and plant in the Session keys GetLineList reads.
        /// </summary>
        [HttpPost]
        [HandleException]
        public ActionResult ImportMaterial(string fileName, string CORPID, string AREAID)
        {
            // fileName is replaced by an empty string before Path.Combine, which throws on null,
            // so the null case reaches the clearer check on the next line instead.
            string folder = System.IO.Path.GetFullPath(QMFrameWork.WebUI.Util.IEFileTool.TempPath), path = System.IO.Path.GetFullPath(System.IO.Path.Combine(folder, fileName ?? ""));
            // The resolved path has to stay under the temp folder. For example, "..\\a.xls"
            // resolves to the folder's parent and is rejected, and an absolute fileName outside
            // the folder is rejected too, because Path.Combine returns it unchanged.
            if (string.IsNullOrEmpty(fileName) || !path.StartsWith(folder)) throw new ArgumentException("没有上传文件。");
            // The sheet is read with the WSMaterialCheck layout, the same name as the template
            // that GetTemplate serves.
            System.Data.DataTable dt = new QMFrameWork.WebUI.Util.IEFileTool().ExcelToDataTable("WSMaterialCheck", path, null);
            List<string> mats = new List<string>();
            // Rows with no MATERIALNO are skipped. Each remaining row becomes "plant:material",
            // for example WERKSNO 1000 and MATERIALNO A123 give "1000:A123". A DBNull WERKSNO
            // concatenates as an empty string, giving ":A123".
            foreach (System.Data.DataRow r in dt.Rows) if (r["MATERIALNO"] != DBNull.Value) mats.Add(r["WERKSNO"] + ":" + r["MATERIALNO"]);
            // The upload is refused when no row has a material, so Session keeps whatever an
            // earlier import stored.
            if (mats.Count == 0) throw new ArgumentException("导入的excel中没有物料。");
            ServiceAgent agent = GetServiceAgent();
            // The warehouse and the plant are each looked up only when their id is non-empty; a
            // skipped or null lookup leaves the matching code empty in Session.
            TELVENEX.MD.Entity.Dict.Corp corp = string.IsNullOrEmpty(CORPID) ? null : agent.InvokeServiceFunction<TELVENEX.MD.Entity.Dict.Corp>(DictService.Dict_Corp_Get.ToString(), new TELVENEX.MD.Entity.Dict.Corp { CORPID = CORPID });
            TELVENEX.MD.Entity.Dict.Factory plant = string.IsNullOrEmpty(AREAID) ? null : agent.InvokeServiceFunction<TELVENEX.MD.Entity.Dict.Factory>(DictService.Dict_Factory_Get.ToString(), new TELVENEX.MD.Entity.Dict.Factory { WerksId = AREAID });
            // Two pairs are joined as "1000:A123,2000:B7"; this string is what GetLineList later
            // copies into wscmList.
            Session["matlist"] = string.Join(",", mats);
            // A null id is stored as an empty string, so the ToString calls in GetLineList read a
            // string for these keys.
            Session["CORPID"] = CORPID ?? "";
            Session["CORPCODE"] = corp == null ? "" : corp.CORPCODE;
            Session["AREAID"] = AREAID ?? "";
            Session["AREACODE"] = plant == null ? "" : plant.WerksNo;
            // The import page is rendered again with the chosen ids and the stored material list,
            // so the page carries the state that GetLineList will read from Session.
            return View("WSCheckImport", new WSCheckLineModel { CORPID = CORPID, AREAID = AREAID, wscmList = Session["matlist"].ToString() });
        }

        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {

                // The template is read from the Temp folder under the application base directory,
                // and the file name has to match the file deployed there.
                string fileDownloadPath = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                string fileName = "WSMaterialCheck.xls";
                // The download name is URL-encoded so that its non-ASCII characters survive in the
                // response header, and the content type marks it as a legacy Excel workbook.
                return File(fileDownloadPath + fileName, "application/vnd.ms-excel", Url.Encode("物料导入模板.xls"));

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        public ActionResult UpdateDivArea (string CORPID)
        {
            // Only CORPID is set on an otherwise empty model before the CorpAndArea partial view
            // is rendered, so anything else that view shows comes from its own logic.
            WSCheckLineModel model = new WSCheckLineModel();
            try
            {
                model.CORPID = CORPID;

                return PartialView("CorpAndArea", model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
