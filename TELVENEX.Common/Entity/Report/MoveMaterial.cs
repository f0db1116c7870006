/*
 * Carries one stock move and the fields of the move search. Location data comes in pairs: the
 * plain LINE, CORP and WERKS members and OLDBIN give the side before the move, and the
 * NEW-prefixed members give the side after. Each pair comes with ID, NO or CODE, and NAME
 * variants. All members are strings, so nothing here checks that the two sides differ or that IDs
 * and numbers match.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>A stock move, and the move search (MoveMaterialModel).</summary>
    [Serializable]
    public class MoveMaterialInfo
    {
        public string ID { get; set; }
        public string MATHU { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }
        public string LINEID { get; set; }
        public string LINENO { get; set; }
        public string LINENAME { get; set; }
        /// <summary>
        /// NEWLINEID, NEWLINENO and NEWLINENAME mirror LINEID, LINENO and LINENAME. They are
        /// independent strings, so setting the ID does not update the number or the name.
        /// </summary>
        public string NEWLINEID { get; set; }
        public string NEWLINENO { get; set; }
        public string NEWLINENAME { get; set; }
        public string OLDBINID { get; set; }
        public string OLDBINNO { get; set; }
        public string OLDBINNAME { get; set; }
        public string NEWBINID { get; set; }
        public string NEWBINNO { get; set; }
        public string NEWBINNAME { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string NEWCORPID { get; set; }
        public string NEWCORPCODE { get; set; }
        public string NEWCORPNAME { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSNAME { get; set; }
        public string NEWWERKSID { get; set; }
        public string NEWWERKSNO { get; set; }
        public string NEWWERKSNAME { get; set; }
        public string MATCOUNT { get; set; }
        public string CREATEUSER { get; set; }
        public string USERDES { get; set; }
        public string CREATEDATE { get; set; }
        /// <summary>
        /// CREATEDATEBEGIN and CREATEDATEEND bound the search on CREATEDATE. All three are text
        /// with no enforced format.
        /// </summary>
        public string CREATEDATEBEGIN { get; set; }
        public string CREATEDATEEND { get; set; }
        public string DYNAMICSTATUS { get; set; }
    }
}
