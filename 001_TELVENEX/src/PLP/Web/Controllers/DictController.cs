/*
 * Serves lookup lists for dropdowns as MVC actions. Apart from Index, each action gets a service
 * agent and calls one named DictService function with the request's filter values. It turns every
 * returned entity into a ComboboxItem with an ID and display text, then writes the serialized
 * ComboboxResult back as plain content. Some actions put an empty-ID placeholder first so that no
 * value is chosen at the start. The user-corp action instead preselects the only entry when
 * exactly one comes back. Caught exceptions are rethrown.
 */
using System;
using QMFrameWork.WebUI.DataTree;
using QMFrameWork.WebUI.Html;
using System.Collections.Generic;
using System.Web.Mvc;


using QMFrameWork.WebUI;
using  QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.Menu;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Html.SelectGridInput;

using TELVENEX.Entity.System;
using TELVENEX.Common.Web;
using TELVENEX.Entity.System.Biz;
using TELVENEX.Entity.System.Dict;
using TELVENEX.ServicesAgent;
using Common;
using TELVENEX.MD.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Common.Web.Controllers;

namespace TELVENEX.PLP.Web.Controllers
{
    public partial class DictController : QController
    {
        /// <summary>
        /// Display text of the blank first item in the corp list: a single full-width space, not an
        /// empty string.
        /// </summary>
        public String EmptyItemTitle = "　";
        public ActionResult Index()
        {
            return View();
        }
        [HandleException]
     
        public ActionResult GetCorpComBoxDataSource()
        {
            // Start time for measuring the service call and the list building; the elapsed span is
            // written to the console just before returning.
            DateTime start= DateTime.Now;
            try
            {
                var s = GetServiceAgent();
                var m = new Corp();
                ComboboxResult comboboxResult = new ComboboxResult();
                // The blank first entry has an empty ID, so the dropdown starts with no corp
                // chosen.
                comboboxResult.Add(new ComboboxItem() { ID = "", Text = EmptyItemTitle });
                // The service function is chosen by the string form of the DictService member.
                // Each returned Corp shows its CORPCODE and submits its CORPID.
                var corps = s.InvokeServiceFunction<List<Corp>>(DictService.GetCorp.ToString());
                foreach (Corp corp in corps)
                {
                    var q = new ComboboxItem();
                    q.ID = corp.CORPID;
                    q.Text = corp.CORPCODE;
                    comboboxResult.Add(q);
                }
                TimeSpan tt = DateTime.Now - start;
                System.Console.WriteLine(tt.ToString());
                return Content(comboboxResult.ToString());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        [HandleException]
        public ActionResult GetUserCorpComBoxDataSource()
        {
            try
            {
                var s = GetServiceAgent();
                var m = new Corp();
                ComboboxResult comboboxResult = new ComboboxResult();
                // The placeholder has an empty ID and the "please select" label, the same as the
                // line and place lists.
                comboboxResult.Add(new ComboboxItem() { ID = "", Text = "--请选择--" });
                var corps = s.InvokeServiceFunction<List<Corp>>(DictService.GetUserCorp.ToString());
                // When exactly one corp is returned, it is marked Selected so it is chosen over
                // the placeholder. With several, all are listed unselected.
                if (corps!=null&&corps.Count==1)
                {
                    foreach(Corp corp in corps)
                    {
                        var q = new ComboboxItem();
                        q.ID = corp.CORPID;
                        q.Text = corp.CORPCODE;
                        q.Selected = "true";
                        comboboxResult.Add(q);
                    }
                }
                else
                {
                    foreach (Corp corp in corps)
                    {
                        var q = new ComboboxItem();
                        q.ID = corp.CORPID;
                        q.Text = corp.CORPCODE;
                        comboboxResult.Add(q);
                    }
                }            
                return Content(comboboxResult.ToString());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        [HandleException]
        public ActionResult GetLineComBoxDataSource(string cropId)
        {
            try
            {
                var s = GetServiceAgent();
                var m = new Line();
                ComboboxResult comboboxResult = new ComboboxResult();
                comboboxResult.Add(new ComboboxItem() { ID = "", Text = "--请选择--"});
                // The corp ID from the request is passed on as the filter, and each line shows its
                // LINENO and submits its LINEID.
                var lines = s.InvokeServiceFunction<List<Line>>(DictService.GetLineByCorpID.ToString(), cropId);
                foreach (Line line in lines)
                {
                    var q = new ComboboxItem();
                    q.ID = line.LINEID;
                    q.Text = line.LINENO;
                    comboboxResult.Add(q);
                }
                return Content(comboboxResult.ToString());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        [HandleException]
        public ActionResult GetLineUsersComBoxDataSource(string cropId)
        {
            try
            {
                var s = GetServiceAgent();
                var m = new Line();
                ComboboxResult comboboxResult = new ComboboxResult();
                // Unlike GetLineComBoxDataSource, no placeholder item is added, so the list holds
                // only the lines returned by GetLineUserByCorpID.
                var lines = s.InvokeServiceFunction<List<Line>>(DictService.GetLineUserByCorpID.ToString(), cropId);
                foreach (Line line in lines)
                {
                    var q = new ComboboxItem();
                    q.ID = line.LINEID;
                    q.Text = line.LINENO;
                    comboboxResult.Add(q);
                }
                return Content(comboboxResult.ToString());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        [HandleException]
        public ActionResult GetWorkStationComBoxDataSourceFor(string werksId, string cropID, string lineID, string matID)
        {
            try
            {
                var s = GetServiceAgent();
                ComboboxResult comboboxResult = new ComboboxResult();
                // The four filters are passed by position in the order werksId, cropID, lineID,
                // matID, which must match the service function's parameter order. No placeholder
                // is added.
                var workstations = s.InvokeServiceFunction<List<WorkStation>>(DictService.GetWorkStationByParmId.ToString(), werksId, cropID, lineID, matID);
                foreach (WorkStation workstation in workstations)
                {
                    var q = new ComboboxItem();
                    q.ID = workstation.WORKSTATID;
                    q.Text = workstation.WORKSTATIONNO;
                    comboboxResult.Add(q);
                }
                return Content(comboboxResult.ToString());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        [HandleException]
        public ActionResult GetMatSortComBoxDataSourceFor(string MATID, string CORPID, string LineID, string workstationid, string WerksID)
        {
            try
            {
                var s = GetServiceAgent();
              
                ComboboxResult comboboxResult = new ComboboxResult();
                // Five filters go to the service in the order MATID, CORPID, LineID,
                // workstationid, WerksID, which differs from the order used by the workstation
                // action. Each sort submits its MATSORTNO, not an ID field, and shows SORTNAME.
                var corps = s.InvokeServiceFunction<List<MaterialSort>>(DictService.GetMatSortByMatidCorpidLineid.ToString(), MATID, CORPID, LineID, workstationid, WerksID);
                foreach (MaterialSort materialSort in corps)
                {
                    var q = new ComboboxItem();
                    q.ID = materialSort.MATSORTNO;
                    q.Text = materialSort.SORTNAME;
                    comboboxResult.Add(q);
                }
                return Content(comboboxResult.ToString());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        
        [HandleException]
        public ActionResult GetPlaceDisComBoxDataSource(string cropId,string werkId)
        {
            try
            {
                var s = GetServiceAgent();
                var m = new Placedis();
                ComboboxResult comboboxResult = new ComboboxResult();
                // cropId comes before werkId in the arguments passed to GetPlacedisByWeirksId.
                var placeDiss = s.InvokeServiceFunction<List<Placedis>>(DictService.GetPlacedisByWeirksId.ToString(), cropId,werkId);              
                // The placeholder is added after the service call but before the loop, so it still
                // comes first in the list.
                comboboxResult.Add(new ComboboxItem() { ID = "", Text = "--请选择--"});
                string t = "";
                string y = "";
                foreach (Placedis placedis in placeDiss)
                {                 
                    // Each entry submits PLACEDISID and shows PLACEDISNO.
                    var q = new ComboboxItem();
                    q.ID = placedis.PLACEDISID;
                    q.Text = placedis.PLACEDISNO;
                    t = q.ID;
                    y = q.Text;
                    comboboxResult.Add(q);
                }
                return Content(comboboxResult.ToString());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
