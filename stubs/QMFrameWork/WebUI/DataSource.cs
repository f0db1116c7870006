using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using QMFrameWork.Common.Serialization;

namespace QMFrameWork.WebUI.DataSource
{
    /// <summary>One page of grid rows with the total row count: {"total":n,"rows":[...]}.</summary>
    public class DataGridResult<T>
    {
        public DataGridResult() { Rows = new List<T>(); }
        public int Total { get; set; }
        public List<T> Rows { get; set; }

        public string GetJsonSource()
        {
            return JsonConvertHelper.GetSerializes(new { total = Total, rows = Rows ?? new List<T>() });
        }
    }

    /// <summary>The same grid page under the name most controllers use.</summary>
    public class DateGridResult<T> : DataGridResult<T>
    {
    }

    /// <summary>One combo box entry.</summary>
    public class ComboboxItem
    {
        public string ID { get; set; }
        public string Text { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Selected { get; set; }
    }

    /// <summary>Entries of a combo box; ToString gives them as a JSON list.</summary>
    public class ComboboxResult : List<ComboboxItem>
    {
        public override string ToString()
        {
            return JsonConvertHelper.GetSerializes(this.ToList());
        }
    }

    /// <summary>A tree node: {"id","text","checked","children"}.</summary>
    public class TreeNodeResult
    {
        private readonly List<TreeNodeResult> children = new List<TreeNodeResult>();
        public string Tid { get; set; }
        public string Ttext { get; set; }
        public bool TChecked { get; set; }

        public void AddchildNode(TreeNodeResult node)
        {
            children.Add(node);
        }

        private object ToJsonObject()
        {
            return new { id = Tid, text = Ttext, @checked = TChecked, children = children.Select(c => c.ToJsonObject()).ToList() };
        }

        public static string GetResultJosnS(TreeNodeResult[] nodes)
        {
            return JsonConvertHelper.GetSerializes(nodes.Select(n => n.ToJsonObject()).ToList());
        }
    }
}
