using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using QMFrameWork.InfoValidate;

namespace QMFrameWork.Common.ExcelOperation
{
    /// <summary>
    /// Reads and writes .xls sheets by a named layout, FilePath + name + ".xml":
    /// &lt;Excel Sheet="..."&gt;&lt;Column Name="field" Caption="header" Required="true" MaxLength="20" /&gt;...&lt;/Excel&gt;
    /// (Required and MaxLength are optional; Check applies them to imported rows).
    /// </summary>
    public static class IEExcelHelper
    {
        public static string FilePath { get; set; }

        public static List<KeyValuePair<string, string>> GetColumns(string layout, out string sheetName)
        {
            string path = Path.Combine(FilePath ?? "", layout + ".xml");
            if (!File.Exists(path)) throw new FileNotFoundException("Excel layout not found: " + layout, path);
            XElement root = XElement.Load(path);
            sheetName = (string)root.Attribute("Sheet") ?? layout;
            List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>();
            foreach (XElement col in root.Elements("Column"))
                columns.Add(new KeyValuePair<string, string>((string)col.Attribute("Name"), (string)col.Attribute("Caption") ?? (string)col.Attribute("Name")));
            return columns;
        }

        /// <summary>Writes the layout's columns of dt, captions in the first row.</summary>
        public static byte[] Write(string layout, DataTable dt)
        {
            string sheetName;
            List<KeyValuePair<string, string>> columns = GetColumns(layout, out sheetName);
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(sheetName);
            IRow head = sheet.CreateRow(0);
            for (int c = 0; c < columns.Count; c++) head.CreateCell(c).SetCellValue(columns[c].Value);
            for (int r = 0; dt != null && r < dt.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < columns.Count; c++)
                {
                    object v = dt.Columns.Contains(columns[c].Key) ? dt.Rows[r][columns[c].Key] : null;
                    if (v == null || v == DBNull.Value) continue;
                    if (v is DateTime) row.CreateCell(c).SetCellValue(((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss"));
                    else if (v is int || v is long || v is decimal || v is double || v is float || v is short) row.CreateCell(c).SetCellValue(System.Convert.ToDouble(v));
                    else row.CreateCell(c).SetCellValue(v.ToString());
                }
            }
            using (MemoryStream ms = new MemoryStream())
            {
                book.Write(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Reads the first sheet of an .xls file into dt (a new table with the layout's columns when
        /// dt is null). Header cells are matched to the layout by caption or by name.
        /// </summary>
        public static DataTable Read(string layout, string filePath, DataTable dt)
        {
            bool matched;
            return Read(layout, filePath, dt, out matched);
        }

        /// <summary>As Read; matched tells whether the header holds every column of the layout.</summary>
        public static DataTable Read(string layout, string filePath, DataTable dt, out bool matched)
        {
            matched = false;
            if (!File.Exists(filePath)) throw new FileNotFoundException("导入文件不存在：" + Path.GetFileName(filePath), filePath);
            string sheetName;
            List<KeyValuePair<string, string>> columns = GetColumns(layout, out sheetName);
            if (dt == null)
            {
                dt = new DataTable(layout);
                foreach (KeyValuePair<string, string> col in columns) dt.Columns.Add(col.Key, typeof(string));
            }
            IWorkbook book;
            using (FileStream fs = File.OpenRead(filePath)) book = new HSSFWorkbook(fs);
            ISheet sheet = book.GetSheetAt(0);
            IRow head = sheet.GetRow(sheet.FirstRowNum);
            if (head == null) return dt;
            Dictionary<int, string> map = new Dictionary<int, string>();
            for (int c = head.FirstCellNum; c >= 0 && c < head.LastCellNum; c++)
            {
                ICell cell = head.GetCell(c);
                string text = cell == null ? "" : cell.ToString().Trim();
                foreach (KeyValuePair<string, string> col in columns)
                    if ((text == col.Value || text == col.Key) && dt.Columns.Contains(col.Key)) map[c] = col.Key;
            }
            matched = columns.TrueForAll(col => map.ContainsValue(col.Key));
            DataFormatter formatter = new DataFormatter();
            for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null) continue;
                DataRow dr = dt.NewRow();
                bool any = false;
                foreach (KeyValuePair<int, string> m in map)
                {
                    ICell cell = row.GetCell(m.Key);
                    string text = cell == null ? "" : formatter.FormatCellValue(cell).Trim();
                    if (text.Length == 0) continue;
                    dr[m.Value] = text;
                    any = true;
                }
                if (any) dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Checks the rows of dt against the layout's Required and MaxLength: one CheckResult per
        /// faulty row (RowIndex from 1), keyed by column caption.
        /// </summary>
        public static List<CheckResult> Check(string layout, DataTable dt)
        {
            string path = Path.Combine(FilePath ?? "", layout + ".xml");
            if (!File.Exists(path)) throw new FileNotFoundException("Excel layout not found: " + layout, path);
            List<CheckResult> results = new List<CheckResult>();
            List<XElement> rules = new List<XElement>(XElement.Load(path).Elements("Column"));
            for (int r = 0; dt != null && r < dt.Rows.Count; r++)
            {
                CheckResult result = new CheckResult() { RowIndex = r + 1 };
                foreach (XElement rule in rules)
                {
                    string name = (string)rule.Attribute("Name");
                    string caption = (string)rule.Attribute("Caption") ?? name;
                    if (name == null || !dt.Columns.Contains(name)) continue;
                    object v = dt.Rows[r][name];
                    string text = v == null || v == DBNull.Value ? "" : v.ToString().Trim();
                    int max;
                    if (text.Length == 0 && string.Equals((string)rule.Attribute("Required"), "true", StringComparison.OrdinalIgnoreCase))
                        result.ErrorInfos[caption] = "不能为空";
                    else if (int.TryParse((string)rule.Attribute("MaxLength"), out max) && max > 0 && text.Length > max)
                        result.ErrorInfos[caption] = "长度不能超过" + max;
                }
                if (result.ErrorInfos.Count > 0) results.Add(result);
            }
            return results;
        }
    }
}
