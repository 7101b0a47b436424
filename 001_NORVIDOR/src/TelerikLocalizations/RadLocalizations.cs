using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;

namespace TelerikLocalizations
{
    // The program's localization providers of the Telerik message box, tree view and grid, set at
    // start (Main.InitRadLocalization). The translated texts are not part of this source, so each
    // provider keeps the built-in texts.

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
