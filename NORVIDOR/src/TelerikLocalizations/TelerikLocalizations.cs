using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;

namespace TelerikLocalizations
{
    // Text providers of the Telerik message boxes, tree views and grids, which the main window
    // installs (Main.InitRadLocalization); they keep Telerik's own texts.

    public class RadMessageBoxLocalization : RadMessageLocalizationProvider
    {
    }

    public class RadTreeViewLocalization : TreeViewLocalizationProvider
    {
    }

    public class RadGridLocalization : RadGridLocalizationProvider
    {
    }
}
