// Namespaces of SPACommon that files of this and other parts name in a using directive, though
// none of their types is in use. A namespace is seen from another assembly only through a type it
// holds, so each holds a marker type.

namespace SPACommon.AnalysisIntegration
{
  /// <summary>
  /// Named by an alias in SPAInternal; no template kind is in use.
  /// </summary>
  public enum ProjectTemplateType
  {
  }
}

namespace SPACommon.BGEFramework { internal static class NamespaceMarker { } }
namespace SPACommon.Builders { internal static class NamespaceMarker { } }
namespace SPACommon.Commands { internal static class NamespaceMarker { } }
namespace SPACommon.Data { internal static class NamespaceMarker { } }
namespace SPACommon.Enums { internal static class NamespaceMarker { } }
namespace SPACommon.Exceptions { internal static class NamespaceMarker { } }
namespace SPACommon.Extraction { internal static class NamespaceMarker { } }
namespace SPACommon.Factories { internal static class NamespaceMarker { } }
namespace SPACommon.Interfaces { internal static class NamespaceMarker { } }
namespace SPACommon.Interfaces.TaskCache { internal static class NamespaceMarker { } }
namespace SPACommon.OfficeHelpers { internal static class NamespaceMarker { } }
namespace SPACommon.RenderInterfaces { internal static class NamespaceMarker { } }
namespace SPACommon.Services { internal static class NamespaceMarker { } }
namespace SPACommon.Util { internal static class NamespaceMarker { } }
namespace SPACommon.util { }
namespace FieldCommon { }
