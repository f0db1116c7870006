/*
 * Serves the master-data check page: MasterDataList builds the grid settings, and the grid then
 * loads its rows from GetList. GetList either restores the saved query conditions or saves the
 * current ones, then calls the report service with a condition and a page. It turns the JSON
 * result into grid rows, sets the same marker on four style columns of each row, and returns JSON
 * with the total. ExportExcel sends the posted conditions to a second service function and returns
 * the table it gets back as an .xls download.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.Common;
using QMFrameWork.Data;
using TELVENEX.Report.Entity;
using TELVENEX.Report.BLL;
using TELVENEX.Report.Web.Models;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using QMFrameWork.Data.Attributes;
using QMFrameWork.Common.Serialization;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.ServicesAgent;
using TELVENEX.Entity;
namespace TELVENEX.Report.Web.Controllers
{
    public class MasterDataController : QController
    {
        [HandleException]
        public ActionResult MasterDataList(bool? callBack)
        {
            MasterDataModel m = new MasterDataModel();

            // This is set before the buffer is restored, so restored conditions may replace it.
            // The grid flags and url below are set after the restore and keep their values
            // whatever the buffer holds.
            m.ImmediateSearch = false;
            // The flag is nullable, so only an explicit true restores the saved conditions; null
            // or false leaves a fresh model.
            if (callBack == true)
            {
                TryGetSelectBuffer<MasterDataModel>(ref m);
            }
            m.rownumbers = false;
            m.checkbox = false;
            m.singleSelect = true;
        
            // This points the grid at the GetList action below, which returns the rows as JSON.
            m.url = "/MasterData/GetList";
      

            return View("MasterDataList", m);

        }

        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            MasterDataModel m = null;
            DataPage page = null;
            MasterDataInfo condition = null;
            try
            {
                // The conditions are bound from the current request before deciding whether to
                // replace or save them.
                m = GetModel<MasterDataModel>();
              
                // The two branches pair up: a normal request saves its conditions, and a later
                // callBack=true request reads them back instead of using what was posted.
                if (callBack == true)
                {
                    TryGetSelectBuffer<MasterDataModel>(ref m);//带入缓存查询条件
                }
                else
                {
                    SetSelectBuffer<MasterDataModel>(m);
                }
                // The page is built from m after the buffer step, so it uses whichever conditions
                // were kept.
                page = GetDataPage(m);
                condition = CopyToModel<MasterDataInfo, MasterDataModel>(m);

                ServiceAgent  sa=   GetServiceAgent();
                // The service function is named by a string here, with the arguments in the order
                // condition, then page.
                DataResult<DataPage> dr = sa.InvokeServiceFunction<DataResult<DataPage>>("MasterDataBLL_GetList", new object[] { condition, page });
                // A failure reported by the service is rethrown before dr.Result is read.
                if (dr.Ex != null) throw dr.Ex;
                DataGridResult<MasterDataInfo> dgr = new DataGridResult<MasterDataInfo>();
                dgr.Total = dr.Result.RecordCount;
                List<MasterDataInfo> rows = new List<MasterDataInfo>();
                // A null Result leaves the row list empty, while Total still comes from
                // RecordCount.
                if (dr.Result.Result != null)
                {
                    // Result holds JSON text, which is read through ToString and turned back into
                    // a list.
                    rows = JsonConvertHelper.GetDeserialize<List<MasterDataInfo>>(dr.Result.Result.ToString());                  
                }
                // Every returned row gets the same marker in its four style fields, so the grid
                // shows one symbol in each of those columns.
                foreach (MasterDataInfo item in rows)
                {
                    item.SourceListStyle = "●";
                    item.QutaStyle = "●";
                    item.StatusStyle = "●";
                    item.WorkStationStyle = "●";
                }
                dgr.Rows = rows;
                return Content(dgr.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
           
        }


        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            MasterDataModel m = null;
            MasterDataInfo condition = null;
            DataTable dt = new DataTable();
            ServiceAgent sa = GetServiceAgent();
            try
            {
                m = GetModel<MasterDataModel>();
                condition = CopyToModel<MasterDataInfo, MasterDataModel>(m);
                // The function name comes from the enum's ToString rather than a literal, unlike
                // GetList.
                dt = sa.InvokeServiceFunction<DataTable>(ServicesAgent.ReportService.MasterDataBLL_ExportExcelList.ToString(), new object[] { condition });

                IEFileTool exportTool = new IEFileTool();
                // The file name is a fixed title plus today's date in yyyy-MM-dd form, followed by
                // .xls.
                return exportTool.GetExcelFileResult("MasterData", "主数据核查" + System.DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

    }
}
