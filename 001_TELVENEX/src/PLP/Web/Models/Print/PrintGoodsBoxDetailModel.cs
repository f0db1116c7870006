/*
 * Describes one detail row of a material box summary list for display and editing. Each string
 * property carries attributes that set its form input (required, maximum length, text box) and its
 * data-grid column (width, alignment, sorting, hidden or frozen). The Description values give the
 * column captions in Chinese.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;


using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.Validate;



namespace TELVENEX.PLP.Web.Models.Print
{
    public class PrintGoodsBoxDetailModel : QDGModel
    {
        /// <summary>
        /// Backs the primary-key column, which is frozen and hidden in the grid and takes up to 20
        /// characters of input.
        /// </summary>
        private string _implementcountid;
        /// <summary>
        /// 主键
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 20)]
        [InputType(inputType.文本框)]
        [DGColumn(PrimaryKey = true, frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.center, Hidden = true)]
        [Description("主键")]
        public string IMPLEMENTCOUNTID
        {
            get { return _implementcountid; }
            set { _implementcountid = value; }
        }

        /// <summary>
        /// Appliance model, shown in a left-aligned visible column, with input limited to 4
        /// characters.
        /// </summary>
        private string _implementsmodle;
        /// <summary>
        /// 器具型号
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [InputType(inputType.文本框)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = false)]
        [Description("器具型号")]
        public string IMPLEMENTSMODLE
        {
            get { return _implementsmodle; }
            set { _implementsmodle = value; }
        }
        /// <summary>
        /// The quantity is kept as a string, even though its grid column is right-aligned like a
        /// number.
        /// </summary>
        private string _implementsnum;
        /// <summary>
        /// 器具数量
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [InputType(inputType.文本框)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right, Hidden = false)]
        [Description("器具数量")]
        public string IMPLEMENTSNUM
        {
            get { return _implementsnum; }
            set { _implementsnum = value; }
        }
        /// <summary>
        /// Has the same property name as the primary key of PrintGoodsBoxModel. Here its column is
        /// frozen but hidden.
        /// </summary>
        private string _matterialsgatherid;
        /// <summary>
        /// 料箱汇总清单ID
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [InputType(inputType.文本框)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("料箱汇总清单ID")]
        public string MATERIALSGATHERID
        {
            get { return _matterialsgatherid; }
            set { _matterialsgatherid = value; }
        }

        /// <summary>
        /// The summary list number is hidden in this grid, while PrintGoodsBoxModel shows the same
        /// field as a visible linked column.
        /// </summary>
        private string _getmaterialsno;
        /// <summary>
        /// 料箱汇总单号
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [InputType(inputType.文本框)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("料箱汇总单号")]
        public string GETMATERIALSNO
        {
            get { return _getmaterialsno; }
            set { _getmaterialsno = value; }
        }
    }
}
