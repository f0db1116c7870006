/*
 * Describes a 料箱汇总 record on a QDGModel: summary number, status, summary time, 备货单号 and a first-in
 * flag, all string properties over private fields. The constructor registers a cell-click handler,
 * and GOODBOXNO names ShowDetail as its LinkFunction. It shares GOODBOXNO and GETMATERIALSNO with
 * RepGoodBoxDetailModel.
 */
#region Using
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
using System.Collections.Generic;
#endregion Using
namespace TELVENEX.Report.Web.Models
{
    public class RepGoodBoxModel : QDGModel
    {
        /// <summary>
        /// Assigns a new dictionary to the inherited propertyParameter, replacing any earlier
        /// value. It adds one entry, onClickCell, whose value is JavaScript source text that passes
        /// rowIndex, field and value on to con.
        /// </summary>
        public RepGoodBoxModel()
        {
            propertyParameter = new Dictionary<string, string>();
            propertyParameter.Add("onClickCell", "function (rowIndex, field, value) {con(rowIndex, field, value);}");
        }

        private string _GOODBOXNO;
        /// <summary>
        /// 料箱汇总单号
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18), InputType(inputType.文本),DGColumn(Width = 150, Sortable = true, DataAlign = DataAlign.Center,frozenColumns=true,LinkFunction = "ShowDetail"),
        Description("料箱汇总单号")]
        public string GOODBOXNO { get => _GOODBOXNO; set => _GOODBOXNO = value; }

        private string _GOODBOXSTATUS;
        /// <summary>
        /// 状态
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18), InputType(inputType.文本), DGColumn(Width = 150, Sortable = true, DataAlign = DataAlign.Center, frozenColumns = true),
        Description("状态")]
        public string GOODBOXSTATUS { get => _GOODBOXSTATUS; set => _GOODBOXSTATUS = value; }

        private string _CREATEDATE;
        /// <summary>
        /// 汇总时间
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18), InputType(inputType.文本), DGColumn(Width = 150, Sortable = true, DataAlign = DataAlign.Center, frozenColumns = true),Description("汇总时间")]
        public string CREATEDATE { get => _CREATEDATE; set => _CREATEDATE = value; }
        /// <summary>
        /// GETMATERIALSNO has input settings but no DGColumn, so it gets no column settings, and
        /// FirstInFlag below has no attributes at all.
        /// </summary>
        private string _GETMATERIALSNO;
        /// <summary>
        /// 备货单号
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18), InputType(inputType.文本), Description("备货单号")]
        public string GETMATERIALSNO { get => _GETMATERIALSNO; set => _GETMATERIALSNO = value; }
        private string _FirstInFlag;
        /// <summary>
        /// 首次入库标识
        /// </summary>
        public string FirstInFlag { get => _FirstInFlag; set => _FirstInFlag = value; }
    }

}
