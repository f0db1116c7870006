using System;

namespace TELVENEX.PLP.Entity.Dict
{
    /// <summary>A work station, as the request pages list them.</summary>
    [Serializable]
    public class WorkStation
    {
    }

    /// <summary>A material with its send place, as the request page checks it.</summary>
    [Serializable]
    public class HMaterial
    {
        public string MATERIALID { get; set; }
        public string SENDPLACEID { get; set; }
        public string CORPID { get; set; }
    }

    /// <summary>A send supplier (承运商) of a truck.</summary>
    [Serializable]
    public class SendSplr
    {
        public string SENDSPLRID { get; set; }
    }
}
