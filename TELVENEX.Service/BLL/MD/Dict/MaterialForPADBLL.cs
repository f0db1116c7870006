/*
 * Exposes the part operations to a second screen under other method names, passing each call to
 * one MaterialBLL instance. Only two calls add behavior: a read with no id gives a blank part
 * instead of the lookup's KeyNotFoundException, and import sets a success message whenever a
 * result is returned.
 */
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>The functions of the second parts screen (MaterialForPAD): the parts rules of MaterialBLL under its names.</summary>
    public class MaterialForPADBLL
    {
        private readonly MaterialBLL parts = new MaterialBLL();

        public Material MaterialGetSingle(Material keyOnly)
        {
            // The blank part gets MATSORTID "" to match what the edit read returns for a part
            // without categories.
            return string.IsNullOrEmpty(keyOnly.MATERIALID) ? new Material() { MATSORTID = "" } : parts.MaterialForEditGetService(keyOnly);
        }

        public MaterialSort MaterialSortGetSingle(MaterialSort keyOnly) { return parts.MaterialSortForEditGetService(keyOnly); }

        public DataResult<int> MaterialAdd(Material m) { return parts.MaterialInsertService(m); }

        public DataResult<int> MaterialUpdate(Material m) { return parts.MaterialUpdateService(m); }

        public DataResult<int> MaterialDelete(string selectKey) { return parts.MaterialPhyDeleteService(selectKey); }

        public DataResult<DataPage> MaterialQuery(Material filter, DataPage page) { return parts.MaterialQueryPageService(filter, page); }

        public DataTable MaterialExportExcel(Material filter) { return parts.MaterialExportExcelService(filter); }

        public DataResult<ImportMessage> MaterialAddImport(List<Material> rows)
        {
            DataResult<ImportMessage> r = parts.MaterialImportExcelService(rows);
            // The message is set whenever Result is non-null, overwriting any message the import
            // set.
            if (r.Result != null) r.Msg = "导入成功";
            return r;
        }

        public int MaterialReuseStop(Material m) { return parts.MaterialStopServer(m); }
    }
}
