/*
 * Holds one workstation row plus two child lists: MaterialWorkStation rows, which carry
 * WORKSTATID, and a list of MatStorageBinStation. Line, plant, area, cargo type and company repeat
 * as ID, number and name strings. MATERIALID, MWID and BATSTATUS also appear on
 * MaterialWorkStation, where nothing keeps them equal.
 */
using System;
using System.Collections.Generic;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A workstation (工位) with the parts placed at it.</summary>
    [Serializable]
    public class WorkStation
    {
        public string WORKSTATID { get; set; }
        public string WORKSTATIONNO { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string CORPCODE { get; set; }
        public string LINEID { get; set; }
        public string LINENO { get; set; }
        public string LINENAME { get; set; }
        public int ORDERINDEX { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSNAME { get; set; }
        public string CARGOTYPEID { get; set; }
        public string CARGOTYPECODE { get; set; }
        public string CARGOTYPE { get; set; }
        public string AREAID { get; set; }
        public string AREACODE { get; set; }
        public string AREANAME { get; set; }
        /// <summary>
        /// LAYEROFHIGH and ORDERINDEX are ints, so each reads 0 when unset.
        /// </summary>
        public int LAYEROFHIGH { get; set; }
        public int CONSUMETIME { get; set; }
        public string SXWZ { get; set; }
        public string FLGDEL { get; set; }
        public string CREATEUSER { get; set; }
        public string CREATEUSERID { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string BATSTATUS { get; set; }
        public List<MaterialWorkStation> MaterialWorkStation { get; set; }
        public string hidDeletes { get; set; }
        public string MWID { get; set; }
        /// <summary>
        /// Serializing a WorkStation with this list set needs MatStorageBinStation to be
        /// serializable as well, because [Serializable] serialization walks the whole object graph.
        /// </summary>
        public List<MatStorageBinStation> MaterialMatstorageBinstation { get; set; }
    }
}
