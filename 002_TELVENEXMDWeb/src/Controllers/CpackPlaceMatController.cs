/*
 * Backs the maintenance pages for CpackPlaceMat records. The list page's grid pulls JSON pages
 * from GetList, and the edit form posts to Save. Further actions cover delete, Excel export and
 * import, template download, SAP sync, and two partial views that refill form fields. Each data
 * operation calls the service agent by function name, and CopyToModel converts between the web
 * model and the entity. GetList stores the last query in the select buffer and
 * CpackPlaceMatList(true) reads it back, so delete, import and sync return the user to the same
 * search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Extended;
using QMFrameWork.WebUI.Util;
using System.IO;
using QMFrameWork.Common.Util;

namespace TELVENEX.MD.Web.Controllers
{
   public class CpackPlaceMatController : QController
   {
      public ActionResult Index()
      {
			return View();
      }

      #region Edit

      [HandleException]
      public ActionResult CpackPlaceMatEdit()
      {
          CpackPlaceMatModel updateModel = new CpackPlaceMatModel();
          string key = this.Request.Params["CPACKPLACEMATID"];
          CpackPlaceMat entity = new CpackPlaceMat();
          ServiceAgent serviceAgent = this.GetServiceAgent();
          try
          {
             // With a CPACKPLACEMATID in the request, the record is loaded by that key through
             // GetCpackPlaceMatInfo and copied into the view model. Without one, a new entity with
             // an empty CPACKPLACEID becomes the model, so the form opens blank and Save later
             // treats its empty ID as an add.
             if (!String.IsNullOrEmpty(key))
             {
                entity.CPACKPLACEMATID = key;
                //调用函数
                entity = serviceAgent.InvokeServiceFunction<CpackPlaceMat>("GetCpackPlaceMatInfo", new object[] { entity });
                updateModel = this.CopyToModel<CpackPlaceMatModel, CpackPlaceMat>(entity);
             }
             else
             {
                entity.CPACKPLACEID = "";
                updateModel = this.CopyToModel<CpackPlaceMatModel, CpackPlaceMat>(entity);
                
             }

             return View(updateModel);
          }
          catch (Exception eee)
          {
             throw eee;
          }
      }

      [HandleException]
      [HttpPost]
      public ActionResult Save(CpackPlaceMatModel saveModel)
      {
          CpackPlaceMat entity = null;
          ServiceAgent serviceAgent = this.GetServiceAgent();
          int result;
          string saveMsg = string.Empty; //保存成功与否的提示信息

          try
          {
              entity = this.CopyToModel<CpackPlaceMat, CpackPlaceMatModel>(saveModel);

              // An empty CPACKPLACEMATID means the form came from a blank edit page, so the entity
              // is added; otherwise it is modified by its ID. The service answers with an int code
              // where the known failures are 0 or negative and positive values end in the success
              // path below.
              if (String.IsNullOrEmpty(entity.CPACKPLACEMATID))
              {
                  //新建
                  result = serviceAgent.InvokeServiceFunction<int>("CpackPlaceMatAdd", new object[] { entity });

                  if (result == 0)  //维护转换包装台零件关系失败
                  {
                      saveMsg = "处理失败！";
                  }
                  else if (result == -1) //R3未维护W,F段数据
                  {
                      saveMsg = "R3未维护W,F段数据";
                  }
                  else if (result == -4)
                  {
                      saveMsg = "增加出错，同一零件号不能维护到一个转换包装台";
                  }
                  else if (result == -2) //有效期内R3中未维护供应商信息
                  {
                      saveMsg = "有效期内R3中未维护供应商信息";
                  }
                  else if (result == -3) //R3中未维护供应商信息
                  {
                      saveMsg = "R3未维护供应商信息";
                  }
                  else
                  {
                      // AppResource.SaveMessge is the success text for an add; it reaches the user
                      // through the script at the end, not through SetMessage.
                      saveMsg = AppResource.SaveMessge;
                  }
              }
              else
              {

                  //修改
                  result = serviceAgent.InvokeServiceFunction<int>("CpackPlaceMatModify", new object[] { entity });
                  // Code -3 on modify ends the request here, returning the form with its input
                  // before the other codes are checked.
                  if (result == -3)
                  {
                      SetMessage("装换包装台关系已存在！");
                      return View("CpackPlaceMatEdit", saveModel);
                  }
                  if (result == 0)  //维护转换包装台零件关系失败
                  {
                      saveMsg = "修改出错";
                  }
                  else if (result == -4)
                  {
                      saveMsg = "同一零件号不能维护到一个转换包装台，修改出错";
                  }
                  else
                  {
                      saveMsg = "修改成功";
                  }

              }

              // A failed add or modify (code 0 or below) keeps the form with its input.
              if (result <= 0)
              {
                  // On this path the message goes to SetMessage on the redisplayed form. On
                  // success it is instead embedded in the script that reloads page 1 of the parent
                  // list, shows it as a title and closes the dialog.
                  SetMessage(saveMsg);
                  return View("CpackPlaceMatEdit", saveModel);
              }
              //返回修改成功或者保存成功
              //JS()返回类型为主程序刷新
              return this.GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", saveMsg));
          }
          catch (Exception eee)
          {
              // Any exception from copying or from the service call becomes a page message, and
              // the user's input stays in the form.
              SetMessage(eee.Message);
              return View("CpackPlaceMatEdit", saveModel);
          }
      }

      #endregion

      #region SingleTableList相关方法

      /// <summary>
      /// 单表基础代码自动生成功能删除函数
      /// </summary>
      /// <returns></returns>
      [HandleException]
      [HttpPost]
      public ActionResult SingleTableDelete()
      {
          string selectKey = this.Request.Form["selectKey"];  //页面数据行到ID
          // selectKey carries the chosen row IDs joined by ':'; for example "a:b" becomes the list
          // [a, b], sent to CpackPlaceMatDelete in one call.
          string[] keys = selectKey.Split(':');

          DataResult<int> result = null;
          ServiceAgent serviceAgent = this.GetServiceAgent();
          try
          {

              result = serviceAgent.InvokeServiceFunction<DataResult<int>>("CpackPlaceMatDelete", new object[] { keys.ToList() });
              // The service message is shown whatever it reports, and the list reopens with the
              // buffered query through callBack true.
              SetMessage(result.Msg);
              //刷新自身列表 回到第一页(如果有兄弟列表，只刷新自身)
              return (CpackPlaceMatList(true));
          }
          catch (Exception eee)
          {
              throw eee;
          }

      }

      [HandleException]
      public ActionResult CpackPlaceMatList(bool? callBack)
      {
          CpackPlaceMatModel updateModel = new CpackPlaceMatModel();
          // With callBack true, the query fields and selected row saved by GetList are restored,
          // so returning from delete, import or sync shows the same search; otherwise the model
          // stays empty.
          if (callBack == true)   //是否转向执行列表控制器方法
          {
              TryGetSelectBuffer<CpackPlaceMatModel>(ref updateModel);  //回到上次的查询窗口（查询条件与列表选中行）
          }

          updateModel.rownumbers = false;//去掉序号列
          // The grid in the view loads its rows from this URL, so GetList has to keep answering
          // with the total and rows JSON shape.
          updateModel.url = "/CpackPlaceMat/GetList";

          return View("CpackPlaceMatList", updateModel);
      }

      [HandleException]
      public ActionResult GetList(bool? callBack)
      {
          List<CpackPlaceMatModel> models = new List<CpackPlaceMatModel>();
          CpackPlaceMatModel model = null;
          DataPage dataPage = null;
          ServiceAgent serviceAgent = this.GetServiceAgent();
          CpackPlaceMat resModel = null;

          try
          {
              model = GetModel<CpackPlaceMatModel>();//获取查询区域数据对象模型
              // A callback reuses the buffered query in place of the posted fields. A normal
              // request stores the posted query, which is what CpackPlaceMatList(true) later
              // restores.
              if (callBack == true)
              {
                  //刷新当前列表(有兄弟列表的时候，就不刷新兄弟列表)
                  TryGetSelectBuffer<CpackPlaceMatModel>(ref model);//尝试得到缓存器中的查询对象模型
              }
              else
              {
                  SetSelectBuffer<CpackPlaceMatModel>(model);//重置查询区缓存器
              }
              // GetDataPage builds the page request from the model. The service returns a page
              // whose RecordCount becomes the grid total and whose Result, taken as a JSON string,
              // is deserialized into the rows.
              dataPage = GetDataPage(model);//获取数据界面
              resModel = CopyToModel<CpackPlaceMat, CpackPlaceMatModel>(model);//模型赋值
              //调用函数
              dataPage = serviceAgent.InvokeServiceFunction<DataPage>("GetCpackPlaceMatList", new object[] { resModel, dataPage });

              DateGridResult<CpackPlaceMat> result = new DateGridResult<CpackPlaceMat>();
              result.Total = dataPage.RecordCount;
              result.Rows = JsonConvertHelper.GetDeserialize<List<CpackPlaceMat>>(dataPage.Result.ToString());
              return Content(result.GetJsonSource());
          }
          catch (Exception se)
          {

              return null;
          }
      }

		/// <summary>
      /// 导出Excel，只导出选择的。
      /// </summary>
      /// <returns></returns>
      [HandleException]
      [HttpPost]
      public ActionResult ExportExcel()
      {
          string selectKey = Request.Form["selectKey"];
          CpackPlaceMatModel model = null;
          CpackPlaceMat resModel = null;
          
          DataTable dt = new DataTable();
          ServiceAgent serviceAgent = this.GetServiceAgent();
          try
          {
              
              model = GetModel<CpackPlaceMatModel>();//获取查询区域数据对象模型
              resModel = CopyToModel<CpackPlaceMat, CpackPlaceMatModel>(model);//模型赋值
              // The selected row IDs travel to the service in the CPACKPLACEMATID field of the
              // query entity, together with the other query fields.
              resModel.CPACKPLACEMATID = selectKey;//页面上到ID
              //调用函数
              dt = serviceAgent.InvokeServiceFunction<DataTable>("GetCpackPlaceMatForExcel", new object[] { resModel });
              IEFileTool iefile = new IEFileTool();
              return iefile.GetExcelFileResult("CpackPlaceMat", "转换包装台与零件关系.xls", dt);
          }
          catch (Exception e)
          {

              throw e;
          }
      }

      #endregion


      #region 导入excel

      #region 导入Excel
          [HandleException]
          [HttpPost]
          public ActionResult ImportExcel()
          {
              DataTable dtAll = null;//用于接收excel中原始数据
              DataTable errDt = new DataTable();//用于接收错误行数据
              List<CpackPlaceMat> CpackPlaceMats = new List<CpackPlaceMat>();//泛型集合用于接收全部返回数据
              string fileName = Request.Form["fileName"];  //获取已经上传的文件名称
              ServiceAgent agent = this.GetServiceAgent();//创建服务代理 
              // The name check runs before the try block, so a rejected name throws without
              // reaching the finally that deletes the file.
              if (!IsInTempFolder(fileName))
              {
                  throw new ArgumentException("文件名无效", "fileName");
              }
              try
              {
                  dtAll = GetTableByExcel("CpackPlaceMat", fileName, dtAll);//根据excel获取数据集合
                  // errDt takes only the schema of the sheet's table; its rows are built from the
                  // grouped data below.
                  errDt = dtAll.Clone();//复制源集合的结构
                  //判断源集合中的错误行
                  var errorLineNos = from r in dtAll.AsEnumerable()
                                     group r by new { t1 = r.Field<string>("MATERIALNO"), t2 = r.Field<string>("WERKSNO"), t3 = r.Field<string>("CPACKPLACENO"), t4 = r.Field<string>("OLDCOPRCODE"), t5 = r.Field<string>("LOCCORPCODE") } into m
                                     select new { MATERIALNO = m.Key.t1, WERKSNO = m.Key.t2, CPACKPLACENO = m.Key.t3, OLDCOPRCODE = m.Key.t4, LOCCORPCODE = m.Key.t5, InfoError = m.Last().Field<string>("InfoError") };

                  // Rows are grouped on the five key columns, so duplicate lines collapse into one
                  // that keeps the InfoError of the last. For example, two rows with identical
                  // MATERIALNO, WERKSNO, CPACKPLACENO, OLDCOPRCODE and LOCCORPCODE yield a single
                  // errDt row, and only these six fields are filled.
                  foreach (var o in errorLineNos.ToList())
                  {
                      DataRow dr = errDt.NewRow();
                      dr["MATERIALNO"] = o.MATERIALNO;
                      dr["WERKSNO"] = o.WERKSNO;
                      dr["CPACKPLACENO"] = o.CPACKPLACENO;
                      dr["OLDCOPRCODE"] = o.OLDCOPRCODE;
                      dr["LOCCORPCODE"] = o.LOCCORPCODE;
                      dr["InfoError"] = o.InfoError;
                      errDt.Rows.Add(dr);
                  }
                  // The grouped table, not dtAll, is converted to entities and sent, so the row
                  // numbers in the service's error list are applied to errDt rows.
                  CpackPlaceMats = BindHelper.ConvertToList<CpackPlaceMat>(errDt).ToList();//将源数据转换为泛型集合

                  DataResult<ImportMessage> result = agent.InvokeServiceFunction<DataResult<ImportMessage>>("ImportCpackPlaceMat", new object[] { CpackPlaceMats });//导入集合数据
                  // A service exception comes back inside the result and is rethrown here; the
                  // finally block still deletes the uploaded file.
                  if (result.Ex != null)
                  {
                      throw (result.Ex);
                  }
                  else
                  {
                      if (result.Result.failureNum != 0)
                      {
                          foreach (RowError rr in result.Result.Errors)
                          {
                              // rr.Key is used as a 1-based row number, so Key 1 writes into
                              // errDt.Rows[0].
                              errDt.Rows[rr.Key - 1]["InfoError"] = rr.Value;//获取错误信息集合                        
                          }
                          // When any row fails, the whole import message and errDt with its
                          // per-row errors go to MessageOutputController, with a return link to
                          // the list using callBack=true.
                          ImportMessageModel ImportModel = new ImportMessageModel();
                          ImportModel.InfoName = "CpackPlaceMat";
                          ImportModel.ReturnUrl = "/CpackPlaceMat/CpackPlaceMatList?callBack=true";
                          ImportModel.Message = result.Result;//导入消息集合
                          ImportModel.ErrorDt = errDt;//错误信息集合 
                          return new MessageOutputController().OutputImportMessage(ImportModel);
                      }
                      else
                      {
                          // With no failures, the message joins the resource text for MsgCode with
                          // the insert and update counts, for example 3 inserted and 2 updated,
                          // and the list reopens on the buffered query.
                          SetMessage(GetResourceValueByCode(result.MsgCode) + "，如下：<br/>新增" + result.Result.insertNum + "条，更新" + result.Result.updateNum + "条");
                          return CpackPlaceMatList(true);
                      }

                  }
              }
              catch (Exception e)
              {
                  throw e;
              }
              finally
              {
                  // The uploaded file is removed from TempPath whether the import succeeds or
                  // throws.
                  FileInfo infoclass = new FileInfo(MvcApplication.TempPath + fileName);//删除临时文件
                  infoclass.Delete();
              }
          }

          /// <summary>
          /// Resolves the combined path and accepts it only if it lies strictly below the temp
          /// folder, comparing case-insensitively. With TempPath C:\Temp\, "a.xls" gives
          /// C:\Temp\a.xls and passes, while "..\a.xls" gives C:\a.xls and fails.
          /// </summary>
          private static bool IsInTempFolder(string fileName)
          {
              if (String.IsNullOrEmpty(fileName))
              {
                  return false;
              }
              string tempPath = MvcApplication.TempPath ?? string.Empty;
              // An empty TempPath falls back to the current directory. Trailing separators are
              // trimmed and exactly one is added, so the prefix test cannot match a sibling folder
              // such as C:\Temp2.
              string baseDir = Path.GetFullPath(tempPath.Length == 0 ? "." : tempPath)
                  .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
              string fullPath = Path.GetFullPath(tempPath + fileName);
              // The length test rejects a name that resolves to the folder itself.
              return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) && fullPath.Length > baseDir.Length;
          }

          #endregion

      #endregion

    [HandleException]
    public ActionResult UpdateDivMat(string werksID)
    {
        // Only WERKSID is set from werksID, so the part input partial view is rebuilt with that
        // single value.
        CpackPlaceMatModel model = new CpackPlaceMatModel();

        try
        {
            model.WERKSID = werksID;
            return PartialView("MatInputUserControl", model);
        }
        catch (Exception eee)
        {
            throw eee;
        }
    }

    //根据转换包装台取旧供应商
    [HandleException]
    public ActionResult UpdateDivCorp(string cpackPlaceMatID)
    {
        CpackPlaceMatModel model = new CpackPlaceMatModel();
        ServiceAgent serviceAgent = this.GetServiceAgent();
        try
        {
            // The given ID is passed to GetCpackPlaceInfo, and the returned CpackPlace's CORPID
            // and CORPCODE prefill OLDCOPRID and OLDCOPRCODE in the supplier partial view.
            CpackPlace cpackPlace=serviceAgent.InvokeServiceFunction<CpackPlace>("GetCpackPlaceInfo", new object[] { cpackPlaceMatID });          
            //调用函数

            model.OLDCOPRID = cpackPlace.CORPID;
            model.OLDCOPRCODE = cpackPlace.CORPCODE;

            return PartialView("CorpInputUserControl", model);
        }
        catch (Exception eee)
        {
            throw eee;
        }
    }

		/// <summary>
      /// 无数据的excel下载
      /// </summary>
      /// <returns></returns>
      [HttpPost]
      public FilePathResult GetTemplate()
      {
          try
          {
              // The template is read from the Temp folder under the application base directory.
              // The download name is URL-encoded so its Chinese characters can be carried in the
              // response.
              string temppath = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
              string filename = "CpackPlaceMat.xls";
              return File(temppath + filename, "application/vnd.ms-excel", Url.Encode("转换包装台与零件关系导入模板.xls"));
          }
          catch (Exception e)
          {
            
              throw e;
          }
      }


      /// <summary>
      /// 查看得到的SAP同步数据
      /// </summary>
      /// <returns></returns>
      [HttpPost]
      [HandleException]
      public ActionResult SapSyn()
      {
          DataResult<int> Result = null;

          ServiceAgent serviceAgent = this.GetServiceAgent();//创建服务代理 
          try
          {

              //调用函数
              Result = serviceAgent.InvokeServiceFunction<DataResult<int>>("CpackPlaceMatSapSyn");
              // Both outcomes show the service message and reload the list with the buffered
              // query; IsSuccess only decides which branch runs.
              if (Result.IsSuccess)
              {
                  SetMessage(Result.Msg);
                  //刷新自身的列表
                  return this.CpackPlaceMatList(true);
              }
              else
              {

                  SetMessage(Result.Msg);
                  //刷新自身的列表
                  return this.CpackPlaceMatList(true);
              }


          }
          catch (Exception e)
          {

              throw e;
          }

      }

    }
}
