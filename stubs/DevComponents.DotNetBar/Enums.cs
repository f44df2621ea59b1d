// Stand-in for the outside DevComponents DotNetBar library (commercial, no package served): the
// enumerations its callers in 001, 002, 004, 010 and 011 name (first value = the default).
namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Only eBorderSide gives its values explicitly, one bit per side, so its values combine as
    /// flags and All (15) is Left, Right, Top and Bottom together (1 + 2 + 4 + 8); every other
    /// enumeration numbers its values from 0 in order.
    /// </summary>
    public enum eBackgroundImagePosition { Stretch, Center, Tile, TopLeft, TopRight, BottomLeft, BottomRight }
    public enum eBarType { Toolbar, MenuBar, StatusBar, DockWindow }
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine, Etched, Raised, Sunken, DoubleLine }
    public enum eButtonColor { Office2007WithBackground, Orange, OrangeWithBackground, BlueWithBackground }
    public enum eButtonStyle { Default, TextOnlyAlways, ImageAndText }
    public enum eButtonTextAlignment { Center, Left, Right }
    public enum eCheckBoxPosition { Left, Right, Top, Bottom }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBorder, BarItemText, ItemCheckedBackground, ItemCheckedBackground2,
        ItemCheckedBorder, ItemCheckedText, ItemHotBorder, ItemHotText, ItemPressedBorder, ItemPressedText, ItemText,
        PanelBackground, PanelBackground2, PanelBorder, PanelText
    }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, StyleManagerControlled }
    public enum eEventSource { Code, Mouse, Keyboard }
    public enum eGrabHandleStyle { None, ResizeHandle }
    public enum eHorizontalItemsAlignment { Left, Center, Right }
    public enum eHotTrackingStyle { Default, None, Image }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eItemAlignment { Near, Far }
    public enum eMenuVisibility { VisibleIfRecentlyUsed, VisibleAlways }
    public enum eOrientation { Horizontal, Vertical }
    public enum eRibbonTabColor { Default, Green }
    public enum eShortcut { None, CtrlA, CtrlC, CtrlD, CtrlF, CtrlI, CtrlN, CtrlO, CtrlS, CtrlShiftS, CtrlU, CtrlV, CtrlX, CtrlY, CtrlZ, Del, F1, F5, Ins }
    public enum eStyleBorderType { None, Solid, Etched }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox, Rows }
    public enum eTabStripStyle { Flat, Office2007Dock }
    public enum eTooltipColor { Default, Blue, Gray, Yellow }
    public enum eWizardButtonState { Auto, True, False }
}

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Long, Short, Time, Custom }
}
