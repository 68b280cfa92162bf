/* Stand-in for the GeneXus .NET runtime: namespaces that the generated files name in their using lines
   and whose types they do not use; each holds an empty marker so that the namespace exists. */
namespace GeneXus.Http.Client { internal static class NamespaceMarker { } }
namespace GeneXus.XML { internal static class NamespaceMarker { } }
namespace GeneXus.Search { internal static class NamespaceMarker { } }
namespace GeneXus.Storage { internal static class NamespaceMarker { } }
namespace GeneXus.Cryptography { internal static class NamespaceMarker { } }
namespace GeneXus.Images { internal static class NamespaceMarker { } }
namespace GeneXus.Mail.Message { internal static class NamespaceMarker { } }
namespace GeneXus.WebServices { internal static class NamespaceMarker { } }
namespace GeneXus.Cache { internal static class NamespaceMarker { } }
namespace GeneXus.Notifications { internal static class NamespaceMarker { } }
namespace GeneXus.Printer { internal static class NamespaceMarker { } }
namespace GeneXus.Resources { internal static class NamespaceMarker { } }
namespace GeneXus.Security { internal static class NamespaceMarker { } }
namespace GeneXus.Services { internal static class NamespaceMarker { } }
namespace GeneXus.WebSockets { internal static class NamespaceMarker { } }
namespace GeneXus.Http.HttpResult { internal static class NamespaceMarker { } }
namespace GeneXus.Metadata { internal static class NamespaceMarker { } }
namespace GeneXus.Web.Security { internal static class NamespaceMarker { } }
namespace GeneXus.Db { internal static class NamespaceMarker { } }
