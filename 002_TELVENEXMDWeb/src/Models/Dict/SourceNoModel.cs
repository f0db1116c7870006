/*
 * Describes one source-licence record for a grid and edit form: the licence number VBELN with its
 * posting date, item number, material number, delivery text and quantity, plus creation, sync and
 * supplier details. Every property has a private backing field except SUPPLIERNAME and SUPPLIERNO,
 * which are auto-properties. The creation and sync dates come in pairs, with a string TXT property
 * as the visible formatted column and a DateTime twin that HideColumnAttribute keeps out of the
 * grid and a hidden input carries.
 */
using System;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// 货源许可证实体类
    /// </summary>
    public class SourceNoModel : QDGModel
    {
        /// <summary>
        /// sourcenoid backs SOURCENOID, which is marked as the key by PrimarykeyAttribute and is
        /// hidden in both the grid and the form.
        /// </summary>
        private string sourcenoid;
        private string vbeln;
        /// <summary>
        /// budat holds the posting date as a string behind a plain text input with no FormatDate,
        /// unlike the TXT date columns.
        /// </summary>
        private string budat;
        private string posnr;
        private string bismt;
        private string delgg;
        /// <summary>
        /// openqty holds the quantity as a string. BUDAT, POSNR and OPENQTY are the right-aligned
        /// columns here (DataAlign.Rigth).
        /// </summary>
        private string openqty;
        private DateTime createdate;
        private string createuser;
        private string createusername;
        private string synflag;
        private DateTime syndate;
        private string synuser;
        private string remark;
        private DateTime erdat;
        private string ernam;
        private string createdatetxt;
        private string syndatetxt;

        /// <summary>
        /// 主键无意义编号（uuid）
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [DGColumn(Hidden = true)]
        [PrimarykeyAttribute]
        [HTMLInput(Width = 100, UpdateRead = false, required = true, MaxLength = 36)]
        [Description("无意义编号")]
        public string SOURCENOID
        {
            get { return sourcenoid; }
            set { sourcenoid = value; }
        }

        /// <summary>
        /// 货源证号
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(Width = 100, UpdateRead = false, required = true, MaxLength = 30)]
        [Description("货源证号")]
        public string VBELN
        {
            // VBELN is the only column here marked frozenColumns = true.
            get { return vbeln; }
            set { vbeln = value; }
        }

        /// <summary>
        /// 过账日期
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Rigth)]
        [HTMLInput(Width = 100, UpdateRead = false, required = true, MaxLength = 30)]
        [Description("过账日期")]
        public string BUDAT
        {
            get { return budat; }
            set { budat = value; }
        }

        /// <summary>
        /// 行项目号
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Rigth)]
        [HTMLInput(Width = 100, UpdateRead = false, required = true, MaxLength = 30)]
        [Description("行项目号")]
        public string POSNR
        {
            get { return posnr; }
            set { posnr = value; }
        }

        /// <summary>
        /// 物料号（放客户图号）
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(Width = 100, UpdateRead = false, required = true, MaxLength = 30)]
        [Description("物料号")]
        public string BISMT
        {
            // BISMT holds the material number in a form field of at most 30 characters, the same
            // limit as VBELN, BUDAT, POSNR and OPENQTY.
            get { return bismt; }
            set { bismt = value; }
        }

        /// <summary>
        /// 交货故事
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(Width = 100, UpdateRead = false, required = true, MaxLength = 150)]
        [Description("交货故事")]
        public string DELGG
        {
            get { return delgg; }
            set { delgg = value; }
        }

        /// <summary>
        /// 凭证数量
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Rigth)]
        [HTMLInput(Width = 70, UpdateRead = false, required = true, MaxLength = 30)]
        [Description("货源许可证数量")]
        public string OPENQTY
        {
            // OPENQTY has a narrower form input (Width 70) than most text fields, which use 100.
            get { return openqty; }
            set { openqty = value; }
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        [Description("创建日期")]
        [DGColumn(Hidden = false, frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd")]
        public string CREATEDATETXT
        {
            // CREATEDATETXT shows only the date (yyyy-MM-dd), while SYNDATETXT shows date and
            // time.
            get { return createdatetxt; }
            set { createdatetxt = value; }
        }

        /// <summary>
        /// CREATEDATE is kept out of the grid by HideColumnAttribute and sent in a hidden input,
        /// and CREATEDATETXT above is its visible column.
        /// </summary>
        [HideColumnAttribute]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [Description("创建日期")]
        public DateTime CREATEDATE
        {
            get { return createdate; }
            set { createdate = value; }
        }

        /// <summary>
        /// 创建人帐号
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [DGColumn(Hidden = true)]
        [HTMLInput(Width = 100, UpdateRead = false, required = false, MaxLength = 10)]
        [Description("创建人帐号")]
        public string CREATEUSER
        {
            // CREATEUSER and REMARK are the only inputs here with required = false.
            get { return createuser; }
            set { createuser = value; }
        }

        /// <summary>
        /// 创建人姓名
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(Width = 100, UpdateRead = false, required = true, MaxLength = 60)]
        [Description("创建人姓名")]
        public string CREATEUSERNAME
        {
            get { return createusername; }
            set { createusername = value; }
        }

        /// <summary>
        /// 同步标识(0微同步1已同步)
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.select)]
        [InitOptionAttribute("synflag")]
        [DGColumn(Hidden = true, frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [Description("同步标识")]
        public string SYNFLAG
        {
            // SYNFLAG is a select whose options come from the list named synflag, and its grid
            // column is hidden.
            get { return synflag; }
            set { synflag = value; }
        }

        /// <summary>
        /// 同步时间
        /// </summary>
        [Description("同步时间")]
        [DGColumn(Hidden = false, frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        public string SYNDATETXT
        {
            get { return syndatetxt; }
            set { syndatetxt = value; }
        }

        /// <summary>
        /// SYNDATE is the hidden DateTime behind the visible SYNDATETXT column.
        /// </summary>
        [HideColumnAttribute]
        [Description("同步时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        public DateTime SYNDATE
        {
            get { return syndate; }
            set { syndate = value; }
        }

        /// <summary>
        /// 执行同步的用户
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(Width = 100, UpdateRead = false, required = true, MaxLength = 36)]
        [Description("同步用户帐号")]
        public string SYNUSER
        {
            // SYNUSER allows 36 characters in the form, more than the 10 allowed for CREATEUSER.
            get { return synuser; }
            set { synuser = value; }
        }


        /// <summary>
        /// 备注
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.textarea)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, DisplayLength = 8)]
        [HTMLInput(Width = 150, Height = 50, UpdateRead = false, required = false, MaxLength = 250)]
        [Description("备注")]
        public string REMARK
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// ERDAT and ERNAM are hidden inputs kept out of the grid by HideColumnAttribute, so they
        /// carry values only through the form.
        /// </summary>
        [HideColumnAttribute]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [Description("创建日期")]
        public DateTime ERDAT
        {
            get { return erdat; }
            set { erdat = value; }
        }

        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [Description("创建人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [HideColumnAttribute]
        public string ERNAM
        {
            get { return ernam; }
            set { ernam = value; }
        }

        /// <summary>
        /// SUPPLIERNAME and SUPPLIERNO are hidden inputs yet visible grid columns, and they are the
        /// only members here marked UpdateRead = true.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [Description("供应商名称")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(Width = 150, UpdateRead = true, required = true, MaxLength = 100)]
        public string SUPPLIERNAME
        {
            get;
            set;
        }

        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [Description("供应商编号")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(Width = 100, UpdateRead = true, required = true, MaxLength = 10)]
        public string SUPPLIERNO
        {
            get;
            set;
        }
    }
}
