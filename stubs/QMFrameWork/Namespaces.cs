// Namespaces that the apps import with a using line while no type of theirs is called yet.
// A namespace exists for another assembly only through a type in it, hence one marker each.
namespace QMFrameWork.WebUI.Common { internal static class NamespaceMarker { } }
namespace QMFrameWork.Common.Exceptions { internal static class NamespaceMarker { } }
namespace QMFrameWork.Common.Extend { internal static class NamespaceMarker { } }
namespace QMFrameWork.Common.Log { internal static class NamespaceMarker { } }
namespace QMFrameWork.Data.Criteria { internal static class NamespaceMarker { } }
namespace QMFrameWork.Data.Project.Configure { internal static class NamespaceMarker { } }
namespace QMFrameWork.Web.Mvc { internal static class NamespaceMarker { } }
