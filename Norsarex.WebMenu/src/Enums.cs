namespace Norsarex.WebMenu
{
    /// <summary>
    /// The numbers are those the setters accept and the client script reads from the settings
    /// block, so stored state keeps its meaning.
    /// </summary>
    /// <remarks>
    /// Undocked is the samples' spelling. Declared ahead of UnDocked, it leaves UnDocked the name
    /// that ToString gives, which the XML writer compares with its default.
    /// </remarks>
    public enum AbsoluteDockStateConstants
    {
        Undocked = 0,
        UnDocked = 0,
        Top = 1,
        Bottom = 2
    }

    /// <summary>
    /// The keys held with the access key, in the order of the client script's checks.
    /// </summary>
    public enum AccessorModifierConstants
    {
        None = 0,
        Alt = 1,
        Ctrl = 2,
        Shift = 3,
        AltCtrl = 4,
        AltCtrlShift = 5,
        AltShift = 6,
        CtrlShift = 7
    }

    [System.Flags]
    public enum BehaviorConstants
    {
        None = 0,
        MixedScript = 1
    }

    public enum DisplayModeConstants
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2
    }

    /// <summary>
    /// TabStrip keeps the selected group's button pressed and opens GroupSelected on load.
    /// </summary>
    public enum DisplayStyleConstants
    {
        Normal = 0,
        TabStrip = 1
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

    /// <summary>
    /// How a popup appears: fading in, opening from its centre, sliding in from the side it
    /// opens on, or opening from a corner.
    /// </summary>
    public enum EffectConstants
    {
        None = 0,
        Fade = 1,
        Zoom = 2,
        Slide = 3,
        Corner = 4
    }

    public enum GenerateConstants
    {
        BasicHTML = 0,
        ModernDHTML = 1
    }

    /// <summary>
    /// How a popup lays out its items: Horizontal in a row, with sub-groups opening below their
    /// items, Vertical in a column, with sub-groups opening beside them.
    /// </summary>
    public enum PopupModeConstants
    {
        Horizontal = 0,
        Vertical = 1
    }

    public enum ServerEventsConstants
    {
        Automatic = 0,
        Enabled = 1,
        Disabled = 2
    }

    /// <summary>
    /// Normal items carry a caption; dividers draw a separating line.
    /// </summary>
    /// <remarks>
    /// Caption is the samples' name for Normal. Declared ahead of Normal, it leaves Normal the name
    /// that ToString gives, which the XML writer compares with its default.
    /// </remarks>
    public enum StyleConstants
    {
        Caption = 0,
        Normal = 0,
        Divider = 1
    }
}
