using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace QMFrameWork.WebUI.Menu
{
    /// <summary>One menu entry: a group when it has children, a page when it has a Url.</summary>
    public class MenuItem
    {
        public MenuItem() { Children = new List<MenuItem>(); }
        public string Text { get; set; }
        public string Url { get; set; }
        public List<MenuItem> Children { get; private set; }
    }

    /// <summary>The app's menu, read from MenuFilePath: &lt;Menu&gt;&lt;Item Text Url&gt;...&lt;/Menu&gt;.</summary>
    public static class MenuHelper
    {
        public static string MenuFilePath { get; set; }

        public static List<MenuItem> GetMenus()
        {
            List<MenuItem> list = new List<MenuItem>();
            if (MenuFilePath == null || !File.Exists(MenuFilePath)) return list;
            foreach (XElement e in XElement.Load(MenuFilePath).Elements("Item")) list.Add(Read(e));
            return list;
        }

        private static MenuItem Read(XElement e)
        {
            MenuItem item = new MenuItem() { Text = (string)e.Attribute("Text"), Url = (string)e.Attribute("Url") };
            foreach (XElement c in e.Elements("Item")) item.Children.Add(Read(c));
            return item;
        }
    }
}
