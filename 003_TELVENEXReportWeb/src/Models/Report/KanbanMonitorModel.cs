/*
 * Holds one row of a kanban monitor report, with parts, requesters, stock-in and stock-out users
 * and times, plant, site, supplier, carrier, quantity, agreement and batch, plus three inputs: two
 * request dates and a data range. Each property is a plain getter and setter over its own private
 * field. The class does no computing, checking or converting of its own. Attributes from
 * QMFrameWork.WebUI describe each property, for example a column width of 100, whether the column
 * can be sorted, an input type and a maximum input length. How those attributes are read is not
 * done in this class.
 */
#region Using Namespaces
using System;
using System.Web.UI;

using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;
using System.Web.Mvc.Html;
#endregion

namespace TELVENEX.Report.Web.Models.Report
{
    /// <summary>
    /// 看板监控model
    /// </summary>
    public class KanbanMonitorModel : QDGModel
    {

        #region 字段
        /// <summary>
        /// Each of these fields is read and written by exactly one property. A string field starts
        /// as null until it is set. A DateTime field starts as DateTime.MinValue, so an unset
        /// stock-in date shown with "yyyy-MM-dd HH:mm:ss" reads 0001-01-01 00:00:00.
        /// </summary>
        private string _SupplierPlanId;
        private string _stockInfoId;
        private string _MatId;
        private string _RqstUser;
        /// <summary>
        /// A DateTime is a value type, so the request time can never be null here. A row without a
        /// time still holds DateTime.MinValue.
        /// </summary>
        private DateTime _RqstTime;
        private string _StockInUser;
        private DateTime _StockInDateTime;
        private string _OutStockBinUser;
        private DateTime _OutStockBinDateTime;
        private string _Wh_num;
        private string _Label;
        private string _Describe_Site;
        private string _Supplier_no;
        private string _Carrier_no;
        /// <summary>
        /// The requested quantity is kept as text, not as a number. Nothing in this class parses it
        /// or checks that it is numeric.
        /// </summary>
        private string _MatCount;
        private string _framework_no;
        private string _batch;
        /// <summary>
        /// The two request dates are strings from date-panel inputs. This class does not parse
        /// them, and does not check that the first is on or before the second.
        /// </summary>
        private string requestDate1;
        private string requestDate2;
        /// <summary>
        /// The data range is stored as given. Its allowed values are not defined in this class.
        /// </summary>
        private string dataArea; 
        #endregion

        #region 对象实体属性
        /// <summary>
        /// 条码号
        /// </summary>
        [Description("条码号")]
        [InputType(inputType.hidden)]
        public string STOCKINFOID
        {
            // Like every setter in this class, this one stores the value as is, with no trimming,
            // null check or length check.
            get { return _SupplierPlanId; }
            set { _SupplierPlanId = value; }
        }
        /// <summary>
        /// 条码号
        /// </summary>
        [Description("条码号")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Sortable = true, frozenColumns = true)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true)]
        public string MATHU
        {
            // MATHU, MATERIALNO and REQUESTUSER are the three properties whose column attribute
            // sets frozenColumns = true. They are the only ones marked this way.
            get { return _stockInfoId; }
            set { _stockInfoId = value; }
        }
        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Sortable = true, frozenColumns = true)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true)]
        public string MATERIALNO
        {
            get { return _MatId; }
            set { _MatId = value; }
        }
        /// <summary>
        /// 要货人
        /// </summary>
        [Description("要货人")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Sortable = true, frozenColumns = true)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true)]
        public string REQUESTUSER
        {
            // The HTMLInput attribute declares MaxLength = 20 and required = true. The setter does
            // not enforce either rule, so a longer or empty value is still stored.
            get { return _RqstUser; }
            set { _RqstUser = value; }
        }
        /// <summary>
        /// 要货时间
        /// </summary>
        [Description("要货时间")]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        public DateTime REQUESDATETTIME
        {
            // The request-time column has no FormatDate, unlike the stock-in and stock-out date
            // columns, and it has no input attribute.
            get { return _RqstTime; }
            set { _RqstTime = value; }
        }
        /// <summary>
        /// 入库人
        /// </summary>
        [Description("入库人")]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        public string STOCKINUSER
        {
            // STOCKINUSER, STOCKINDATE, OUTSROCKUSER, OUTSTORAGEBINDATE and REQUESDATETTIME carry
            // only Description and DGColumn attributes, with no InputType or HTMLInput.
            get { return _StockInUser; }
            set { _StockInUser = value; }
        }
        /// <summary>
        /// 入库日期
        /// </summary>
        [Description("入库日期")]
        [DGColumn(Width = 100, FormatDate = "yyyy-MM-dd HH:mm:ss", DataAlign = DataAlign.center, Sortable = true)]
        public DateTime STOCKINDATE
        {
            // The column format uses "HH", which is the 24-hour clock. A stock-in at 14:05:09 is
            // shown as 14:05:09.
            get { return _StockInDateTime; }
            set { _StockInDateTime = value; }
        }
        /// <summary>
        /// 出库人
        /// </summary>
        [Description("出库人")]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        public string OUTSROCKUSER
        {
            get { return _OutStockBinUser; }
            set { _OutStockBinUser = value; }
        }
        /// <summary>
        /// 出库日期
        /// </summary>
        [Description("出库日期")]
        [DGColumn(Width = 100, FormatDate = "yyyy-MM-dd HH:mm:ss", DataAlign = DataAlign.center, Sortable = true)]
        public DateTime OUTSTORAGEBINDATE
        {
            // This uses the same "yyyy-MM-dd HH:mm:ss" 24-hour format as the stock-in date column.
            get { return _OutStockBinDateTime; }
            set { _OutStockBinDateTime = value; }
        }
        /// <summary>
        /// 工厂
        /// </summary>
        [Description("工厂")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true)]
        public string DELIVERY_WERKS
        {
            // From DELIVERY_WERKS through BATCH, each property carries a text input and a sortable
            // column, all with width 100.
            get { return _Wh_num; }
            set { _Wh_num = value; }
        }
        /// <summary>
        /// 位置
        /// </summary>
        [Description("位置")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true)]
        public string SXWZ
        {
            get { return _Label; }
            set { _Label = value; }
        }
        /// <summary>
        /// 要货地
        /// </summary>
        [Description("要货地")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true)]
        public string DESCRIBE_SITE
        {
            get { return _Describe_Site; }
            set { _Describe_Site = value; }
        }
        /// <summary>
        /// 供应商
        /// </summary>
        [Description("供应商")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true)]
        public string LIFNR_MAKE
        {
            get { return _Supplier_no; }
            set { _Supplier_no = value; }
        }
        /// <summary>
        /// 承运商
        /// </summary>
        [Description("承运商")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true)]
        public string CARRIER
        {
            get { return _Carrier_no; }
            set { _Carrier_no = value; }
        }
        /// <summary>
        /// 要货数量
        /// </summary>
        [Description("要货数量")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true)]
        public string MATCOUNT
        {
            // The value may be any string of any length. Even with MaxLength = 20 declared, a
            // 25-character value is kept whole.
            get { return _MatCount; }
            set { _MatCount = value; }
        }
        /// <summary>
        /// 框架协议号
        /// </summary>
        [Description("框架协议号")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true)]
        public string EBELN
        {
            // The framework agreement number is text like the other identifiers, so leading zeros
            // such as "0042" are kept as they are.
            get { return _framework_no; }
            set { _framework_no = value; }
        }
        /// <summary>
        /// 批次号
        /// </summary>
        [Description("批次号")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true)]
        public string BATCH
        {
            get { return _batch; }
            set { _batch = value; }
        }
        /// <summary>
        /// 要货日期
        /// </summary>
        [Description("要货日期")]
        [InputType(inputType.DatePanel)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true)]
        public string REQUESTDATE1
        {
            // REQUESTDATE1 and REQUESTDATE2 have a DatePanel input but no DGColumn attribute,
            // unlike the report columns above.
            get { return requestDate1; }
            set { requestDate1 = value; }
        }
        /// <summary>
        /// 要货日期
        /// </summary>
        [Description("要货日期")]
        [InputType(inputType.DatePanel)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true)]
        public string REQUESTDATE2
        {
            // Both date inputs share the Description "要货日期". That text alone does not tell them
            // apart.
            get { return requestDate2; }
            set { requestDate2 = value; }
        }
        /// <summary>
        /// 数据范围
        /// </summary>
        [Description("数据范围")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true)]
        public string DataArea
        {
            // DataArea has a text input and no DGColumn attribute, like the two request dates.
            get { return dataArea; }
            set { dataArea = value; }
        } 
        #endregion

    }
}
