using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;
using TELVENEX.Stubs.Sap;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>
    /// The storage bins of the warehouses (table StorageBin) and the parts kept in each
    /// (MaterialStorageBin). A bin number is unique within its warehouse; a line bin (TYPEFLAG
    /// empty) belongs to a line, an area bin to an area. Every saved bin is posted to SAP.
    /// </summary>
    public class StorageBinBLL
    {
        /// <summary>Fills the codes and names of the bin's warehouse, line, plant, area, cargo type and parts.</summary>
        private static void Fill(StorageBin b)
        {
            Corp c = StorageDict.Corp(b.CORPID ?? b.CORPCODE);
            if (c == null) throw new ArgumentException("仓库不存在：" + (b.CORPID ?? b.CORPCODE));
            b.CORPID = c.CORPID; b.CORPCODE = c.CORPCODE; b.CORPNAME = c.CORPNAME;
            b.LINEID = StorageDict.Cut(b.LINEID);
            Line l = string.IsNullOrEmpty(b.LINEID) ? (string.IsNullOrEmpty(b.LINENO) ? null : EntityStore<Line>.Find("CORPID", c.CORPID).FirstOrDefault(x => x.LINENO == b.LINENO)) : EntityStore<Line>.Get("LINEID", b.LINEID);
            if (l == null && (!string.IsNullOrEmpty(b.LINEID) || !string.IsNullOrEmpty(b.LINENO))) throw new ArgumentException("路线不存在：" + (b.LINEID ?? b.LINENO));
            b.LINEID = l == null ? "" : l.LINEID; b.LINENO = l == null ? "" : l.LINENO; b.LINENAME = l == null ? "" : l.LINENAME;
            Factory f = string.IsNullOrEmpty(b.WERKSID) ? (string.IsNullOrEmpty(b.WERKSNO) ? null : EntityStore<Factory>.Get("WerksNo", b.WERKSNO)) : EntityStore<Factory>.Get("WerksId", b.WERKSID);
            if (f != null) { b.WERKSID = f.WerksId; b.WERKSNO = f.WerksNo; b.WERKSNAME = f.WerksName; }
            StorageArea a = string.IsNullOrEmpty(b.AREAID) ? (string.IsNullOrEmpty(b.AREACODE) ? null : EntityStore<StorageArea>.Find("CORPID", c.CORPID).FirstOrDefault(x => x.AREACODE == b.AREACODE)) : EntityStore<StorageArea>.Get("AREAID", b.AREAID);
            if (a == null && (!string.IsNullOrEmpty(b.AREAID) || !string.IsNullOrEmpty(b.AREACODE))) throw new ArgumentException("区域不存在：" + (b.AREAID ?? b.AREACODE));
            if (a != null) { b.AREAID = a.AREAID; b.AREACODE = a.AREACODE; b.AREANAME = a.AREANAME; b.CARGOTYPE = a.CARGOTYPE; }
            CargoType t = string.IsNullOrEmpty(b.CARGOTYPEID) ? (string.IsNullOrEmpty(b.CARGOTYPECODE) ? null : EntityStore<CargoType>.Get("CARGOTYPECODE", b.CARGOTYPECODE)) : EntityStore<CargoType>.Get("CARGOTYPEID", b.CARGOTYPEID);
            if (t != null) { b.CARGOTYPEID = t.CARGOTYPEID; b.CARGOTYPECODE = t.CARGOTYPECODE; }
            foreach (MaterialStorageBin m in b.MaterialStorageBin ?? new List<MaterialStorageBin>())
            {
                Material mat = EntityStore<Material>.Get("MATERIALID", m.MATERIALID);
                if (mat == null) throw new ArgumentException("零件不存在：" + m.MATERIALID);
                m.MATERIALNO = mat.MATERIALNO; m.MATERIALNAME = mat.MATERIALNAME; m.WERKSNO = mat.WERKSNO;
            }
            b.UPDATEDATE = DateTime.Now;
        }

        /// <summary>Writes the bin's part lines and posts the bin to SAP; false when SAP refused it.</summary>
        private static bool Lines(StorageBin b)
        {
            DataFactory.Execute("DELETE FROM MaterialStorageBin WHERE BINID = @p0", b.BINID);
            foreach (MaterialStorageBin m in b.MaterialStorageBin ?? new List<MaterialStorageBin>())
            {
                m.BINID = b.BINID;
                EntityStore<MaterialStorageBin>.Insert(m);
            }
            return SapStorage.Post("BIN", b.CORPCODE + "/" + b.BINNO, b) == null;
        }

        public StorageBin GetBinInfo(StorageBin keys)
        {
            StorageBin b = EntityStore<StorageBin>.Get("BINID", keys.BINID);
            if (b == null) throw new KeyNotFoundException("库位不存在：" + keys.BINID);
            b.INLOCK = b.INSTORAGELOCK; b.OUTLOCK = b.OUTSTORAGELOCK;
            b.MaterialStorageBin = EntityStore<MaterialStorageBin>.Find("BINID", b.BINID);
            return b;
        }

        /// <summary>The bin of the warehouse that has this number, or null.</summary>
        public StorageBin ValidateBin(StorageBin b)
        {
            Corp c = StorageDict.Corp(b.CORPID ?? b.CORPCODE);
            return c == null ? null : EntityStore<StorageBin>.Find("CORPID", c.CORPID).Where(x => x.BINNO == b.BINNO).OrderBy(x => x.FLGDEL == "0" ? 0 : 1).FirstOrDefault();
        }

        /// <summary>1 when saved, -1 when SAP refused it (nothing is kept), 0 when it could not be saved.</summary>
        public int AddBin(StorageBin b)
        {
            Fill(b);
            b.BINID = Guid.NewGuid().ToString();
            b.FLGDEL = "0";
            b.CREATEDATE = b.UPDATEDATE;
            EntityStore<StorageBin>.Insert(b);
            if (Lines(b)) return 1;
            DelBin(b.BINID);
            return -1;
        }

        /// <summary>The stock kept in the bin when its cargo type would change (0 when it stays).</summary>
        public int BinstockCount(string binId, string cargoTypeId)
        {
            StorageBin b = EntityStore<StorageBin>.Get("BINID", binId);
            if (b == null || (b.CARGOTYPEID ?? "") == (cargoTypeId ?? "")) return 0;
            return Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM Stock WHERE BINID = @p0", binId));
        }

        public int UpdateBin(StorageBin b)
        {
            StorageBin old = EntityStore<StorageBin>.Get("BINID", b.BINID);
            if (old == null) return 0;
            Fill(b);
            b.FLGDEL = old.FLGDEL ?? "0";
            if (b.CREATEDATE == DateTime.MinValue) b.CREATEDATE = old.CREATEDATE;
            if (string.IsNullOrEmpty(b.CREATEUSER)) b.CREATEUSER = old.CREATEUSER;
            EntityStore<StorageBin>.Update(b, "BINID");
            return Lines(b) ? 1 : -1;
        }

        /// <summary>Deletes the selected bins and their part lines; -1 (nothing deleted) when stock is kept in one of them.</summary>
        public int DelBin(string selectKey)
        {
            string[] keys = StorageDict.Keys(selectKey);
            foreach (string k in keys)
                if (Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM Stock WHERE BINID = @p0", k)) > 0) return -1;
            foreach (string k in keys) DataFactory.Execute("DELETE FROM MaterialStorageBin WHERE BINID = @p0", k);
            return EntityStore<StorageBin>.Delete("BINID", keys);
        }

        private static StorageBin Filter(StorageBin f)
        {
            f.INSTORAGELOCK = f.OUTSTORAGELOCK = null;
            return f;
        }

        public DataPage GetBinList(StorageBin filter, DataPage page)
        {
            return EntityStore<StorageBin>.Page(Filter(filter), page, "CORPCODE, BINNO");
        }

        public DataTable ExportStorageBin(StorageBin filter)
        {
            return EntityStore<StorageBin>.Query(Filter(filter), "CORPCODE, BINNO");
        }

        /// <summary>Rows name warehouse, line, plant, area and cargo type by code; a bin number already in the warehouse is updated.</summary>
        public DataResult<ImportMessage> BatchBin(List<StorageBin> rows)
        {
            return StorageDict.Import(rows, b =>
            {
                if (string.IsNullOrEmpty(b.BINNO)) return "库位不能为空";
                try { Fill(b); } catch (ArgumentException ex) { return ex.Message; }
                if (string.IsNullOrEmpty(b.LINEID) && string.IsNullOrEmpty(b.AREAID)) return "路线和区域不能都为空";
                return null;
            }, b =>
            {
                StorageBin old = ValidateBin(b);
                b.INSTORAGELOCK = b.INSTORAGELOCK == "1" ? "1" : "0";
                b.OUTSTORAGELOCK = b.OUTSTORAGELOCK == "1" ? "1" : "0";
                if (old == null) { AddBin(b); return true; }
                b.BINID = old.BINID;
                b.MaterialStorageBin = EntityStore<MaterialStorageBin>.Find("BINID", old.BINID);
                UpdateBin(b);
                return false;
            });
        }

        /// <summary>1 when the part is already kept in another bin of the line.</summary>
        public int ValidateBinLine(StorageBin b)
        {
            return Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM MaterialStorageBin m JOIN StorageBin s ON s.BINID = m.BINID WHERE m.MATERIALID = @p0 AND s.LINEID = @p1 AND s.BINNO <> @p2", b.MATERIALID, StorageDict.Cut(b.LINEID), b.BINNO ?? "")) > 0 ? 1 : 0;
        }

        /// <summary>1 when stock of the part is kept in the bin.</summary>
        public int ValidateBinStock(StorageBin b)
        {
            return Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM Stock WHERE MATERIALID = @p0 AND BINID = @p1", b.MATERIALID, b.BINID)) > 0 ? 1 : 0;
        }

        /// <summary>Whether bins lie in the area.</summary>
        public bool ValidateAreaByBin(string areaId)
        {
            return Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM StorageBin WHERE AREAID = @p0", areaId)) > 0;
        }

        /// <summary>Sets the in/out locks ("1"/"0") of the bins in Ids (':' or ',' separated); the count changed.</summary>
        public int BinLock(StorageBin b)
        {
            int n = 0;
            foreach (string k in StorageDict.Keys(b.Ids))
                n += DataFactory.Execute("UPDATE StorageBin SET INSTORAGELOCK = @p0, OUTSTORAGELOCK = @p1, UPDATEDATE = @p2 WHERE BINID = @p3", b.INSTORAGELOCK == "1" ? "1" : "0", b.OUTSTORAGELOCK == "1" ? "1" : "0", DateTime.Now, k);
            return n;
        }

        /// <summary>Posts the selected bins (all bins when none is selected) to SAP; Msg counts what SAP took and refused.</summary>
        public DataResult<int> SynStorageBin(string selectKey)
        {
            string[] keys = StorageDict.Keys(selectKey);
            List<StorageBin> bins = keys.Length == 0 ? EntityStore<StorageBin>.ToList(DataFactory.Query("SELECT * FROM StorageBin")) : keys.Select(k => EntityStore<StorageBin>.Get("BINID", k)).Where(x => x != null).ToList();
            return SapSync.Push(bins, b => { b.MaterialStorageBin = EntityStore<MaterialStorageBin>.Find("BINID", b.BINID); return SapStorage.Post("BIN", b.CORPCODE + "/" + b.BINNO, b); }, "库位");
        }
    }

    /// <summary>Posts records to the SAP stand-in one by one and sums up the outcome.</summary>
    internal static class SapSync
    {
        public static DataResult<int> Push<T>(List<T> items, Func<T, string> post, string what)
        {
            DataResult<int> r = new DataResult<int>();
            try
            {
                List<string> errors = items.Select(post).Where(e => e != null).ToList();
                r.Result = items.Count - errors.Count;
                r.IsSuccess = errors.Count == 0;
                r.Msg = "SAP同步" + what + "：成功" + r.Result + "条，失败" + errors.Count + "条" + (errors.Count > 0 ? "（" + string.Join("；", errors) + "）" : "");
            }
            catch (Exception ex) { r.Ex = ex; r.Msg = ex.Message; }
            return r;
        }
    }
}
