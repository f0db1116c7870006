using System;
using System.Collections.Generic;

namespace TELVENEX.Entity
{
    /// <summary>The outcome of an import: rows inserted, updated and failed, and the error of each failed row.</summary>
    [Serializable]
    public class ImportMessage
    {
        public ImportMessage()
        {
            Errors = new List<RowError>();
        }

        public int insertNum { get; set; }
        public int updateNum { get; set; }
        public int failureNum { get; set; }
        /// <summary>The failed rows, each keyed by its 1-based row in the list that was imported.</summary>
        public List<RowError> Errors { get; set; }
    }

    /// <summary>The error of one imported row: Key is its 1-based row, Value the error text.</summary>
    [Serializable]
    public class RowError
    {
        public int Key { get; set; }
        public string Value { get; set; }
    }
}
