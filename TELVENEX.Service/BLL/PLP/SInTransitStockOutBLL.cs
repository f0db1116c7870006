using System.Collections.Generic;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.Service.Data;
using TELVENEX.ServicesAgent;

namespace TELVENEX.PLP.BLL.Bus
{
    /// <summary>In-transit goods-out (在途出库): a label in stock is booked out (Stock.INOROUT = "2").</summary>
    public class SInTransitStockOutBLL
    {
        /// <summary>The error of booking the label out, or null when it was booked out.</summary>
        private static string Out(string mathu)
        {
            if (string.IsNullOrEmpty(mathu)) return "条码不能为空";
            Stock s = EntityStore<Stock>.Get("MATHU", mathu);
            if (s == null) return "条码不存在：" + mathu;
            if (s.INOROUT == "2") return "条码已出库：" + mathu;
            DataFactory.Execute("UPDATE Stock SET INOROUT = '2' WHERE STOCKINFOID = @p0", s.STOCKINFOID);
            return null;
        }

        /// <summary>Books one scanned label out; msg is empty on success.</summary>
        public PublicModel<Stock> SINTRANSITSTOCKOUT(Stock stock)
        {
            string err = Out(stock.MATHU);
            return new PublicModel<Stock> { result = err == null, msg = err ?? "" };
        }

        /// <summary>Books the imported labels out; a failed row is reported by its 1-based position.</summary>
        public DataResult<ImportMessage> SINTRANSITSTOCKOUTBYEXCEL(List<Stock> list)
        {
            DataResult<ImportMessage> r = new DataResult<ImportMessage> { Result = new ImportMessage() };
            for (int i = 0; i < list.Count; i++)
            {
                string err = Out(list[i].MATHU);
                if (err == null) r.Result.updateNum++;
                else { r.Result.failureNum++; r.Result.Errors.Add(new RowError { Key = i + 1, Value = err }); }
            }
            r.IsSuccess = r.Result.failureNum == 0;
            r.MsgCode = "在途出库完成";
            return r;
        }
    }
}
