using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A plant chosen for a warehouse on the warehouse form.</summary>
    [Serializable]
    public class CorpRelation
    {
        public string WERKSID { get; set; }
    }
}
