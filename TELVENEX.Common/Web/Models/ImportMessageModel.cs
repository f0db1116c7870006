using System.Data;
using TELVENEX.Entity;

namespace TELVENEX.Common.Web.Models
{
    /// <summary>
    /// An import that failed, as the import-message page shows it: the Excel layout's name, the
    /// import's outcome, the imported rows with their InfoError text, and the page to go back to.
    /// </summary>
    public class ImportMessageModel
    {
        public string InfoName { get; set; }
        public string ReturnUrl { get; set; }
        public ImportMessage Message { get; set; }
        public DataTable ErrorDt { get; set; }
    }
}
