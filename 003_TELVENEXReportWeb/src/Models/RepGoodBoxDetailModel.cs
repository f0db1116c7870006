/*
 * Carries a 备货单号 and a 料箱汇总单号 as two string properties over private fields on a QDGModel. Only
 * GETMATERIALSNO has a DGColumn, which is frozen, sortable, centred and 150 wide.
 */
#region Using
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
#endregion Using
namespace TELVENEX.Report.Web.Models
{
    public class RepGoodBoxDetailModel : QDGModel
    {

        private string _GETMATERIALSNO;
        /// <summary>
        /// 备货单号
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18), InputType(inputType.文本),
        Description("备货单号"), DGColumn(frozenColumns = true, Width = 150, Sortable = true, DataAlign = DataAlign.Center)]
        public string GETMATERIALSNO { get => _GETMATERIALSNO; set => _GETMATERIALSNO = value; }
        /// <summary>
        /// GOODBOXNO has no DGColumn and no InputType, only the 18-character HTMLInput limit and
        /// its label.
        /// </summary>
        private string _GOODBOXNO;
        /// <summary>
        /// 料箱汇总单号
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18),
        Description("料箱汇总单号")]
        public string GOODBOXNO { get => _GOODBOXNO; set => _GOODBOXNO = value; }
    }
}
