using System;

namespace TELVENEX.Entity
{
    /// <summary>A service answer: its exception, when the service failed.</summary>
    [Serializable]
    public class DataResult
    {
        public Exception Ex { get; set; }
        public bool IsSuccess { get; set; }
        public string Msg { get; set; }
        /// <summary>The code of the message, looked up with QController.GetResourceValueByCode.</summary>
        public string MsgCode { get; set; }
    }

    /// <summary>A service answer with its result.</summary>
    [Serializable]
    public class DataResult<T> : DataResult
    {
        public T Result { get; set; }
    }
}
