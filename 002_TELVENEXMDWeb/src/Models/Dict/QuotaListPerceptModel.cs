/*
 * Grid model for choosing one record from a paged list. The constructor turns off the checkbox
 * column, sets the page size to 5 and registers a double-click handler that passes the row index
 * and data to a selectItem function on the hosting page. Description and DGColumn attributes on
 * the properties supply column titles and layout.
 */
using System.Collections.Generic;
using System.Web.Mvc.Html;
using System.Web.Mvc;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// 用户选择
    /// </summary>
    public class QuotaListPerceptModel : QDGModel
    {
        public QuotaListPerceptModel()
        {
            // With checkbox off, a row is picked by double-click rather than by ticking it.
            this.checkbox = false;
            this.InitPageSize = "5";
            this.propertyParameter = new Dictionary<string, string>();
            // The value is JavaScript source handed to the grid as an option, so selectItem must
            // exist in the page that renders this model.
            this.propertyParameter.Add("onDblClickRow","function (rowIndex, rowData) {selectItem(rowIndex, rowData);}");
        }

        private string _id = null;
        public string id { get { return this._id; } set { this._id = value; } }

        private string _LIFNR = null;
        /// <summary>
        /// LIFNR, MATERIALNO and WERKSNO are the three properties marked frozenColumns, each 100
        /// wide, sortable and centered.
        /// </summary>
        [Description("供应商代码")]
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.center, frozenColumns = true)]
        public string LIFNR { get { return this._LIFNR; } set { this._LIFNR = value; } }
        private string _MATERIALNO = null;
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.center, frozenColumns = true)]

        [Description("零件编号")]
        public string MATERIALNO { get { return this._MATERIALNO; } set { this._MATERIALNO = value; } }
        private string _WERKSNO = null;
        [Description("工厂")]
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.center, frozenColumns = true)]
        public string WERKSNO { get { return this._WERKSNO; } set { this._WERKSNO = value; } }
        /// <summary>
        /// VDATU and BDATU hold their dates as strings and, unlike the three properties above,
        /// carry no DGColumn attribute.
        /// </summary>
        private string _VDATU = null;
        [Description("有效起始日期")]
        public string VDATU { get { return this._VDATU; } set { this._VDATU = value; } }

        private string _BDATU = null;
        [Description("有效截止日期")]
        public string BDATU { get { return this._BDATU; } set { this._BDATU = value; } }
        private string _label = null;
        public string label { get { return this._label; } set { this._label = value; } }
        private string _term = null;
        public string term { get { return this._term; } set { this._term = value; } }
        private string _Url = null;
        // Internal: as a public property its name clashes, case-insensitively, with QDGModel.url
        // and the model binder fails on the model.
        internal string Url { get { return this._Url; } set { this._Url = value; } }
    }
}
