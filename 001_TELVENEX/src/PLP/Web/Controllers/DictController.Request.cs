/*
 * Fills the PLP send-plan, transport and stock-move combo boxes from service functions that return
 * a DataTable, and each action chooses which columns become the value and the text. All actions
 * share RequestCombo, which adds the empty-ID entry first.
 */
using System.Data;
using System.Web.Mvc;
using QMFrameWork.WebUI.DataSource;

namespace TELVENEX.PLP.Web.Controllers
{
    /// <summary>Combo boxes of the send-plan, transport, C-pack and stock-move pages: warehouses, carriers, trucks, delivery places, C-pack places, bins.</summary>
    public partial class DictController
    {
        private ActionResult RequestCombo(string function, string id, string text, params object[] args)
        {
            ComboboxResult c = new ComboboxResult();
            c.Add(new ComboboxItem() { ID = "", Text = EmptyItemTitle });
            // Any args go to the service unchanged, so GetBinByCorpComboxSource passes corpId even
            // when it is null.
            foreach (DataRow r in GetServiceAgent().InvokeServiceFunction<DataTable>(function, args).Rows)
                c.Add(new ComboboxItem() { ID = r[id].ToString(), Text = r[text].ToString() });
            return Content(c.ToString());
        }

        public ActionResult GetWarehouseByPapsComboxSource() { return RequestCombo("SendPlan_GetWarehouses", "CORPID", "CORPCODE"); }
        /// <summary>
        /// This reads the same rows as the action above, but the submitted value is CORPCODE rather
        /// than CORPID.
        /// </summary>
        public ActionResult GetWarehouseComboxSource() { return RequestCombo("SendPlan_GetWarehouses", "CORPCODE", "CORPCODE"); }
        public ActionResult GetSendSplrComboxSource() { return RequestCombo("SendSplr_GetAll", "SENDSPLRNO", "SENDSPLR"); }
        public ActionResult GetSendTrucknoComboxSource() { return RequestCombo("SendSplr_GetAll", "SENDSPLRID", "TRUCKNO"); }
        public ActionResult GetBinByCorpComboxSource(string corpId) { return RequestCombo("StockMove_GetBins", "BINID", "BINNO", corpId); }
        public ActionResult GetReqPlaceComBoxDataSource() { return RequestCombo("TransportForm_GetPlaces", "PLACEDISNO", "PLACETEXT"); }
    }
}
