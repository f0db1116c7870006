/*
 * Prints fixed storage-bin labels two per landscape A4 page, and loads label rows from an Excel
 * upload. ImportExcel reads the uploaded sheet into a table of display columns, serializes it into
 * InfoList and re-renders StorageBinDZList, whose grid otherwise starts from an empty JSON list.
 * GetTemplate serves the blank .xls to fill in. AutoPrint takes the chosen rows back as JSON, adds
 * a barcode string and HTML-encodes the string fields. It then builds pages from the
 * StorageBinPrintDZ template sections through PrintController and hands the model to its
 * PrintHtml.
 */
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using TELVENEX.PLP.Web.Models.Print;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.Attribute;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Mvc;

namespace TELVENEX.PLP.Web.Controllers
{
    public class PrintStorageBinDZController : QController
    {
        [HandleException]
        public ActionResult StorageBinDZList(bool? callBack)
        {
            PrintStorageBinDZModel model = new PrintStorageBinDZModel();
            // Empty grid JSON in the same total/rows shape that ImportExcel later fills from its
            // table.
            model.InfoList = "{ \"total\":\" 0\", \"rows\":[]}";
           
            return View(model);
        }

        /// <summary>
        /// content must be a JSON array of PrintStorageBinDZModel. Any failure, bad JSON included,
        /// goes to DealException with a "data - " prefix, which makes DealException show its
        /// generic print-data message instead of the raw one.
        /// </summary>
        public ActionResult AutoPrint(string content)
        {
            TELVENEX.ServicesAgent.ServiceAgent serviceAgent = base.GetServiceAgent();
            PrintInfoModel model = new PrintInfoModel();
            
            PrintController printHelper = new PrintController();
            List<PrintStorageBinDZModel> print = new List<PrintStorageBinDZModel>();
            int labelCount = 0;
            try
            {
                print = QMFrameWork.Common.Serialization.JsonConvertHelper.GetDeserialize<List<PrintStorageBinDZModel>>(content);
                foreach (PrintStorageBinDZModel sb in print)
                {
                    // The barcode is computed from the raw BINNO before EncodeTextFields runs;
                    // BINNOCODE itself is then encoded along with the other strings.
                    sb.BINNOCODE = Get128CodeString(sb.BINNO);
                    // Needed because BingInfoToTemplate puts values into the HTML without encoding
                    // them.
                    EncodeTextFields(sb);
                }
                
                labelCount = print.Count;

                bool isHasNext = false;
                model.PageName = "A4";
                model.PrintAction = PrintActionMode.Print;
                model.PrintOrient = PageOrient.Landscape;
                model.CallBackFunction = "alert(\"打印成功！\"); parent.ref();";
                model.FailCallBackFunction = "alert(\"打印失败！\");";
                model.Top = "5";
                model.Left = "20"; ;
                model.Right = "0";
                model.Bottom = "0";

                // Only the first page's buffer starts with the css section; later pages start
                // again from table_title alone.
                string printContent = string.Empty;
                string cssTemplateStr = printHelper.GetPrintTemplate("StorageBinPrintDZ", "css");
                printContent += cssTemplateStr;
                printContent += printHelper.GetPrintTemplate("StorageBinPrintDZ", "table_title");

                // Labels go two to a page. A label at an even 1-based position closes the page
                // with table_foot, adds it and calls AddNewPage. For example, with 3 labels,
                // labels 1 and 2 form page 1 and label 3 is closed after the loop; with 4, both
                // pages are closed inside the loop.
                for (int i = 0; i < labelCount; i++)
                {
                    if ((i + 1) % 2 == 0)
                    {
                        string detailHtml = printHelper.GetPrintTemplate("StorageBinPrintDZ", "table_detail");
                        detailHtml = printHelper.BingInfoToTemplate<PrintStorageBinDZModel>(detailHtml, print[i]);

                        printContent += detailHtml;
                        printContent += printHelper.GetPrintTemplate("StorageBinPrintDZ", "table_foot");

                        model.AddContent(printContent);
                        model.AddNewPage();
                        if ((i + 1) == labelCount)
                        {
                            // The last label filled a page, so that page is already added and no
                            // trailing foot is needed.
                            isHasNext = true;
                        }
                        else
                        {
                            printContent = string.Empty;
                            printContent += printHelper.GetPrintTemplate("StorageBinPrintDZ", "table_title");
                        }
                    }
                    else
                    {
                        string detailHtml = printHelper.GetPrintTemplate("StorageBinPrintDZ", "table_detail");
                        detailHtml = printHelper.BingInfoToTemplate<PrintStorageBinDZModel>(detailHtml, print[i]);
                        printContent += detailHtml;
                    }
                }
                // Closes a half-filled last page. With zero labels, this adds one page holding
                // only css, title and foot.
                if (isHasNext == false)
                {
                    printContent += printHelper.GetPrintTemplate("StorageBinPrintDZ", "table_foot");
                    model.AddContent(printContent);
                }

                return printHelper.PrintHtml(model);
            }
            catch (Exception ex)
            {
                return printHelper.DealException(new Exception("data - " + ex.Message));
            }
        }

        /// <summary>
        /// Replaces every readable, settable, non-indexed string property of item with its
        /// HTML-encoded value; null strings stay null and other property types are untouched.
        /// </summary>
        private static void EncodeTextFields(PrintStorageBinDZModel item)
        {
            foreach (PropertyInfo p in typeof(PrintStorageBinDZModel).GetProperties())
            {
                if (p.PropertyType == typeof(string) && p.CanRead && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0)
                {
                    string v = (string)p.GetValue(item, null);
                    if (v != null)
                    {
                        p.SetValue(item, HttpUtility.HtmlEncode(v), null);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a Code 128 style string. The checksum starts at 104, and each character adds its
        /// value times its 1-based position: the char minus 32, or plus 64 below a space. Mod 103
        /// then gives a value offset by 32 below 95, or by 100 from 95 up. For example, "A" gives
        /// 104 + (65-32)*1 = 137, 137 % 103 = 34, 34 + 32 = 66, so the checksum char is 'B'. The
        /// text is wrapped between chars 204 and 206. An empty input yields checksum 33, and null
        /// throws.
        /// </summary>
        public static string Get128CodeString(string inputData)
        {
            string outputResult;
            int checkSum = 104;
            for (int i = 0; i < inputData.Length; i++)
            {
                if (inputData[i] < ' ')
                {
                    checkSum += (inputData[i] + 64) * (i + 1);
                }
                else
                {
                    checkSum += (inputData[i] - 32) * (i + 1);
                }
            }

            checkSum = checkSum % 103;
            if (checkSum < 95)
            {
                checkSum = checkSum + 32;
            }
            else
            {
                checkSum = checkSum + 100;
            }
            outputResult = Convert.ToChar(204) + inputData + Convert.ToChar(checkSum) + Convert.ToChar(206);
            return outputResult;
        }

        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {
                // The file is read from Temp/ under the application base directory, and the
                // browser gets it under the URL-encoded Chinese name.
                string path = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                string filename = "PrintBinDZ.xls";
                return File(path + filename, "application/vnd.ms-excel", Url.Encode("定置货位打印导入模板.xls"));
            }
            catch (Exception ex) { throw ex; }
        }

        [HttpPost]
        [HandleException]
        public ActionResult ImportExcel()
        {
            // fileName names the upload and is passed to GetTableByExcel with the PrintBinDZ
            // layout.
            string fileName = Request.Form["fileName"];
            DataTable dt = new DataTable("BackDt");
            dt.Columns.Add("Seq", typeof(string));
            dt.Columns.Add("MATERIALNO", typeof(string));
            dt.Columns.Add("MATERIALNAME", typeof(string));
            dt.Columns.Add("UTENSILNOANDCONTENT", typeof(string));
            dt.Columns.Add("WORKSTATIONNO", typeof(string));
            dt.Columns.Add("ENGINETYPE", typeof(string));
            dt.Columns.Add("LOWERNUMBER", typeof(string));
            dt.Columns.Add("UPPERNUMBER", typeof(string));
            dt.Columns.Add("SORTNAME", typeof(string));
            dt.Columns.Add("BINNO", typeof(string));

            int seq = 0;
            try
            {
                QMFrameWork.WebUI.Util.IEFileTool helper = new QMFrameWork.WebUI.Util.IEFileTool();
                DataTable retDt = null;
                retDt = GetTableByExcel("PrintBinDZ", fileName, retDt);

                foreach (DataRow dr in retDt.Rows)
                {
                    // Seq numbers the rows from 1 in sheet order.
                    seq++;
                    DataRow backDr = dt.NewRow();
                    backDr["Seq"] = seq;
                    // Each source column must exist in the sheet's table, or the DataRow indexer
                    // throws.
                    backDr["MATERIALNO"] = dr["MATERIALNO"].ToString();
                    backDr["MATERIALNAME"] = dr["MATERIALNAME"].ToString();
                    // UTENSILNO and CONTENT are merged into one column; for example, B12 and 40
                    // give "B12/40".
                    backDr["UTENSILNOANDCONTENT"] = dr["UTENSILNO"].ToString() + "/" + dr["CONTENT"].ToString();
                    backDr["WORKSTATIONNO"] = dr["WORKSTATIONNO"].ToString();
                    backDr["ENGINETYPE"] = dr["ENGINETYPE"].ToString();
                    backDr["LOWERNUMBER"] = dr["LOWERNUMBER"].ToString();
                    backDr["UPPERNUMBER"] = dr["UPPERNUMBER"].ToString();
                    backDr["SORTNAME"] = dr["SORTNAME"].ToString();
                    backDr["BINNO"] = dr["BINNO"].ToString();
                    dt.Rows.Add(backDr);
                }
                PrintStorageBinDZModel model = new PrintStorageBinDZModel();
                // The imported rows replace the empty InfoList, so the list view opens already
                // filled.
                model.InfoList = QMFrameWork.Common.Serialization.JsonConvertHelper.GetSerializes(dt);
                return View("StorageBinDZList", model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
