/*
 * Maintains workstations and their part relations and posts each saved or deleted workstation to
 * SAP. Fill resolves warehouse, line, plant, parts and areas from ids or codes and throws
 * ArgumentException when a required one is missing; insert and update then write the row, and
 * Lines syncs the relations and posts. A refused insert is removed again, while a refused update
 * keeps what was written and returns -1. Delete posts the delete flag for every selected
 * workstation before deleting any. The import runs Fill as its check and then inserts or updates
 * through the same methods.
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
    /// The workstations of the lines (table WorkStation) and the parts used at each
    /// (MaterialWorkStation, one relation MWID per part). A workstation number is unique on its
    /// line; every saved or deleted workstation is posted to SAP.
    /// </summary>
    public class WorkStationManageBLL
    {
        private static void Fill(WorkStation w)
        {
            Corp c = StorageDict.Corp(w.CORPID ?? w.CORPCODE);
            if (c == null) throw new ArgumentException("仓库不存在：" + (w.CORPID ?? w.CORPCODE));
            w.CORPID = c.CORPID; w.CORPCODE = c.CORPCODE; w.CORPNAME = c.CORPNAME;
            // With no LINEID the line is found by LINENO among the warehouse's lines; a line is
            // required, unlike the plant.
            Line l = string.IsNullOrEmpty(w.LINEID) ? EntityStore<Line>.Find("CORPID", c.CORPID).FirstOrDefault(x => x.LINENO == w.LINENO) : EntityStore<Line>.Get("LINEID", StorageDict.Cut(w.LINEID));
            if (l == null) throw new ArgumentException("路线不存在：" + (w.LINEID ?? w.LINENO));
            w.LINEID = l.LINEID; w.LINENO = l.LINENO; w.LINENAME = l.LINENAME;
            // The plant is optional: no match leaves the plant fields as given.
            Factory f = string.IsNullOrEmpty(w.WERKSID) ? (string.IsNullOrEmpty(w.WERKSNO) ? null : EntityStore<Factory>.Get("WerksNo", w.WERKSNO)) : EntityStore<Factory>.Get("WerksId", w.WERKSID);
            if (f != null) { w.WERKSID = f.WerksId; w.WERKSNO = f.WerksNo; w.WERKSNAME = f.WerksName; }
            foreach (MaterialWorkStation m in w.MaterialWorkStation ?? new List<MaterialWorkStation>())
            {
                // The id is tried first, then the number; import rows carry only MATERIALNO, so
                // they resolve through the second lookup.
                Material mat = EntityStore<Material>.Get("MATERIALID", m.MATERIALID ?? "") ?? EntityStore<Material>.Get("MATERIALNO", m.MATERIALNO ?? "");
                if (mat == null) throw new ArgumentException("零件不存在：" + (m.MATERIALNO ?? m.MATERIALID));
                m.MATERIALID = mat.MATERIALID; m.MATERIALNO = mat.MATERIALNO; m.MATERIALNAME = mat.MATERIALNAME; m.WERKSNO = mat.WERKSNO;
                // The area is optional and is looked up by id or by code within the warehouse; an
                // unknown code clears both area fields instead of raising an error.
                StorageArea a = string.IsNullOrEmpty(m.AREAID) ? (string.IsNullOrEmpty(m.AREACODE) ? null : EntityStore<StorageArea>.Find("CORPID", c.CORPID).FirstOrDefault(x => x.AREACODE == m.AREACODE)) : EntityStore<StorageArea>.Get("AREAID", m.AREAID);
                m.AREAID = a == null ? null : a.AREAID; m.AREACODE = a == null ? null : a.AREACODE;
                // Any value other than "1", for example "Y", becomes "0".
                m.BATSTATUS = m.BATSTATUS == "1" ? "1" : "0";
            }
            // The duplicate check runs after ids are resolved, so one part given once by id and
            // once by number is still caught.
            if ((w.MaterialWorkStation ?? new List<MaterialWorkStation>()).GroupBy(m => m.MATERIALID).Any(g => g.Count() > 1)) throw new ArgumentException("零件重复");
            w.UPDATEDATE = DateTime.Now;
        }

        /// <summary>Writes the part lines (a line without MWID is new), removes the relations in hidDeletes, posts to SAP.</summary>
        private static bool Lines(WorkStation w)
        {
            // A relation is removed only when it belongs to this workstation; its
            // MatStorageBinStation rows are deleted first.
            foreach (string mwid in StorageDict.Keys(w.hidDeletes))
            {
                DataFactory.Execute("DELETE FROM MatStorageBinStation WHERE MWID = @p0", mwid);
                DataFactory.Execute("DELETE FROM MaterialWorkStation WHERE MWID = @p0 AND WORKSTATID = @p1", mwid, w.WORKSTATID);
            }
            foreach (MaterialWorkStation m in w.MaterialWorkStation ?? new List<MaterialWorkStation>())
            {
                m.WORKSTATID = w.WORKSTATID;
                // Matching by MWID or by part keeps one relation per part: a line without MWID for
                // a part already present updates that relation instead of adding a second.
                MaterialWorkStation old = EntityStore<MaterialWorkStation>.Find("WORKSTATID", w.WORKSTATID).FirstOrDefault(x => x.MWID == m.MWID || x.MATERIALID == m.MATERIALID);
                if (old == null) { m.MWID = Guid.NewGuid().ToString(); EntityStore<MaterialWorkStation>.Insert(m); }
                else { m.MWID = old.MWID; EntityStore<MaterialWorkStation>.Update(m, "MWID"); }
            }
            // Post reloads the relations, so SAP receives the stored state, including relations
            // not sent in this request.
            return Post(w) == null;
        }

        private static string Post(WorkStation w)
        {
            w.MaterialWorkStation = EntityStore<MaterialWorkStation>.Find("WORKSTATID", w.WORKSTATID);
            // The key is warehouse code, line number and workstation number, e.g. W1/L2/010; a
            // null result means SAP accepted the post.
            return SapStorage.Post("WORKSTATION", w.CORPCODE + "/" + w.LINENO + "/" + w.WORKSTATIONNO, w);
        }

        public WorkStation WorkStationManageBLL_Get(WorkStation keys)
        {
            WorkStation w = EntityStore<WorkStation>.Get("WORKSTATID", keys.WORKSTATID);
            if (w == null) throw new KeyNotFoundException("工位不存在：" + keys.WORKSTATID);
            // Parts are sorted by number for display.
            w.MaterialWorkStation = EntityStore<MaterialWorkStation>.Find("WORKSTATID", w.WORKSTATID).OrderBy(m => m.MATERIALNO).ToList();
            return w;
        }

        /// <summary>The workstation of the line that has this number, or null.</summary>
        public WorkStation WorkStationManageBLL_CheckSame(WorkStation w)
        {
            Corp c = StorageDict.Corp(w.CORPID ?? w.CORPCODE);
            // When Cut gives no line, the line is looked up by number in the warehouse; when
            // neither yields one, the search uses an empty id.
            string line = StorageDict.Cut(w.LINEID) ?? (c == null ? null : EntityStore<Line>.Find("CORPID", c.CORPID).Where(x => x.LINENO == w.LINENO).Select(x => x.LINEID).FirstOrDefault());
            // Among equal numbers, a row with FLGDEL "0" is preferred.
            return EntityStore<WorkStation>.Find("LINEID", line ?? "").Where(x => x.WORKSTATIONNO == w.WORKSTATIONNO).OrderBy(x => x.FLGDEL == "0" ? 0 : 1).FirstOrDefault();
        }

        /// <summary>1 when saved, -1 when SAP refused it (nothing is kept), 0 when it could not be saved.</summary>
        public int WorkStationManageBLL_Insert(WorkStation w)
        {
            Fill(w);
            w.WORKSTATID = Guid.NewGuid().ToString();
            w.FLGDEL = "0";
            // The creation date equals the update date that Fill set.
            w.CREATEDATE = w.UPDATEDATE;
            EntityStore<WorkStation>.Insert(w);
            if (Lines(w)) return 1;
            // On refusal the relations and then the workstation are removed again.
            DataFactory.Execute("DELETE FROM MaterialWorkStation WHERE WORKSTATID = @p0", w.WORKSTATID);
            EntityStore<WorkStation>.Delete("WORKSTATID", new[] { w.WORKSTATID });
            return -1;
        }

        /// <summary>The PAD page saves a new workstation as the list page does.</summary>
        public int WorkStationManageBLL_PADInsert(WorkStation w)
        {
            return WorkStationManageBLL_Insert(w);
        }

        public int WorkStationManageBLL_Update(WorkStation w)
        {
            WorkStation old = EntityStore<WorkStation>.Get("WORKSTATID", w.WORKSTATID);
            // An unknown id returns 0 before Fill runs, so nothing is validated.
            if (old == null) return 0;
            Fill(w);
            // The delete flag always comes from the stored row.
            w.FLGDEL = old.FLGDEL ?? "0";
            if (w.CREATEDATE == DateTime.MinValue) w.CREATEDATE = old.CREATEDATE;
            if (string.IsNullOrEmpty(w.CREATEUSER)) w.CREATEUSER = old.CREATEUSER;
            EntityStore<WorkStation>.Update(w, "WORKSTATID");
            // On -1 the updated row and relations remain written.
            return Lines(w) ? 1 : -1;
        }

        /// <summary>Deletes the selected workstations with their parts: -5 when stock uses one, -1 when SAP refused one (nothing deleted).</summary>
        public int WorkStationManageBLL_Delete(string selectKey)
        {
            // Unknown keys are dropped; when none remain, 0 is returned.
            List<WorkStation> list = StorageDict.Keys(selectKey).Select(k => EntityStore<WorkStation>.Get("WORKSTATID", k)).Where(w => w != null).ToList();
            if (list.Count == 0) return 0;
            // Stock on any selected workstation blocks all of them before anything is posted.
            if (list.Any(w => Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM Stock WHERE WORKSTATIONID = @p0", w.WORKSTATID)) > 0)) return -5;
            foreach (WorkStation w in list)
            {
                // The loop stops at the first refusal; workstations posted before it stay posted
                // while nothing is deleted locally.
                w.FLGDEL = "1";
                if (Post(w) != null) return -1;
            }
            foreach (WorkStation w in list)
            {
                // Child rows go first: bin-station rows through their relation's MWID, then the
                // relations, then the workstations.
                DataFactory.Execute("DELETE FROM MatStorageBinStation WHERE MWID IN (SELECT MWID FROM MaterialWorkStation WHERE WORKSTATID = @p0)", w.WORKSTATID);
                DataFactory.Execute("DELETE FROM MaterialWorkStation WHERE WORKSTATID = @p0", w.WORKSTATID);
            }
            return EntityStore<WorkStation>.Delete("WORKSTATID", list.Select(w => w.WORKSTATID));
        }

        public DataPage WorkStationManageBLL_GetList(WorkStation filter, DataPage page)
        {
            // Sorted by warehouse, line, ORDERINDEX and then number.
            return EntityStore<WorkStation>.Page(filter, page, "CORPCODE, LINENO, ORDERINDEX, WORKSTATIONNO");
        }

        /// <summary>One row per part of each workstation (a workstation without parts gives one row), as the import reads it.</summary>
        public DataTable WorkStationManageBLL_GetExportData(WorkStation filter)
        {
            List<object> args = new List<object>();
            // The LEFT JOIN keeps workstations without parts as one row with empty part columns;
            // Where appends the filter conditions and fills args.
            return DataFactory.Query("SELECT t.WORKSTATID, t.WORKSTATIONNO, t.CORPCODE, t.LINENO, t.ORDERINDEX, t.WERKSNO, m.MATERIALNO, m.AREACODE, m.CONSUMETIME, m.SXWZ, m.BATSTATUS FROM WorkStation t LEFT JOIN MaterialWorkStation m ON m.WORKSTATID = t.WORKSTATID"
                + EntityStore<WorkStation>.Where(filter, args) + " ORDER BY t.CORPCODE, t.LINENO, t.ORDERINDEX, t.WORKSTATIONNO, m.MATERIALNO", args.ToArray());
        }

        /// <summary>Rows name warehouse, line, plant, part and area by code; a workstation number on the line is updated, a part given is added to it.</summary>
        public DataResult<ImportMessage> WorkStationManageBLL_GetImportData(List<WorkStation> rows)
        {
            // Turns a flat import row's part columns into at most one relation line.
            Func<WorkStation, WorkStation> prepare = w =>
            {
                w.MaterialWorkStation = string.IsNullOrEmpty(w.MATERIALNO) ? new List<MaterialWorkStation>()
                    : new List<MaterialWorkStation>() { new MaterialWorkStation() { MATERIALNO = w.MATERIALNO, AREACODE = w.AREACODE, CONSUMETIME = w.CONSUMETIME, SXWZ = w.SXWZ, BATSTATUS = w.BATSTATUS } };
                return w;
            };
            return StorageDict.Import(rows, w =>
            {
                if (string.IsNullOrEmpty(w.WORKSTATIONNO)) return "工位不能为空";
                // Fill runs during the check, so the ids it resolves are in place when the save
                // step runs.
                try { Fill(prepare(w)); } catch (ArgumentException ex) { return ex.Message; }
                return null;
            }, w =>
            {
                // True reports an insert and false an update; since Lines removes relations only
                // through hidDeletes, the workstation's other parts stay and the row's single part
                // is added or updated.
                WorkStation old = WorkStationManageBLL_CheckSame(w);
                if (old == null) { WorkStationManageBLL_Insert(w); return true; }
                w.WORKSTATID = old.WORKSTATID;
                WorkStationManageBLL_Update(w);
                return false;
            });
        }

        /// <summary>Whether bins lie in the area (the workstation page checks the area of a part).</summary>
        public bool StorageBinManageBLL_CheckdArea(string areaId)
        {
            // True when any bin has this AREAID.
            return new StorageBinBLL().ValidateAreaByBin(areaId);
        }

        /// <summary>Whether the part relation is free to remove: no cargo types kept for it.</summary>
        public bool WorkStationManageBLL_CheckMWID(string mwid)
        {
            // True only when no MatStorageBinStation row references the relation.
            return Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM MatStorageBinStation WHERE MWID = @p0", mwid)) == 0;
        }

        /// <summary>Posts the selected workstations (all when none is selected) to SAP.</summary>
        public DataResult<int> WorkStationManageBLL_SapSyn(string selectKey)
        {
            string[] keys = StorageDict.Keys(selectKey);
            // An empty selection takes every row, whatever its delete flag; unknown keys are
            // dropped.
            List<WorkStation> list = keys.Length == 0 ? EntityStore<WorkStation>.ToList(DataFactory.Query("SELECT * FROM WorkStation")) : keys.Select(k => EntityStore<WorkStation>.Get("WORKSTATID", k)).Where(x => x != null).ToList();
            // Each workstation's relations are reloaded by Post, and every null result counts as a
            // success.
            return SapSync.Push(list, Post, "工位");
        }
    }
}
