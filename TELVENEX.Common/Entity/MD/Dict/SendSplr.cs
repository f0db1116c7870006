/*
 * Holds one carrier row with its truck, contact and company fields. The audit dates exist twice,
 * as a DateTime and as a string, and the two are independent properties.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A carrier (承运商).</summary>
    [Serializable]
    public class SendSplr
    {
        public string SENDSPLRID { get; set; }
        public string SENDSPLRNO { get; set; }
        public string SENDSPLR { get; set; }
        public string TRUCKNO { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string CONTACTTEL { get; set; }
        /// <summary>
        /// TRANSCAPACITY is an int, while SendPlan keeps ACTTRANSCAPACITY as a string, so comparing
        /// the two needs a parse.
        /// </summary>
        public int TRANSCAPACITY { get; set; }
        public string REMARK { get; set; }
        public string CREATEUSER { get; set; }
        public string CREATEUSERNAME { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string CREATEDATEString { get; set; }
        public string UPDATEUSER { get; set; }
        public string UPDATEUSERNAME { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string UPDATEDATEString { get; set; }
        public string FLGDEL { get; set; }
    }
}
