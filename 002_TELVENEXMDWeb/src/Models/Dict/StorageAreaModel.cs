/*
 * Carries one storage area record as a data-transfer object derived from QDGModel. Every value
 * sits in a private field behind a get/set property with no checks or conversion.
 * QMFrameWork.WebUI attributes on each property give its label, input settings and, for most,
 * grid-column settings. The warehouse is stored as separate id, name and code fields, and the
 * storage type is stored twice, as a code in CARGOTYPE and a name in CARGOTYPECH.
 */
using System;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// SAP库存地点数据传输实体类
    /// </summary>
    public class StorageAreaModel : QDGModel
    {
        #region Model
        /// <summary>
        /// Strings default to null and the two DateTime fields to DateTime.MinValue until they are
        /// set.
        /// </summary>
        private string _areaid;
        private string _areacode;
        private string _areaname;
        private string _cargotype;
        private string _corpid;
        private string _corpname;
        private string _corpcode;
        /// <summary>
        /// _cargotypech holds the storage type name next to the _cargotype code; the class never
        /// fills one from the other.
        /// </summary>
        private string _cargotypech;
        private string _remark;
        private string _flgdel;
        private string _createuser;
        private DateTime _createdate;
        private string _updateuser;
        private DateTime _updatedate;
        /// <summary>
        /// Row key, marked PrimaryKey and Hidden. It has the same Description text as AREACODE, so
        /// the label alone does not tell the two apart.
        /// </summary>
        [DGColumn(PrimaryKey = true, Hidden = true), Description("区域"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36), InputType(inputType.TextType)]
        public string AREAID
        {
            set { _areaid = value; }
            get { return _areaid; }
        }
        /// <summary>
        /// 区域代码
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Left), Description("区域"), HTMLInput(@required = true, UpdateRead = true, MaxLength = 10,CustomType="NOCHS"), InputType(inputType.TextType)]
        public string AREACODE
        {
            // MaxLength 10 with CustomType "NOCHS". This is the only property here whose HTMLInput
            // sets UpdateRead = true; every other one sets it false.
            set { _areacode = value; }
            get { return _areacode; }
        }
        /// <summary>
        /// 区域描述
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 160, DataAlign = DataAlign.Left), Description("区域名称"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 20), InputType(inputType.TextType)]
        public string AREANAME
        {
            set { _areaname = value; }
            get { return _areaname; }
        }
        /// <summary>
        /// 存储类型
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Left), Description("存储类型"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 1, JsonUtl = "/Dict/GetFixedComboxSource?kind=CargoType"), InputType(inputType.ComBoboxType)]
        public string CARGOTYPE
        {
            // The only combo-box input in this class. Its choices come from
            // /Dict/GetFixedComboxSource with kind=CargoType, and MaxLength 1 limits the stored
            // code to one character.
            set { _cargotype = value; }
            get { return _cargotype; }
        }
        /// <summary>
        /// 仓库ID
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Left), Description("仓库"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36), InputType(inputType.TextType)]
        public string CORPID
        {
            // Unlike the material limit model, here the warehouse id is a visible, frozen grid
            // column with a plain text input.
            set { _corpid = value; }
            get { return _corpid; }
        }
        /// <summary>
        /// 仓库名称
        /// </summary>
        [Description("仓库名称"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36), InputType(inputType.TextType)]
        public string CORPNAME
        {
            set { _corpname = value; }
            get { return _corpname; }
        }
        /// <summary>
        ///仓库代码
        /// </summary>
        [Description("仓库"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36), InputType(inputType.TextType)]
        public string CORPCODE
        {
            set { _corpcode = value; }
            get { return _corpcode; }
        }
        /// <summary>
        /// 存储类型名称
        /// </summary>
        [Description("存储类型"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 1, Width = 15), InputType(inputType.TextType)]
        public string CARGOTYPECH
        {
            // The name has no DGColumn, unlike CARGOTYPE, and shares its MaxLength of 1.
            set { _cargotypech = value; }
            get { return _cargotypech; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Left, DisplayLength = 8), Description("备注"), HTMLInput(@required = false, UpdateRead = false, MaxLength = 250, Width = 150, Height= 50), InputType(inputType.TextAreaType)]
        public string REMARK
        {
            // REMARK is the only input here with @required = false. It is a text area of up to 250
            // characters, and its grid column sets DisplayLength 8.
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 删除标识
        /// </summary>
        [Description("删除标识"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 1), InputType(inputType.TextType)]
        public string FLGDEL
        {
            // One-character delete mark, with no grid column; this class neither sets nor reads
            // it.
            set { _flgdel = value; }
            get { return _flgdel; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left), Description("创建人"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36), InputType(inputType.TextType)]
        public string CREATEUSER
        {
            set { _createuser = value; }
            get { return _createuser; }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.Center, FormatDate= "yyyy-MM-dd HH:mm:ss"),Description("创建时间"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 7), InputType(inputType.TextType)]
        public DateTime CREATEDATE
        {
            // The grid formats this date with the pattern yyyy-MM-dd HH:mm:ss.
            set { _createdate = value; }
            get { return _createdate; }
        }
        /// <summary>
        /// 更新人
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left), Description("更新人"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36), InputType(inputType.TextType)]
        public string UPDATEUSER
        {
            set { _updateuser = value; }
            get { return _updateuser; }
        }
        /// <summary>
        /// 更新日期
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd HH:mm:ss"),Description("更新时间"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 7), InputType(inputType.TextType)]
        public DateTime UPDATEDATE
        {
            // Until it is set, UPDATEDATE returns DateTime.MinValue.
            set { _updatedate = value; }
            get { return _updatedate; }
        }

        #endregion 
    }
}
