// Stand-in for DevExpress: namespaces the program names in using lines that hold no stand-in type yet.
namespace DevExpress.XtraBars.Docking { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.XtraBars.Ribbon.Gallery { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.XtraPrinting.Native { internal sealed class NamespacePlaceholder { } }
