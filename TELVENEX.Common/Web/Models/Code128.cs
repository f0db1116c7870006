using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Web;

namespace TELVENEX.Common.Web.Models
{
    /// <summary>
    /// Code 128 ("128Auto"): encodes text in the code sets A, B and C, switching to C for runs of
    /// digits, and draws the symbol as inline SVG.
    /// </summary>
    internal static class Code128
    {
        private const int StartA = 103, StartB = 104, StartC = 105, Stop = 106;
        private const int CodeA = 101, CodeB = 100, CodeC = 99;

        /// <summary>Bar and space widths, in modules, of the symbols 0 to 106 (106 is the stop pattern).</summary>
        private static readonly string[] Widths =
        {
            "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213",
            "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132",
            "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211",
            "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313",
            "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331",
            "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111",
            "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214",
            "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111",
            "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141",
            "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141",
            "114131", "311141", "411131", "211412", "211214", "211232", "2331112"
        };

        /// <summary>The symbol values of the text: start, data with code set switches, check symbol and stop.</summary>
        public static List<int> Encode(string text)
        {
            foreach (char c in text)
                if (c > 127) throw new ArgumentException("Code 128 cannot encode the character '" + c + "' of \"" + text + "\".");
            List<int> values = new List<int>();
            int set = 0;
            int i = 0;
            while (i < text.Length)
            {
                int run = DigitRun(text, i);
                bool toC = set != StartC && (run >= 4 && (i + run == text.Length || run >= 6) || set == 0 && run == text.Length && run == 2);
                if (toC && run % 2 == 1)
                {
                    // An odd run: its first digit goes in the current set, the even rest in C.
                    set = AddChar(values, set, text[i]);
                    i++;
                    continue;
                }
                if (toC)
                {
                    values.Add(set == 0 ? StartC : CodeC);
                    set = StartC;
                }
                if (set == StartC && run >= 2)
                {
                    values.Add((text[i] - '0') * 10 + (text[i + 1] - '0'));
                    i += 2;
                    continue;
                }
                set = AddChar(values, set, text[i]);
                i++;
            }
            if (set == 0) values.Add(StartB);
            int sum = values[0];
            for (int k = 1; k < values.Count; k++) sum += values[k] * k;
            values.Add(sum % 103);
            values.Add(Stop);
            return values;
        }

        /// <summary>Adds one character in set A or B, switching set (or starting) as the character needs.</summary>
        private static int AddChar(List<int> values, int set, char c)
        {
            bool needA = c < 32, needB = c >= 96;
            if (set == 0) values.Add(set = needA ? StartA : StartB);
            else if (set == StartC) values.Add((set = needA ? StartA : StartB) == StartA ? CodeA : CodeB);
            else if (set == StartA && needB) { values.Add(CodeB); set = StartB; }
            else if (set == StartB && needA) { values.Add(CodeA); set = StartA; }
            values.Add(set == StartA && c < 32 ? c + 64 : c - 32);
            return set;
        }

        private static int DigitRun(string text, int from)
        {
            int n = 0;
            while (from + n < text.Length && text[from + n] >= '0' && text[from + n] <= '9') n++;
            return n;
        }

        /// <summary>The bar widths of the symbol, alternately bar and space, starting with a bar.</summary>
        public static List<int> Modules(string text)
        {
            List<int> widths = new List<int>();
            foreach (int v in Encode(text))
                foreach (char w in Widths[v]) widths.Add(w - '0');
            return widths;
        }

        /// <summary>
        /// The symbol as an element absolutely placed at left, top with that width and height (px);
        /// with text, the value is written under the bars.
        /// </summary>
        public static string ToHtml(int left, int top, int width, int height, string value, bool withText)
        {
            List<int> widths = Modules(value);
            int total = 0;
            foreach (int w in widths) total += w;
            int textHeight = withText ? Math.Max(8, height / 4) : 0;
            int barHeight = Math.Max(1, height - textHeight);
            StringBuilder sb = new StringBuilder();
            sb.Append("<div class=\"print-barcode\" style=\"position:absolute;left:" + left + "px;top:" + top + "px;width:" + width + "px;height:" + height + "px;\">");
            sb.Append("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"" + width + "\" height=\"" + barHeight + "\" viewBox=\"0 0 " + total + " " + barHeight + "\" preserveAspectRatio=\"none\" shape-rendering=\"crispEdges\" style=\"display:block\">");
            int x = 0;
            for (int k = 0; k < widths.Count; k++)
            {
                if (k % 2 == 0) sb.Append("<rect x=\"" + x + "\" y=\"0\" width=\"" + widths[k] + "\" height=\"" + barHeight + "\" fill=\"#000\"/>");
                x += widths[k];
            }
            sb.Append("</svg>");
            if (withText)
                sb.Append("<div style=\"text-align:center;font:" + textHeight.ToString(CultureInfo.InvariantCulture) + "px/1 monospace;white-space:nowrap;\">" + HttpUtility.HtmlEncode(value) + "</div>");
            sb.Append("</div>");
            return sb.ToString();
        }
    }
}
