// Namespaces that the PLP web's files import with a using line while no type of theirs is called yet.
namespace TELVENEX.PLP.Web.Code { internal static class NamespaceMarker { } }
namespace TELVENEX.PLP.Web.Models.Common { internal static class NamespaceMarker { } }
namespace TELVENEX.PLP.Web.Models.Bus.StoragIn { internal static class NamespaceMarker { } }
