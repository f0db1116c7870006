/*
 * Serves a material picker built on quota data. The page action sends the grid a URL carrying
 * kind, paramList, term and mode=list. GetPerceptData splits the pipe-separated parameters, gets
 * rows from GetList, keeps those whose MATERIALNO contains the term ignoring case, and returns
 * either one page of grid JSON or the whole filtered list. GetList picks its source by kind; only
 * "materialnolistbyquota" calls a service.
 */
using TELVENEX.Common.Web.Controllers;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    /// 配额清单感知数据
    /// </summary>
    public class QuotaListPerceptController : QController
    {
        #region 物料号-供应商选择 物料号选择

        /// <summary>
        /// 物料号-工厂选择/物料号选择
        /// </summary>
        [HandleException]
        public ActionResult QuotaListPercept(string term)
        {
            string kind = Request.Params["kind"];
            List<string> paramList = new List<string>();

            string param = Request.Params["paramList"];
            string mode = Request.Params["mode"];
            QuotaListPerceptModel model = new QuotaListPerceptModel();
            try
            {
                model.rownumbers = false;

                // mode is fixed to "list" so the grid receives paged JSON.
                model.url = string.Format("/QuotaListPercept/GetPerceptData?kind={0}&paramList={1}&term={2}&mode={3}", Url.Encode(kind), Url.Encode(param), Url.Encode(term), "list");

                return View("QuotaListPercept", model);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 物料号-供应商/工厂选择/绑定数据
        /// </summary>
        [HandleException]
        public ActionResult GetPerceptData(string term)
        {
            // The search term is upper-cased before use. A missing term is treated as empty.
            term = (term ?? "").ToUpper();
            string kind = Request.Params["kind"];
            List<QuoTa> result = null;
            List<string> paramList = new List<string>();

            string param = Request.Params["paramList"];
            string mode = Request.Params["mode"];

            try
            {
                if (!string.IsNullOrEmpty(param))
                {
                    // Parameters are separated by '|' and "none" becomes an empty string, e.g.
                    // "none|X" gives ["", "X"].
                    string[] ps = param.Split('|');
                    foreach (var p in ps)
                    {
                        if (p == "none")
                        {
                            paramList.Add("");
                        }
                        else
                            paramList.Add(p);
                    }
                }

                // Both sides are upper-cased, so the match ignores case; a null MATERIALNO counts
                // as empty and an empty term keeps every row.
                result = GetList(kind, paramList.ToArray()).Where(t => (t.MATERIALNO ?? "").ToUpper().Contains(term)).ToList();

                if (string.IsNullOrEmpty(mode))
                {
                    mode = "";
                }

                // "list" returns one page for the grid; any other mode returns the full filtered
                // list as a JSON array.
                if (mode == "list")
                {
                    // The total is taken before paging so the grid can count all pages.
                    int total = result.Count;

                    QuotaListPerceptModel model = GetModel<QuotaListPerceptModel>();
                    // 转化分页对象
                    DataPage pageParam = GetDataPage(model);
                    DataPageManager manager = new DataPageManager();
                    // Paging is done in memory over the filtered list.
                    List<QuoTa> data = manager.SplitPageByDataTable(result, pageParam);
                    // QUOTAID becomes the row id the grid uses for selection.
                    List<QuotaListPerceptModel> data1 = data.Select(t => new QuotaListPerceptModel
                    {
                        id = t.QUOTAID,
                        MATERIALNO = t.MATERIALNO,
                        LIFNR = t.LIFNR,
                        WERKSNO = t.WERKSNO,
                        VDATU = t.VDATU,
                        BDATU = t.BDATU,
                    }).ToList();

                    DataGridResult<QuotaListPerceptModel> grid = new DataGridResult<QuotaListPerceptModel>();
                    grid.Total = total;
                    grid.Rows = data1;

                    return Content(grid.GetJsonSource());
                }
                else
                {
                    return Content(JsonConvertHelper.GetSerializes(result));
                }
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        #endregion

        #region 捕获数据

        public IList<QuoTa> GetList(string kind, params string[] ps)
        {
            IList<QuoTa> result = new List<QuoTa>();
            // kind is matched without regard to case and must not be null.
            switch (kind.ToLower())
            {
                case "materialnolistbyquota":
                    // With no parameters or an empty first one the result is empty and no service
                    // is called, so a first parameter of "none" also yields nothing.
                    if (ps.Length == 0 || ps[0] == "")
                    {
                        result = new List<QuoTa>();
                    }
                    else
                    {
                        // "all" is sent to the service as an empty string.
                        if (ps[0] == "all")
                            ps[0] = "";
                        List<QuoTa> list = new QController().GetServiceAgent().InvokeServiceFunction<List<QuoTa>>("ZspqaBLL_GetMaterListByQuota", ps[0]);
                        // Only these six fields are copied into new objects.
                        result = list.Select(t => new QuoTa
                        {
                            QUOTAID = t.QUOTAID,
                            MATERIALNO = t.MATERIALNO,
                            LIFNR = t.LIFNR,
                            WERKSNO = t.WERKSNO,
                            VDATU = t.VDATU,
                            BDATU = t.BDATU,
                        }).ToList();
                    }
                    break;
                default:
                    // Any unknown kind gives an empty list.
                    result = new List<QuoTa>();
                    break;
            }


            return result;
        }
        #endregion

    }
}
