/*
 * Holds the fields of the page for moving material as a whole from one bin to another, as a
 * QDGModel whose properties drive both the form and the data grid. Every property before
 * SelectMoveList is a hidden input whose HTMLInput marks it required with a maximum length, and
 * whose Description gives its label. Source and target come in pairs: OLD* bin fields against NEW*
 * bin fields, and CORP*, WERKS* and LINE* fields against their NEW* counterparts. Only
 * STOCKINFOID, MATHU and MATERIALNO also carry a DGColumn attribute.
 */
using System;
using System.Collections.Generic;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.Data;

using TELVENEX.PLP.Entity;
using TELVENEX.PLP.Web.Models.Bus;
using TELVENEX.MD.Entity;
using QMFrameWork.Data.Attributes;
using System.Data.SqlClient;
using System.Web.Mvc.Html;

namespace TELVENEX.Web.Models.Bus
{
    /// <summary>
    /// 人工物料整体移库页面的model。
    /// </summary>
    public class AllStationMoveModel : QDGModel
    {
        /// <summary>
        /// Marked as the grid's primary key and as a hidden column; the required key holds at most
        /// 36 characters, like the other *ID fields.
        /// </summary>
        [InputType(inputType.hidden)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        /// <summary>
        /// 物料信息主键
        /// </summary>
        [Description("物料信息主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string STOCKINFOID { get; set; }
        

        /// <summary>
        /// A frozen, sortable, centered column 150 wide; the 20-character limit matches the 20
        /// characters the return controller takes from a bar code for JBarCode.
        /// </summary>
        [InputType(inputType.hidden)]
        [DGColumn(frozenColumns = true, Width = 150, Sortable = true, DataAlign = DataAlign.center)]
        /// <summary>
        /// 零件条码号
        /// </summary>
        [Description("零件条码号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        public string MATHU { get; set; }
        

        /// <summary>
        /// The material key has no DGColumn attribute, so of the two material fields only
        /// MATERIALNO below is set up as a grid column.
        /// </summary>
        [InputType(inputType.hidden)]
        [Description("零件主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string MATERIALID { get; set; }
        

       
        /// <summary>
        /// Frozen and sortable like MATHU but 100 wide, and limited to 18 characters.
        /// </summary>
        [InputType(inputType.hidden)]
        [DGColumn(frozenColumns = true, Width = 100, Sortable = true, DataAlign = DataAlign.center)]
        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        public string MATERIALNO { get; set; }
        

        /// <summary>
        /// The OLDBIN* fields describe the bin the material leaves, and the NEWBIN* fields further
        /// down describe the bin it moves to.
        /// </summary>
        [InputType(inputType.hidden)]
        /// <summary>
        /// 库位主键
        /// </summary>
        [Description("原库位主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string OLDBINID { get; set; }
        

        [InputType(inputType.hidden)]
        /// <summary>
        /// 库位
        /// </summary>
        [Description("原库位")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string OLDBINNO { get; set; }

        /// <summary>
        /// The source bin name allows 10 characters, while NEWBINNAME allows 36.
        /// </summary>
        [InputType(inputType.hidden)]
        /// <summary>
        /// 库位
        /// </summary>
        [Description("原库位名")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string OLDBINNAME { get; set; }

        /// <summary>
        /// This target bin key is required with 36 characters, the same as the source bin key
        /// OLDBINID.
        /// </summary>
        [InputType(inputType.hidden)]
        [Description("目标库位主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        /// <summary>
        /// 目标库位主键
        /// </summary>
        public string NEWBINID { get; set; }
        

        [InputType(inputType.hidden)]
        /// <summary>
        /// 目标库位名称
        /// </summary>
        [Description("目标库位名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string NEWBINNAME { get; set; }
        

        [InputType(inputType.hidden)]
        /// <summary>
        /// 目标库位
        /// </summary>
        [Description("目标库位")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string NEWBINNO { get; set; }

        /// <summary>
        /// The Description lists codes 1 to 6, and each code fits the one-character limit set by
        /// MaxLength.
        /// </summary>
        [InputType(inputType.hidden)]
        /// <summary>
        /// 动态类型
        /// </summary>
        [Description("动态类型(入库：1，出库：2，库内移库：3，库间移库：4，生产线退货：5，仓库退货：6)")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string DYNAMICSTATUS { get; set; }

        /// <summary>
        /// As a DateTime value type, an unset creation time holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        [InputType(inputType.hidden)]
        /// <summary>
        /// 创建时间
        /// </summary>
        [Description("创建时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        public DateTime CREATEDATE { get; set; }
        

        /// <summary>
        /// Of the audit fields, the user is a required string of up to 36 characters, while both
        /// times are DateTime.
        /// </summary>
        [InputType(inputType.hidden)]
        /// <summary>
        /// 更新人
        /// </summary>
        [Description("更新人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string UPDATEUSER { get; set; }
        

        /// <summary>
        /// The update time is a value type like CREATEDATE, so it also defaults to
        /// DateTime.MinValue when not set.
        /// </summary>
        [InputType(inputType.hidden)]
        [Description("更新时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UPDATEDATE { get; set; }
        

        /// <summary>
        /// The factory key and its 4-character code describe where the material stands now;
        /// NEWWERKSID and NEWWERKSNO hold the target factory.
        /// </summary>
        [InputType(inputType.hidden)]
        /// <summary>
        /// 工厂信息主键
        /// </summary>
        [Description("工厂信息主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string WERKSID { get; set; }
        

        [InputType(inputType.hidden)]
        /// <summary>
        /// 工厂
        /// </summary>
        [Description("工厂")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string WERKSNO { get; set; }

        /// <summary>
        /// The source warehouse is described three ways: key (36), code (4) and name (20), mirrored
        /// by NEWCORPID, NEWCORPCODE and NEWCORPNAME.
        /// </summary>
        [InputType(inputType.hidden)]
        /// <summary>
        /// 仓库信息主键
        /// </summary>
        [Description("原仓库信息主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string CORPID { get; set; }
        

        [InputType(inputType.hidden)]
        /// <summary>
        /// 仓库
        /// </summary>
        [Description("原仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string CORPCODE { get; set; }
        

        [InputType(inputType.hidden)]
        /// <summary>
        /// 仓库名称
        /// </summary>
        [Description("原仓库名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        public string CORPNAME { get; set; }
        

        /// <summary>
        /// Area and cargo-type fields exist only once, with no NEW* counterpart, so the model
        /// carries one set of these values for the move.
        /// </summary>
        [InputType(inputType.hidden)]
        /// <summary>
        /// 存储区域主键
        /// </summary>
        [Description("存储区域主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string AREAID { get; set; }
        

        [InputType(inputType.hidden)]
        /// <summary>
        /// 存储区域名称
        /// </summary>
        [Description("存储区域名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        public string AREANAME { get; set; }
        

        [InputType(inputType.hidden)]
        /// <summary>
        /// 区域
        /// </summary>
        [Description("区域")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string AREACODE { get; set; }
        

        /// <summary>
        /// The cargo type key and code follow the same key-and-code pattern, with 36 and 20
        /// characters.
        /// </summary>
        [InputType(inputType.hidden)]
        /// <summary>
        /// 货位类型主键
        /// </summary>
        [Description("货位类型主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string CARGOTYPEID { get; set; }
        

        [InputType(inputType.hidden)]
        /// <summary>
        /// 货位类型
        /// </summary>
        [Description("货位类型")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        public string CARGOTYPECODE { get; set; }
        

        /// <summary>
        /// The line key and its 3-character code are the source side; NEWLINEID and NEWLINENO are
        /// the target side.
        /// </summary>
        [InputType(inputType.hidden)]
        /// <summary>
        /// 路线主键
        /// </summary>
        [Description("路线信息主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string LINEID { get; set; }
        

        [InputType(inputType.hidden)]
        /// <summary>
        /// 路线
        /// </summary>
        [Description("路线")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public string LINENO { get; set; }

        /// <summary>
        /// The target factory key and code use the same 36- and 4-character limits as WERKSID and
        /// WERKSNO.
        /// </summary>
        [InputType(inputType.hidden)]
        [Description("目标工厂主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        /// <summary>
        /// 目标工厂主键
        /// </summary>
        public string NEWWERKSID { get; set; }

        [InputType(inputType.hidden)]
        /// <summary>
        /// 目标工厂
        /// </summary>
        [Description("目标工厂")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string NEWWERKSNO { get; set; }

        /// <summary>
        /// The target warehouse key, code and name repeat the 36, 4 and 20 limits of CORPID,
        /// CORPCODE and CORPNAME.
        /// </summary>
        [InputType(inputType.hidden)]
        /// <summary>
        /// 目标仓库主键
        /// </summary>
        [Description("目标仓库主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string NEWCORPID { get; set; }

        [InputType(inputType.hidden)]
        /// <summary>
        /// 目标仓库
        /// </summary>
        [Description("目标仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string NEWCORPCODE { get; set; }

        [InputType(inputType.hidden)]
        /// <summary>
        /// 目标仓库名称
        /// </summary>
        [Description("目标仓库名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        public string NEWCORPNAME { get; set; }

        /// <summary>
        /// The target line fields match LINEID and LINENO: 36 characters for the key and 3 for the
        /// code.
        /// </summary>
        [InputType(inputType.hidden)]
        /// <summary>
        /// 目标路线
        /// </summary>
        [Description("目标路线主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string NEWLINEID { get; set; }

        [InputType(inputType.hidden)]
        /// <summary>
        /// 目标路线
        /// </summary>
        [Description("目标路线")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public string NEWLINENO { get; set; }

        /// <summary>
        /// Has none of the input or grid attributes; as an auto-property it stays null until it is
        /// assigned.
        /// </summary>
        public List<SelectMoveModel> SelectMoveList { get; set; }
        /// <summary>
        /// Also carries no attributes and defaults to null.
        /// </summary>
        public string Userflag { get; set; }
        
    }
}
