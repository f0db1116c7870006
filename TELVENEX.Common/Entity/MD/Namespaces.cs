// Namespaces that the apps import with a using line while no type of theirs is called yet.
// A namespace exists for another assembly only through a type in it, hence one marker each.
namespace TELVENEX.MD.Entity.Biz { internal static class NamespaceMarker { } }
namespace TELVENEX.MD.Entity.BaseObject { internal static class NamespaceMarker { } }
namespace TELVENEX.MD.Entity.OD { internal static class NamespaceMarker { } }
