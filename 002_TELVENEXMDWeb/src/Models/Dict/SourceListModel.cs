/*
 * Carries source-list search criteria and grid rows between the list page and
 * SourceListController. GetList binds this model from the request, stores it in or restores it
 * from the select buffer, reads paging from it and copies it into a SourceList entity for the
 * service. Its members fall into grid columns (material, supplier code LIFNR, agreement EBELN and
 * EBELP, validity dates VDATU and BDATU, creator and updater), hidden keys (SOURCEID,
 * SOURCELISTID, MATERIALID), and date-condition or range inputs such as BTIME and ETIME,
 * VDATUBEGIN and VDATUEND, and BDATUBEGIN and BDATUEND. Some properties use private backing fields
 * and others are auto-properties, and each non-nullable DateTime reads as DateTime.MinValue until
 * it is set.
 */
using System;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.UI;
using QMFrameWork.Data.Attributes;
using QMFrameWork.WebUI;
using System.ComponentModel.DataAnnotations.Schema;
using TELVENEX.MD.Web.Common;


namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// 货源清单
    /// 货源清单表[SourceList]模型Model
    /// </summary>
    public class SourceListModel : QDGModel
    {

        /// <summary>
        /// Both SOURCEID, backed here, and the auto-property SOURCELISTID are marked PrimaryKey and
        /// hidden in the grid.
        /// </summary>
        private string sourceid;
        private string materialno;
        private string materialname;
        /// <summary>
        /// createdate and erdat are DateTime, so when nothing is bound they hold DateTime.MinValue,
        /// not null.
        /// </summary>
        private DateTime createdate;
        private string createuser;
        private string createusername;
        private string synflag;
        private DateTime syndate;
        private string synuser;
        private string remark;
        private DateTime erdat;
        private string ernam;
        /// <summary>
        /// These text fields carry dates as strings for grid columns that declare FormatDate
        /// patterns, alongside the DateTime members used for input.
        /// </summary>
        private string createdatetxt;
        private string updatedatetxt;
        private string datatxt;
        /// <summary>
        /// TJSJ backs the hidden TJtxt date-condition value, and hid_alldatetxt backs
        /// hidden_alldatetxt, which has a text input.
        /// </summary>
        private string TJSJ;
        private string hid_alldatetxt;

        /// <summary>
        /// TJtxt and hidden_alldatetxt have no DGColumn. They travel with the form and with the
        /// buffered model but are not grid columns.
        /// </summary>
        [Description("日期条件")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        public string TJtxt
        {
            get { return TJSJ; }
            set { TJSJ = value; }
        }
        [Description("创建日期")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        public string hidden_alldatetxt
        {
            get { return hid_alldatetxt; }
            set { hid_alldatetxt = value; }
        }

        /// <summary>
        /// 货源清单ID
        /// </summary>
        [Description("货源清单ID")]
        [DGColumn(Hidden = true, frozenColumns = true, Sortable = false, PrimaryKey = true, Width = 100, DataAlign = DataAlign.left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [HTMLInput(Width = 100, UpdateRead = false, required = true, MaxLength = 36)]
        public string SOURCEID
        {
            get { return sourceid; }
            set { sourceid = value; }
        }


        /// <summary>
        /// 物料号,放客户零件号
        /// </summary>
        [Description("客户零件号")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(Width = 100, UpdateRead = false, required = true, MaxLength = 36)]
        public string MATERIALNO
        {
            // MATERIALNO carries the customer part number named in its Description. It is a
            // required form field of at most 36 characters and a sortable grid column.
            get { return materialno; }
            set { materialno = value; }
        }

        /// <summary>
        /// 物料名称
        /// </summary>
        [Description("物料名称")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Required(ErrorMessage = "物料名称不能为空!")]
        [StringLength(100)]
        [HTMLInput(Width = 100, UpdateRead = false, required = true, MaxLength = 100)]
        public string MATERIALNAME
        {
            // MATERIALNAME has both DataAnnotations Required and StringLength(100) and HTMLInput
            // required with MaxLength 100, so the two length limits match.
            get { return materialname; }
            set { materialname = value; }
        }


        /// <summary>
        /// CREATEDATETXT is the visible creation-date column with date and time, and CREATEDATE
        /// below is the hidden DateTime.
        /// </summary>
        [Description("创建日期")]
        [DGColumn(Hidden = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        public string CREATEDATETXT
        {
            get { return createdatetxt; }
            set { createdatetxt = value; }
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        [Description("创建日期")]
        [DGColumn(Hidden = true, frozenColumns = false, Sortable = false, Width = 100, DataAlign = DataAlign.left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        public DateTime CREATEDATE
        {
            // CREATEDATE is a hidden, unsortable grid column with a hidden input marked required.
            get { return createdate; }
            set { createdate = value; }
        }

        /// <summary>
        /// 创建人帐号
        /// </summary>
        [Description("创建人帐号")]
        [DGColumn(Hidden = true, frozenColumns = false, Sortable = false, Width = 100, DataAlign = DataAlign.left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [HTMLInput(Width = 100, UpdateRead = false, required = false, MaxLength = 10)]
        public string CREATEUSER
        {
            // CREATEUSER is hidden and not required in the form, while CREATEUSERNAME is the
            // visible, required name column of at most 60 characters.
            get { return createuser; }
            set { createuser = value; }
        }

        /// <summary>
        /// 创建人姓名
        /// </summary>
        [Description("创建人姓名")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(Width = 100, UpdateRead = false, required = true, MaxLength = 60)]
        public string CREATEUSERNAME
        {
            get { return createusername; }
            set { createusername = value; }
        }

        /// <summary>
        /// 同步标识(0微同步1已同步)
        /// </summary>
        [Description("同步标识")]
        [DGColumn(Hidden = true, frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.select)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InitOptionAttribute("synflag")]
        public string SYNFLAG
        {
            // SYNFLAG is a select input whose options come from the list named synflag, and its
            // sortable grid column is hidden.
            get { return synflag; }
            set { synflag = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Description("备注")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, DisplayLength = 8)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.textarea)]
        [HTMLInput(Width = 150, Height = 50, UpdateRead = false, required = false, MaxLength = 250)]
        public string REMARK
        {
            // REMARK is a textarea of at most 250 characters, and its grid column uses
            // DisplayLength 8.
            get { return remark; }
            set { remark = value; }
        }




        /// <summary>
        /// BTIME and ETIME are hidden date-condition auto-properties. Because they are non-nullable
        /// DateTime, they read as DateTime.MinValue whenever nothing sets them.
        /// </summary>
        [Description("日期条件")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        public DateTime BTIME
        {
            get;
            set;
        }


        /// <summary>
        /// SYNDATETXT has no backing DateTime in this class and uses the same 24-hour HH format as
        /// CREATEDATETXT.
        /// </summary>
        [Description("同步时间")]
        [DGColumn(Hidden = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        public string SYNDATETXT
        {
            get;
            set;
        }

        [Description("日期条件")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        public DateTime ETIME
        {
            get;
            set;
        }

        /// <summary>
        /// 修改日期
        /// </summary>
        [Description("修改日期")]
        [DGColumn(Hidden = false, frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd")]
        public string UPDATEDATETXT
        {
            // UPDATEDATETXT is the visible update-date column. For the same-named text on
            // SourceList rows, GetList sets an empty string when the row's UPDATEDATE is
            // DateTime.MinValue.
            get { return updatedatetxt; }
            set { updatedatetxt = value; }
        }

        [Description("日期条件")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        public DateTime ERDAT
        {
            // ERDAT and ERNAM are hidden date-condition inputs with no grid column, and ERNAM
            // allows at most 10 characters.
            get { return erdat; }
            set { erdat = value; }
        }

        [Description("日期条件")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string ERNAM
        {
            get { return ernam; }
            set { ernam = value; }
        }


        /// <summary>
        /// 选择的数据
        /// </summary>
        [Description("选择的数据")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [Required(ErrorMessage = "选择的数据!")]
        [StringLength(1800)]
        [HTMLInput(Width = 100, UpdateRead = true, required = true, MaxLength = 1800)]
        public string DATATXT
        {
            // DATATXT holds the selected data as text of up to 1800 characters, a limit set both
            // by StringLength and by HTMLInput. Its input is hidden, yet it has a visible,
            // sortable grid column.
            get { return datatxt; }
            set { datatxt = value; }
        }

        /// <summary>
        /// The getter reads the "PageSize" app setting each time it is called; the property has no
        /// setter, so binding cannot change it. Internal: as a public property its name clashes,
        /// case-insensitively, with QDGModel.pageSize and the model binder fails on the model.
        /// </summary>
        internal string PAGESIZE
        {
            get
            {
                return new web().GetAppSetting("PageSize");
            }
        }
        /// <summary>
        /// ID主键
        /// </summary>
        [Description("ID主键")]
        [InputType(inputType.不可用输入域)]
        [DGColumn(PrimaryKey = true, Hidden = true)]
        [HTMLInput(@required = true, MaxLength = 36, UpdateRead = false)]
        public string SOURCELISTID { get; set; }

        /// <summary>
        /// 物料ID
        /// </summary>
        [InputType(inputType.不可用输入域)]
        [Description("零件号")]
        [HTMLInput( @required = true, MaxLength = 36, UpdateRead = false)]
        public string MATERIALID { get; set; }

 
        /// <summary>
        /// 行号
        /// </summary>
        [InputType(inputType.不可用输入域)]
        [HTMLInput( @required = true, MaxLength = 4, UpdateRead = false)]
        [DGColumn(Hidden=true,frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("行号")]
        public string ZEORD { get; set; }

        /// <summary>
        /// 有效起始日期
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        [Description("有效起始日期")]
        [InputType(inputType.日期输入框)]
        [HTMLInput( @required = true, MaxLength = 3, UpdateRead = false)]
        public DateTime VDATU { get; set; }

        /// <summary>
        /// 有效起始日期（开始时间）
        /// </summary>
        [InputType(inputType.日期输入框)]
        [HTMLInput( @required = true, MaxLength = 3, UpdateRead = false)]
        [Description("有效起始日期（开始时间）")]
        public string VDATUBEGIN { get; set; }

        /// <summary>
        /// 有效起始日期（结束时间）
        /// </summary>
        [InputType(inputType.日期输入框)]
        [HTMLInput( @required = true, MaxLength = 3, UpdateRead = false)]
        [Description("有效起始日期（结束时间）")]
        public string VDATUEND { get; set; }

        /// <summary>
        /// 有效结束日期
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        [Description("有效结束日期")]
        [InputType(inputType.日期输入框)]
        [HTMLInput( @required = true, MaxLength = 3, UpdateRead = false)]
        public DateTime BDATU { get; set; }

        /// <summary>
        /// 有效结束日期（开始时间）
        /// </summary>
        [InputType(inputType.日期输入框)]
        [HTMLInput( @required = true, MaxLength = 3, UpdateRead = false)]
        [Description("有效结束日期（开始时间）")]
        public string BDATUBEGIN { get; set; }

        /// <summary>
        /// 有效结束日期（结束时间）
        /// </summary>
        [InputType(inputType.日期输入框)]
        [HTMLInput( @required = true, MaxLength = 3, UpdateRead = false)]
        [Description("有效结束日期（结束时间）")]
        public string BDATUEND { get; set; }

        /// <summary>
        /// 供应商代码
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("供应商代码")]
        [InputType(inputType.不可用输入域)]
        [HTMLInput( @required = true, MaxLength = 10, UpdateRead = false)]
        public string LIFNR { get; set; }

        /// <summary>
        /// 框架协议号
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("框架协议号")]
        [InputType(inputType.不可用输入域)]
        [HTMLInput( @required = true, MaxLength = 10, UpdateRead = false)]
        public string EBELN { get; set; }

        /// <summary>
        /// 框架协议行号
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("框架协议行号")]
        [InputType(inputType.不可用输入域)]
        [HTMLInput( @required = true, MaxLength = 5, UpdateRead = false)]
        public string EBELP { get; set; }

        /// <summary>
        /// FLGDEL
        /// </summary>
        public string FLGDEL { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        public string UPDATEUSER { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("更新人")]
        public string UPDATEUSERNAME { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Description("更新时间")]
        public DateTime UPDATEDATE { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [Description("状态")]
        [InputType(inputType.不可用输入域)]
        [HTMLInput(  @required = true, MaxLength = 5, UpdateRead = false)]
        public string status { get; set; }

        /// <summary>
        /// HidMATHU and HidMATERIALNO are plain auto-properties with no attributes, so they carry
        /// values only through binding and the buffered model.
        /// </summary>
        public string HidMATHU { get; set; }

        /// <summary>
        /// 零件号
        /// </summary>
        public string HidMATERIALNO { get; set; }
    }
}
