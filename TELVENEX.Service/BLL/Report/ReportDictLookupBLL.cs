using System.Collections.Generic;
using QMFrameWork.Data;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;

namespace TELVENEX.Report.BLL
{
    /// <summary>The master data the Report web's combo boxes and detail pages look up (MD tables).</summary>
    public class ReportDictLookupBLL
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

        // One record by its id, or null (MicQuery detail page shows the numbers of the ids it got).
        public Material Dict_Material_Get(Material key) { return EntityStore<Material>.Get("MATERIALID", key.MATERIALID); }
        public Factory Dict_Factory_Get(Factory key) { return EntityStore<Factory>.Get("WerksId", key.WerksId); }
        public StorageBin Dict_StorageBin_Get(StorageBin key) { return EntityStore<StorageBin>.Get("BINID", key.BINID); }
        public Corp Dict_Corp_Get(Corp key) { return EntityStore<Corp>.Get("CORPID", key.CORPID); }
        public Line Dict_Line_Get(Line key) { return EntityStore<Line>.Get("LINEID", key.LINEID); }
    }
}
