/*
 * Maintains part categories. Inserts get a new GUID id, creation and update stamps and FLGDEL "0";
 * updates change only the name and the update stamps. Both refuse a code or name already held by
 * another category, through Taken. The import routes each row to an insert or an update by its
 * code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;
using QMFrameWork.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>Part categories (零件类别, table MaterialSort): code MATSORTNO and name SORTNAME are each unique.</summary>
    public class MaterialSortManageBLL
    {
        public MaterialSort MaterialSortManageBLL_Get(MaterialSort keyOnly)
        {
            // Returns null when the id is unknown, so callers must check the result.
            return EntityStore<MaterialSort>.Get("MATSORTID", keyOnly.MATSORTID);
        }

        /// <summary>-1 when the code or the name is taken, else 1.</summary>
        public int MaterialSortManageBLL_Insert(MaterialSort info)
        {
            // Called with no key to exclude, so any category with the same code or name counts.
            if (Taken(info, null)) return -1;
            info.MATSORTID = Guid.NewGuid().ToString();
            info.CREATEUSER = info.UPDATEUSER = PartMasterHelper.User();
            info.CREATEDATE = info.UPDATEDATE = DateTime.Now;
            info.FLGDEL = "0";
            EntityStore<MaterialSort>.Insert(info);
            return 1;
        }

        /// <summary>-1 when another category has the code or the name; the code itself stays.</summary>
        public int MaterialSortManageBLL_Update(MaterialSort info)
        {
            MaterialSort old = EntityStore<MaterialSort>.Get("MATSORTID", info.MATSORTID);
            if (old == null) throw new KeyNotFoundException("零件类别不存在：" + info.MATSORTID);
            // The stored code replaces the incoming one, so an attempted code change is ignored
            // and Taken tests the name against other categories.
            info.MATSORTNO = old.MATSORTNO;
            if (Taken(info, info.MATSORTID)) return -1;
            old.SORTNAME = info.SORTNAME;
            old.UPDATEUSER = PartMasterHelper.User();
            old.UPDATEDATE = DateTime.Now;
            // Only the stored record's name and update stamps change. The count comes from
            // EntityStore.Update.
            return EntityStore<MaterialSort>.Update(old, "MATSORTID");
        }

        public int MaterialSortManageBLL_Delete(string selectKey)
        {
            // Deletes whatever keys PartMasterHelper.Keys parses from the selection.
            return EntityStore<MaterialSort>.Delete("MATSORTID", PartMasterHelper.Keys(selectKey));
        }

        public DataResult<DataPage> MaterialSortManageBLL_GetList(MaterialSort filter, DataPage page)
        {
            DataResult<DataPage> result = new DataResult<DataPage>();
            try
            {
                result.Result = EntityStore<MaterialSort>.Page(filter, page, "MATSORTNO, MATSORTID");
                result.IsSuccess = true;
            }
            catch (Exception ex)
            {
                // An exception is returned in Ex, with IsSuccess false.
                result.Ex = ex;
            }
            return result;
        }

        public DataTable MaterialSortManageBLL_GetExportData(MaterialSort filter)
        {
            return EntityStore<MaterialSort>.Query(filter, "MATSORTNO, MATSORTID");
        }

        /// <summary>Inserts new codes, renames known ones; a row without code or name, or whose name another code has, fails.</summary>
        public DataResult<ImportMessage> MaterialSortManageBLL_GetImportData(List<MaterialSort> list)
        {
            return PartMasterHelper.Import(list, (item, n) =>
            {
                if (string.IsNullOrEmpty(item.MATSORTNO) || string.IsNullOrEmpty(item.SORTNAME)) return "零件类别和名称不能为空";
                if (item.MATSORTNO.Length > 3) return "零件类别不能超过3位";
                // A known code turns the row into a rename of that category, and an unknown code
                // inserts it. A name held by another category fails the row either way.
                MaterialSort old = EntityStore<MaterialSort>.Get("MATSORTNO", item.MATSORTNO);
                if (old == null) return MaterialSortManageBLL_Insert(item) == -1 ? "零件类别名称已存在" : null;
                item.MATSORTID = old.MATSORTID;
                return MaterialSortManageBLL_Update(item) == -1 ? "零件类别名称已存在" : "";
            });
        }

        private static bool Taken(MaterialSort info, string exceptKey)
        {
            // An empty code skips the code test, but the name is always tested. For example,
            // renaming to a name held by another category gives -1.
            return (!string.IsNullOrEmpty(info.MATSORTNO) && EntityStore<MaterialSort>.Exists("MATSORTNO", info.MATSORTNO, "MATSORTID", exceptKey))
                || EntityStore<MaterialSort>.Exists("SORTNAME", info.SORTNAME, "MATSORTID", exceptKey);
        }
    }
}
