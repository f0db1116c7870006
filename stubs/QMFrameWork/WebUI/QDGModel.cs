using System.Collections.Generic;

namespace System.Web.Mvc.Html
{
    /// <summary>
    /// Base of the page models: the grid options of a list page. The list and edit helpers
    /// (QPageHelper) read the model's property attributes to render the page.
    /// </summary>
    public class QDGModel
    {
        public QDGModel()
        {
            rownumbers = true;
            pagination = true;
            PageSize = 15;
            pageName = GetType().Name;
        }

        /// <summary>Address the grid loads its rows from.</summary>
        public string url { get; set; }
        public bool rownumbers { get; set; }
        public bool checkbox { get; set; }
        /// <summary>Only one row of the grid can be selected.</summary>
        public bool singleSelect { get; set; }
        /// <summary>The grid loads its rows as soon as the page opens.</summary>
        public bool ImmediateSearch { get; set; }
        public bool pagination { get; set; }
        /// <summary>Name under which query templates of this page are kept.</summary>
        public string pageName { get; set; }
        /// <summary>Rows per page, when the model sets one.</summary>
        public string InitPageSize { get; set; }
        public string pageSize { get; set; }
        /// <summary>The framework's rows per page (15), used when neither pageSize nor InitPageSize is set.</summary>
        public int PageSize { get; set; }
        public Dictionary<string, string> propertyParameter { get; set; }
    }
}
