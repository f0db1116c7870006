using System;
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.ServicesAgent;

namespace TELVENEX.PLP.BLL.Bus
{
    /// <summary>
    /// Boxing of goods-box lists (集配管理装箱信息, GoodsBoxController): a scanned list number must be a
    /// printed goods-box summary slip (PrintGoodsBoxInfo) not yet boxed; saving marks the lists boxed.
    /// </summary>
    public class GoodsBoxBLL
    {
        private static string Problem(DataTable dt, string no)
        {
            if (string.IsNullOrEmpty(no)) return "料箱清单号不能为空";
            if (dt.Rows.Count == 0) return "料箱清单不存在：" + no;
            if (dt.Rows[0]["BOXFLAG"].ToString() == "1") return "料箱清单已装箱：" + no;
            return null;
        }

        private static DataTable Find(string no)
        {
            return DataFactory.Query("SELECT GETMATERIALSNO, PRINTFLG, PRINTUSER, PRINTDATE, BOXFLAG, BOXUSER, BOXDATE FROM PrintGoodsBoxInfo WHERE GETMATERIALSNO = @p0", no ?? "");
        }

        /// <summary>The list of number JB, when it can be boxed (result true); msg tells why not.</summary>
        public PublicModel<GoodsboxInfo> GoodsBox_CheckGoodsBox(string JB)
        {
            DataTable dt = Find(JB);
            string problem = Problem(dt, JB);
            return new PublicModel<GoodsboxInfo>() { result = problem == null, msg = problem ?? "", dt = dt, ReturnModel = problem == null ? new GoodsboxInfo() { GETMATERIALSNO = JB } : null };
        }

        /// <summary>Marks the lists boxed, all or none: Errors names each list (by row) that cannot be boxed.</summary>
        public DataResult<ImportMessage> GoodsBox_SaveGoodsBox(List<GoodsBoxForm> forms)
        {
            DataResult<ImportMessage> result = new DataResult<ImportMessage>() { Result = new ImportMessage() };
            HashSet<string> seen = new HashSet<string>();
            for (int i = 0; i < forms.Count; i++)
            {
                string no = forms[i].GETMATERIALSNO, problem = seen.Add(no ?? "") ? Problem(Find(no), no) : "料箱清单重复：" + no;
                if (problem != null) result.Result.Errors.Add(new RowError() { Key = i + 1, Value = problem });
            }
            if (forms.Count == 0) result.Result.Errors.Add(new RowError() { Key = 0, Value = "没有要保存的料箱清单" });
            result.Result.failureNum = result.Result.Errors.Count;
            result.IsSuccess = result.Result.failureNum == 0;
            result.Msg = string.Join("；", result.Result.Errors.ConvertAll(e => e.Value));
            if (!result.IsSuccess) return result;
            foreach (GoodsBoxForm f in forms)
                DataFactory.Execute("UPDATE PrintGoodsBoxInfo SET BOXFLAG = '1', BOXUSER = @p1, BOXDATE = @p2 WHERE GETMATERIALSNO = @p0", f.GETMATERIALSNO, AccountController.GetLoginInfo().UserName, DateTime.Now);
            result.Result.updateNum = forms.Count;
            return result;
        }
    }
}
