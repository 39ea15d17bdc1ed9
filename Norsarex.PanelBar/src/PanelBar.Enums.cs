/*
 * Option sets that the renderer reads to choose CSS rules, markup and client script. Several are
 * cast to int and written into the client properties block, so the numbers themselves are what the
 * script receives.
 */
namespace Norsarex.PanelBar
{
    #region Enumerations

    /// <summary>
    /// The values are distinct powers of two, so options combine with a bitwise OR. None, which is
    /// 0, sets no option.
    /// </summary>
    public enum BehaviorConstants
    {
        None = 0,
        ShowHintImages = 1,
        HideFocus = 2,
        VerticalScrollAllowed = 4,
        HideVerticalScrollbar = 8,
        AlignHintImages = 16,
    }

    public enum ExpandModeConstants
    {
        SingleGroupCalculatedHeight = 0,
        MultiGroupCalculatedHeight = 1,
        MultiGroupFixedHeight = 2,
    }

    public enum EffectConstants
    {
        Slide = 0,
        Move = 1,
    }

    public enum IconPositionConstants
    {
        Above = 0,
        Before = 1,
        After = 2,
        Below = 3,
    }

    public enum ScrollModeConstants
    {
        CustomImagesOnHover = 0,
        CustomImagesOnClick = 1,
        Ticker = 2,
    }

    public enum DocTypeConstants
    {
        None = 0,
        XHTML10Transitional = 1,
        XHTML10Strict = 2,
        HTML4Transitional = 3,
        HTML4Strict = 4,
        HTML5 = 5,
        XHTML5 = 6,
    }

    public enum GenerateConstants
    {
        BasicHTML = 0,
        ModernDHTML = 1,
    }

    public enum ServerEventsConstants
    {
        Automatic = 0,
        Disabled = 1,
        Enabled = 2,
    }

    #endregion
}
