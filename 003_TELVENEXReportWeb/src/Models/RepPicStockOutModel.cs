/*
 * Holds the filter inputs and results for the stock distribution chart page: warehouse ID, code
 * and name, a begin/end date pair, a list of RepPicStockOutItem records and a string INFO. Each
 * filter is a string property over a private field, and its attributes set the input type, the
 * length limit and, for ID and dates, a hidden grid column.
 */
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.DataBinding;
using TELVENEX.Report.Web.Models;
using System.Net.Mail;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using QMFrameWork.Data.Attributes;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// 库存分布查询图形显示
    /// </summary>
    public class RepPicStockOutModel : System.Web.Mvc.Html.QDGModel
    {
        private string cORPID;

        private string cORPCODE;

        private string cORPNAME;

        private string cREATEDATEBEGIN;

        private string cREATEDATEEND;

        /// <summary>
        /// CORPID is the only required filter; it renders as a dropdown, accepts up to 36
        /// characters and is hidden as a grid column.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.下拉框)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [Description("仓库")]
        public string CORPID
        {
            get { return cORPID; }
            set { cORPID = value; }
        }

        /// <summary>
        /// Code and name are optional text boxes capped at 4 characters and, unlike CORPID and the
        /// dates, carry no grid column attribute.
        /// </summary>
        [Description("仓库")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.文本框)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 4)]
        public string CORPCODE
        {
            get { return cORPCODE; }
            set { cORPCODE = value; }
        }

        [InputTypeAttribute(QMFrameWork.WebUI.inputType.文本框)]
        [Description("仓库")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 4)]
        public string CORPNAME
        {
            get { return cORPNAME; }
            set { cORPNAME = value; }
        }

        /// <summary>
        /// Dates are kept as strings of at most 10 characters, enough for a form such as
        /// yyyy-MM-dd; nothing here parses them or checks that begin precedes end.
        /// </summary>
        [Description("开始时间")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.日期框)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 10, Width = 151)]
        public string CREATEDATEBEGIN
        {
            get { return cREATEDATEBEGIN; }
            set { cREATEDATEBEGIN = value; }
        }

        [Description("结束时间")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 10, Width = 151)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.日期框)]
        public string CREATEDATEEND
        {
            get { return cREATEDATEEND; }
            set { cREATEDATEEND = value; }
        }

        /// <summary>
        /// 库存分布查询图形显示的属性
        /// </summary>
        public List<RepPicStockOutItem> Records { get; set; }

        /// <summary>
        /// INFO carries no display or input attributes, and like Records it stays null unless a
        /// caller assigns it.
        /// </summary>
        public string INFO { get; set; }
    }
}
