// Stand-in for the DevComponents control suite (not served here): the enumerations the editor names,
// with the values it uses. Written from the editor's own calls.

namespace DevComponents.DotNetBar
{
    using System.Windows.Forms;

    public enum eAlertAnimation { None }
    public enum eBackgroundImagePosition { Center, Left, Tile, TopRight }
    public enum eBallonStyle { Balloon }
    public enum eBarImageSize { Medium }
    public enum eBarState { Docked, Floating }
    public enum eBarType { StatusBar }
    [System.Flags]
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }
    public enum eBorderType { SingleLine }
    public enum eButtonColor { Blue, BlueOrb, BlueWithBackground, Flat, Office2007WithBackground, OrangeWithBackground }
    public enum eButtonStyle { Default, ImageAndText, TextOnlyAlways }
    public enum eCheckBoxPosition { Right }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eColorSchemePart { BarBackground, BarBackground2, BarDockedBorder, ItemPressedBackground, ItemPressedBorder, ItemText, MenuText, Orange, PanelBackground, PanelBackground2, PanelBorder, PanelText, Yellow }
    public enum eCornerType { Rounded }
    public enum eDockSide { Bottom, Document, Right, Top }
    /// <summary>
    /// Holds only the styles named here, fewer than the library offers, and each value is its
    /// position in this list, so numbers follow this declaration order.
    /// </summary>
    public enum eDotNetBarStyle { Office2003, Office2007, StyleManagerControlled, VS2005 }
    public enum eGrabHandleStyle { Caption, Office2003, ResizeHandle, Small, VerticalIcon }
    public enum eHotTrackingStyle { Color, TextMarkup }
    public enum eItemAlignment { Far }
    public enum eLayoutType { Toolbar, DockContainer }
    public enum eMenuVisibility { VisibleAlways }
    public enum eOrientation { Vertical }
    public enum ePopupSide { Right }
    // each value is the key combination it names, so a shortcut maps straight onto Keys
    public enum eShortcut
    {
        CtrlA = (int)(Keys.Control | Keys.A),
        CtrlC = (int)(Keys.Control | Keys.C),
        CtrlD = (int)(Keys.Control | Keys.D),
        CtrlE = (int)(Keys.Control | Keys.E),
        CtrlF = (int)(Keys.Control | Keys.F),
        CtrlG = (int)(Keys.Control | Keys.G),
        CtrlH = (int)(Keys.Control | Keys.H),
        CtrlL = (int)(Keys.Control | Keys.L),
        CtrlP = (int)(Keys.Control | Keys.P),
        CtrlS = (int)(Keys.Control | Keys.S),
        CtrlShiftB = (int)(Keys.Control | Keys.Shift | Keys.B),
        CtrlShiftO = (int)(Keys.Control | Keys.Shift | Keys.O),
        CtrlShiftP = (int)(Keys.Control | Keys.Shift | Keys.P),
        CtrlShiftS = (int)(Keys.Control | Keys.Shift | Keys.S),
        CtrlV = (int)(Keys.Control | Keys.V),
        CtrlX = (int)(Keys.Control | Keys.X),
        CtrlY = (int)(Keys.Control | Keys.Y),
        CtrlZ = (int)(Keys.Control | Keys.Z),
        Del = (int)(Keys.Delete),
        F1 = (int)(Keys.F1),
        F11 = (int)(Keys.F11),
        F12 = (int)(Keys.F12),
        F2 = (int)(Keys.F2),
        F3 = (int)(Keys.F3),
        F4 = (int)(Keys.F4),
        F5 = (int)(Keys.F5),
        F9 = (int)(Keys.F9),
        Ins = (int)(Keys.Insert)
    }
    public enum eSplitterStyle { Office2007 }
    public enum eStyleBorderType { Solid }
    public enum eStyleTextAlignment { Center, Near }
    public enum eTabCloseButtonPosition { Right }
    public enum eTabLayoutType { FixedWithNavigationBox, MultilineNoNavigationBox, Simple }
    public enum eTabStripAlignment { Bottom, Left, Top }
    public enum eTabStripStyle { Office2007Dock, Office2007Document, VS2005Dock }
    public enum eTooltipColor { Blue, Flower, Gray, Information, Lemon, Lime, Magenta, Office2003, System, White, Yellow }
}

namespace DevComponents.DotNetBar.Rendering
{
    public enum eOffice2007ColorScheme { Black, Silver }
}

namespace DevComponents.AdvTree
{
    public enum eSelectionStyle { FullRowSelect, HighlightCells }
}
