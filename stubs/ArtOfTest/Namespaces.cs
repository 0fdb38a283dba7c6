// Stand-in for the test framework: the namespaces that a `using` in src/ names and in which src/
// calls nothing. A namespace reaches another assembly only through a type, so each holds a marker.

namespace ArtOfTest.WebAii { internal static class NamespaceMarker { } }
namespace ArtOfTest.WebAii.ObjectModel { internal static class NamespaceMarker { } }
namespace ArtOfTest.WebAii.Controls { internal static class NamespaceMarker { } }
namespace ArtOfTest.WebAii.Controls.XHtmlControls { internal static class NamespaceMarker { } }
namespace ArtOfTest.WebAii.Drawing { internal static class NamespaceMarker { } }
namespace ArtOfTest.WebAii.Silverlight { internal static class NamespaceMarker { } }
namespace ArtOfTest.WebAii.Silverlight.UI { internal static class NamespaceMarker { } }
namespace ArtOfTest.WebAii.TestTemplates { internal static class NamespaceMarker { } }
namespace ArtOfTest.WebAii.Win32 { internal static class NamespaceMarker { } }
namespace ArtOfTest.WebAii.Win32.Dialogs { internal static class NamespaceMarker { } }
