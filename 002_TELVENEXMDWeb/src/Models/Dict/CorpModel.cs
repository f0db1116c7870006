/*
 * View model for one corp record, used as the edit form and as a grid row. The attributes on each
 * property set the grid column (DGColumn), the input control (InputType) and the input rules
 * (HTMLInput); the grid itself is configured through settings inherited from QDGModel, such as
 * rownumbers and url. The controller copies this model to and from the Corp entity by matching
 * members, and fills SelectedWerks with factory options for the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using TELVENEX.MD.Entity.Biz;
using TELVENEX.MD.Entity.Dict;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    ///  仓库信息 - 列表实体
    /// </summary>
    public class CorpModel:QDGModel
    {
        /// <summary>
        ///  主键
        /// </summary>
        [InputType(inputType.Text)]
        [DGColumn(Hidden=true,PrimaryKey=true)]
        [HTMLInput(required=true,UpdateRead=false,MaxLength=36)]
        [Description("")]
        public string CORPID
        {
            // A hidden primary-key column, at most 36 characters; when it is empty, a save takes
            // the add path.
            get; set;
        }

        /// <summary>
        ///  仓库编号
        /// </summary>
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns=true,Width=100,DataAlign=DataAlign.Left,Sortable=true)]
        [HTMLInput(required=true,MaxLength=4,UpdateRead=true,CustomType="NOCHS")]
        [Description("仓库")]
        public string CORPCODE
        {
            // At most 4 characters and limited by the NOCHS custom type; import treats this value
            // as the key that merges duplicate rows.
            get; set;
        }

        /// <summary>
        ///  Modle仓库基本信息 - 仓库(字段)
        /// </summary>
        [ModelDictionary]
        [HTMLInput(required=true,MaxLength=4,UpdateRead=false)]
        [InputType(inputType.Dropdownidct)]
        [Description("仓库")]
        public string Corp
        {
            // A dictionary dropdown field with no grid column, limited to 4 characters.
            get; set;
        }

        /// <summary>
        ///  仓库名称
        /// </summary>
        [DGColumn(frozenColumns=true,Width=160,DataAlign=DataAlign.Left,Sortable=true)]
        [InputType(inputType.Text)]
        [HTMLInput(required=true,MaxLength=50,UpdateRead=false)]
        [ModelDictionary]
        [Description("仓库名称")]
        public string CORPNAME
        {
            get; set;
        }

        /// <summary>
        ///  工厂
        /// </summary>
        [InputType(inputType.Dropdownidct)]
        [HTMLInput(required=true,JsonUtl="/Dict/GetDictList?kind=corp",MaxLength=36,UpdateRead=false)]
        [Description("工厂")]
        public string WERKSID
        {
            // Its dropdown options load from /Dict/GetDictList?kind=corp, and it has no grid
            // column.
            get; set;
        }

        /// <summary>
        ///  备注
        /// </summary>
        [InputType(inputType.Textarea)]
        [DGColumn(Width=150,DataAlign=DataAlign.Left,Sortable=false)]
        [HTMLInput(required=false,MaxLength=250,Width=150,Height=50,UpdateRead=false)]
        [Description("备注")]
        public string REMARK
        {
            // Optional, up to 250 characters, and shown as a 150 by 50 text area; the grid column
            // cannot be sorted.
            get; set;
        }

        /// <summary>
        ///  创建人
        /// </summary>
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns=false,Width=100,DataAlign=DataAlign.Left,Sortable=true)]
        [HTMLInput(required=true,MaxLength=36,UpdateRead=false)]
        [Description("创建人")]
        public string CREATEUSER
        {
            get; set;
        }

        /// <summary>
        ///  创建日期
        /// </summary>
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns=false,Width=150,DataAlign=DataAlign.Right,FormatDate="yyyy-MM-dd HH:mm:ss",Sortable=true)]
        [HTMLInput(required=true,MaxLength=7,UpdateRead=false)]
        [Description("创建日期")]
        public DateTime CREATEDATE
        {
            // Not nullable, so it holds DateTime.MinValue when no value is bound; the grid formats
            // it as yyyy-MM-dd HH:mm:ss.
            get; set;
        }

        /// <summary>
        ///  更新人
        /// </summary>
        [DGColumn(frozenColumns=false,Width=100,DataAlign=DataAlign.Left,Sortable=true)]
        [InputType(inputType.Text)]
        [HTMLInput(required=true,MaxLength=36,UpdateRead=false)]
        [Description("更新人")]
        public string UPDATEUSER
        {
            get; set;
        }

        /// <summary>
        ///  更新日期
        /// </summary>
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns=false,Width=150,DataAlign=DataAlign.Right,FormatDate="yyyy-MM-dd HH:mm:ss",Sortable=true)]
        [HTMLInput(required=true,MaxLength=7,UpdateRead=false)]
        [Description("更新日期")]
        public DateTime UPDATEDATE
        {
            // Same rules as CREATEDATE: not nullable, shown in a right-aligned grid column with
            // the same date format.
            get; set;
        }

        /// <summary>
        ///  删除标志
        /// </summary>
        [HTMLInput(required=true,MaxLength=1,UpdateRead=false)]
        [InputType(inputType.Text)]
        [Description("删除标志")]
        public string FLGDEL
        {
            // Required and one character long, with no grid column.
            get; set;
        }
        public List<SelectListItem> SelectedWerks
        {
            // Null until FillRoles creates it; it then holds one option per factory, with WerksId
            // as the value.
            get;set;
        }
    }
}
