// Stand-in for Telerik UI for WinForms: namespaces the program imports without using a type from them.
namespace Telerik.WinControls.Enumerations { internal static class Namespace { } }
namespace Telerik.WinControls.Export { internal static class Namespace { } }
namespace Telerik.WinControls.Export.GridViewportExportRenderer { internal static class Namespace { } }
namespace Telerik.WinControls.Primitives { internal static class Namespace { } }
namespace Telerik.WinControls.Elements { internal static class Namespace { } }
namespace Telerik.WinControls.RenderingDimensions { internal static class Namespace { } }
namespace Telerik.WinControls.UI.Data { internal static class Namespace { } }
namespace Telerik.WinControls.UI.TreeView { internal static class Namespace { } }
