using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace TELVENEX.Common.Web.Models
{
    /// <summary>How a print page is printed: the browser's print dialog opens for every mode but File and Preview.</summary>
    public enum PrintActionMode { Print, KMSPrint, File, ShowPrintDialog, DirectPrint, AutoPrint, Orig, Preview, REPRINT, Right }

    public enum PageOrient { Default, portrait, portait, Portrait, Landscape, LandScape }

    public enum PageType { A4 }

    /// <summary>Content and page setup of a print page (PublicPrint on PrintMaster).</summary>
    public class PrintInfoModel
    {
        private readonly List<StringBuilder> pages = new List<StringBuilder>() { new StringBuilder() };

        public string PageName { get; set; }
        public string PageWidth { get; set; }
        public string PageHeight { get; set; }
        public string Top { get; set; }
        public string Left { get; set; }
        public string Right { get; set; }
        public string Bottom { get; set; }
        public string TaskName { get; set; }
        /// <summary>Function of the opening page called after printing.</summary>
        public string CallBackFunction { get; set; }
        public string FailCallBackFunction { get; set; }
        public PrintActionMode PrintAction { get; set; }
        public PageOrient PrintOrient { get; set; }

        /// <summary>The page's HTML, made by BuildPrint.</summary>
        public string Html { get; private set; }
        /// <summary>The @page rule of the page's size, orientation and margins (tenths of a millimetre).</summary>
        public string PageCss { get; private set; }

        public void AddContent(string html)
        {
            pages[pages.Count - 1].Append(html);
        }

        public void AddNewPage()
        {
            pages.Add(new StringBuilder());
        }

        /// <summary>
        /// Adds to the current page a barcode of the value with its text under the bars, placed at
        /// x, y (left, top) with width w and height h, in px. The type is a Code 128 type ("128Auto").
        /// </summary>
        public void AddBarCode(int x, int y, int w, int h, string type, string value)
        {
            AddBarCode(x, y, w, h, type, value, true);
        }

        /// <summary>As AddBarCode, without the text under the bars.</summary>
        public void AddBarCodeNoText(int x, int y, int w, int h, string type, string value)
        {
            AddBarCode(x, y, w, h, type, value, false);
        }

        private void AddBarCode(int x, int y, int w, int h, string type, string value, bool withText)
        {
            if (type == null || !type.StartsWith("128")) throw new NotSupportedException("Barcode type " + type + " is not supported; the print pages draw Code 128.");
            if (string.IsNullOrEmpty(value)) return;
            pages[pages.Count - 1].Append(Code128.ToHtml(x, y, w, h, value, withText));
        }

        public void BuildPrint()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < pages.Count; i++)
                sb.Append("<div class=\"print-page\" style=\"position:relative;" + (i < pages.Count - 1 ? "page-break-after:always;" : "") + "\">" + pages[i] + "</div>");
            Html = sb.ToString();
            bool landscape = PrintOrient == PageOrient.Landscape || PrintOrient == PageOrient.LandScape;
            int w, h;
            string size = int.TryParse(PageWidth, out w) && int.TryParse(PageHeight, out h) && w > 0 && h > 0
                ? (w / 10.0) + "mm " + (h / 10.0) + "mm"
                : (string.IsNullOrEmpty(PageName) ? "A4" : PageName) + (landscape ? " landscape" : "");
            PageCss = "@page { size: " + size + "; margin: " + Mm(Top) + " " + Mm(Right) + " " + Mm(Bottom) + " " + Mm(Left) + "; }";
        }

        private static string Mm(string tenths)
        {
            double v;
            return (double.TryParse(tenths, out v) ? v / 10.0 : 0) + "mm";
        }
    }
}
