using System.Collections.Generic;
using System.Linq;

namespace QMFrameWork.Data
{
    /// <summary>Paging of a result that is already in memory.</summary>
    public class DataPageManager
    {
        /// <summary>
        /// The rows of page.PageIndex (from 1, PageSize rows; all rows when PageSize is 0);
        /// sets page.RecordCount to the number of all rows.
        /// </summary>
        public List<T> SplitPageByDataTable<T>(List<T> all, DataPage page)
        {
            if (all == null) all = new List<T>();
            page.RecordCount = all.Count;
            if (page.PageSize <= 0) return all.ToList();
            int index = page.PageIndex > 0 ? page.PageIndex : 1;
            return all.Skip((index - 1) * page.PageSize).Take(page.PageSize).ToList();
        }
    }
}
