// Namespaces that the PLP web imports with a using line while no type of theirs is called yet.
// A namespace exists for another assembly only through a type in it, hence one marker each.
namespace TELVENEX.PLP.BLL.Bus { internal static class NamespaceMarker { } }
namespace TELVENEX.PLP.BLL.Basic { internal static class NamespaceMarker { } }
namespace TELVENEX.PLP.BLL.Business { internal static class NamespaceMarker { } }
