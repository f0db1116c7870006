// Namespaces that the apps import with a using line while no type of theirs is called yet.
// A namespace exists for another assembly only through a type in it, hence one marker each.
namespace TELVENEX.MD.BLL.Mi { internal static class NamespaceMarker { } }
