/*
 * Describes the material-tracking query screen, where each string property is one grid column or
 * search input. Attributes on those properties declare the label, input type, width, sort, hide,
 * freeze and length settings for the QMFrameWork helpers. The constructor registers a client-side
 * cell-click handler, and the MATHU column names ShowDetail as its link function. Codes, ids and
 * names for warehouse, plant and route come in triples, with the ids hidden. STOCKINFOID is
 * declared as the hidden primary key. The accessors are plain field wrappers without validation.
 */
using System;
using System.Collections.Generic;
using System.Web;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// 物料跟踪查询
    /// </summary>
    public class MicQueryModel : QDGModel
    {
        /// <summary>
        /// Builds a new dictionary on every construction and assigns it to propertyParameter, a
        /// member not declared in this class, so any entries set on it earlier are replaced. The
        /// single onClickCell entry is a JavaScript function source string that forwards rowIndex,
        /// field and value to a page function named con.
        /// </summary>
        public MicQueryModel()
        {
            propertyParameter = new Dictionary<string, string>();
            // Dictionary.Add throws ArgumentException on a repeated key, so a later change to
            // onClickCell must go through the indexer rather than a second Add.
            propertyParameter.Add("onClickCell", "function (rowIndex, field, value) {con(rowIndex, field, value);}");
        }
        /// <summary>
        /// Barcode column: frozen, 150 wide and MaxLength 20, where the detail model allows 18.
        /// LinkFunction = ShowDetail is declared only on this column.
        /// </summary>
        private string mathu;
        /// <summary>
        /// 条码
        /// </summary>
        [Description("条码号"), HTMLInput(required = true, MaxLength = 20, UpdateRead = false), InputType(inputType.text), DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.center, Hidden = false, frozenColumns = true, LinkFunction = "ShowDetail")]
        public String MATHU
        {
            get { return mathu; }
            set { mathu = value; }
        }
        /// <summary>
        /// MATERIALNO is also frozen, so barcode and part number are the two columns declared with
        /// frozenColumns = true.
        /// </summary>
        private string materialno;
        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号"), InputType(inputType.text), DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.center, Hidden = false, frozenColumns = true), HTMLInput(required = true, MaxLength = 18, UpdateRead = false)]
        public String MATERIALNO
        {
            get { return materialno; }
            set { materialno = value; }
        }

        /// <summary>
        /// MATERIALID reuses the 零件号 label of MATERIALNO but is declared as a hidden column.
        /// </summary>
        private string materialid;
        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号"), HTMLInput(required = true, MaxLength = 18, UpdateRead = false), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        public String MATERIALID
        {
            get { return materialid; }
            set { materialid = value; }
        }

        private string materialname;
        /// <summary>
        /// 零件名称
        /// </summary>
        [Description("零件名称"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 18, UpdateRead = false)]
        public String MATERIALNAME
        {
            get { return materialname; }
            set { materialname = value; }
        }
        /// <summary>
        /// MATSORTNO is the hidden category code and SORTNAME below is the category column without
        /// a Hidden flag; both are labelled 零件类别.
        /// </summary>
        private string matsortno;
        /// <summary>
        /// 零件类别
        /// </summary>
        [Description("零件类别"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 18, UpdateRead = false)]
        public String MATSORTNO
        {
            get { return matsortno; }
            set { matsortno = value; }
        }

        private string sortname;
        /// <summary>
        /// 零件类别
        /// </summary>
        [Description("零件类别"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center), HTMLInput(required = true, MaxLength = 18, UpdateRead = false)]
        public String SORTNAME
        {
            get { return sortname; }
            set { sortname = value; }
        }
        /// <summary>
        /// Warehouse data comes as CORPCODE (shown), CORPID (hidden, select input, MaxLength 36)
        /// and CORPNAME (hidden, 500 wide). WERKS and LINE below follow the same code, id and name
        /// layout. WERKSID is also a select input, while LINEID is a text input.
        /// </summary>
        private string corpcode;
        [Description("仓库"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center), HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        public String CORPCODE
        {
            get { return corpcode; }
            set { corpcode = value; }
        }

        private string corpid;
        [Description("仓库"), InputType(inputType.select), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public String CORPID
        {
            get { return corpid; }
            set { corpid = value; }
        }

        private string corpname;
        [Description("仓库"), InputType(inputType.text), DGColumn(Sortable = true, Width = 500, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        public String CORPNAME
        {
            get { return corpname; }
            set { corpname = value; }
        }
        private string werksno;
        [Description("工厂"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center), HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        public String WERKSNO
        {
            get { return werksno; }
            set { werksno = value; }
        }

        private string werksid;
        [Description("工厂"), InputType(inputType.select), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public String WERKSID
        {
            get { return werksid; }
            set { werksid = value; }
        }

        private string werksname;
        [Description("工厂"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        public String WERKSNAME
        {
            get { return werksname; }
            set { werksname = value; }
        }
        /// <summary>
        /// LINENO and LINENAME allow MaxLength 3, while LINEID allows 36 like the other id fields.
        /// </summary>
        private string lineno;
        [Description("路线"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center), HTMLInput(required = true, MaxLength = 3, UpdateRead = false)]
        public String LINENO
        {
            get { return lineno; }
            set { lineno = value; }
        }

        private string lineid;
        [Description("路线"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public String LINEID
        {
            get { return lineid; }
            set { lineid = value; }
        }

        private string linename;
        [Description("路线"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 3, UpdateRead = false)]
        public String LINENAME
        {
            get { return linename; }
            set { linename = value; }
        }
        /// <summary>
        /// BINNO and BINID both allow MaxLength 10 and have no matching name property; BINID is the
        /// hidden one.
        /// </summary>
        private string binno;
        [Description("库位"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center), HTMLInput(required = true, MaxLength = 10, UpdateRead = false)]
        public String BINNO
        {
            get { return binno; }
            set { binno = value; }
        }

        private string binid;
        [Description("库位"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 10, UpdateRead = false)]
        public String BINID
        {
            get { return binid; }
            set { binid = value; }
        }
        /// <summary>
        /// The part count is a string, so any numeric comparison or sum has to parse it first.
        /// </summary>
        private string matcount;
        [Description("零件数量"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center), HTMLInput(required = true, MaxLength = 10, UpdateRead = false)]
        public String MATCOUNT
        {
            get { return matcount; }
            set { matcount = value; }
        }

        /// <summary>
        /// CREATEDATEBEGIN and CREATEDATEEND form the inbound-time range inputs. They are date
        /// inputs with HTMLInput Width 151, declared as hidden columns and held as strings, so an
        /// unset bound is just an empty or null string.
        /// </summary>
        private string createdatebegin;
        [Description("入库时间开始"), InputType(inputType.date), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 10, UpdateRead = false, Width = 151)]
        public String CREATEDATEBEGIN
        {
            get { return createdatebegin; }
            set { createdatebegin = value; }
        }

        private string createdateend;
        [Description("入库时间结束"), InputType(inputType.date), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 10, UpdateRead = false, Width = 151)]
        public String CREATEDATEEND
        {
            get { return createdateend; }
            set { createdateend = value; }
        }
        /// <summary>
        /// The status filter has no DGColumn attribute, so it is declared only as a select input,
        /// with MaxLength 0 and width 155.
        /// </summary>
        private string dynamicstatus;
        /// <summary>
        /// 状态
        /// </summary>
        [Description("状态"), InputType(inputType.select), HTMLInput(required = true, MaxLength = 0, UpdateRead = false, Width = 155)]
        public String DYNAMICSTATUS
        {
            get { return dynamicstatus; }
            set { dynamicstatus = value; }
        }
        /// <summary>
        /// STOCKINFOID is the only property declared PrimaryKey = true and the only one with
        /// required = false. It is also hidden and not sortable.
        /// </summary>
        private string stockinfoid;
        /// <summary>
        /// 物料表主键
        /// </summary>
        [Description("物料表主键"), InputType(inputType.text), DGColumn(Sortable = false, Width = 100, PrimaryKey = true, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = false, MaxLength = 0, UpdateRead = false, Width = 155)]
        public String STOCKINFOID
        {
            get { return stockinfoid; }
            set { stockinfoid = value; }
        }
        /// <summary>
        /// FirstInFlag carries no attributes and, unlike the other properties, uses mixed case, so
        /// it declares no column or input settings.
        /// </summary>
        private string firstinflag;
        public string FirstInFlag
        {
            get { return this.firstinflag; }
            set { firstinflag = value; }
        }
    }
}
