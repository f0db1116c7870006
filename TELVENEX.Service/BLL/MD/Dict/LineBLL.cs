using System;
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>Delivery routes (table Line) of a warehouse; the number is unique within the warehouse; a route with stock levels stays.</summary>
    public class LineBLL
    {
        public Line GetLineInfo(Line keyOnly)
        {
            Line l = EntityStore<Line>.Get("LINEID", keyOnly.LINEID);
            if (l == null) throw new KeyNotFoundException("路线不存在：" + keyOnly.LINEID);
            return l;
        }

        /// <summary>The warehouse of the route: by code (CORPCODE, or CORPID holding a code) or by id; fills id, code and name.</summary>
        private static bool SetCorp(Line l)
        {
            Corp c = (string.IsNullOrEmpty(l.CORPCODE) ? null : WarehouseDictRows.FindBy<Corp>("CORPCODE", l.CORPCODE))
                ?? (string.IsNullOrEmpty(l.CORPID) ? null : WarehouseDictRows.FindBy<Corp>("CORPCODE", l.CORPID) ?? EntityStore<Corp>.Get("CORPID", l.CORPID));
            if (c == null) return false;
            l.CORPID = c.CORPID; l.CORPCODE = c.CORPCODE; l.CORPNAME = c.CORPNAME;
            return true;
        }

        private static bool Taken(Line l)
        {
            return Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM Line WHERE LINENO = @p0 AND CORPID = @p1 AND (@p2 IS NULL OR LINEID <> @p2)", l.LINENO, l.CORPID, string.IsNullOrEmpty(l.LINEID) ? null : l.LINEID)) > 0;
        }

        /// <summary>-1: the number exists in the warehouse; 0: no such warehouse; 1: saved.</summary>
        public int InsertLine(Line item)
        {
            item.LINEID = null;
            return UpdateLine(item);
        }

        public int UpdateLine(Line item)
        {
            if (!SetCorp(item)) throw new ArgumentException("仓库不存在：" + (item.CORPCODE ?? item.CORPID));
            if (Taken(item)) return -1;
            WarehouseDictRows.Save(item, "LINEID");
            return 1;
        }

        public DataResult<int> DeleteLine(string selectKey)
        {
            string[] keys = WarehouseDictRows.Keys(selectKey);
            if (keys.Length == 0) return new DataResult<int>() { Msg = "请选择要删除的记录" };
            foreach (string k in keys)
                if (EntityStore<MatLowerUpper>.Find("LINEID", k).Count > 0) return new DataResult<int>() { Msg = "路线已维护零件高低储，不能删除！" };
            return new DataResult<int>() { IsSuccess = true, Result = EntityStore<Line>.Delete("LINEID", keys) };
        }

        public DataResult<DataPage> GetLineList(Line filter, DataPage page)
        {
            return new DataResult<DataPage>() { IsSuccess = true, Result = EntityStore<Line>.Page(filter, page, "t.CORPCODE, t.LINENO") };
        }

        public DataTable GetLineExportData(Line filter)
        {
            DataTable dt = EntityStore<Line>.Query(filter, "t.CORPCODE, t.LINENO");
            foreach (DataRow r in dt.Rows) r["CORPID"] = r["CORPCODE"];
            return dt;
        }

        /// <summary>Rows keyed by number and warehouse; the sheet's warehouse column (CORPID) holds the warehouse code.</summary>
        public DataResult<ImportMessage> ImportLine(List<Line> rows)
        {
            return WarehouseDictRows.Import(rows, "LINEID",
                l => string.IsNullOrEmpty(l.LINENO) ? "路线编号不能为空" : l.LINENO.Length > 3 ? "路线编号不能超过3位" : !SetCorp(l) ? "仓库不存在" : null,
                l => WarehouseDictRows.FindBy<Line>("LINENO", l.LINENO, "CORPID", l.CORPID));
        }
    }
}
