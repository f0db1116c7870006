using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.PLP.BLL.Bus;
using TELVENEX.PLP.Entity.Print;
using TELVENEX.Service.Data;

namespace TELVENEX.PLP.BLL.Print
{
    /// <summary>
    /// C-pack picking forms (领料单): picking demands (CpackMatInfo) not yet on a form are bound to a
    /// new form (CPACKFORMID) and printed.
    /// </summary>
    public class PrintCpackMatBLL
    {
        private static string[] Keys(string ids) { return (ids ?? "").Split(':').Where(x => x != "").ToArray(); }

        /// <summary>One page of the open demands by C-pack place, preparing warehouse, line, part and plant.</summary>
        public DataResult<DataPage> GetPrintCpackMat(CpackMatInfo f, DataPage page)
        {
            DataResult<DataPage> r = new DataResult<DataPage>();
            try
            {
                CpackMatInfo filter = new CpackMatInfo { PREPARECORPCODE = f.PREPARECORPCODE, LINENO = f.LINENO, MATERIALNO = f.MATERIALNO, WERKSNO = f.WERKSNO, OLDCORPCODE = f.OLDCORPCODE, REQUESTCORPCODE = f.REQUESTCORPCODE };
                r.Result = EntityStore<CpackMatInfo>.Page(filter, page, "t.REQUESTTIME, t.CPREQUESTID", "AND (t.CPACKFORMID IS NULL OR t.CPACKFORMID = '') AND (@p0 IS NULL OR @p0 = '' OR t.CPACKPLACEID = @p0)", f.CPACKPLACEID);
                r.IsSuccess = true;
            }
            catch (Exception ex) { r.Ex = ex; }
            return r;
        }

        /// <summary>The printing user and the applicant: the signed-in user.</summary>
        public CpackMatInfo GetAsnInfo()
        {
            string user = RequestBLL.User();
            return new CpackMatInfo { PRINTUSERNO = user, CPUSERNO = user };
        }

        /// <summary>A new picking form id (CP + time) for the preparing warehouse and line.</summary>
        public DataResult<string> CreateCpackFormMat(string prepareCorpCode, string lineNo)
        {
            return new DataResult<string> { Result = "CP" + DateTime.Now.ToString("yyyyMMddHHmmssfff"), IsSuccess = true };
        }

        /// <summary>Binds the demands (ids ':'-joined) to the form; Ex when one is missing or already on a form.</summary>
        public DataResult<bool> BindDemandWithCpackform(string cpackformid, string cpackPlaceId, string ids, string oldCorpId)
        {
            DataResult<bool> r = new DataResult<bool>();
            string[] keys = Keys(ids);
            if (keys.Length == 0) { r.Ex = new ArgumentException("请选择领料需求"); return r; }
            foreach (string k in keys)
            {
                CpackMatInfo d = EntityStore<CpackMatInfo>.Get("CPREQUESTID", k);
                if (d == null || !string.IsNullOrEmpty(d.CPACKFORMID)) { r.Ex = new InvalidOperationException("领料需求已生成领料单或不存在：" + (d == null ? k : d.MATERIALNO)); return r; }
            }
            foreach (string k in keys)
                DataFactory.Execute("UPDATE CpackMatInfo SET CPACKFORMID = @p1, CPACKPLACEID = COALESCE(NULLIF(@p2,''), CPACKPLACEID), PRINTDATE = @p3, PRINTUSERNO = @p4 WHERE CPREQUESTID = @p0",
                    k, cpackformid, cpackPlaceId, DateTime.Now.ToString("yyyy-MM-dd HH:mm"), RequestBLL.User());
            r.Result = r.IsSuccess = true;
            return r;
        }

        /// <summary>The demands (ids ':'-joined) to print, in request order.</summary>
        public List<CpackMatInfo> GetCpackList(string ids)
        {
            return Keys(ids).Select(k => EntityStore<CpackMatInfo>.Get("CPREQUESTID", k)).Where(d => d != null).OrderBy(d => d.REQUESTTIME).ToList();
        }

        /// <summary>The C-pack places not deleted (combo boxes).</summary>
        public DataTable PrintCpackMat_GetPlaces()
        {
            return DataFactory.Query("SELECT CPACKPLACEID, CPACKPLACENO FROM CpackPlace WHERE COALESCE(FLGDEL,'0') <> '1' ORDER BY CPACKPLACENO");
        }
    }
}
