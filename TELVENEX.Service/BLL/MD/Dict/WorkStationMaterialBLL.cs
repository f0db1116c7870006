/*
 * Reads, pages and pushes to SAP the GWQJ records that tie parts to workstations. The two sync
 * methods gather records, either the selected keys or the whole table, and hand them to
 * SapSync.Push with Post as the step for each record. Post stamps UPDATEDATE only when
 * SapStorage.Post returns no error, and Get and the page query show that date as yyyy-MM-dd text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;
using TELVENEX.Stubs.Sap;
using System.Linq;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>The fixture placements of parts at their workstations (table GWQJ).</summary>
    public class WorkStationMaterialBLL
    {
        /// <summary>The record whose GWQJID keyOnly gives.</summary>
        public GWQJ Get(GWQJ keyOnly)
        {
            DataTable dt = DataFactory.Query("SELECT * FROM GWQJ WHERE GWQJID = @p0", keyOnly.GWQJID);
            // With no row the caller gets a KeyNotFoundException, not a null record.
            if (dt.Rows.Count == 0) throw new KeyNotFoundException("工站零件关系不存在：" + keyOnly.GWQJID);
            // The table is round-tripped through JSON to map its columns onto GWQJ, and the first
            // row is taken.
            GWQJ info = JsonConvertHelper.GetDeserialize<List<GWQJ>>(JsonConvertHelper.GetSerializes(dt))[0];
            // A MinValue date becomes empty text rather than "0001-01-01".
            info.UPDATEDATETXT = info.UPDATEDATE == DateTime.MinValue ? "" : info.UPDATEDATE.ToString("yyyy-MM-dd");
            return info;
        }
    
        /// <summary>One page of the records matching filter, with the last change date as text.</summary>
        public DataPage WorkStationMaterialQueryPage(GWQJ filter, DataPage page)
        {
            List<object> args = new List<object>();
            // C# evaluates arguments left to right, so Where fills args before args.ToArray()
            // runs.
            return DataFactory.QueryPage(page, "SELECT t.*, DATE_FORMAT(t.UPDATEDATE, '%Y-%m-%d') AS UPDATEDATETXT FROM GWQJ t" + EntityStore<GWQJ>.Where(filter, args), "WERKSNO, MATERIALNO, GWQJID", args.ToArray());
        }

        /// <summary>Posts a record to SAP (keyed plant/part/vehicle type); UPDATEDATE marks the posting.</summary>
        private static string Post(GWQJ g)
        {
            // A null return means success, and the key reads plant/part/type, such as "1000/A1/X".
            string error = SapStorage.Post("GWQJ", g.WERKSNO + "/" + g.MATERIALNO + "/" + g.CX, g);
            if (error == null) DataFactory.Execute("UPDATE GWQJ SET UPDATEDATE = @p0 WHERE GWQJID = @p1", DateTime.Now, g.GWQJID);
            return error;
        }

        public DataResult<int> WorkStationMaterialSingleSynTopSap(string gwqjId)
        {
            // Keys with no stored record are dropped without a message.
            List<GWQJ> list = StorageDict.Keys(gwqjId).Select(k => EntityStore<GWQJ>.Get("GWQJID", k)).Where(g => g != null).ToList();
            if (list.Count == 0) return new DataResult<int>() { Msg = "请选择要同步的记录" };
            return SapSync.Push(list, Post, "工站零件关系");
        }

        public DataResult<int> WorkStationMaterialAllSynTopSap()
        {
            return SapSync.Push(EntityStore<GWQJ>.ToList(DataFactory.Query("SELECT * FROM GWQJ")), Post, "工站零件关系");
        }
    }
}
