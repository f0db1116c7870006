/*
 * Adds three more grid columns to KanbanQueryModel: part number, plant and a quantity. Each
 * property keeps its value in a private field with no checks. Its QMFrameWork attributes only
 * declare display metadata: label text, column width and alignment, a Label input, and length and
 * read-only flags.
 */
using System;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// 看板查询 Model属性相关定义
    /// <summary>
    public class KanbanQuery2Model : KanbanQueryModel
    {
        /// <summary>
        /// Both string properties start as null, so a row built without a part number or plant
        /// reports null, not an empty string; both declare required = false and MaxLength 20.
        /// </summary>
        private string _MATERIALNO;
        /// <summary>
        /// 零件号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("零件号")]
        [QMFrameWork.WebUI.Attribute.DGColumn(Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.Label)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = false, MaxLength = 20, UpdateRead = true)]
        public string MATERIALNO
        {
            get { return this._MATERIALNO; }
            set { this._MATERIALNO = value; }
        }
        private string _DELIVERY_WERKS;
        /// <summary>
        /// 工厂
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("工厂")]
        [QMFrameWork.WebUI.Attribute.DGColumn(Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.Label)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = false, MaxLength = 20, UpdateRead = true)]
        public string DELIVERY_WERKS
        {
            get { return this._DELIVERY_WERKS; }
            set { this._DELIVERY_WERKS = value; }
        }
        /// <summary>
        /// Unlike the string count in RepCpackMatDetailModel, this is an int, so an unset value
        /// reads as 0, not null, and its column aligns Right where the two strings align Left.
        /// </summary>
        private int _MATCOUNT;
        /// <summary>
        /// 数量
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("数量")]
        [QMFrameWork.WebUI.Attribute.DGColumn(Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Right)]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.Label)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = false, MaxLength = 20, UpdateRead = true)]
        public int MATCOUNT
        {
            get { return this._MATCOUNT; }
            set { this._MATCOUNT = value; }
        }
    }


}
