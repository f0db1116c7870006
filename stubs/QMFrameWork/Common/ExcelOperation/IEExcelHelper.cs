using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace QMFrameWork.Common.ExcelOperation
{
    /// <summary>
    /// Reads and writes .xls sheets by a named layout, FilePath + name + ".xml":
    /// &lt;Excel Sheet="..."&gt;&lt;Column Name="field" Caption="header" /&gt;...&lt;/Excel&gt;.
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
                    else if (v is int || v is long || v is decimal || v is double || v is float || v is short) row.CreateCell(c).SetCellValue(Convert.ToDouble(v));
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
    }
}
