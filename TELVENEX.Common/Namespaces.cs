// Namespaces that the apps import with a using line while no type of theirs is called yet.
// A namespace exists for another assembly only through a type in it, hence one marker each.
namespace TELVENEX.Common.Web.Extend { internal static class NamespaceMarker { } }
namespace TELVENEX.Common.Web.Extension { internal static class NamespaceMarker { } }
namespace TELVENEX.Common.Web.Attribute.AuthorityAttribute { internal static class NamespaceMarker { } }
namespace TELVENEX.Common.Web.Attributes { internal static class NamespaceMarker { } }
namespace TELVENEX.Common.Web.API_Framework { internal static class NamespaceMarker { } }
namespace TELVENEX.Common.Web.Common { internal static class NamespaceMarker { } }
namespace TELVENEX.Common.Web.ExceptionHandler { internal static class NamespaceMarker { } }
namespace TELVENEX.PLP.Entity.InfoClass { internal static class NamespaceMarker { } }
namespace TELVENEX.Entity.Common { internal static class NamespaceMarker { } }
namespace TELVENEX.Entity.Security { internal static class NamespaceMarker { } }
namespace TELVENEX.Entity.Sys { internal static class NamespaceMarker { } }
namespace TELVENEX.Entity.System.Biz { internal static class NamespaceMarker { } }
namespace TELVENEX.Entity.System.Dict { internal static class NamespaceMarker { } }
namespace TELVENEX.Common.Utility { internal static class NamespaceMarker { } }
namespace TELVENEX.Constant { internal static class NamespaceMarker { } }
namespace TELVENEX.ServicesAgent.PLPService { internal static class NamespaceMarker { } }
namespace TELVENEX.MD.ServicesAgent { internal static class NamespaceMarker { } }
namespace TELVENEX.MD.Common { internal static class NamespaceMarker { } }
namespace TELVENEX.Utility { internal static class NamespaceMarker { } }
namespace TELVENEX.MDService { internal static class NamespaceMarker { } }
namespace TELVENEX.AgentWeb.SaleBook { internal static class NamespaceMarker { } }
namespace Common { internal static class NamespaceMarker { } }
