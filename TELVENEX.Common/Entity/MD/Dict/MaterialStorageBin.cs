using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A part kept in a storage bin (库位零件); Seq and DeleteAction serve the edit grid.</summary>
    [Serializable]
    public class MaterialStorageBin
    {
        public int Seq { get; set; }
        public string BINID { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string WERKSNO { get; set; }
        public string DeleteAction { get; set; }
    }
}
