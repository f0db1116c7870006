using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Hosting;
using System.Xml.Linq;

namespace QMFrameWork.Common.Util
{
    /// <summary>
    /// Value lists of [ModelDictionary] properties, read from ~/App_Data/ModelDictionary.xml:
    /// &lt;Dictionary Name="Sex"&gt;&lt;Item Value="M" Text="男" /&gt;&lt;/Dictionary&gt;.
    /// </summary>
    public static class ModelDictionaryHandler
    {
        private static Dictionary<string, List<KeyValuePair<string, string>>> dictionaries = new Dictionary<string, List<KeyValuePair<string, string>>>();

        public static void Configure()
        {
            string root = HostingEnvironment.ApplicationPhysicalPath ?? AppDomain.CurrentDomain.BaseDirectory;
            Configure(Path.Combine(Path.Combine(root, "App_Data"), "ModelDictionary.xml"));
        }

        public static void Configure(string file)
        {
            Dictionary<string, List<KeyValuePair<string, string>>> loaded = new Dictionary<string, List<KeyValuePair<string, string>>>();
            if (File.Exists(file))
            {
                foreach (XElement d in XElement.Load(file).Elements("Dictionary"))
                {
                    List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
                    foreach (XElement i in d.Elements("Item"))
                        items.Add(new KeyValuePair<string, string>((string)i.Attribute("Value"), (string)i.Attribute("Text")));
                    loaded[(string)d.Attribute("Name")] = items;
                }
            }
            dictionaries = loaded;
        }

        /// <summary>The items of a dictionary, or an empty list.</summary>
        public static List<KeyValuePair<string, string>> Get(string name)
        {
            List<KeyValuePair<string, string>> items;
            return dictionaries.TryGetValue(name, out items) ? items : new List<KeyValuePair<string, string>>();
        }

        /// <summary>Gives the dictionary's items as value → text in dic; false, dic untouched, when there is none.</summary>
        public static bool TryGetModelDictionary(string name, ref Dictionary<string, string> dic)
        {
            List<KeyValuePair<string, string>> items;
            if (name == null || !dictionaries.TryGetValue(name, out items)) return false;
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> item in items) result[item.Key] = item.Value;
            dic = result;
            return true;
        }
    }
}
