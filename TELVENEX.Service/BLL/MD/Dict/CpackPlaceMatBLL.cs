/*
 * Manages part-to-station relations, each naming a part, a repacking station and a target
 * warehouse (LOCCORPID). Resolve copies names from the part, station and warehouses. FromSap reads
 * the W/F packaging and vendor from SapWarehouse and returns a negative code when data is lacking.
 * OnStation keeps a part on a station at most once. Add and import run all three; modify keeps the
 * stored SAP fields; the SAP sync re-runs FromSap on every stored relation.
 */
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
    /// Parts assigned to repacking stations (table CpackPlaceMat). A new relation needs the part's
    /// W/F packaging segments and a valid vendor in SAP R/3 (stand-in SapWarehouse), which it copies;
    /// a part is on a station once.
    /// </summary>
    public class CpackPlaceMatBLL
    {
        /// <summary>
        /// Indexed by the negated FromSap codes (-1 → 1, -2 → 2, -3 → 3), while index 4 is the
        /// same-station text. Index 0 is not used by this class.
        /// </summary>
        private static readonly string[] Texts = { "处理失败！", "R3未维护W,F段数据", "有效期内R3中未维护供应商信息", "R3未维护供应商信息", "同一零件号不能维护到一个转换包装台" };

        public CpackPlaceMat GetCpackPlaceMatInfo(CpackPlaceMat keyOnly)
        {
            CpackPlaceMat m = EntityStore<CpackPlaceMat>.Get("CPACKPLACEMATID", keyOnly.CPACKPLACEMATID);
            if (m == null) throw new KeyNotFoundException("转换包装台零件关系不存在：" + keyOnly.CPACKPLACEMATID);
            return m;
        }

        /// <summary>The station of that id (an empty one when there is none).</summary>
        public CpackPlace GetCpackPlaceInfo(string cpackPlaceId)
        {
            // A null or unknown id gives an empty CpackPlace rather than null.
            return (string.IsNullOrEmpty(cpackPlaceId) ? null : EntityStore<CpackPlace>.Get("CPACKPLACEID", cpackPlaceId)) ?? new CpackPlace();
        }

        /// <summary>Fills part, station and warehouses from their ids; 0 when one is missing.</summary>
        private static int Resolve(CpackPlaceMat m)
        {
            Material mat = string.IsNullOrEmpty(m.MATERIALID) ? null : EntityStore<Material>.Get("MATERIALID", m.MATERIALID);
            CpackPlace place = string.IsNullOrEmpty(m.CPACKPLACEID) ? null : EntityStore<CpackPlace>.Get("CPACKPLACEID", m.CPACKPLACEID);
            Corp loc = string.IsNullOrEmpty(m.LOCCORPID) ? null : EntityStore<Corp>.Get("CORPID", m.LOCCORPID);
            // Any missing part, station or target warehouse gives 0 before anything is copied.
            if (mat == null || place == null || loc == null) return 0;
            // The station's own warehouse fills the OLD… fields; an unknown one leaves them null
            // through an empty Corp.
            Corp old = EntityStore<Corp>.Get("CORPID", place.CORPID) ?? new Corp();
            m.MATERIALNO = mat.MATERIALNO; m.MATERIALNAME = mat.MATERIALNAME; m.WERKSID = mat.WERKSID; m.WERKSNO = mat.WERKSNO; m.WERKSNAME = mat.WERKSNAME;
            m.MATSORTID = mat.MATSORTID; m.MATSORTNO = mat.MATSORTNO; m.SORTNAME = mat.SORTNAME;
            m.CPACKPLACENO = place.CPACKPLACENO; m.CPACKPLACENAME = place.CPACKPLACENAME; m.CPACKPLACECORP = place.CORPID;
            m.OLDCOPRID = old.CORPID; m.OLDCOPRCODE = old.CORPCODE; m.OLDCOPRNAME = old.CORPNAME;
            m.LOCCORPCODE = loc.CORPCODE; m.LOCCORPNAME = loc.CORPNAME;
            return 1;
        }

        /// <summary>Copies the W/F segments and the valid vendor from SAP: 1, or -1 no W/F data, -3 no vendor, -2 none valid today.</summary>
        private static int FromSap(CpackPlaceMat m)
        {
            // Needs MATERIALNO and WERKSNO, which Resolve fills.
            DataTable pack = SapWarehouse.ReadPackaging(m.MATERIALNO, m.WERKSNO);
            if (pack.Rows.Count == 0) return -1;
            // The unrestricted vendor read is checked first (-3), then the read with true (-2),
            // whose first row supplies LIFNR.
            if (SapWarehouse.ReadVendors(m.MATERIALNO, m.WERKSNO, false).Rows.Count == 0) return -3;
            DataTable valid = SapWarehouse.ReadVendors(m.MATERIALNO, m.WERKSNO, true);
            if (valid.Rows.Count == 0) return -2;
            DataRow p = pack.Rows[0];
            // Only the first packaging row is used, and a DBNull content becomes 0.
            m.WCONTENT = p["WCONTENT"] == DBNull.Value ? 0 : Convert.ToInt32(p["WCONTENT"]); m.WPACKAGETYPE = p["WPACKAGETYPE"] as string;
            m.FCONTENT = p["FCONTENT"] == DBNull.Value ? 0 : Convert.ToInt32(p["FCONTENT"]); m.FPACKAGETYPE = p["FPACKAGETYPE"] as string;
            m.LIFNR = valid.Rows[0]["LIFNR"] as string;
            return 1;
        }

        private static bool OnStation(CpackPlaceMat m)
        {
            // With (@p2 IS NULL OR …), a relation with no key compares against every row of the
            // part and station.
            return Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM CpackPlaceMat WHERE MATERIALID = @p0 AND CPACKPLACEID = @p1 AND (@p2 IS NULL OR CPACKPLACEMATID <> @p2)",
                m.MATERIALID, m.CPACKPLACEID, string.IsNullOrEmpty(m.CPACKPLACEMATID) ? null : m.CPACKPLACEMATID)) > 0;
        }

        /// <summary>1 saved; 0 part, station or target warehouse missing; -1/-2/-3 SAP data missing; -4 the part is on the station already.</summary>
        public int CpackPlaceMatAdd(CpackPlaceMat m)
        {
            // Clearing the key makes OnStation compare against all relations of the part and
            // station.
            m.CPACKPLACEMATID = null;
            // Resolve runs first because OnStation and FromSap need the filled IDs and numbers.
            if (Resolve(m) == 0) return 0;
            // The duplicate check comes before the SAP reads.
            if (OnStation(m)) return -4;
            int sap = FromSap(m);
            // The negative SAP code is passed through unchanged.
            if (sap != 1) return sap;
            WarehouseDictRows.Save(m, "CPACKPLACEMATID");
            return 1;
        }

        /// <summary>1 saved; 0 missing data; -3 the same relation exists; -4 the part is on the station already.</summary>
        public int CpackPlaceMatModify(CpackPlaceMat m)
        {
            CpackPlaceMat old = EntityStore<CpackPlaceMat>.Get("CPACKPLACEMATID", m.CPACKPLACEMATID ?? "");
            if (old == null || Resolve(m) == 0) return 0;
            // A relation with the same part, station and target warehouse reports -3 before the
            // broader part-and-station test of OnStation.
            if (Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM CpackPlaceMat WHERE MATERIALID = @p0 AND CPACKPLACEID = @p1 AND LOCCORPID = @p2 AND CPACKPLACEMATID <> @p3", m.MATERIALID, m.CPACKPLACEID, m.LOCCORPID, m.CPACKPLACEMATID)) > 0) return -3;
            if (OnStation(m)) return -4;
            // No SAP read on modify: the W/F fields and vendor are kept from the stored row.
            m.WCONTENT = old.WCONTENT; m.WPACKAGETYPE = old.WPACKAGETYPE; m.FCONTENT = old.FCONTENT; m.FPACKAGETYPE = old.FPACKAGETYPE; m.LIFNR = old.LIFNR;
            WarehouseDictRows.Save(m, "CPACKPLACEMATID");
            return 1;
        }

        public DataResult<int> CpackPlaceMatDelete(List<string> keys)
        {
            int n = EntityStore<CpackPlaceMat>.Delete("CPACKPLACEMATID", keys);
            // A count of 0 covers both an empty selection and keys with no stored row.
            return new DataResult<int>() { IsSuccess = n > 0, Result = n, Msg = n > 0 ? "删除成功" + n + "条" : "请选择要删除的记录" };
        }

        public DataPage GetCpackPlaceMatList(CpackPlaceMat filter, DataPage page)
        {
            return EntityStore<CpackPlaceMat>.Page(filter, page, "t.CPACKPLACENO, t.MATERIALNO");
        }

        public DataTable GetCpackPlaceMatForExcel(CpackPlaceMat filter)
        {
            return WarehouseDictRows.Export(filter, "CPACKPLACEMATID", "t.CPACKPLACENO, t.MATERIALNO");
        }

        /// <summary>Rows keyed by part, plant, station, its warehouse and the target warehouse; each checked as an add is.</summary>
        public DataResult<ImportMessage> ImportCpackPlaceMat(List<CpackPlaceMat> rows)
        {
            return WarehouseDictRows.Import(rows, "CPACKPLACEMATID",
                m =>
                {
                    // All four lookups run first, so errors are reported in the order part,
                    // station, target.
                    Material mat = WarehouseDictRows.FindBy<Material>("MATERIALNO", m.MATERIALNO ?? "", "WERKSNO", m.WERKSNO ?? "");
                    Corp old = WarehouseDictRows.FindBy<Corp>("CORPCODE", m.OLDCOPRCODE ?? "");
                    // The station is searched within the original warehouse named by OLDCOPRCODE;
                    // an unknown warehouse gives no station.
                    CpackPlace place = old == null ? null : WarehouseDictRows.FindBy<CpackPlace>("CPACKPLACENO", m.CPACKPLACENO ?? "", "CORPID", old.CORPID);
                    Corp loc = WarehouseDictRows.FindBy<Corp>("CORPCODE", m.LOCCORPCODE ?? "");
                    if (mat == null) return "零件不存在";
                    if (place == null) return "原仓库下转换包装台不存在";
                    if (loc == null) return "目标仓库不存在";
                    m.MATERIALID = mat.MATERIALID; m.CPACKPLACEID = place.CPACKPLACEID; m.LOCCORPID = loc.CORPID;
                    // Cannot return 0 here, since the part, station and target were all found.
                    Resolve(m);
                    int sap = FromSap(m);
                    // Maps -1, -2 and -3 to Texts[1], Texts[2] and Texts[3].
                    if (sap != 1) return Texts[-sap];
                    CpackPlaceMat same = Find(m);
                    // An existing relation with the same part, station and target supplies its
                    // key, so OnStation skips it. Only a relation to another target warehouse is
                    // then reported.
                    m.CPACKPLACEMATID = same == null ? null : same.CPACKPLACEMATID;
                    return OnStation(m) ? Texts[4] : null;
                },
                Find);
        }

        private static CpackPlaceMat Find(CpackPlaceMat m)
        {
            // Matches on part, station and target warehouse together.
            return WarehouseDictRows.FindBy<CpackPlaceMat>("MATERIALID", m.MATERIALID, "CPACKPLACEID", m.CPACKPLACEID, "LOCCORPID", m.LOCCORPID);
        }

        /// <summary>Refreshes the W/F segments and vendor of every relation from SAP; relations SAP lacks data for stay as they are.</summary>
        public DataResult<int> CpackPlaceMatSapSyn()
        {
            int n = 0, skipped = 0;
            foreach (CpackPlaceMat m in EntityStore<CpackPlaceMat>.ToList(DataFactory.Query("SELECT * FROM CpackPlaceMat")))
            {
                // A relation that FromSap cannot fill keeps its stored data and counts as skipped.
                if (FromSap(m) != 1) { skipped++; continue; }
                WarehouseDictRows.Save(m, "CPACKPLACEMATID");
                n++;
            }
            // IsSuccess is true even when every relation was skipped.
            return new DataResult<int>() { IsSuccess = true, Result = n, Msg = "SAP同步完成，更新" + n + "条" + (skipped > 0 ? "，" + skipped + "条在SAP中无有效数据未更新" : "") };
        }
    }
}
