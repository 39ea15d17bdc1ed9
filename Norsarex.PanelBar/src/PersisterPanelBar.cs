/*
 * Defines the public option enums for the panelbar. Every enum has a member whose value is 0,
 * which is also the default for an unset field. Several members are aliases that share a value
 * with another member.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.Web.UI;

namespace Norsarex.PanelBar
{
    #region Enumerations

    public enum BehaviorConstants
    {
        None = 0,
        MixedScript = 1
    }

    public enum DocTypeConstants
    {
        None = 0,
        HTML401Quirks = 1,
        HTML401Transitional = 2,
        HTML401Strict = 3,
        XHTML10Transitional = 4,
        XHTML10Strict = 5,
        HTML5 = 6
    }

    public enum EffectConstants
    {
        None = 0,
        Slide = 1
    }

    public enum ExpandModeConstants
    {
        SingleGroupCalculatedHeight = 0,
        SingleGroupContentHeight = 1,
        MultiGroupContentHeight = 2,
        /// <summary>
        /// This alias equals SingleGroupContentHeight (1), and ExpandMultiple equals
        /// MultiGroupContentHeight (2), so each pair compares equal.
        /// </summary>
        ExpandSingle = SingleGroupContentHeight,
        ExpandMultiple = MultiGroupContentHeight
    }

    public enum GenerateConstants
    {
        BasicHTML = 0,
        ModernDHTML = 1
    }

    public enum IconPositionConstants
    {
        Above = 0,
        /// <summary>
        /// Center is 0, the same as Above, so ToString on 0 may return either name.
        /// </summary>
        Center = Above,
        Below = 1,
        Left = 2,
        Right = 3,
    }

    public enum ScrollModeConstants
    {
        CustomImagesOnClick = 0,
        CustomImagesOnMouseOver = 1,
        BrowserScrollBar = 2,
        /// <summary>
        /// BuiltIn is 2, the same as BrowserScrollBar, and ScrollControls is 1, the same as
        /// CustomImagesOnMouseOver.
        /// </summary>
        BuiltIn = BrowserScrollBar,
        ScrollControls = CustomImagesOnMouseOver
    }

    public enum ServerEventsConstants
    {
        Automatic = 0,
        Enabled = 1,
        Disabled = 2
    }

    #endregion
}
