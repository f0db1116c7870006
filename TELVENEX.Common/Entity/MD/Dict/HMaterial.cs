/*
 * Holds one in-house part with its own id and the part's id, number and name. For each linked send
 * place, utensil and warehouse it also holds both the id and the number or name.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>An in-house made part (自制件零件).</summary>
    [Serializable]
    public class HMaterial
    {
        public string HMATERIALID { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        /// <summary>
        /// UTENSILNO and SENDPLACENO are independent properties, apart from the matching ids and
        /// names further down.
        /// </summary>
        public string UTENSILNO { get; set; }
        /// <summary>
        /// CONTENT is an int and reads 0 when unset.
        /// </summary>
        public int CONTENT { get; set; }
        public string SENDPLACENO { get; set; }
        public string WERKSNO { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string CORPCODE { get; set; }
        public string SENDPLACEID { get; set; }
        public string SENDPLACENAME { get; set; }
        public string UTENSILID { get; set; }
        public string UTENSILNAME { get; set; }
        public string REMARK { get; set; }
        public string FLGDEL { get; set; }
        public string CREATEUSER { get; set; }
        public string CREATEUSERNAME { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public string UPDATEUSERNAME { get; set; }
        public DateTime UPDATEDATE { get; set; }
    }
}
