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
        /// <summary>
        /// The framework's rows per page: appSettings "PageSize", else 15. Not public, so that the
        /// model binder, which ignores case, does not take it for pageSize.
        /// </summary>
        protected internal int PageSize
        {
            get
            {
                int n;
                return int.TryParse(System.Configuration.ConfigurationManager.AppSettings["PageSize"], out n) && n > 0 ? n : 15;
            }
        }
        public Dictionary<string, string> propertyParameter { get; set; }
    }
}
