// Namespaces that the PLP web imports with a using line while no type of theirs is called yet.
// A namespace exists for another assembly only through a type in it, hence one marker each.
namespace TELVENEX.PLP.Entity.DataAccess { internal static class NamespaceMarker { } }
namespace TELVENEX.PLP.Entity.Business { internal static class NamespaceMarker { } }
namespace TELVENEX.Model.Global { internal static class NamespaceMarker { } }
namespace PLPCommon.Code { internal static class NamespaceMarker { } }
namespace TELVENEX.PLP.Entity.Sys { internal static class NamespaceMarker { } }
