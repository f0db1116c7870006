using System;
using System.Collections.Generic;

namespace QMFrameWork.InfoValidate
{
    /// <summary>The faults found in one imported row: RowIndex (from 1) and, per column caption, its message.</summary>
    [Serializable]
    public class CheckResult
    {
        public CheckResult() { ErrorInfos = new Dictionary<string, string>(); }
        public int RowIndex { get; set; }
        public Dictionary<string, string> ErrorInfos { get; set; }
    }
}
