/*
 * Holds one send-plan record for a grid-and-form page built on QDGModel. Each value sits in a
 * private field behind a get/set property with no logic of its own, so every rule about a value,
 * such as required flags, maximum lengths, numeric limits, data types and combobox data URLs,
 * lives only in the attributes stacked on the property. DGColumn appears only on some properties,
 * and those carry grid settings such as width, sorting and alignment. Each DateTime property is
 * paired with a string property that has its own field, so setting one never changes the other.
 */
using QMFrameWork.Common;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System;
using System.Web.Mvc.Html;

namespace TELVENEX.PLP.Web.Models.Bus
{
    public class SendPlanModel : QDGModel
    {
        /// <summary>
        /// SENDID is the one property marked PrimaryKey, and it is hidden both in the grid and in
        /// the form.
        /// </summary>
        string sendid;
        /// <summary>
        /// 运单ID
        /// </summary>
		[DGColumn(PrimaryKey = true, Hidden = true)]
		[Description("运单ID")]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        [InputType(inputType.HiddenInput)]
		public string SENDID
		{
			get { return sendid; }
			set { sendid = value; }
		}
	
        /// <summary>
        /// SENDCODE is the only property with frozenColumns set, and at width 120 it is one of the
        /// wider grid columns.
        /// </summary>
        string sendcode;
        /// <summary>
        /// 运单号
        /// </summary>
        [DGColumn(Sortable = true,Width = 120,frozenColumns=true )]
		[Description("运单号")]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = false)]
        [InputType(inputType.Text)]
		public string SENDCODE
		{
			get { return sendcode; }
			set { sendcode = value; }
		}
	
        string ekbno;
        /// <summary>
        /// 看板号
        /// </summary>
		[Description("看板号")]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = false)]
        [InputType(inputType.Text)]
		public string EKBNO
		{
			get { return ekbno; }
			set { ekbno = value; }
		}
	
        /// <summary>
        /// CORPID and CORPCODE share the same label but draw their combobox items from different
        /// URLs, GetWarehouseByPapsComboxSource and GetWarehouseComboxSource. Only CORPCODE has
        /// grid column settings.
        /// </summary>
        string corpid;
        /// <summary>
        /// 仓库编号
        /// </summary>
		[Description("仓库编号")]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false,JsonUtl="/Dict/GetWarehouseByPapsComboxSource",Width=155)]
        [InputType(inputType.SimpleSelect)]
		public string CORPID
		{
			get { return corpid; }
			set { corpid = value; }
		}
	
        string corpcode;
        /// <summary>
        /// 仓库编号
        /// </summary>
        [DGColumn(Sortable = true, Width = 70)]
		[Description("仓库编号")]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false, JsonUtl = "/Dict/GetWarehouseComboxSource", Width = 155)]
        [InputType(inputType.SimpleSelect)]
		public string CORPCODE
		{
			get { return corpcode; }
			set { corpcode = value; }
		}
	
        /// <summary>
        /// The name input allows 4 characters, while both code fields allow 36.
        /// </summary>
        string corpname;
        /// <summary>
        /// 仓库
        /// </summary>
		[Description("仓库")]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [InputType(inputType.Text)]
		public string CORPNAME
		{
			get { return corpname; }
			set { corpname = value; }
		}
	
        /// <summary>
        /// The state is a single character whose choices come from the fixed combobox source with
        /// kind=SENDSTATE. It is one of the few fields here that is not required.
        /// </summary>
        string sendstate;
        /// <summary>
        /// 发货状态
        /// </summary>
		[DGColumn(Sortable = true, Width = 80)]
		[Description("发货状态")]
        [HTMLInput(required = false, MaxLength = 1, UpdateRead = false, JsonUtl = "/Dict/GetFixedComboxSource?kind=SENDSTATE", Width = 155)]
        [InputType(inputType.SimpleSelect)]
		public string SENDSTATE
		{
			get { return sendstate; }
			set { sendstate = value; }
		}
	
        /// <summary>
        /// The quantity is held as a string but its input is typed QDataType.Int. Its grid column
        /// is right-aligned at width 60.
        /// </summary>
        string planquan;
        /// <summary>
        /// 计划发货数量
        /// </summary>
		[DGColumn(Sortable = true, Width = 60, DataAlign = DataAlign.Right)]
		[Description("发货数量")]
        [HTMLInput(required = false, MaxLength = 22, UpdateRead = false, DataType = QDataType.Int)]
        [InputType(inputType.Text)]
		public string PLANQUAN
		{
			get { return planquan; }
			set { planquan = value; }
		}
	
        /// <summary>
        /// The DateTime fields are value types, so one that is never set holds DateTime.MinValue
        /// (0001-01-01) rather than null.
        /// </summary>
        DateTime plansenddate;
        /// <summary>
        /// 计划发货日期
        /// </summary>
		[Description("计划发货日期")]
		[HTMLInput(required = true, MaxLength = 7, UpdateRead = false, FormatDate = "yyyy-MM-dd", Width = 151)]
		[InputType(inputType.Calendar)]
		public DateTime PLANSENDDATE
		{
			get { return plansenddate; }
			set { plansenddate = value; }
		}
        /// <summary>
        /// This string is a separate store from PLANSENDDATE and has no input attributes; code that
        /// fills one must fill the other itself if both are to match.
        /// </summary>
        string _plansenddateString;
		[Description("计划发货日期")]
        public string PLANSENDDATEString
        {
            get { return _plansenddateString; }
            set { _plansenddateString = value; }
        }

        /// <summary>
        /// Unlike PLANSENDDATE, the arrival date has grid settings: centered, sortable, width 130.
        /// </summary>
        DateTime arrivedate;
        /// <summary>
        /// 计划到货日期
        /// </summary>
		[DGColumn(Sortable = true, Width = 130, DataAlign = DataAlign.Center)]
		[Description("计划到货日期")]
		[HTMLInput(required = true, MaxLength = 7, UpdateRead = false, FormatDate = "yyyy-MM-dd", Width = 151)]
		[InputType(inputType.Calendar)]
		public DateTime ARRIVEDATE
		{
			get { return arrivedate; }
			set { arrivedate = value; }
		}
        /// <summary>
        /// Like PLANSENDDATEString, this string is kept apart from ARRIVEDATE.
        /// </summary>
        string _arrivedateString;
		[Description("计划到货日期")]
        public string ARRIVEDATEString
        {
            get { return _arrivedateString; }
            set { _arrivedateString = value; }
        }

        string actsendquan;
        /// <summary>
        /// 实际发货数量
        /// </summary>
		[Description("实际发货数量")]
        [HTMLInput(required = false, MaxLength = 22, UpdateRead = false, DataType = QDataType.Int)]
        [InputType(inputType.Text)]
		public string ACTSENDQUAN
		{
			get { return actsendquan; }
			set { actsendquan = value; }
		}
	
        string produceloc;
        /// <summary>
        /// 生产地
        /// </summary>
		[Description("生产地")]
        [HTMLInput(required = false, MaxLength = 20, UpdateRead = false)]
        [InputType(inputType.Text)]
		public string PRODUCELOC
		{
			get { return produceloc; }
			set { produceloc = value; }
		}

        /// <summary>
        /// The carrier code comes from a single-choice combobox (multiple = false) and is limited
        /// to 10 characters.
        /// </summary>
        string sendsplrno;
        /// <summary>
        /// 发货供应商代码
        /// </summary>
        [DGColumn(Sortable = true, Width = 80)]
		[Description("承运商代码")]
        [HTMLInput(required = true, MaxLength = 10, UpdateRead = false, JsonUtl = "/Dict/GetSendSplrComboxSource", multiple = false, Width = 155)]
        [InputType(inputType.SimpleSelect)]
		public string SENDSPLRNO
		{
			get { return sendsplrno; }
			set { sendsplrno = value; }
		}

        /// <summary>
        /// SendSplrid is a hidden input with the same 10-character limit and label as SENDSPLRNO,
        /// so the form posts both values.
        /// </summary>
        string sendsplrid;
        [HTMLInput(required = false, MaxLength = 10, UpdateRead = false, Width = 155)]
        [InputType(inputType.HiddenInput)]
        [Description("承运商代码")]
        public string SendSplrid
        {
            get { return sendsplrid; }
            set { sendsplrid = value; }
        }
        string sendsplr;
        /// <summary>
        /// 发货供应商名称
        /// </summary>
		[Description("承运商")]
        [HTMLInput(required = false, MaxLength = 20, UpdateRead = false)]
        [InputType(inputType.Text)]
        [DGColumn(Sortable = true, Width = 100)]
		public string SENDSPLR
		{
			get { return sendsplr; }
			set { sendsplr = value; }
		}

        /// <summary>
        /// The backing field is named trukno while the property is TRUCKNO; both refer to the same
        /// value. Its choices come from GetSendTrucknoComboxSource.
        /// </summary>
        string trukno;
        /// <summary>
        /// 发货车牌号
        /// </summary>
        [DGColumn(Sortable = true, Width = 80)]
        [Description("承运车牌")]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = false, JsonUtl = "/Dict/GetSendTrucknoComboxSource", multiple = false,Width=155)]
        [InputType(inputType.SimpleSelect)]
		public string TRUCKNO
		{
			get { return trukno; }
			set { trukno = value; }
		}

        /// <summary>
        /// TRUCKNOVALUE carries only InputType.HiddenInput, with no label or length limit, and it
        /// is stored apart from TRUCKNO.
        /// </summary>
        string trucknovalue;
        [InputType(inputType.HiddenInput)]
        public string TRUCKNOVALUE
        {
            get { return trucknovalue; }
            set { trucknovalue = value; }
        }

        string contacttel;
        /// <summary>
        /// 联系电话
        /// </summary>
        [DGColumn(Sortable = true, Width = 120)]
		[Description("联系电话")]
        [HTMLInput(required = false, MaxLength = 40, UpdateRead = false)]
        [InputType(inputType.Text)]
		public string CONTACTTEL
		{
			get { return contacttel; }
			set { contacttel = value; }
		}
	
        /// <summary>
        /// TRANSCAPACITY is an int with precision 0 and an input cap of 10000000, whereas
        /// ACTTRANSCAPACITY below is a string with no cap set.
        /// </summary>
        int transcapacity;
        /// <summary>
        /// 运输能力
        /// </summary>
		[Description("运输能力")]
        [HTMLInput(required = false, MaxLength = 22, UpdateRead = false, precision = 0, DataType = QDataType.Int, NumberMax = 10000000)]
        [InputType(inputType.Text)]
		public int TRANSCAPACITY
		{
			get { return transcapacity; }
			set { transcapacity = value; }
		}
	
        string acttranscapacity;
        /// <summary>
        /// 实际运输能力
        /// </summary>
		[Description("实际运输能力")]
        [HTMLInput(required = false, MaxLength = 22, UpdateRead = false, DataType = QDataType.Int)]
        [InputType(inputType.Text)]
		public string ACTTRANSCAPACITY
		{
			get { return acttranscapacity; }
			set { acttranscapacity = value; }
		}
	
        /// <summary>
        /// The RFID input has CustomType NOCHS, passed to the framework as given, and allows 20
        /// characters.
        /// </summary>
        string rfid;
        /// <summary>
        /// 供应商RFID标签号
        /// </summary>
		[Description("供应商RFID标签号")]
        [HTMLInput(required = false, MaxLength = 20, UpdateRead = false,CustomType="NOCHS")]
        [InputType(inputType.Text)]
		public string RFID
		{
			get { return rfid; }
			set { rfid = value; }
		}
	
        /// <summary>
        /// REMARK is the only TextArea input here and allows the longest text, 200 characters.
        /// </summary>
        string remark;
        /// <summary>
        /// 备注
        /// </summary>
		[Description("备注")]
        [HTMLInput(required = false, MaxLength = 200, UpdateRead = false,Width=150)]
        [InputType(inputType.TextArea)]
		public string REMARK
		{
			get { return remark; }
			set { remark = value; }
		}
	
        /// <summary>
        /// The creating user is a hidden, required form input yet still has a sortable grid column,
        /// so it can be shown in the list without being edited.
        /// </summary>
        string createuser;
        /// <summary>
        /// 创建用户
        /// </summary>
        [DGColumn(Sortable = true, Width = 80)]
		[Description("创建用户")]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        [InputType(inputType.HiddenInput)]
		public string CREATEUSER
		{
			get { return createuser; }
			set { createuser = value; }
		}
	
        /// <summary>
        /// CREATEDATE and UPDATEDATE use InputType.DateTime and set no FormatDate, unlike the
        /// yyyy-MM-dd calendar fields above.
        /// </summary>
        DateTime createdate;
        /// <summary>
        /// 创建日期
        /// </summary>
        [DGColumn(Sortable = true, Width = 120)]
		[Description("创建日期")]
		[HTMLInput(required = true, MaxLength = 7, UpdateRead = false)]
		[InputType(inputType.DateTime)]
		public DateTime CREATEDATE
		{
			get { return createdate; }
			set { createdate = value; }
		}
        /// <summary>
        /// This string is kept apart from CREATEDATE in the same way as the other date strings.
        /// </summary>
        string _createdateString;
		[Description("创建日期")]
        public string CREATEDATEString
        {
            get { return _createdateString; }
            set { _createdateString = value; }
        }

        string updateuser;
        /// <summary>
        /// 更新用户
        /// </summary>
        [DGColumn(Sortable = true, Width = 80)]
		[Description("更新用户")]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        [InputType(inputType.HiddenInput)]
		public string UPDATEUSER
		{
			get { return updateuser; }
			set { updateuser = value; }
		}
	
        /// <summary>
        /// UPDATEDATE mirrors CREATEDATE: sortable, width 120, required, and never set from
        /// anything in this class.
        /// </summary>
        DateTime updatedate;
        /// <summary>
        /// 更新日期
        /// </summary>
        [DGColumn(Sortable = true, Width = 120)]
        [Description("更新日期")]
		[HTMLInput(required = true, MaxLength = 7, UpdateRead = false)]
		[InputType(inputType.DateTime)]
		public DateTime UPDATEDATE
		{
			get { return updatedate; }
			set { updatedate = value; }
		}
	
        /// <summary>
        /// FLGDEL is a one-character string whose label lists 0 for normal and 1 for deleted. It is
        /// a hidden, required input with no grid column.
        /// </summary>
        string flgdel;
        /// <summary>
        /// 0：正常；1：已删除
        /// </summary>
		[Description("删除标记（0：正常；1：已删除）")]
        [HTMLInput(required = true, MaxLength = 1, UpdateRead = false)]
        [InputType(inputType.HiddenInput)]
		public string FLGDEL
		{
			get { return flgdel; }
			set { flgdel = value; }
		}
	
        #region 额外信息 
	        /// <summary>
        /// 额外信息
        /// </summary>
        [InputType(inputType.HiddenInput)]
        public string EkbInfo { get; set; }
	    #endregion
    }
}
