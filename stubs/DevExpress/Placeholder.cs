// Stand-in for DevExpress: namespaces the program names in using lines that hold no stand-in type yet.
namespace DevExpress.Data.Filtering { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.Data { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.Utils.Drawing { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.Utils.Menu { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.XtraBars.Docking { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.XtraBars.Ribbon.Gallery { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Menu { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.Base { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.Grid { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.XtraGrid { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.XtraPdfViewer.Bars { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.XtraPdfViewer { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.XtraPrinting.Native { internal sealed class NamespacePlaceholder { } }
namespace DevExpress.XtraPrinting { internal sealed class NamespacePlaceholder { } }
