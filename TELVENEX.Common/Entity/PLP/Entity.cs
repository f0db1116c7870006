/*
 * Serializable records for returned goods, returns into a bin and SAP posting differences. They
 * hold only auto-properties, with no validation and no shared base. Strings start null, the int at
 * 0 and each DateTime at DateTime.MinValue, so an unset int or DateTime cannot be told from one
 * set to its default.
 */
using System;

namespace TELVENEX.PLP.Entity
{
    /// <summary>A returned-goods record (退货信息).</summary>
    [Serializable]
    public class ReturnSearchInfo
    {
        /// <summary>
        /// The material and corp ID, number and name fields are independent strings, and nothing
        /// here keeps them pointing at the same record.
        /// </summary>
        public string ID { get; set; }
        public string MATHU { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }
        public string MOTOCODE { get; set; }
        public string RETURNBATCH { get; set; }
        public string BINNO { get; set; }
        public string BINID { get; set; }
        public string BINNAME { get; set; }
        public string CORPCODE { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        /// <summary>
        /// MATCOUNT is a string, while BuildReturnBinInfo.MatCount is an int, so moving a count
        /// between the two needs a parse.
        /// </summary>
        public string MATCOUNT { get; set; }
        public string BATCH { get; set; }
        public string DYNAMICSTATUS { get; set; }
        public string PRORETURNREASON { get; set; }
        public string USERDES { get; set; }
        public string CREATEDATE { get; set; }
        /// <summary>
        /// CREATEDATEBEGIN and CREATEDATEEND sit beside the row's CREATEDATE, so one instance can
        /// carry either a row or a date-range search; no date format is fixed here.
        /// </summary>
        public string CREATEDATEBEGIN { get; set; }
        public string CREATEDATEEND { get; set; }
        public string CREATEUSER { get; set; }
    }

    /// <summary>A return of a material back into a bin (备货库退 / 厂内退).</summary>
    [Serializable]
    public class BuildReturnBinInfo
    {
        public string NoKind { get; set; }
        public string StockInfoID { get; set; }
        public string JBarCode { get; set; }
        public string MaterialNo { get; set; }
        public string MaterialID { get; set; }
        public string MotorCode { get; set; }
        public string CorpID { get; set; }
        public string CorpNo { get; set; }
        public string WerksID { get; set; }
        public string WerksNo { get; set; }
        public string WorkStationID { get; set; }
        public string WorkStationNo { get; set; }
        public string BinID { get; set; }
        public string BinNO { get; set; }
        public string ReturnReason { get; set; }
        public string ReturnReasonDes { get; set; }
        public string Batch { get; set; }
        public int MatCount { get; set; }
        public string IsCheckLoc { get; set; }
    }

    /// <summary>A posting difference with SAP (R3) or the finance interface.</summary>
    [Serializable]
    public class CWDiffDeal
    {
        public string OPERATESAPID { get; set; }
        public string MATHU { get; set; }
        public string MATERIALNO { get; set; }
        public string PNUMBER { get; set; }
        /// <summary>
        /// OPERATESAPTIME and LASTOPERATESAPTIME cannot be null and hold DateTime.MinValue until
        /// set, while LASTTIMESTR, STARTTIME and ENDTIME are plain strings with no tie to them.
        /// </summary>
        public DateTime OPERATESAPTIME { get; set; }
        public string OPERATETYPE { get; set; }
        public string SAPMSG { get; set; }
        public string LASTTIMESTR { get; set; }
        public DateTime LASTOPERATESAPTIME { get; set; }
        public string OPERATESAPUSER { get; set; }
        public string STARTTIME { get; set; }
        public string ENDTIME { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }
        public string CORPCODE { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string CREATEUSER { get; set; }
        public string FirstInFlag { get; set; }
        public string ISOK { get; set; }
    }
}
