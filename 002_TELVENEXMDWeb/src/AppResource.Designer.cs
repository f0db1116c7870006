namespace TELVENEX.MD.Web
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class AppResource
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal AppResource()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string DeleteMessage
        {
            get
            {
                return ResourceManager.GetString("DeleteMessage", resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("TELVENEX.MD.Web.AppResource", typeof(AppResource).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        internal static string RemoveQueryTP
        {
            get
            {
                return ResourceManager.GetString("RemoveQueryTP", resourceCulture);
            }
        }

        internal static string SaveMessge
        {
            get
            {
                return ResourceManager.GetString("SaveMessge", resourceCulture);
            }
        }
    }
}
