/*
 * Holds one storage-bin row plus the parts kept in it. MaterialStorageBin is a list of rows that
 * each carry BINID, so a bin and its parts travel as one object when serialized. Line, plant,
 * area, cargo type and company repeat as ID, number and name strings, and the four lock flags and
 * LOCKFLAG are independent strings.
 */
using System;
using System.Collections.Generic;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A storage bin (库位); the lock flags are "1" or "0".</summary>
    [Serializable]
    public class StorageBin
    {
        public string BINID { get; set; }
        public string BINNO { get; set; }
        public string BINNAME { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string CORPCODE { get; set; }
        public string LINEID { get; set; }
        public string LINENO { get; set; }
        public string LINENAME { get; set; }
        /// <summary>
        /// An int ordering value that reads 0 when unset.
        /// </summary>
        public int BINORDERINDEX { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSNAME { get; set; }
        public string AREAID { get; set; }
        public string AREACODE { get; set; }
        public string AREANAME { get; set; }
        public string CARGOTYPEID { get; set; }
        public string CARGOTYPECODE { get; set; }
        public string CARGOTYPE { get; set; }
        public string INSTORAGELOCK { get; set; }
        public string OUTSTORAGELOCK { get; set; }
        public string INLOCK { get; set; }
        public string OUTLOCK { get; set; }
        public string LASTMATERIALNO { get; set; }
        public string FLGDEL { get; set; }
        public string LOCKFLAG { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string CREATEUSERID { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
        /// <summary>
        /// Null until assigned, so code that loops over it must check for null first; an empty list
        /// and null are different states.
        /// </summary>
        public List<MaterialStorageBin> MaterialStorageBin { get; set; }
        public string TYPEFLAG { get; set; }
        public string Ids { get; set; }
    }
}
