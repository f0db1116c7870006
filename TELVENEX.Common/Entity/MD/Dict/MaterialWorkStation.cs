/*
 * Carries one part-at-workstation row as settable properties with no logic; WorkStation keeps a
 * list of these, so a workstation and its parts travel together as one object when serialized.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A part placed at a workstation (工位零件); Seq and DeleteAction serve the edit grid.</summary>
    [Serializable]
    public class MaterialWorkStation
    {
        public int Seq { get; set; }
        public string MWID { get; set; }
        public string WORKSTATID { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        /// <summary>
        /// An int, so an unset consume time reads 0 and cannot be told apart from an explicit zero.
        /// </summary>
        public int CONSUMETIME { get; set; }
        public string SXWZ { get; set; }
        public string AREAID { get; set; }
        public string AREACODE { get; set; }
        public string WERKSNO { get; set; }
        public string BATSTATUS { get; set; }
        public string DeleteAction { get; set; }
    }
}
