using System.Collections.Generic;
using QMFrameWork.Data;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;

namespace TELVENEX.Report.BLL
{
    /// <summary>The master data the Report web's combo boxes and detail pages look up (MD tables).</summary>
    public class ReportDictBLL
    {
        /// <summary>The warehouses not deleted, by code.</summary>
        public List<Corp> ReportDict_GetCorpList()
        {
            return EntityStore<Corp>.ToList(DataFactory.Query("SELECT * FROM Corp WHERE FLGDEL IS NULL OR FLGDEL <> '1' ORDER BY CORPCODE"));
        }

        /// <summary>The plants not deleted, by number.</summary>
        public List<Factory> ReportDict_GetFactoryList()
        {
            return EntityStore<Factory>.ToList(DataFactory.Query("SELECT * FROM Factory WHERE FlgDel IS NULL OR FlgDel <> '1' ORDER BY WerksNo"));
        }
    }
}
