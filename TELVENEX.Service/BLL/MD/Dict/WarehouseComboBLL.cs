/*
 * Serves dropdown entries: a kind key picks a fixed query returning ID and Text columns, and the
 * optional parent becomes its @p0 parameter.
 */
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>Combo box entries (columns ID, Text) of the MD warehouse pages' /Dict actions.</summary>
    public class WarehouseComboBLL
    {
        private static readonly Dictionary<string, string> Sql = new Dictionary<string, string>()
        {
            { "corp", "SELECT CORPID ID, CONCAT(CORPCODE, ' ', IFNULL(CORPNAME, '')) Text FROM Corp ORDER BY CORPCODE" },
            { "factory", "SELECT WerksId ID, WerksNo Text FROM Factory ORDER BY WerksNo" },
            { "material", "SELECT MATERIALID ID, CONCAT(MATERIALNO, ' ', IFNULL(WERKSNO, '')) Text FROM Material WHERE @p0 IS NULL OR WERKSID = @p0 ORDER BY MATERIALNO" },
            { "line", "SELECT LINEID ID, CONCAT(LINENO, ' ', IFNULL(LINENAME, '')) Text FROM Line WHERE @p0 IS NULL OR CORPID = @p0 ORDER BY LINENO" },
            { "sendplace", "SELECT SENDPLACEID ID, CONCAT(SENDPLACENO, ' ', IFNULL(SENDPLACENAME, '')) Text FROM HMatSendPlace ORDER BY SENDPLACENO" },
            { "utensil", "SELECT UTENSILID ID, CONCAT(UTENSILNO, ' ', IFNULL(UTENSILNAME, '')) Text FROM UtenSil ORDER BY UTENSILNO" },
            { "mothercar", "SELECT MOTHERCARTYPEID ID, MOTHERCARTYPENO Text FROM MotherCarType ORDER BY MOTHERCARTYPENO" },
            { "soncar", "SELECT SONCARTYPEID ID, SONCARTYPENO Text FROM SonCarType ORDER BY SONCARTYPENO" },
            { "cpackplace", "SELECT CPACKPLACEID ID, CONCAT(CPACKPLACENO, ' ', IFNULL(CPACKPLACENAME, ''), ' (', IFNULL(CORPCODE, ''), ')') Text FROM CpackPlace ORDER BY CPACKPLACENO" },
            { "matsort", "SELECT MATSORTID ID, SORTNAME Text FROM MaterialSort ORDER BY MATSORTNO" }
        };

        /// <summary>The entries of kind; parent narrows material (plant id) and line (warehouse id).</summary>
        public DataTable WarehouseComboRows(string kind, string parent)
        {
            // An empty parent is turned into null so the IS NULL branch applies; an unknown kind
            // makes the dictionary indexer throw KeyNotFoundException.
            return DataFactory.Query(Sql[kind], string.IsNullOrEmpty(parent) ? null : parent);
        }
    }
}
