/*
 * Describes the fields of one shipping supplier record for the grid and edit form through
 * attributes. DGColumn sets the grid columns, HTMLInput and InputType set the edit inputs, and
 * Description gives each field its label. CORPID and CORPCODE share the label 仓库编号 but load their
 * combo boxes from different sources, and only CORPCODE carries a DGColumn. The audit fields come
 * in pairs, such as a user id and a user name, or a DateTime and a string.
 */
using System;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    ///发货供应商Model
    /// </summary>
    public class SendSplrModel : QDGModel
    {

        ///<summary>
        ///承运商主键
        ///</summary>
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("承运商主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.text)]
        public string SENDSPLRID { get; set; }
       
        ///<summary>
        ///发货供应商代码
        ///</summary>
        [DGColumn(frozenColumns = true,Sortable = true,Width = 100,DataAlign = DataAlign.left )]
        [Description("承运商代码")]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 10, Width = 150, CustomType = "NOCHS")]
        [InputType(inputType.text)]
        public string SENDSPLRNO { get; set; }
       
       
        /// <summary>
        /// The grid attribute here belongs to SENDSPLR, the name column, which is frozen next to
        /// the code column. Its input can still be edited on update, unlike SENDSPLRNO.
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 120, DataAlign = DataAlign.left)]
        ///<summary>
        ///发货供应商名称
        ///</summary>
        [Description("承运商名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 50, Width = 150)]
        [InputType(inputType.text)]
        public string SENDSPLR { get; set; }
       
        ///<summary>
        ///承运车牌
        ///</summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("承运车牌")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10, Width = 150)]
        [InputType(inputType.text)]
        public string TRUCKNO { get; set; }
       
        ///<summary>
        ///仓库编号
        ///</summary>
        [Description("仓库编号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, Width = 155,JsonUtl="/Dict/GetWarehouseByPapsComboxSource")]
        [InputType(inputType.comboBox)]
        public string CORPID { get; set; }
       
        ///<summary>
        ///仓库编号
        ///</summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("仓库编号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, Width = 155, JsonUtl = "/Dict/GetWarehouseComboxSource")]
        [InputType(inputType.comboBox)]
        public string CORPCODE { get; set; }
        ///<summary>
        ///仓库
        ///</summary>
        [Description("仓库")]
        [HTMLInput(UpdateRead =false , required =true , MaxLength =4  )]
        [InputType(inputType.text)]
        public string CORPNAME { get; set; }
        
        ///<summary>
        ///公司联系电话
        ///</summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right)]
        [Description("联系电话")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 50, Width = 150)]
        [InputType(inputType.text)]
        public string CONTACTTEL { get; set; }
       
        ///<summary>
        ///运输能力，方数
        ///</summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 80, DataAlign = DataAlign.right)]
        [Description("运输能力")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 22, Width = 150, DataType = QDataType.Int)]
        [InputType(inputType.text)]
        public int TRANSCAPACITY { get; set; }
       
        ///<summary>
        ///备注
        ///</summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.left)]
        [Description("备注")]
        [HTMLInput(UpdateRead = false, Width = 150, MaxLength = 200)]
        [InputType(inputType.textarea)]
        public string REMARK { get; set; }
       
        ///<summary>
        ///创建用户
        ///</summary>
        [DGColumn(Hidden = true,frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("创建用户")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.text)]
        public string CREATEUSER { get; set; }

        ///<summary>
        ///创建用户
        ///</summary>        
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("创建用户")]
        public string CREATEUSERNAME { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so it holds DateTime.MinValue whenever no value is bound. It is
        /// shown centred in the grid but has no input attributes.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.center)]
        [Description("创建日期")]
        public DateTime CREATEDATE { get; set; }
        
        /// <summary>
        /// This string field has only a label, with no grid or input attribute, unlike CREATEDATE.
        /// </summary>
        [Description("创建日期")]
        public string CREATEDATEString { get; set; }
        
        ///<summary>
        ///更新用户
        ///</summary>
        [DGColumn(Hidden = true, frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("更新用户")]
        [HTMLInput(UpdateRead = false , required = true, MaxLength = 36)]
        [InputType(inputType.text)]
        public string UPDATEUSER { get; set; }
      
        ///<summary>
        ///更新用户
        ///</summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("更新用户")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.text)]
        public string UPDATEUSERNAME { get; set; }

        /// <summary>
        /// Like CREATEDATE, this is non-nullable and becomes DateTime.MinValue when unset. It is
        /// shown as a centred grid column with no input attributes.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.center)]
        [Description("更新日期")]
        public DateTime UPDATEDATE { get; set; }
        
        /// <summary>
        /// Carries only a Description label, so it takes no grid column or form input; the DateTime
        /// field above is the one shown in the grid.
        /// </summary>
        [Description("更新日期")]
        public string UPDATEDATEString { get; set; }
        
        ///<summary>
        ///删除标记(0有效,1删除)
        ///</summary>
        [Description("删除标记")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.text)]
        public string FLGDEL { get; set; }
    }
}
