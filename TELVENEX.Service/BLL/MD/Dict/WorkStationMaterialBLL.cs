using System;
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using TELVENEX.MD.Entity.Dict;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>The fixture placements of parts at their workstations (table GWQJ).</summary>
    public class WorkStationMaterialBLL
    {
        /// <summary>The record whose GWQJID keyOnly gives.</summary>
        public GWQJ Get(GWQJ keyOnly)
        {
            DataTable dt = DataFactory.Query("SELECT * FROM GWQJ WHERE GWQJID = @p0", keyOnly.GWQJID);
            if (dt.Rows.Count == 0) throw new KeyNotFoundException("工站零件关系不存在：" + keyOnly.GWQJID);
            GWQJ info = JsonConvertHelper.GetDeserialize<List<GWQJ>>(JsonConvertHelper.GetSerializes(dt))[0];
            info.UPDATEDATETXT = info.UPDATEDATE == DateTime.MinValue ? "" : info.UPDATEDATE.ToString("yyyy-MM-dd");
            return info;
        }
    }
}
