using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Norsarex.WebDrillDown;

namespace Norsarex.PanelBar
{
    /// <summary>
    /// ParseChildren(false) makes the page parser pass nested tags to AddParsedSubObject instead of
    /// mapping them to properties, the Designer attribute ties in a design-time class, and
    /// IPostBackEventHandler lets the page route postbacks aimed at this control to
    /// RaisePostBackEvent.
    /// </summary>
    [System.Web.UI.ParseChildrenAttribute(false)]
    [System.Web.UI.ToolboxDataAttribute("<{0}:PanelBar runat=server></{0}:PanelBar>")]
    [System.ComponentModel.DesignerAttribute(typeof(Designer))]
    public class PanelBar : WebControl, IPostBackEventHandler
    {
        #region Private Fields Declaration

        // General
        private object userData;
        /// <summary>
        /// Group collection that rendering, both serializers, event numbering and the find methods
        /// all walk in index order. Reset replaces it with a new empty collection, and CheckLicense
        /// and RenderContent may append groups marked internal at its end, which is why several
        /// loops test only the last group.
        /// </summary>
        private Groups groups;
        /// <summary>
        /// Font objects are created by Reset and each handles its own binary and XML form. In XML
        /// their attributes sit on the PanelBar element with a prefix such as ButtonFont-, which
        /// ReadXml strips before handing the rest to the font.
        /// </summary>
        private ButtonFont buttonFont;
        /// <summary>
        /// Read and written right after the button font in the binary layout, so its position in
        /// that sequence must not move.
        /// </summary>
        private ItemFont itemFont;
        /// <summary>
        /// Third of the fonts saved at the head of the binary layout; in XML its attributes carry
        /// the ItemHoverFont- prefix, 14 characters long.
        /// </summary>
        private ItemHoverFont itemHoverFont;
        /// <summary>
        /// Pixel offsets that the setters store as given. OnPreRender may overwrite left, top and
        /// zIndex with numbers parsed from the inline style attribute, skipping the properties.
        /// </summary>
        private int left;
        /// <summary>
        /// Default 0 in Reset, the DefaultValue attribute and WriteXml alike.
        /// </summary>
        private int top;
        /// <summary>
        /// Default 0; OnPreRender takes it from the style's z-index entry when one parses as an
        /// integer.
        /// </summary>
        private int zIndex;
        /// <summary>
        /// Default 32. Stored as a plain int with no range check in the setter or in ReadBinary.
        /// </summary>
        private int sectionHeight;
        /// <summary>
        /// Default 10, matching the DefaultValue attribute and the default passed in WriteXml.
        /// </summary>
        private int itemSpacing;
        /// <summary>
        /// Icon sizes both default to 32 and are read and written as plain ints, one after the
        /// other, in both formats.
        /// </summary>
        private int iconWidth;
        private int iconHeight;
        /// <summary>
        /// CSS position keyword, default relative. OnPreRender replaces it with the text found
        /// after POSITION in the inline style, which GetStyleValue returns lower-cased.
        /// </summary>
        private string position;
        /// <summary>
        /// Key handed to Groups.FindGroup by GetSelectedGroupIndex. Kept as a string with default
        /// "0"; a value that matches no group selects index 0.
        /// </summary>
        private string groupSelected;
        /// <summary>
        /// The four border colours of the control itself are strings such as "#ffffff" that are
        /// passed on as they are, with no parsing here.
        /// </summary>
        private string outerHighlightColor;
        private string outerShadowColor;
        private string innerHighlightColor;
        private string innerShadowColor;
        /// <summary>
        /// Default "#808080". RenderContent also copies it into every button colour field when it
        /// adds a placeholder group to an empty control.
        /// </summary>
        private string backgroundColor;
        /// <summary>
        /// Reset leaves this null while WriteXml passes "" as its default, so the two forms of "no
        /// image" both occur.
        /// </summary>
        private string backgroundImage;
        private string buttonBackgroundImage;
        private string buttonOuterHighlightColor;
        private string buttonOuterShadowColor;
        private string buttonInnerHighlightColor;
        private string buttonInnerShadowColor;
        private string buttonColor;
        /// <summary>
        /// Not browsable and not part of the XML attributes; it travels only in the binary format,
        /// between buttonColor and loadingText.
        /// </summary>
        private string clearPixelImage;
        /// <summary>
        /// Default "Loading PanelBar..." in Reset, the DefaultValue attribute and WriteXml.
        /// </summary>
        private string loadingText;
        /// <summary>
        /// User agent string used by DetectBrowser. Null until the UserAgent property sets it or
        /// DetectBrowser copies it from the request, after which it stays cached; Reset clears it
        /// so detection runs again. Older binary streams carry one, but ReadBinary reads it into a
        /// local and leaves this field alone.
        /// </summary>
        private string userAgent;
        /// <summary>
        /// Border widths kept between 0 and 2 by their setters. ReadBinary writes these fields
        /// directly, so a stream can load values outside that range.
        /// </summary>
        private int borderSize;
        private int buttonBorderSize;
        /// <summary>
        /// Stored in the binary format as a 16-bit boolean; streams before build 49 set it false.
        /// </summary>
        private bool autoSizeToFrame;
        /// <summary>
        /// Default 0 in Reset and WriteXml; the setter takes any int.
        /// </summary>
        private int buttonHeight;
        /// <summary>
        /// Six scroll button images, three for each direction, that are saved and loaded as a block
        /// in the same order in the binary format.
        /// </summary>
        private string scrollUpEnabledImage;
        private string scrollUpDisabledImage;
        private string scrollUpActiveImage;
        private string scrollDownEnabledImage;
        private string scrollDownDisabledImage;
        private string scrollDownActiveImage;
        /// <summary>
        /// Flags enum with default None. It is written as its int in binary and as its ToString
        /// name in XML, and neither ReadBinary nor the property checks which bits are set.
        /// </summary>
        private BehaviorConstants behaviorFlags;
        /// <summary>
        /// Prefix passed to every ScriptWriter this control creates. The setter rejects empty and
        /// whitespace values, while ReadBinary and older-stream defaults assign it directly.
        /// </summary>
        private string generatedPrefix;
        /// <summary>
        /// Setter accepts only values from SingleGroupCalculatedHeight to MultiGroupContentHeight;
        /// ReadBinary casts the stored int without that check.
        /// </summary>
        private ExpandModeConstants expandMode;
        /// <summary>
        /// Default Slide. The setter limits it to the range None through Slide.
        /// </summary>
        private EffectConstants effect;
        /// <summary>
        /// Default Above; the setter limits it to the range Above through Right.
        /// </summary>
        private IconPositionConstants iconPosition;
        /// <summary>
        /// Saved as a 16-bit boolean in the build-71 block of the binary format.
        /// </summary>
        private bool followYScroll;
        /// <summary>
        /// Default 0, with no range check; read with the other build-71 fields.
        /// </summary>
        private int groupSpacing;
        private string groupSpacingColor;
        /// <summary>
        /// Written next to groupSpacingColor in the binary format and defaulted to null for streams
        /// before build 71.
        /// </summary>
        private string selectedButtonBackgroundImage;
        /// <summary>
        /// Created by Reset after most other fields. For streams before build 71 ReadBinary copies
        /// the button font into it instead of reading it.
        /// </summary>
        private ButtonHoverFont buttonHoverFont;
        /// <summary>
        /// Default CustomImagesOnClick; the setter limits it to CustomImagesOnClick through
        /// BrowserScrollBar.
        /// </summary>
        private ScrollModeConstants scrollMode;
        /// <summary>
        /// Reset sets HTML5 while ReadBinary sets None for streams before build 83, so the same
        /// control can differ by how it was created.
        /// </summary>
        private DocTypeConstants docType;
        /// <summary>
        /// Saved only in XML, with default true; the binary format has no slot for it, so SaveState
        /// and LoadState leave it as it was.
        /// </summary>
        private bool insertHandlers;
        /// <summary>
        /// Control name used for the generated code. The setter refuses empty names and names with
        /// whitespace and throws on null.
        /// </summary>
        private string name;
        /// <summary>
        /// When true, RenderContent writes the style, script and markup through document.write
        /// calls, and OnPreRender skips registering the shared script block.
        /// </summary>
        private bool includeScript;
        /// <summary>
        /// When true it takes priority over includeScript in RenderContent and leaves the include
        /// script out of WriteScriptContent.
        /// </summary>
        private bool instanceScript;
        /// <summary>
        /// Decides which clicks get postback scripts in AssignEvents: Automatic follows the
        /// attached handlers, Enabled sets them all and Disabled none.
        /// </summary>
        private ServerEventsConstants serverEvents;
        /// <summary>
        /// Default "" rather than null. SetProperty writes this field directly, bypassing any
        /// property.
        /// </summary>
        private string dataSourceID;
        /// <summary>
        /// The studio path and file fields are stored and saved but not used anywhere in the
        /// rendering code of this class; they are plain strings passed through SpaceToEmpty by
        /// their setters.
        /// </summary>
        private string localImagePath;
        private string serverImagePath;
        private string localURLPath;
        private string localCompilePath;
        private string serverIncludePath;
        /// <summary>
        /// Default "loader.js", also applied by ReadBinary to streams before build 52.
        /// </summary>
        private string loaderFile;
        private string snippetsFile;
        /// <summary>
        /// The three script file names default to basic.js, modern.js and panelbar.js and are only
        /// read from streams of build 106 or later.
        /// </summary>
        private string basicHTMLFile;
        private string modernDHTMLFile;
        private string coreLibraryFile;
        // Private
        private bool initialized;
        /// <summary>
        /// Licence status number. The constructor starts it at 30, ValidateLicense sets 0 on
        /// success or replaces it with GetTrialDays' result, and CheckLicense sets 60 when the
        /// shared state reads zero; CheckLicense then compares it with 60, 30 and -1.
        /// </summary>
        private int status;
        /// <summary>
        /// Set by CheckUserData and read through IsBrandingHidden; nothing in this class sets it
        /// back to false after construction.
        /// </summary>
        private bool detected;
        /// <summary>
        /// When true, IsDesignMode reports design mode without consulting any Site. The constructor
        /// sets it false.
        /// </summary>
        private bool forceDesignMode;

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the body that follows the four-byte magic checked in LoadState. Fields must be
        /// read in exactly the order WriteBinary writes them. Each buildNo test skips or defaults a
        /// field that streams from earlier builds lack or still carry, so the reader stays in step
        /// with the stream. Returns false on the first failed read, and fields read before that
        /// point keep their new values.
        /// </summary>
        private bool ReadBinary(Stream stream)
        {
            // ReadHeader fills these four values; the code below branches only on id and buildNo.
            uint id = 0;
            ushort vMajor = 0;
            ushort vMinor = 0;
            ushort buildNo = 0;
            // The header comes right after the magic int, which LoadState has already consumed
            // before calling this method.
            bool result = Ox2C5.ReadHeader(stream, ref id, ref vMajor, ref vMinor, ref buildNo);
            if (result == false) {
                return false;
            }
            // Only these header ids are accepted. WriteBinary always writes the last one listed,
            // so it must stay in this list or saved files will not load.
            switch (id) {
                case 315264076: case 315526220: case 316050508: case 316378188: case 317164620: case 315657292:
                    break;
                default:
                    return false; 
            }
            // The three fonts come first, each reading its own block. A font that fails stops the
            // load with the fields after it untouched.
            result = buttonFont.LoadBinary(stream);
            if (result == false) {
                return false;
            }
            result = itemFont.LoadBinary(stream);
            if (result == false) {
                return false;
            }
            result = itemHoverFont.LoadBinary(stream);
            if (result == false) {
                return false;
            }
            // These ints go straight into the fields, so any property setter logic is not run for
            // loaded values.
            result = Ox2C5.ReadInt32(stream, ref this.left);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadInt32(stream, ref this.top);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadInt32(stream, ref this.zIndex);
            if (result == false) {
                return false;
            }
            int width = 0;
            result = Ox2C5.ReadInt32(stream, ref width);
            if (result == false) {
                return false;
            }
            // Width goes through the Unit setter, so the stored int becomes a pixel width.
            this.Width = width;
            // Section height follows width directly; the reserved int for older streams sits
            // between this and item spacing.
            result = Ox2C5.ReadInt32(stream, ref this.sectionHeight);
            if (result == false) {
                return false;
            }
            int reserved = 0;
            // Streams before build 49 hold an extra int here. It is read and dropped so the
            // following fields line up.
            if (buildNo < 49) {
                result = Ox2C5.ReadInt32(stream, ref reserved);
                if (result == false) {
                    return false;
                }
            }
            // Item spacing and the two icon sizes follow in that order for every build.
            result = Ox2C5.ReadInt32(stream, ref this.itemSpacing);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadInt32(stream, ref this.iconWidth);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadInt32(stream, ref this.iconHeight);
            if (result == false) {
                return false;
            }
            // From here to loadingText every value is a string read straight into its field, so
            // the property setters and their SpaceToEmpty call are skipped.
            result = Ox2C5.ReadString(stream, ref this.position);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.groupSelected);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.outerHighlightColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.outerShadowColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.innerHighlightColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.innerShadowColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.backgroundColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.backgroundImage);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.buttonBackgroundImage);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.buttonOuterHighlightColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.buttonOuterShadowColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.buttonInnerHighlightColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.buttonInnerShadowColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.buttonColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.clearPixelImage);
            if (result == false) {
                return false;
            }
            result = Ox2C5.ReadString(stream, ref this.loadingText);
            if (result == false) {
                return false;
            }
            // Streams before build 49 also carry a user agent string. It goes into a local, so the
            // field keeps its current value.
            if (buildNo < 49) {
                string userAgent = null;
                result = Ox2C5.ReadString(stream, ref userAgent);
                if (result == false) {
                    return false;
                }
            }
            // Serialize Group objects
            int count = 0;
            // Number of groups to read. A count of zero or less makes the loop below run zero
            // times, leaving the collection empty after the Clear.
            result = Ox2C5.ReadInt32(stream, ref count);
            if (result == false) {
                return false;
            }
            // Existing groups are cleared before reading, so loading replaces the collection
            // rather than appending to it.
            this.groups.Clear();
            for (int i = 0; i < count; i++) {
                // Each group is created by the collection itself, so the new group is already in
                // place before its fields are read.
                Group group = this.groups.Add();
                // Add may return null. That is treated as failure, leaving the groups read so far
                // in place.
                if (group == null) {
                    return false;
                }
                // Item objects
                Items items = group.Items;
                // Each group's own fields come before its item count, matching the order in
                // WriteBinary.
                result = group.readFromStream(stream);
                if (result == false) {
                    return false;
                }
                // Per-group item count, stored after the group's own fields.
                int itemCount = 0;
                result = Ox2C5.ReadInt32(stream, ref itemCount);
                if (result == false) {
                    return false;
                }
                for (int j = 0; j < itemCount; j++) {
                    // Items are added to the group's own items collection taken above, so they
                    // land in the group just created.
                    Item item = items.Add();
                    if (item == null) {
                        return false;
                    }
                    result = item.readFromStream(stream);
                    if (result == false) {
                        return false;
                    }
                }
            }
            // Streams before build 46 have no border sizes, so the Reset defaults of 2 apply.
            if (buildNo < 46) {
                this.borderSize = 2;
                this.buttonBorderSize = 2;
            } else {
                // Read directly into the field, so a value outside 0 to 2, which the BorderSize
                // setter would reject, is kept as is.
                result = Ox2C5.ReadInt32(stream, ref this.borderSize);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadInt32(stream, ref this.buttonBorderSize);
                if (result == false) {
                    return false;
                }
            }
            // For streams before build 49, every field from AutoSizeToFrame through the scroll
            // images takes its Reset default, including a 300 pixel height.
            if (buildNo < 49) {
                this.autoSizeToFrame = false;
                this.Height = 300;
                this.buttonHeight = 0;
                this.scrollUpEnabledImage = null;
                this.scrollUpDisabledImage = null;
                this.scrollUpActiveImage = null;
                this.scrollDownEnabledImage = null;
                this.scrollDownDisabledImage = null;
                this.scrollDownActiveImage = null;
            } else {
                // Booleans are stored as 16-bit values in this format, as WriteInt16Boolean writes
                // them.
                result = Ox2C5.ReadInt16Boolean(stream, ref this.autoSizeToFrame);
                if (result == false) {
                    return false;
                }
                int height = 0;
                result = Ox2C5.ReadInt32(stream, ref height);
                if (result == false) {
                    return false;
                }
                // The int becomes a pixel Unit through the Height setter, just as width did.
                this.Height = height;
                result = Ox2C5.ReadInt32(stream, ref this.buttonHeight);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.scrollUpEnabledImage);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.scrollUpDisabledImage);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.scrollUpActiveImage);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.scrollDownEnabledImage);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.scrollDownDisabledImage);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.scrollDownActiveImage);
                if (result == false) {
                    return false;
                }
            }
            // For streams before build 52, the path and studio file fields take their Reset
            // defaults.
            if (buildNo < 52) {
                this.localImagePath = null;
                this.serverImagePath = null;
                this.localCompilePath = null;
                this.serverIncludePath = null;
                // Only the two file names have non-null defaults; the four paths stay null, as in
                // Reset.
                this.loaderFile = "loader.js";
                this.snippetsFile = "snippets.txt";
            } else {
                result = Ox2C5.ReadString(stream, ref this.localImagePath);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.serverImagePath);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.localCompilePath);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.serverIncludePath);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.loaderFile);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.snippetsFile);
                if (result == false) {
                    return false;
                }
                // Each of the following blocks discards a string that only streams within a given
                // build range contain. The ranges overlap, so a build-50 stream drops five strings
                // here and a build-105 stream drops one. Keep the order unchanged, because every
                // block shifts the stream position.
                if (buildNo < 83) {
                    string dummy = "";
                    result = Ox2C5.ReadString(stream, ref dummy);
                    if (result == false) {
                        return false;
                    }
                }
                if (buildNo < 97) {
                    string dummy = "";
                    result = Ox2C5.ReadString(stream, ref dummy);
                    if (result == false) {
                        return false;
                    }
                }
                if (buildNo < 101) {
                    string dummy = "";
                    result = Ox2C5.ReadString(stream, ref dummy);
                    if (result == false) {
                        return false;
                    }
                }
                // Streams before build 98 have two strings to discard at this point.
                if (buildNo < 98) {
                    string dummy = "";
                    result = Ox2C5.ReadString(stream, ref dummy);
                    if (result == false) {
                        return false;
                    }
                    string dummy2 = "";
                    result = Ox2C5.ReadString(stream, ref dummy2);
                    if (result == false) {
                        return false;
                    }
                }
                if (buildNo < 106) {
                    string dummy = "";
                    result = Ox2C5.ReadString(stream, ref dummy);
                    if (result == false) {
                        return false;
                    }
                }
            }
            if (buildNo < 55) {
                // Streams before build 55 have no flags, so the None default applies.
                this.behaviorFlags = BehaviorConstants.None;
            } else {
                int flags = 0;
                result = Ox2C5.ReadInt32(stream, ref flags);
                if (result == false) {
                    return false;
                }
                // The int is cast straight to the flags enum with no check on its range, so
                // unknown bits pass through.
                this.behaviorFlags = (BehaviorConstants)flags;
            }
            // A string stored only by builds 58 to 105 is discarded here.
            if (buildNo >= 58 && buildNo < 106) {
                string dummy = "";
                result = Ox2C5.ReadString(stream, ref dummy);
                if (result == false) {
                    return false;
                }
            }
            // IncludeScript and ServerEvents are read as a pair: build 64 is the first that stores
            // them.
            if (buildNo < 64) {
                this.includeScript = false;
                this.serverEvents = ServerEventsConstants.Automatic;
            } else {
                result = Ox2C5.ReadInt16Boolean(stream, ref this.includeScript);
                if (result == false) {
                    return false;
                }
                // Streams between build 64 and build 84 hold an extra bool after IncludeScript,
                // which is dropped.
                if (buildNo < 85) {
                    bool dummy = false;
                    result = Ox2C5.ReadInt16Boolean(stream, ref dummy);
                    if (result == false) {
                        return false;
                    }
                }
                int events = 0;
                result = Ox2C5.ReadInt32(stream, ref events);
                if (result == false) {
                    return false;
                }
                // Unlike the ServerEvents property setter, the cast here does not check the range.
                this.serverEvents = (ServerEventsConstants)events;
            }
            if (buildNo < 65) {
                // Prefix default for streams before build 65, the same value Reset uses.
                this.generatedPrefix = "cspb";
            } else {
                result = Ox2C5.ReadString(stream, ref this.generatedPrefix);
                if (result == false) {
                    return false;
                }
            }
            if (buildNo < 68) {
                // Expand mode default for streams before build 68, matching Reset.
                this.expandMode = ExpandModeConstants.SingleGroupCalculatedHeight;
            } else {
                int mode = 0;
                result = Ox2C5.ReadInt32(stream, ref mode);
                if (result == false) {
                    return false;
                }
                // Cast without the range check that the ExpandMode setter performs, so an
                // out-of-range int is kept.
                this.expandMode = (ExpandModeConstants)mode;
            }
            if (buildNo < 70) {
                this.localURLPath = null;
            } else {
                result = Ox2C5.ReadString(stream, ref this.localURLPath);
                if (result == false) {
                    return false;
                }
            }
            // Build 71 added seven values at once, so they are either all defaulted or all read.
            if (buildNo < 71) {
                this.effect = EffectConstants.Slide;
                this.iconPosition = IconPositionConstants.Above;
                this.followYScroll = false;
                this.groupSpacing = 0;
                this.groupSpacingColor = null;
                this.selectedButtonBackgroundImage = null;
                // Older streams have no hover font, so it starts as a copy of the button font and
                // buttons look the same on hover.
                this.buttonHoverFont.Copy(this.buttonFont);
            } else {
                int effect = 0;
                result = Ox2C5.ReadInt32(stream, ref effect);
                if (result == false) {
                    return false;
                }
                // Effect and icon position are cast from ints with no range check, unlike their
                // property setters.
                this.effect = (EffectConstants)effect;
                int position = 0;
                result = Ox2C5.ReadInt32(stream, ref position);
                if (result == false) {
                    return false;
                }
                this.iconPosition = (IconPositionConstants)position;
                // Follow-scroll is a 16-bit boolean, then the spacing int and its colour string.
                result = Ox2C5.ReadInt16Boolean(stream, ref this.followYScroll);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadInt32(stream, ref this.groupSpacing);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.groupSpacingColor);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.selectedButtonBackgroundImage);
                if (result == false) {
                    return false;
                }
                // The hover font reads its own block, written by SaveBinary at the same point in
                // WriteBinary.
                result = this.buttonHoverFont.LoadBinary(stream);
                if (result == false) {
                    return false;
                }
            }
            if (buildNo < 82) {
                // Scroll mode default for streams before build 82, matching Reset.
                this.scrollMode = ScrollModeConstants.CustomImagesOnClick;
            } else {
                int mode = 0;
                result = Ox2C5.ReadInt32(stream, ref mode);
                if (result == false) {
                    return false;
                }
                this.scrollMode = (ScrollModeConstants)mode;
            }
            if (buildNo < 83) {
                // Doc type is None for streams before build 83, unlike Reset, which sets HTML5.
                this.docType = DocTypeConstants.None;
            } else {
                int type = 0;
                result = Ox2C5.ReadInt32(stream, ref type);
                if (result == false) {
                    return false;
                }
                this.docType = (DocTypeConstants)type;
            }
            // Builds 85 to 105 stored two strings here, which are skipped.
            if (buildNo >= 85 && buildNo < 106) {
                string dummy = "";
                result = Ox2C5.ReadString(stream, ref dummy);
                if (result == false) {
                    return false;
                }
                string dummy2 = "";
                result = Ox2C5.ReadString(stream, ref dummy2);
                if (result == false) {
                    return false;
                }
            }
            if (buildNo < 87) {
                // The default here is an empty string, while the path fields default to null.
                // WriteXml and WriteBinary both treat it as a string.
                this.dataSourceID = "";
            } else {
                result = Ox2C5.ReadString(stream, ref this.dataSourceID);
                if (result == false) {
                    return false;
                }
            }
            if (buildNo >= 91 && buildNo < 106) {
                string dummy = "";
                result = Ox2C5.ReadString(stream, ref dummy);
                if (result == false) {
                    return false;
                }
                string dummy2 = "";
                result = Ox2C5.ReadString(stream, ref dummy2);
                if (result == false) {
                    return false;
                }
            }
            if (buildNo >= 94 && buildNo < 106) {
                string dummy = "";
                result = Ox2C5.ReadString(stream, ref dummy);
                if (result == false) {
                    return false;
                }
            }
            if (buildNo >= 97 && buildNo < 106) {
                string dummy = "";
                result = Ox2C5.ReadString(stream, ref dummy);
                if (result == false) {
                    return false;
                }
            }
            if (buildNo < 100) {
                // The name default for streams before build 100, the same as Reset.
                this.name = "PanelBar1";
            } else {
                result = Ox2C5.ReadString(stream, ref this.name);
                if (result == false) {
                    return false;
                }
                // Builds 100 to 105 wrote an extra string after the name.
                if (buildNo < 106) {
                    string dummy = "";
                    result = Ox2C5.ReadString(stream, ref dummy);
                    if (result == false) {
                        return false;
                    }
                }
            }
            if (buildNo >= 101 && buildNo < 106) {
                string dummy = "";
                result = Ox2C5.ReadString(stream, ref dummy);
                if (result == false) {
                    return false;
                }
            }
            // Streams before build 106 carry none of the script file names, so the Reset defaults
            // apply.
            if (buildNo < 106) {
                // Script file defaults for older streams match Reset and the WriteXml defaults.
                this.basicHTMLFile = "basic.js";
                this.modernDHTMLFile = "modern.js";
                this.coreLibraryFile = "panelbar.js";
                this.instanceScript = false;
            } else {
                result = Ox2C5.ReadString(stream, ref this.basicHTMLFile);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.modernDHTMLFile);
                if (result == false) {
                    return false;
                }
                result = Ox2C5.ReadString(stream, ref this.coreLibraryFile);
                if (result == false) {
                    return false;
                }
                // The last field of the newest layout; WriteBinary ends with the same 16-bit
                // boolean.
                result = Ox2C5.ReadInt16Boolean(stream, ref this.instanceScript);
                if (result == false) {
                    return false;
                }
            }
            // Reaching here means every field in the branch chosen for this build was read;
            // trailing bytes after this point are not checked.
            return true;
        }

        /// <summary>
        /// Writes the newest layout, which ReadBinary reads as build 106 or later. Any field added
        /// here must also be added in the same place in ReadBinary, behind a build check.
        /// </summary>
        private bool WriteBinary(Stream stream)
        {
            // The id written here must be one that ReadBinary accepts.
            bool result = Ox2C5.WriteHeader(stream, 315657292u, Ox2C5.MajorVersion, 0);
            if (result == false) {
                return false;
            }
            // Serialize ButtonFont object #1
            result = this.buttonFont.SaveBinary(stream);
            if (result == false) {
                return false;
            }
            // Serialize ItemFont object #1
            result = this.itemFont.SaveBinary(stream);
            if (result == false) {
                return false;
            }
            // Serialize ItemHoverFont object #1
            result = this.itemHoverFont.SaveBinary(stream);
            if (result == false) {
                return false;
            }
            // Position and z-index are written from the fields, not the properties, in the same
            // order ReadBinary reads them.
            result = Ox2C5.WriteInt32(stream, this.left);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32(stream, this.top);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32(stream, this.zIndex);
            if (result == false) {
                return false;
            }
            // Width and Height are truncated to int pixels whatever their unit, so a percentage
            // width is saved as its bare number.
            result = Ox2C5.WriteInt32(stream, (int)this.Width.Value);
            if (result == false) {
                return false;
            }
            // No reserved int is written after section height, which is why ReadBinary drops one
            // only for builds before 49.
            result = Ox2C5.WriteInt32(stream, this.sectionHeight);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32(stream, this.itemSpacing);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32(stream, this.iconWidth);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32(stream, this.iconHeight);
            if (result == false) {
                return false;
            }
            // The strings run from position to loadingText in the exact order of ReadBinary's
            // block.
            result = Ox2C5.WriteString(stream, this.position);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.groupSelected);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.outerHighlightColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.outerShadowColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.innerHighlightColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.innerShadowColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.backgroundColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.backgroundImage);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.buttonBackgroundImage);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.buttonOuterHighlightColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.buttonOuterShadowColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.buttonInnerHighlightColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.buttonInnerShadowColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.buttonColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.clearPixelImage);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.loadingText);
            if (result == false) {
                return false;
            }
            // Serialize Group objects
            int count = this.groups.Count;
            // A trailing group marked internal is left out, so the notice groups added by
            // CheckLicense or RenderContent are never saved. Only the last group is checked.
            if (count > 0 && this.groups[count - 1].HasChanges()) {
                count--;
            }
            // The reduced count is the one written, so ReadBinary reads exactly as many groups as
            // follow, and a saved file never includes the trailing internal group.
            result = Ox2C5.WriteInt32(stream, count);
            if (result == false) {
                return false;
            }
            for (int i = 0; i < count; i++) {
                Group group = this.groups[i];
                // Serialize Group object #1
                result = group.writeToStream(stream);
                if (result == false) {
                    return false;
                }
                int itemCount = 0;
                // Item objects
                Items items = group.Items;
                itemCount = items.Count;
                // The item count is written even when it is zero, so ReadBinary always finds an
                // int here.
                result = Ox2C5.WriteInt32(stream, itemCount);
                if (result == false) {
                    return false;
                }
                for (int j = 0; j < itemCount; j++) {
                    Item item = items[j];
                    // Serialize Item object #1
                    result = item.writeToStream(stream);
                    if (result == false) {
                        return false;
                    }
                }
            }
            // From here the order follows the newest branch of every build check in ReadBinary,
            // with none of the strings that older builds discard.
            result = Ox2C5.WriteInt32(stream, this.borderSize);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32(stream, this.buttonBorderSize);
            if (result == false) {
                return false;
            }
            // Start of the build-49 block: size-to-frame flag, height, button height and six
            // scroll images.
            result = Ox2C5.WriteInt16Boolean(stream, this.autoSizeToFrame);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32(stream, (int)this.Height.Value);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32(stream, this.buttonHeight);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.scrollUpEnabledImage);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.scrollUpDisabledImage);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.scrollUpActiveImage);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.scrollDownEnabledImage);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.scrollDownDisabledImage);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.scrollDownActiveImage);
            if (result == false) {
                return false;
            }
            // Start of the build-52 block: four paths and two file names, with no discarded
            // strings after them.
            result = Ox2C5.WriteString(stream, this.localImagePath);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.serverImagePath);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.localCompilePath);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.serverIncludePath);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.loaderFile);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.snippetsFile);
            if (result == false) {
                return false;
            }
            // The flags enum is written as its int, so unknown bits set in memory are saved too.
            result = Ox2C5.WriteInt32(stream, (int)this.behaviorFlags);
            if (result == false) {
                return false;
            }
            // IncludeScript is followed directly by ServerEvents; the extra boolean of builds 64
            // to 84 is not written.
            result = Ox2C5.WriteInt16Boolean(stream, this.includeScript);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32(stream, (int)this.serverEvents);
            if (result == false) {
                return false;
            }
            // Prefix, expand mode and local URL path each match one later build check in
            // ReadBinary.
            result = Ox2C5.WriteString(stream, this.generatedPrefix);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32(stream, (int)this.expandMode);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.localURLPath);
            if (result == false) {
                return false;
            }
            // Start of the build-71 block, which ends with the button hover font.
            result = Ox2C5.WriteInt32(stream, (int)this.effect);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32(stream, (int)this.iconPosition);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt16Boolean(stream, this.followYScroll);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32(stream, this.groupSpacing);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.groupSpacingColor);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.selectedButtonBackgroundImage);
            if (result == false) {
                return false;
            }
            // Serialize ButtonHoverFont object #1
            result = this.buttonHoverFont.SaveBinary(stream);
            if (result == false) {
                return false;
            }
            // Scroll mode and doc type are written as ints and read back with unchecked casts.
            result = Ox2C5.WriteInt32(stream, (int)this.scrollMode);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32(stream, (int)this.docType);
            if (result == false) {
                return false;
            }
            // DataSourceID then name; none of the strings that builds 85 to 105 stored between
            // them are written.
            result = Ox2C5.WriteString(stream, this.dataSourceID);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.name);
            if (result == false) {
                return false;
            }
            // The three script file names and the instance flag form the build-106 block at the
            // end of the stream.
            result = Ox2C5.WriteString(stream, this.basicHTMLFile);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.modernDHTMLFile);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteString(stream, this.coreLibraryFile);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt16Boolean(stream, this.instanceScript);
            if (result == false) {
                return false;
            }
            // Nothing follows the instance flag, so ReadBinary's final branch consumes the stream
            // exactly.
            return true;
        }

        /// <summary>
        /// Applies one XML attribute to the matching property, picking the branch by the first
        /// character of the name and then comparing the full name. A null name or null value is
        /// ignored. An empty name throws an IndexOutOfRangeException at fieldName[0], and the
        /// attribute loops in ReadXml catch and skip it. Names that match no branch are ignored.
        /// </summary>
        private void SetProperty(string fieldName, string fieldValue)
        {
            if (fieldName == null || fieldValue == null) {
                return;
            }
            // The first character narrows the branch, and matching is case-sensitive, so an
            // attribute named "height" finds no branch and is ignored.
            char firstCh = fieldName[0];
            switch (firstCh) {
                case 'A': {
                    if (fieldName == "AutoSizeToFrame") {
                        // Convert.ToBoolean accepts "True" or "False" in any letter case; other
                        // text throws a FormatException, which the caller's catch skips.
                        this.AutoSizeToFrame = Convert.ToBoolean(fieldValue);
                    }
                    break; }
                case 'B': {
                    if (fieldName == "BackgroundColor") {
                        this.BackgroundColor = fieldValue;
                    } else if (fieldName == "BackgroundImage") {
                        this.BackgroundImage = fieldValue;
                    } else if (fieldName == "BasicHTMLFile") {
                        this.BasicHTMLFile = fieldValue;
                    } else if (fieldName == "BehaviorFlags") {
                        // Enum.Parse takes either a member name or a number. A flag value written
                        // by ToString, such as "MixedScript", parses back to the same bits.
                        this.BehaviorFlags = (BehaviorConstants)Enum.Parse(this.behaviorFlags.GetType(), fieldValue);
                    } else if (fieldName == "BorderSize") {
                        // Convert.ToInt32 throws on non-numeric text and the setter throws for
                        // values outside 0 to 2; both cases are left to the caller's catch.
                        this.BorderSize = Convert.ToInt32(fieldValue);
                    } else if (fieldName == "ButtonBackgroundImage") {
                        this.ButtonBackgroundImage = fieldValue;
                    } else if (fieldName == "ButtonBorderSize") {
                        this.ButtonBorderSize = Convert.ToInt32(fieldValue);
                    } else if (fieldName == "ButtonColor") {
                        this.ButtonColor = fieldValue;
                    } else if (fieldName == "ButtonHeight") {
                        this.ButtonHeight = Convert.ToInt32(fieldValue);
                    } else if (fieldName == "ButtonInnerHighlightColor") {
                        this.ButtonInnerHighlightColor = fieldValue;
                    } else if (fieldName == "ButtonInnerShadowColor") {
                        this.ButtonInnerShadowColor = fieldValue;
                    } else if (fieldName == "ButtonOuterHighlightColor") {
                        this.ButtonOuterHighlightColor = fieldValue;
                    } else if (fieldName == "ButtonOuterShadowColor") {
                        this.ButtonOuterShadowColor = fieldValue;
                    }
                    break; }
                case 'C': {
                    if (fieldName == "CoreLibraryFile") {
                        this.CoreLibraryFile = fieldValue;
                    }
                    break; }
                case 'D': {
                    if (fieldName == "DataSourceID") {
                        // DataSourceID is the one entry that writes the field directly instead of
                        // going through its property.
                        this.dataSourceID = fieldValue;
                    } else if (fieldName == "DocType") {
                        // The doc type setter checks the range after parsing, so a numeric string
                        // outside None to HTML5 throws.
                        this.DocType = (DocTypeConstants)Enum.Parse(this.docType.GetType(), fieldValue);
                    }
                    break; }
                case 'E': {
                    if (fieldName == "Effect") {
                        this.Effect = (EffectConstants)Enum.Parse(this.effect.GetType(), fieldValue);
                    } else if (fieldName == "ExpandMode") {
                        this.ExpandMode = (ExpandModeConstants)Enum.Parse(this.expandMode.GetType(), fieldValue);
                    }
                    break; }
                case 'F': {
                    if (fieldName == "FollowYScroll") {
                        this.FollowYScroll = Convert.ToBoolean(fieldValue);
                    }
                    break; }
                case 'G': {
                    if (fieldName == "GeneratedPrefix") {
                        this.GeneratedPrefix = fieldValue;
                    } else if (fieldName == "GroupSelected") {
                        // GroupSelected stays a string, so a value such as "2" is kept as text for
                        // FindGroup.
                        this.GroupSelected = fieldValue;
                    } else if (fieldName == "GroupSpacing") {
                        this.GroupSpacing = Convert.ToInt32(fieldValue);
                    } else if (fieldName == "GroupSpacingColor") {
                        this.GroupSpacingColor = fieldValue;
                    }
                    break; }
                case 'H': {
                    if (fieldName == "Height") {
                        // The int converts implicitly to a pixel Unit, so XML can only restore
                        // whole-pixel heights. The same holds for Width.
                        this.Height = Convert.ToInt32(fieldValue);
                    }
                    break; }
                case 'I': {
                    if (fieldName == "IconHeight") {
                        this.IconHeight = Convert.ToInt32(fieldValue);
                    } else if (fieldName == "IconPosition") {
                        this.IconPosition = (IconPositionConstants)Enum.Parse(this.iconPosition.GetType(), fieldValue);
                    } else if (fieldName == "IconWidth") {
                        this.IconWidth = Convert.ToInt32(fieldValue);
                    } else if (fieldName == "IncludeScript") {
                        this.IncludeScript = Convert.ToBoolean(fieldValue);
                    } else if (fieldName == "InnerHighlightColor") {
                        this.InnerHighlightColor = fieldValue;
                    } else if (fieldName == "InnerShadowColor") {
                        this.InnerShadowColor = fieldValue;
                    } else if (fieldName == "InsertHandlers") {
                        this.InsertHandlers = Convert.ToBoolean(fieldValue);
                    } else if (fieldName == "InstanceScript") {
                        this.InstanceScript = Convert.ToBoolean(fieldValue);
                    } else if (fieldName == "ItemSpacing") {
                        this.ItemSpacing = Convert.ToInt32(fieldValue);
                    }
                    break; }
                case 'L': {
                    if (fieldName == "Left") {
                        // Left, Top and ZIndex go through their properties here, which store the
                        // int unchecked.
                        this.Left = Convert.ToInt32(fieldValue);
                    } else if (fieldName == "LoaderFile") {
                        this.LoaderFile = fieldValue;
                    } else if (fieldName == "LoadingText") {
                        this.LoadingText = fieldValue;
                    } else if (fieldName == "LocalCompilePath") {
                        this.LocalCompilePath = fieldValue;
                    } else if (fieldName == "LocalImagePath") {
                        this.LocalImagePath = fieldValue;
                    } else if (fieldName == "LocalURLPath") {
                        this.LocalURLPath = fieldValue;
                    }
                    break; }
                case 'M': {
                    if (fieldName == "ModernDHTMLFile") {
                        this.ModernDHTMLFile = fieldValue;
                    }
                    break; }
                case 'N': {
                    if (fieldName == "Name") {
                        // The Name setter throws for an empty value or one with whitespace, and
                        // the caller skips that attribute.
                        this.Name = fieldValue;
                    }
                    break; }
                case 'O': {
                    if (fieldName == "OuterHighlightColor") {
                        this.OuterHighlightColor = fieldValue;
                    } else if (fieldName == "OuterShadowColor") {
                        this.OuterShadowColor = fieldValue;
                    }
                    break; }
                case 'P': {
                    if (fieldName == "Position") {
                        this.Position = fieldValue;
                    }
                    break; }
                case 'S': {
                    if (fieldName == "ScrollDownActiveImage") {
                        this.ScrollDownActiveImage = fieldValue;
                    } else if (fieldName == "ScrollDownDisabledImage") {
                        this.ScrollDownDisabledImage = fieldValue;
                    } else if (fieldName == "ScrollDownEnabledImage") {
                        this.ScrollDownEnabledImage = fieldValue;
                    } else if (fieldName == "ScrollMode") {
                        this.ScrollMode = (ScrollModeConstants)Enum.Parse(this.scrollMode.GetType(), fieldValue);
                    } else if (fieldName == "ScrollUpActiveImage") {
                        this.ScrollUpActiveImage = fieldValue;
                    } else if (fieldName == "ScrollUpDisabledImage") {
                        this.ScrollUpDisabledImage = fieldValue;
                    } else if (fieldName == "ScrollUpEnabledImage") {
                        this.ScrollUpEnabledImage = fieldValue;
                    } else if (fieldName == "SectionHeight") {
                        this.SectionHeight = Convert.ToInt32(fieldValue);
                    } else if (fieldName == "SelectedButtonBackgroundImage") {
                        this.SelectedButtonBackgroundImage = fieldValue;
                    } else if (fieldName == "ServerEvents") {
                        // The ServerEvents setter rejects values outside Automatic to Disabled
                        // after Enum.Parse.
                        this.ServerEvents = (ServerEventsConstants)Enum.Parse(this.serverEvents.GetType(), fieldValue);
                    } else if (fieldName == "ServerImagePath") {
                        this.ServerImagePath = fieldValue;
                    } else if (fieldName == "ServerIncludePath") {
                        this.ServerIncludePath = fieldValue;
                    } else if (fieldName == "SnippetsFile") {
                        this.SnippetsFile = fieldValue;
                    }
                    break; }
                case 'T': {
                    if (fieldName == "Top") {
                        this.Top = Convert.ToInt32(fieldValue);
                    }
                    break; }
                case 'W': {
                    if (fieldName == "Width") {
                        // A width such as "50%" fails Convert.ToInt32 and is skipped, so only
                        // whole pixels can be restored.
                        this.Width = Convert.ToInt32(fieldValue);
                    }
                    break; }
                case 'Z': {
                    if (fieldName == "ZIndex") {
                        this.ZIndex = Convert.ToInt32(fieldValue);
                    }
                    break; }
            }
        }

        /// <summary>
        /// Adds every Item element up to the closing Group tag into the given group. Attributes
        /// that throw while being applied are skipped one at a time, so a bad value does not end
        /// the load.
        /// </summary>
        private bool ReadItemsXml(XmlTextReader reader, Group group)
        {
            // Reads node by node from just after the Group start tag that ReadGroupsXml found.
            while (reader.Read()) {
                if (reader.IsStartElement("Item")) {
                    // The items collection is taken fresh for each Item element, so items are
                    // appended in document order.
                    Items items = group.Items;
                    Item item = items.Add();
                    if (item == null) {
                        return false;
                    }
                    // Only the Item element's attributes are read; any child nodes are passed over
                    // by later Read calls, since only Item starts and the Group end are tested.
                    while (reader.MoveToNextAttribute()) {
                        try {
                            item.setProperty(reader.Name, reader.Value);
                        } catch {
                            continue;
                        }
                    }
                }
                // This is the only stop condition. Without a closing Group tag, reading runs to
                // the end of the document and picks up later Items as well.
                if (Ox2C5.IsEndElement(reader, "Group")) {
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds groups to the current collection. Nothing is cleared first, so loading XML twice
        /// doubles the groups.
        /// </summary>
        private bool ReadGroupsXml(XmlTextReader reader)
        {
            // Each pass reads one node; a Group start tag adds a group and hands non-empty ones to
            // ReadItemsXml.
            while (reader.Read()) {
                if (reader.IsStartElement("Group")) {
                    // Captured before the attribute walk, because once the reader moves onto an
                    // attribute IsEmptyElement no longer describes the element. A self-closing
                    // Group must not call ReadItemsXml, or that call would consume the following
                    // groups' Items.
                    bool isEmptyElement = reader.IsEmptyElement;
                    // The group is added before its attributes are applied, so a group whose
                    // attributes all fail still appears with defaults.
                    Group group = this.groups.Add();
                    if (group == null) {
                        return false;
                    }
                    while (reader.MoveToNextAttribute()) {
                        try {
                            group.setProperty(reader.Name, reader.Value);
                        } catch {
                            continue;
                        }
                    }
                    if (isEmptyElement == false) {
                        bool result = ReadItemsXml(reader, group);
                        if (result == false) {
                            return false;
                        }
                    }
                }
                // ReadXml sees the same PanelBar end tag after this returns and stops there too.
                if (Ox2C5.IsEndElement(reader, "PanelBar")) {
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Loads control attributes and then groups from the first PanelBar element. Attribute
        /// errors are swallowed per attribute. Only a null result from Add makes this return false.
        /// </summary>
        private bool ReadXml(XmlTextReader reader)
        {
            // Nodes before the first PanelBar start tag, such as the XML declaration, are read and
            // passed over.
            while (reader.Read()) {
                if (reader.IsStartElement("PanelBar")) {
                    // Captured before the attribute walk, for the same reason as in ReadGroupsXml.
                    bool isEmptyElement = reader.IsEmptyElement;
                    while (reader.MoveToNextAttribute()) {
                        try {
                            string name = reader.Name;
                            // The prefixed attributes written by the font WriteXml calls go to
                            // their font objects. The substring lengths are the lengths of the
                            // prefixes, for example 11 for "ButtonFont-".
                            if (name.StartsWith("ButtonFont-")) {
                                // Substring(11) strips the prefix, so "ButtonFont-Name" reaches
                                // the font as "Name".
                                this.buttonFont.SetAttribute(name.Substring(11), reader.Value);
                            } else if (name.StartsWith("ButtonHoverFont-")) {
                                this.buttonHoverFont.SetAttribute(name.Substring(16), reader.Value);
                            } else if (name.StartsWith("ItemFont-")) {
                                this.itemFont.SetAttribute(name.Substring(9), reader.Value);
                            } else if (name.StartsWith("ItemHoverFont-")) {
                                this.itemHoverFont.SetAttribute(name.Substring(14), reader.Value);
                            } else {
                                this.SetProperty(name, reader.Value);
                            }
                        } catch {
                            continue;
                        }
                    }
                    // A self-closing PanelBar has no groups, so reading stops there.
                    if (isEmptyElement == true) {
                        break;
                    }
                    // Groups are read only after every PanelBar attribute has been applied.
                    bool result = ReadGroupsXml(reader);
                    if (result == false) {
                        return false;
                    }
                }
                // When ReadGroupsXml returns it is on the PanelBar end tag, so this test is true
                // in the same pass and the loop ends.
                if (Ox2C5.IsEndElement(reader, "PanelBar")) {
                    break;
                }
            }
            // A document with no PanelBar element is read to its end and still returns true,
            // leaving the control unchanged.
            return true;
        }

        /// <summary>
        /// Writes each attribute through helpers that are given a default value. Those defaults
        /// must match Reset and the DefaultValue attributes, or the saved XML will differ from what
        /// a load restores.
        /// </summary>
        private bool WriteXml(XmlTextWriter writer)
        {
            // Indented output puts each Group and Item element on its own line.
            writer.Formatting = System.Xml.Formatting.Indented;
            writer.WriteStartDocument();
            // All control settings are attributes of this single root element; groups and items
            // become child elements.
            writer.WriteStartElement("PanelBar");
            // Attributes are written in alphabetical order, and each helper receives its default
            // value; SetProperty accepts them back in any order.
            bool result = Ox2C5.WriteBooleanAttribute(writer, this.autoSizeToFrame, "AutoSizeToFrame", false);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.backgroundColor, "BackgroundColor", "#808080");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.backgroundImage, "BackgroundImage", "");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.basicHTMLFile, "BasicHTMLFile", "basic.js");
            if (result == false) {
                return false;
            }
            // Enum values are written by name so that Enum.Parse in SetProperty can read them
            // back.
            result = Ox2C5.WriteStringAttribute(writer, this.behaviorFlags.ToString(), "BehaviorFlags", "None");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32Attribute(writer, this.borderSize, "BorderSize", 2);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.buttonBackgroundImage, "ButtonBackgroundImage", "");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32Attribute(writer, this.buttonBorderSize, "ButtonBorderSize", 2);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.buttonColor, "ButtonColor", "#d4d0c8");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32Attribute(writer, this.buttonHeight, "ButtonHeight", 0);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.buttonInnerHighlightColor, "ButtonInnerHighlightColor", "#ffffff");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.buttonInnerShadowColor, "ButtonInnerShadowColor", "#808080");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.buttonOuterHighlightColor, "ButtonOuterHighlightColor", "#d4d0c8");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.buttonOuterShadowColor, "ButtonOuterShadowColor", "#404040");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.coreLibraryFile, "CoreLibraryFile", "panelbar.js");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.dataSourceID, "DataSourceID", "");
            if (result == false) {
                return false;
            }
            // The doc type default passed here is None while Reset sets HTML5, so the helper
            // compares against None.
            result = Ox2C5.WriteStringAttribute(writer, this.docType.ToString(), "DocType", "None");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.effect.ToString(), "Effect", "Slide");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.expandMode.ToString(), "ExpandMode", "SingleGroupCalculatedHeight");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteBooleanAttribute(writer, this.followYScroll, "FollowYScroll", false);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.generatedPrefix, "GeneratedPrefix", "cspb");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.groupSelected, "GroupSelected", "0");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32Attribute(writer, this.groupSpacing, "GroupSpacing", 0);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.groupSpacingColor, "GroupSpacingColor", "");
            if (result == false) {
                return false;
            }
            // Height is written as its truncated numeric value with a default of 300, so a height
            // of 50% is saved as 50.
            result = Ox2C5.WriteInt32Attribute(writer, (int)this.Height.Value, "Height", 300);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32Attribute(writer, this.iconHeight, "IconHeight", 32);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.iconPosition.ToString(), "IconPosition", "Above");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32Attribute(writer, this.iconWidth, "IconWidth", 32);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteBooleanAttribute(writer, this.includeScript, "IncludeScript", false);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.innerHighlightColor, "InnerHighlightColor", "#d4d0c8");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.innerShadowColor, "InnerShadowColor", "#404040");
            if (result == false) {
                return false;
            }
            // InsertHandlers is written here but never saved in the binary format, so a binary
            // round trip loses it.
            result = Ox2C5.WriteBooleanAttribute(writer, this.insertHandlers, "InsertHandlers", true);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteBooleanAttribute(writer, this.instanceScript, "InstanceScript", false);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32Attribute(writer, this.itemSpacing, "ItemSpacing", 10);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32Attribute(writer, this.left, "Left", 0);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.loaderFile, "LoaderFile", "loader.js");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.loadingText, "LoadingText", "Loading PanelBar...");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.localCompilePath, "LocalCompilePath", "");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.localImagePath, "LocalImagePath", "");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.localURLPath, "LocalURLPath", "");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.modernDHTMLFile, "ModernDHTMLFile", "modern.js");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.name, "Name", "PanelBar1");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.outerHighlightColor, "OuterHighlightColor", "#ffffff");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.outerShadowColor, "OuterShadowColor", "#808080");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.position, "Position", "relative");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.scrollDownActiveImage, "ScrollDownActiveImage", "");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.scrollDownDisabledImage, "ScrollDownDisabledImage", "");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.scrollDownEnabledImage, "ScrollDownEnabledImage", "");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.scrollMode.ToString(), "ScrollMode", "CustomImagesOnClick");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.scrollUpActiveImage, "ScrollUpActiveImage", "");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.scrollUpDisabledImage, "ScrollUpDisabledImage", "");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.scrollUpEnabledImage, "ScrollUpEnabledImage", "");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32Attribute(writer, this.sectionHeight, "SectionHeight", 32);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.selectedButtonBackgroundImage, "SelectedButtonBackgroundImage", "");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.serverEvents.ToString(), "ServerEvents", "Automatic");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.serverImagePath, "ServerImagePath", "");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.serverIncludePath, "ServerIncludePath", "");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteStringAttribute(writer, this.snippetsFile, "SnippetsFile", "snippets.txt");
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32Attribute(writer, this.top, "Top", 0);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32Attribute(writer, (int)this.Width.Value, "Width", 125);
            if (result == false) {
                return false;
            }
            result = Ox2C5.WriteInt32Attribute(writer, this.zIndex, "ZIndex", 0);
            if (result == false) {
                return false;
            }
            // Font attributes are added to the same PanelBar element with their prefixes, before
            // any child element is started.
            result = buttonFont.WriteXml(writer);
            if (result == false) {
                return false;
            }
            result = buttonHoverFont.WriteXml(writer);
            if (result == false) {
                return false;
            }
            result = itemFont.WriteXml(writer);
            if (result == false) {
                return false;
            }
            result = itemHoverFont.WriteXml(writer);
            if (result == false) {
                return false;
            }
            // Same trailing-group rule as WriteBinary and WriteGroupsXml.
            int count = this.groups.Count;
            // As in WriteBinary, a trailing internal group is left out.
            if (count > 0 && this.groups[count - 1].HasChanges()) {
                count--;
            }
            for (int i = 0; i < count; i++) {
                // Group elements nest inside PanelBar and Item elements inside each Group, the
                // shape ReadGroupsXml and ReadItemsXml read back.
                writer.WriteStartElement("Group");
                Group group = this.groups[i];
                // A null prefix gives unprefixed attribute names, the form that setProperty reads
                // when loading.
                result = group.writeToXml(writer, null);
                if (result == false) {
                    return false;
                }
                // Item objects
                Items items = group.Items;
                for (int j = 0, p = items.Count; j < p; j++) {
                    writer.WriteStartElement("Item");
                    Item item = items[j];
                    result = item.writeToXml(writer, null);
                    if (result == false) {
                        return false;
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            // Closes the PanelBar element, after which WriteEndDocument closes anything still
            // open.
            writer.WriteEndElement();
            writer.WriteEndDocument();
            return true;
        }

        /// <summary>
        /// Adds the licence notice groups and items according to initialized, status and
        /// Ox2C5.OxB13. Everything it adds is marked internal, so serialization skips it and
        /// it raises no server events. It runs on every render and generate call, so the guard on
        /// the last group's internal flag keeps notices from piling up.
        /// </summary>
        private void CheckLicense()
        {
            // A control that was already licensed falls back to the strictest state when the
            // shared licence state reads zero.
            if (initialized == true && Ox2C5.OxB13 == 0) {
                // Status 60 is the value that selects the first branch below.
                initialized = false;
                status = 60;
            }
            // A licensed control gets no notice at all. Unlicensed with a status from 0 to 29
            // other than -1, nothing is added either.
            if (initialized == false) {
                // At status 60 or above, the user's groups are cleared and replaced by a single
                // notice group. Which notice appears depends on Ox2C5.OxB13.
                if (status >= 60) {
                    // The two branches differ only in the notice content; both clear the user's
                    // groups first.
                    if (Ox2C5.OxB13 == 0) {
                        this.groups.Clear();
                        Group group = this.groups.Add();
                        // MarkChanges sets the flag that HasChanges reports, which the serializers
                        // and AssignGroupEvents test to treat the object as internal.
                        group.MarkChanges();
                        group.Caption = Ox2C5.Ox6B4("Fyqjsfe!Fwbmvbujpo");
                        Item item1 = group.Items.Add();
                        item1.MarkChanges();
                        item1.Caption = Ox2C5.Ox6B4("Uif!fwbmvbujpo!qfsjpe!ibt!foefe-!qmfbtf!wjtju;");
                        Item item2 = group.Items.Add();
                        item2.MarkChanges();
                        item2.Caption = Ox2C5.Ox6B4("xxx/dpbmftzt/dpn");
                        item2.URL = Ox2C5.Ox6B4("iuuq;00xxx/dpbmftzt/dpn");
                        Item item3 = group.Items.Add();
                        item3.MarkChanges();
                        item3.Caption = Ox2C5.Ox6B4("QbofmCbs!ibt!tupqqfe!gvodujpojoh/");
                        // Returns so that the second, shorter notice is not added on top of this
                        // one.
                        return;
                    }
                    // Reached with status at least 60 and Ox2C5.OxB13 non-zero.
                    this.groups.Clear();
                    Group noticeGroup = this.groups.Add();
                    noticeGroup.MarkChanges();
                    noticeGroup.Caption = Ox2C5.Ox6B4("Op!Mjdfotf");
                    Item noticeItem = noticeGroup.Items.Add();
                    noticeItem.MarkChanges();
                    noticeItem.Caption = Ox2C5.Ox6B4("Qmfbtf!tff!zpvs!sfhjtusbujpo!f.nbjm/");
                    return;
                }
                // From 30 to 59, a notice group is appended after the user's groups without
                // clearing them.
                if (status >= 30) {
                    // Adds the notice only when the last group is not already internal, so calls
                    // from OnPreRender, RenderContent and the Generate methods add it once.
                    if (this.groups.Count == 0 || this.groups[this.groups.Count - 1].HasChanges() == false) {
                        Group group = this.groups.Add();
                        group.MarkChanges();
                        group.Caption = Ox2C5.Ox6B4("Fyqjsfe!Fwbmvbujpo");
                        Item item1 = group.Items.Add();
                        item1.MarkChanges();
                        item1.Caption = Ox2C5.Ox6B4("Uif!fwbmvbujpo!qfsjpe!ibt!foefe-!qmfbtf!wjtju;");
                        Item item2 = group.Items.Add();
                        item2.MarkChanges();
                        item2.Caption = Ox2C5.Ox6B4("xxx/dpbmftzt/dpn");
                        item2.URL = Ox2C5.Ox6B4("iuuq;00xxx/dpbmftzt/dpn");
                        return;
                    }
                } else if (status == -1) {
                    // Status -1 gets a single-item notice appended, with the same guard against
                    // repeats.
                    if (this.groups.Count == 0 || this.groups[this.groups.Count - 1].HasChanges() == false) {
                        Group group = this.groups.Add();
                        group.MarkChanges();
                        group.Caption = Ox2C5.Ox6B4("Fwbmvbujpo!Wfstjpo");
                        Item item1 = group.Items.Add();
                        item1.MarkChanges();
                        item1.Caption = Ox2C5.Ox6B4("xxx/dpbmftzt/dpn");
                        item1.URL = Ox2C5.Ox6B4("iuuq;00xxx/dpbmftzt/dpn");
                    }
                }
            }
        }

        /// <summary>
        /// Sets detected, which IsBrandingHidden reports, when UserData is a string equal to a
        /// decoded constant. It never clears the flag back to false.
        /// </summary>
        private void CheckUserData()
        {
            // Check for user data handling
            if (userData is string) {
                // The compared string is built by Ox2C5.Ox6B4 at each call; any non-string
                // UserData leaves the flag unchanged.
                string expectedStr = Ox2C5.Ox6B4("IjefCsboejoh");
                // Exact, case-sensitive comparison of the whole string.
                if (userData.ToString() == expectedStr) {
                    detected = true;
                }
            }
        }

        /// <summary>
        /// Numbers the group and then each of its items in order, starting from the identifier
        /// passed in. The numbers run across all groups. Internal groups and items use up a number
        /// but get no postback script. FindEventTarget must count in exactly the same order.
        /// </summary>
        private void AssignGroupEvents(Group group, bool serverGroupClick, bool serverItemClick, ref int identifier)
        {
            // Clears any script left from an earlier pass so that switching ServerEvents off takes
            // effect.
            group.SubscribeEvent(null);
            // Group automatic events
            if (serverGroupClick == true && group.HasChanges() == false) {
                // The postback argument is the letter G plus the running number, such as "G0" for
                // the first group; RaisePostBackEvent strips the letter again.
                group.SubscribeEvent(this.Page.GetPostBackEventReference(this, "G" + identifier.ToString()));
            }
            // The number advances whether or not a script was assigned, so it stays aligned with
            // FindEventTarget.
            identifier = identifier + 1;
            // Item automatic events
            for (int i = 0, count = group.Items.Count; i < count; i++) {
                Item item = group.Items[i];
                // Each item's script is cleared before it may be set again, like the group's
                // above.
                item.SubscribeEvent(null);
                if (serverItemClick == true && item.HasChanges() == false) {
                    // Items use the letter I, so with one group of two items the arguments are
                    // "G0", "I1" and "I2".
                    item.SubscribeEvent(this.Page.GetPostBackEventReference(this, "I" + identifier.ToString()));
                }
                identifier = identifier + 1;
            }
        }

        /// <summary>
        /// Decides which clicks post back to the server. Automatic does so only for the events that
        /// have handlers, Enabled always does, and Disabled never does. Without a Page, for example
        /// in the designer, nothing is assigned.
        /// </summary>
        private void AssignEvents()
        {
            // Check whether the control is in designer
            if (this.Page == null) {
                return;
            }
            // Redirect automatic events to component framework:
            bool serverGroupClick = false;
            bool serverItemClick = false;
            if (serverEvents == ServerEventsConstants.Automatic) {
                // Events is the control's handler list; a handler attached through
                // ServerGroupClick makes this lookup non-null.
                if (Events[Ox2C5.ServerGroupClickEvent] as EventHandler != null) {
                    serverGroupClick = true;
                }
                if (Events[Ox2C5.ServerItemClickEvent] as EventHandler != null) {
                    serverItemClick = true;
                }
            } else if (serverEvents == ServerEventsConstants.Enabled) {
                serverGroupClick = true;
                serverItemClick = true;
            }
            int count = groups.Count;
            // Numbering starts at 0 and continues across all groups without resetting.
            int identifier = 0;
            for (int i = 0; i < count; i++) {
                // Runs after CheckLicense in RenderContent, so appended notice groups take numbers
                // too, at the end.
                AssignGroupEvents(groups[i], serverGroupClick, serverItemClick, ref identifier);
            }
        }

        /// <summary>
        /// Counts in the same order as AssignGroupEvents. With two groups holding two items each, 0
        /// is group 1, 1 and 2 are its items, 3 is group 2, and 4 and 5 are its items.
        /// </summary>
        private bool FindEventTarget(int eventIdentifier, Group parentGroup, ref Group group, ref Item item, ref int identifier)
        {
            // The group itself owns the number reached on entry.
            if (eventIdentifier == identifier) {
                // Group found
                group = parentGroup;
                return true;
            }
            // Items own the numbers right after their group, in item order.
            identifier = identifier + 1;
            for (int i = 0, count = parentGroup.Items.Count; i < count; i++) {
                Item childItem = parentGroup.Items[i];
                if (eventIdentifier == identifier) {
                    // Item found
                    group = parentGroup;
                    item = childItem;
                    return true;
                }
                identifier = identifier + 1;
            }
            // On false, identifier has moved past this group and all its items, so the next group
            // continues the count.
            return false;
        }

        /// <summary>
        /// Leaves group and item unchanged when nothing matches, so the event args then carry null.
        /// </summary>
        private void FindEventSource(int eventIdentifier, ref Group group, ref Item item)
        {
            // Starts counting from 0 like AssignEvents, walking groups in the same order.
            int count = this.groups.Count;
            int identifier = 0;
            for (int i = 0; i < count; i++) {
                bool result = FindEventTarget(eventIdentifier, groups[i], ref group, ref item, ref identifier);
                if (result == true) {
                    break;
                }
            }
        }

        /// <summary>
        /// Pulls a number-like value for one property out of the inline style attribute, without
        /// regard to case. Leading colons and spaces are skipped, and reading stops at "px", ";" or
        /// a quote. With "left: 40px; top: 10px", asking for "LEFT" returns "40". Returns null when
        /// there is no style or no match. Matching is by substring, so "TOP" also matches inside
        /// "padding-top" if that comes first.
        /// </summary>
        private string GetStyleValue(string styleAttr)
        {
            // Check parameters
            string textValue = null;
            if (Ox2C5.IsNullOrEmpty(styleAttr) == true) {
                return textValue;
            }
            // A control with no attributes at all has no style to search.
            if (this.Attributes.Count == 0) {
                return textValue;
            }
            // Reads the raw style text, not the Style collection.
            string styleValue = this.Attributes["style"];
            if (Ox2C5.IsNullOrEmpty(styleValue) == true) {
                return textValue;
            }
            // Lower-casing makes the search case-insensitive but also lower-cases the result, so
            // "POSITION: ABSOLUTE" yields "absolute".
            styleValue = styleValue.ToLower();
            int lenValue = styleValue.Length;
            // The first occurrence wins; later matches are not examined.
            int idx = styleValue.IndexOf(styleAttr.ToLower());
            if (idx == -1) {
                return textValue;
            }
            // Scanning starts right after the matched name. With "z-index: 5;" the colon and space
            // are skipped, "5" starts the value and ";" ends it.
            for (int i = idx + styleAttr.Length; i < lenValue; i++) {
                if (textValue == null) {
                    if (styleValue[i] != ':' && styleValue[i] != ' ') {
                        textValue = styleValue[i].ToString();
                    }
                } else if (styleValue[i] == 'p' && i + 1 < lenValue && styleValue[i + 1] == 'x') {
                    break;
                } else if (styleValue[i] == ';' || styleValue[i] == '"') {
                    break;
                } else {
                    // Spaces after the value has started are appended, so "top: 10 px" yields "10
                    // ", which Convert.ToInt32 still accepts.
                    textValue = textValue + styleValue[i];
                }
            }
            // Null when the name was found but only colons and spaces follow it.
            return textValue;
        }

        /// <summary>
        /// Leaves generateType unchanged when no user agent is known. DetectedBrowser relies on
        /// this to return -1. The user agent is cached in the field after the first request lookup.
        /// </summary>
        private void DetectBrowser(ref GenerateConstants generateType)
        {
            // Check parameters
            if (Ox2C5.IsNullOrEmpty(this.userAgent) == true) {
                if (this.Page == null) {
                    return;
                }
                // Reading the request header only happens when no value is cached yet.
                this.userAgent = this.Page.Request.UserAgent;
                if (Ox2C5.IsNullOrEmpty(this.userAgent) == true) {
                    return;
                }
            }
            // Each index is -1 when the token is absent. A user agent with "MSIE 6.0" and no Gecko
            // or Presto ends in the final else, giving BasicHTML.
            int idxIE = this.userAgent.IndexOf("MSIE");
            int idxMoz = this.userAgent.IndexOf("Gecko");
            int idxOpr = this.userAgent.IndexOf("Presto");
            // Only the first character or two after "MSIE " is checked. Versions 7 to 10 count as
            // modern, while "MSIE 6" and "MSIE 1x" other than 10 fall through to the Gecko and
            // Presto checks and otherwise to basic HTML.
            if (idxIE != -1 && this.userAgent.Length - idxIE > 5 && this.userAgent[idxIE + 5] == '7') {
                // Microsoft Internet Explorer 7.0+
                generateType = GenerateConstants.ModernDHTML;
            } else if (idxIE != -1 && this.userAgent.Length - idxIE > 5 && this.userAgent[idxIE + 5] == '8') {
                // Microsoft Internet Explorer 8.0+
                generateType = GenerateConstants.ModernDHTML;
            } else if (idxIE != -1 && this.userAgent.Length - idxIE > 5 && this.userAgent[idxIE + 5] == '9') {
                // Microsoft Internet Explorer 9.0+
                generateType = GenerateConstants.ModernDHTML;
            } else if (idxIE != -1 && this.userAgent.Length - idxIE > 6 && this.userAgent[idxIE + 5] == '1' &&
                this.userAgent[idxIE + 6] == '0') {
                // Microsoft Internet Explorer 10.0+
                generateType = GenerateConstants.ModernDHTML;
            } else if (idxMoz != -1 || idxOpr != -1) {
                // Mozilla Family 1.0+ or Opera 7.0+
                generateType = GenerateConstants.ModernDHTML;
            } else {
                // Reached only for a non-empty user agent with none of the tested tokens, so an
                // unknown agent gets basic output.
                generateType = GenerateConstants.BasicHTML;
            }
        }

        /// <summary>
        /// Wraps the style sheet and content in document.write calls. Escaping is on only while
        /// generated text is written, so the quotes around those blocks stay unescaped.
        /// </summary>
        private void WriteScriptContent(GenerateConstants generateType, bool instanceScript, ScriptWriter ecmaScript)
        {
            // Append style sheet
            ecmaScript.Write("document.write(\"<style type=\\\"text/css\\\">");
            // Escaping is on only while generated style text is written inside the quoted
            // document.write argument.
            ecmaScript.SetEscaping(true);
            PanelBarRenderer.GenerateStyleSheet(this, ecmaScript);
            ecmaScript.SetEscaping(false);
            ecmaScript.Write("</style>\");\r\n");
            // Append include script
            if (instanceScript == false) {
                // The include script is left out when instance-only output is requested.
                PanelBarRenderer.GenerateScript(this, generateType, ecmaScript);
            }
            // Append content
            ecmaScript.Write("\r\ndocument.write(\"");
            // The markup goes into one document.write string, escaped in the same way as the style
            // sheet.
            ecmaScript.SetEscaping(true);
            PanelBarRenderer.GenerateHtml(this, generateType, ecmaScript);
            ecmaScript.SetEscaping(false);
            ecmaScript.Write("\");\r\n");
        }

        /// <summary>
        /// Renders inline, as an instance script, as an include script, or as a plain style block
        /// followed by markup, with the instance flag taking priority.
        /// </summary>
        private void RenderContent(ScriptWriter ecmaScript)
        {
            // Starts as BasicHTML, so when no user agent is known DetectBrowser leaves it and
            // basic markup is produced.
            GenerateConstants generateType = GenerateConstants.BasicHTML;
            // A control with no groups still renders one internal placeholder group. All button
            // colours are set to the background colour so the placeholder blends in. This changes
            // the colour fields for good.
            if (groups.Count == 0) {
                // Adding a new group
                Group group = groups.Add();
                // The placeholder is marked internal so it is neither saved nor given a postback
                // script.
                group.MarkChanges();
                // Adjust colors
                buttonColor = backgroundColor;
                buttonInnerHighlightColor = backgroundColor;
                buttonInnerShadowColor = backgroundColor;
                buttonOuterHighlightColor = backgroundColor;
                buttonOuterShadowColor = backgroundColor;
            }
            // Browser detection, then licence notices, then event assignment, in that order,
            // because the event numbering has to see the notice groups that CheckLicense adds.
            DetectBrowser(ref generateType);
            // Check registration and evaluation:
            CheckLicense();
            // Check component framework:
            AssignEvents();
            // Both script modes wrap output in document.write calls; instance mode differs by
            // leaving out the include script.
            if (instanceScript == true) {
                WriteScriptContent(generateType, true, ecmaScript);
                return;
            }
            if (includeScript == true) {
                WriteScriptContent(generateType, false, ecmaScript);
                return;
            }
            // Append style sheet
            ecmaScript.Write("\r\n<style type=\"text/css\">");
            PanelBarRenderer.GenerateStyleSheet(this, ecmaScript);
            ecmaScript.Write("</style>");
            // Append content
            PanelBarRenderer.GenerateHtml(this, generateType, ecmaScript);
        }

        /// <summary>
        /// Linear search of one group's items by ID with ordinal string equality. Returns the first
        /// match, or null when either argument is null or nothing matches.
        /// </summary>
        private Item FindItemInGroup(Group Group, string ItemID)
        {
            if (Group == null || ItemID == null) {
                return null;
            }
            Items items = Group.Items;
            for (int i = 0, count = items.Count; i < count; i++) {
                Item item = items[i];
                string identifier = item.ID;
                if (identifier != null && identifier == ItemID) {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the given group when it directly holds that exact item instance, otherwise null;
        /// items with equal IDs do not count.
        /// </summary>
        private Group FindParentInGroup(Group Group, Item Item)
        {
            if (Group == null || Item == null) {
                return null;
            }
            Items items = Group.Items;
            for (int i = 0, count = items.Count; i < count; i++) {
                Item childItem = items[i];
                // Compares references rather than values, so only the same Item instance matches.
                if ((object)childItem == (object)Item) {
                    return Group;
                }
            }
            return null;
        }

        /// <summary>
        /// Registers the shared script block once per page under a key taken from the type name, so
        /// several PanelBars on one page share a single copy.
        /// </summary>
        private void RegisterClientScript()
        {
            // Check whether the control is in designer
            if (this.Page == null) {
                return;
            }
            Type type = this.GetType();
            // The key is the runtime type's full name plus ".js", so a subclass of this control
            // registers its own block.
            string pageKey = string.Format("{0}.js", type.FullName);
            if (this.Page.IsClientScriptBlockRegistered(pageKey) == false) {
                // The ModernDHTML request passes through DetectBrowser inside GenerateJavaScript,
                // so a known user agent with none of the tokens turns it into BasicHTML.
                string ecmaScript = GenerateJavaScript(GenerateConstants.ModernDHTML);
                string pageScript = "\r\n<script type=\"text/javascript\">" + ecmaScript + "</script>";
                // The page writes this block once even when several controls of the same type call
                // it.
                this.Page.RegisterClientScriptBlock(pageKey, pageScript);
            }
        }

        #endregion

        #region Friend Methods

        /// <summary>
        /// The forceDesignMode flag forces design mode. Otherwise the Site's DesignMode is used, falling
        /// back to the Page's Site.
        /// </summary>
        internal bool IsDesignMode()
        {
            // The forced flag is checked first, before any Site is consulted.
            if (forceDesignMode == true) {
                return true;
            }
            if (this.Site == null) {
                if (this.Page == null) {
                    return false;
                }
                // Without its own Site the control falls back to the Page's, and with neither it
                // reports false.
                if (this.Page.Site == null) {
                    return false;
                }
                return this.Page.Site.DesignMode;
            }
            return this.Site.DesignMode;
        }

        /// <summary>
        /// Reports the initialized flag that ValidateLicense sets and CheckLicense may clear.
        /// </summary>
        internal bool IsLicensed()
        {
            return initialized;
        }

        /// <summary>
        /// Reports the flag that CheckUserData sets when UserData matches.
        /// </summary>
        internal bool IsBrandingHidden()
        {
            return detected;
        }

        /// <summary>
        /// Returns a constant false.
        /// </summary>
        internal bool IsReservedFlag1()
        {
            return false;
        }

        /// <summary>
        /// Returns a constant false.
        /// </summary>
        internal bool IsReservedFlag2()
        {
            return false;
        }

        /// <summary>
        /// An unknown GroupSelected value falls back to the first group.
        /// </summary>
        internal int GetSelectedGroupIndex()
        {
            // With an empty collection or an unknown key the result is still 0, so callers always
            // get a non-negative index.
            int selectedGroup = groups.FindGroup(groupSelected);
            if (selectedGroup == -1) {
                selectedGroup = 0;
            }
            return selectedGroup;
        }

        /// <summary>
        /// Each ComputeHash variant folds the UTF-8 bytes of str and then of userData into a state,
        /// multiplying and XORing with constants chosen by whether each byte is odd. Returns false
        /// when either input is null or str is shorter than 3 bytes. The int arithmetic is
        /// unchecked, so it wraps on overflow, and the sign bit is masked off at the end.
        /// </summary>
        internal bool ComputeHash1(string str, string userData, ref uint hash)
        {
            // Check parameters
            if (str == null || userData == null) {
                // Null for either argument gives false and leaves hash untouched.
                return false;
            }
            // Determine hash value by data
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            int bytesLen = bytes.Length;
            // The length test is on UTF-8 bytes, so a two-character string of non-ASCII letters
            // can pass, since each letter takes at least two bytes.
            if (bytesLen < 3) {
                return false;
            }
            // Compute hash code
            Int32 hashCode = 525169288;
            // For 'A' (65, odd) the state is multiplied by 118 and XORed with the first constant;
            // for 'B' (66, even) by 77 and the second.
            for (int i = 0; i < bytesLen; i++) {
                byte b = bytes[i];
                if ((b % 2) != 0) {
                    hashCode = hashCode * (53 + b);
                    hashCode = hashCode ^ 1059264871;
                } else {
                    // For even bytes above 143 the factor turns negative, such as -17 for a byte
                    // of 160.
                    hashCode = hashCode * (143 - b);
                    hashCode = hashCode ^ 763942038;
                }
                // In C# a negative odd value gives -1 here, so the test still catches it.
                if ((hashCode % 2) != 0) {
                    hashCode = hashCode + 61;
                }
            }
            // Determine hash value by user data
            bytes = Encoding.UTF8.GetBytes(userData);
            // The second loop folds userData into the same state with its own factors and
            // constants; an empty userData leaves the state from str.
            bytesLen = bytes.Length;
            for (int i = 0; i < bytesLen; i++) {
                byte b = bytes[i];
                if ((b % 2) != 0) {
                    hashCode = hashCode * (153 + b);
                    hashCode = hashCode ^ 781295474;
                } else {
                    hashCode = hashCode * (25 + b);
                    hashCode = hashCode ^ 662792891;
                }
                if ((hashCode % 2) != 0) {
                    hashCode = hashCode + 107;
                }
            }
            // Masking drops only the sign bit, so a state of -5 becomes 2147483643.
            hash = (uint)(hashCode & 0x7FFFFFFF);
            return true;
        }

        /// <summary>
        /// Same fold as ComputeHash1 with its own seed, factors, XOR constants and offsets; for an
        /// even byte in str the factor is 209 - b.
        /// </summary>
        internal bool ComputeHash2(string str, string userData, ref uint hash)
        {
            // Check parameters
            if (str == null || userData == null) {
                return false;
            }
            // Determine hash value by data
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            int bytesLen = bytes.Length;
            if (bytesLen < 3) {
                return false;
            }
            // Compute hash code
            Int32 hashCode = 1375122682;
            for (int i = 0; i < bytesLen; i++) {
                byte b = bytes[i];
                if ((b % 2) != 0) {
                    hashCode = hashCode * (199 + b);
                    hashCode = hashCode ^ 640283208;
                } else {
                    hashCode = hashCode * (209 - b);
                    hashCode = hashCode ^ 866729983;
                }
                if ((hashCode % 2) != 0) {
                    hashCode = hashCode + 163;
                }
            }
            // Determine hash value by user data
            bytes = Encoding.UTF8.GetBytes(userData);
            bytesLen = bytes.Length;
            for (int i = 0; i < bytesLen; i++) {
                byte b = bytes[i];
                if ((b % 2) != 0) {
                    hashCode = hashCode * (89 + b);
                    hashCode = hashCode ^ 1523736462;
                } else {
                    hashCode = hashCode * (149 + b);
                    hashCode = hashCode ^ 1173232044;
                }
                if ((hashCode % 2) != 0) {
                    hashCode = hashCode + 209;
                }
            }
            hash = (uint)(hashCode & 0x7FFFFFFF);
            return true;
        }

        /// <summary>
        /// Same fold again with its own constants; here a byte such as 0xC3 reads as -61, which is
        /// odd and gives a factor of 26.
        /// </summary>
        internal bool ComputeHash3(string str, string userData, ref uint hash)
        {
            // Check parameters
            if (str == null || userData == null) {
                return false;
            }
            // Determine hash value by data
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            int bytesLen = bytes.Length;
            if (bytesLen < 3) {
                return false;
            }
            // Compute hash code
            Int32 hashCode = 1576706602;
            for (int i = 0; i < bytesLen; i++) {
                // From this variant on, bytes are read as signed, so bytes of 128 or more become
                // negative. That changes both the parity test and the factor.
                sbyte b = (sbyte)bytes[i];
                if ((b % 2) != 0) {
                    hashCode = hashCode * (87 + b);
                    hashCode = hashCode ^ 2109194237;
                } else {
                    hashCode = hashCode * (99 - b);
                    hashCode = hashCode ^ 2004794237;
                }
                if ((hashCode % 2) != 0) {
                    hashCode = hashCode + 31;
                }
            }
            // Determine hash value by user data
            bytes = Encoding.UTF8.GetBytes(userData);
            bytesLen = bytes.Length;
            for (int i = 0; i < bytesLen; i++) {
                sbyte b = (sbyte)bytes[i];
                if ((b % 2) != 0) {
                    hashCode = hashCode * (197 + b);
                    hashCode = hashCode ^ 2004803319;
                } else {
                    hashCode = hashCode * (11 + b);
                    hashCode = hashCode ^ 2104999645;
                }
                if ((hashCode % 2) != 0) {
                    hashCode = hashCode + 55;
                }
            }
            hash = (uint)(hashCode & 0x7FFFFFFF);
            return true;
        }

        /// <summary>
        /// Uses an unsigned state and returns it without masking, so the result can exceed
        /// int.MaxValue. For 'P' (80, even) the factor 67 - 80 = -13 becomes 4294967283 after the
        /// uint cast.
        /// </summary>
        internal bool ComputeHash4(string str, string userData, ref uint hash)
        {
            // Check parameters
            if (str == null || userData == null) {
                return false;
            }
            // Determine hash value by data
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            int bytesLen = bytes.Length;
            if (bytesLen < 3) {
                return false;
            }
            // Compute hash code
            UInt32 hashCode = 895916090u;
            for (int i = 0; i < bytesLen; i++) {
                sbyte b = (sbyte)bytes[i];
                if ((b % 2) != 0) {
                    hashCode = hashCode * (uint)(151 + b);
                    hashCode = hashCode ^ 3957059583u;
                } else {
                    hashCode = hashCode * (uint)(67 - b);
                    hashCode = hashCode ^ 3219906027u;
                }
                // With an unsigned state the remainder is 0 or 1, so this checks for an odd state.
                if ((hashCode % 2) != 0) {
                    hashCode = hashCode + 81;
                }
            }
            // Determine hash value by user data
            bytes = Encoding.UTF8.GetBytes(userData);
            bytesLen = bytes.Length;
            for (int i = 0; i < bytesLen; i++) {
                sbyte b = (sbyte)bytes[i];
                if ((b % 2) != 0) {
                    hashCode = hashCode * (uint)(221 + b);
                    hashCode = hashCode ^ 3741040603u;
                } else {
                    hashCode = hashCode * (uint)(179 + b);
                    hashCode = hashCode ^ 3688857047u;
                }
                if ((hashCode % 2) != 0) {
                    hashCode = hashCode + 19;
                }
            }
            // No mask is applied, unlike the signed variants.
            hash = hashCode;
            return true;
        }

        /// <summary>
        /// Unsigned like ComputeHash4. For 'f' (102, even) the factor 101 - 102 = -1 becomes
        /// 4294967295, which negates the state modulo 2 to the 32nd.
        /// </summary>
        internal bool ComputeHash5(string str, string userData, ref uint hash)
        {
            // Check parameters
            if (str == null || userData == null) {
                return false;
            }
            // Determine hash value by data
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            int bytesLen = bytes.Length;
            if (bytesLen < 3) {
                return false;
            }
            // Compute hash code
            UInt32 hashCode = 693014797u;
            for (int i = 0; i < bytesLen; i++) {
                sbyte b = (sbyte)bytes[i];
                if ((b % 2) != 0) {
                    hashCode = hashCode * (uint)(33 + b);
                    hashCode = hashCode ^ 4018069375u;
                } else {
                    hashCode = hashCode * (uint)(101 - b);
                    hashCode = hashCode ^ 3988684279u;
                }
                // Here the adjustment is made when the state is even, the opposite of the other
                // variants.
                if ((hashCode % 2) == 0) {
                    hashCode = hashCode + 45;
                }
            }
            // Determine hash value by user data
            bytes = Encoding.UTF8.GetBytes(userData);
            bytesLen = bytes.Length;
            for (int i = 0; i < bytesLen; i++) {
                sbyte b = (sbyte)bytes[i];
                if ((b % 2) != 0) {
                    hashCode = hashCode * (uint)(65 + b);
                    hashCode = hashCode ^ 4158618587u;
                } else {
                    hashCode = hashCode * (uint)(233 + b);
                    hashCode = hashCode ^ 2129624765u;
                }
                if ((hashCode % 2) == 0) {
                    hashCode = hashCode + 55;
                }
            }
            // Returned whole, like ComputeHash4.
            hash = hashCode;
            return true;
        }

        /// <summary>
        /// Repeats ComputeHash1's seed, factors and constants, then adds one offset before masking.
        /// </summary>
        internal bool ComputeHash6(string str, string userData, ref uint hash)
        {
            // Check parameters
            if (str == null || userData == null) {
                return false;
            }
            // Determine hash value by data
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            int bytesLen = bytes.Length;
            if (bytesLen < 3) {
                return false;
            }
            // Compute hash code
            Int32 hashCode = 525169288;
            for (int i = 0; i < bytesLen; i++) {
                byte b = bytes[i];
                if ((b % 2) != 0) {
                    hashCode = hashCode * (53 + b);
                    hashCode = hashCode ^ 1059264871;
                } else {
                    hashCode = hashCode * (143 - b);
                    hashCode = hashCode ^ 763942038;
                }
                if ((hashCode % 2) != 0) {
                    hashCode = hashCode + 61;
                }
            }
            // Determine hash value by user data
            bytes = Encoding.UTF8.GetBytes(userData);
            bytesLen = bytes.Length;
            for (int i = 0; i < bytesLen; i++) {
                byte b = bytes[i];
                if ((b % 2) != 0) {
                    hashCode = hashCode * (153 + b);
                    hashCode = hashCode ^ 781295474;
                } else {
                    hashCode = hashCode * (25 + b);
                    hashCode = hashCode ^ 662792891;
                }
                if ((hashCode % 2) != 0) {
                    hashCode = hashCode + 107;
                }
            }
            // Apart from this final offset, ComputeHash6 is the same as ComputeHash1.
            hashCode = hashCode + 442670744;
            // The offset is added before the mask, so a sum that wrapped negative still gives a
            // non-negative result.
            hash = (uint)(hashCode & 0x7FFFFFFF);
            return true;
        }

        /// <summary>
        /// Tries each registration source in turn, pairing each with its own hash function, and
        /// stops at the first that succeeds. On success, initialized is set and status becomes 0.
        /// On failure, status 0 is left alone. Any other status is replaced by the evaluation
        /// status. Once initialized, later calls return straight away.
        /// </summary>
        internal void ValidateLicense()
        {
            // Check registration and evaluation:
            if (initialized == true) {
                return;
            }
            // Determine evaluation or registered version
            string config = Ox2C5.Ox6B4("Tpguxbsf]Dpbmftzt]DTQbofmCbs/OFU");
            // Each attempt passes a key string from Ox2C5.Ox6B4, the number 7, userData and one
            // hash method wrapped in a LicenseValidator to Ox2C5.OxEA9; the order tried is
            // ComputeHash5, 4, 3, 2, 1, then 6.
            LicenseValidator jsResult = new LicenseValidator(ComputeHash5);
            bool result = Ox2C5.OxEA9(config, 7, userData, jsResult);
            if (result == false) {
                // Each later attempt runs only while every earlier one returned false.
                config = Ox2C5.Ox6B4("Tpguxbsf]Dpbmftzt]DTObwjhbujpoVJ/OFU");
                jsResult = new LicenseValidator(ComputeHash4);
                result = Ox2C5.OxEA9(config, 7, userData, jsResult);
            }
            if (result == false) {
                config = Ox2C5.Ox6B4("Tpguxbsf]Dpbmftzt]DTFouTvjuf");
                jsResult = new LicenseValidator(ComputeHash3);
                result = Ox2C5.OxEA9(config, 7, userData, jsResult);
            }
            if (result == false) {
                config = Ox2C5.Ox6B4("Tpguxbsf]Dpbmftzt]VJFohjoft/BTQ/OFU");
                jsResult = new LicenseValidator(ComputeHash2);
                result = Ox2C5.OxEA9(config, 7, userData, jsResult);
            }
            if (result == false) {
                config = Ox2C5.Ox6B4("Tpguxbsf]Dpbmftzt]VJFohjoft/Dpnqmfuf");
                jsResult = new LicenseValidator(ComputeHash1);
                result = Ox2C5.OxEA9(config, 7, userData, jsResult);
            }
            if (result == false) {
                config = Ox2C5.Ox6B4("Tpguxbsf]Dpbmftzt]QCDpnqmfuf");
                jsResult = new LicenseValidator(ComputeHash6);
                result = Ox2C5.OxEA9(config, 7, userData, jsResult);
            }
            // After all six fail, status 0 is kept and any other status is replaced below.
            if (result == false) {
                if (status == 0) {
                    return;
                }
                string registryVal = Ox2C5.Ox6B4("Mjdfotft]G513466D.BB1G.2366.27BE.E:F2BEEEFD2E");
                // The second argument evaluates to 1000 / 4 + 3 = 253 in integer arithmetic. The
                // returned value becomes status, which CheckLicense compares with 60, 30 and -1.
                status = Assistant.GetTrialDays(registryVal, 1000 / 4 + 3);
                return;
            }
            // Success fixes initialized, so later calls, including those from the UserData setter,
            // return at once.
            initialized = true;
            status = 0;
        }

        /// <summary>
        /// Writes the groups and items as elements with an optional name prefix. Returns false when
        /// only internal groups exist, so callers can tell that there is nothing to write.
        /// </summary>
        internal bool WriteGroupsXml(XmlTextWriter writer, string prefix)
        {
            // Check XML data
            int count = groups.Count;
            // Same trailing internal-group rule as both serializers.
            if (count > 0 && groups[count - 1].HasChanges()) {
                count--;
            }
            // A control whose only group is internal counts as empty here.
            if (count == 0) {
                return false;
            }
            // Prefix data
            string groupName = "Group";
            // With the prefix "My" the elements become MyGroup and MyItem; no root element or
            // document start is written, so the caller supplies them.
            if (Ox2C5.IsNullOrEmpty(prefix) == false) {
                groupName = prefix + groupName;
            }
            string itemName = "Item";
            if (Ox2C5.IsNullOrEmpty(prefix) == false) {
                itemName = prefix + itemName;
            }
            for (int i = 0; i < count; i++) {
                writer.WriteStartElement(groupName);
                Group group = this.groups[i];
                // The prefix is passed on, so attribute naming inside groups and items follows it
                // too.
                bool result = group.writeToXml(writer, prefix);
                if (result == false) {
                    return false;
                }
                Items items = group.Items;
                for (int j = 0, pCount = items.Count; j < pCount; j++) {
                    writer.WriteStartElement(itemName);
                    Item item = items[j];
                    result = item.writeToXml(writer, prefix);
                    if (result == false) {
                        return false;
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            // True means at least one group was written.
            return true;
        }

        #endregion

        #region IPostBackEventHandler Implementation

        /// <summary>
        /// Receives arguments built in AssignGroupEvents, such as "I4", whose letter picks the
        /// event and whose digits give the running number.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Notifies the server control that caused the postback that it should handle an incoming post back event.")]
        public virtual void RaisePostBackEvent(string eventArgument)
        {
            // Check parameters
            if (Ox2C5.IsNullOrEmpty(eventArgument) == true) {
                // A null or empty argument raises no event.
                return;
            }
            // Check event identifier
            int eventIdentifier = 0;
            try {
                // Substring(1) drops the letter. "G" alone leaves an empty string, which
                // Convert.ToInt32 rejects, so no event fires.
                eventIdentifier = System.Convert.ToInt32(eventArgument.Substring(1));
            } catch (Exception exception) {
                // The exception is only touched; any parse failure ends handling without an event.
                exception.GetType();
                return;
            }
            // Both start null, so a number that matches nothing reaches the handlers as null.
            Group group = null;
            Item item = null;
            // This runs against the current groups, so they must be rebuilt in the same order as
            // at render time for the numbers to match.
            FindEventSource(eventIdentifier, ref group, ref item);
            // Check event type
            if (eventArgument[0] == 'G') {
                ServerGroupClickEventArgs eventArg = new ServerGroupClickEventArgs(group);
                // A new expression never yields null, so this check never fires.
                if (eventArg == null) {
                    return;
                }
                // Handlers receive the group found, or null when nothing matched.
                OnServerGroupClick(eventArg);
            } else if (eventArgument[0] == 'I') {
                ServerItemClickEventArgs eventArg = new ServerItemClickEventArgs(group, item);
                if (eventArg == null) {
                    return;
                }
                // For a number that belongs to a group, such as "I3" with two groups of two items
                // each, group 2 is set and item stays null.
                OnServerItemClick(eventArg);
            }
        }

        #endregion

        #region Custom Events

        [System.ComponentModel.DescriptionAttribute("Fires when a group object is clicked.")]
        [System.ComponentModel.CategoryAttribute("Custom")]
        public virtual event System.EventHandler ServerGroupClick
        {
            add {
                // Handlers go into the control's Events list under a key from Ox2C5, the same key
                // that AssignEvents and OnServerGroupClick look up.
                Events.AddHandler(Ox2C5.ServerGroupClickEvent, value);
            }
            remove {
                Events.RemoveHandler(Ox2C5.ServerGroupClickEvent, value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Fires when an item object is clicked.")]
        [System.ComponentModel.CategoryAttribute("Custom")]
        public virtual event System.EventHandler ServerItemClick
        {
            add {
                // Stored under the item-click key, which AssignEvents tests in Automatic mode.
                Events.AddHandler(Ox2C5.ServerItemClickEvent, value);
            }
            remove {
                Events.RemoveHandler(Ox2C5.ServerItemClickEvent, value);
            }
        }

        #endregion

        #region Inherited Property Declaration

        /// <summary>
        /// Hidden from the property grid and IntelliSense; it still passes straight through to the
        /// base control.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override string AccessKey
        {
            get {
                return base.AccessKey;
            }
            set {
                base.AccessKey = value;
            }
        }

        /// <summary>
        /// Declared with new, so it only hides the base method: a caller holding a WebControl
        /// reference calls the base member directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public new void ApplyStyle(Style s)
        {
            base.ApplyStyle(s);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override Color BackColor
        {
            get {
                return base.BackColor;
            }
            set {
                base.BackColor = value;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override Color BorderColor
        {
            get {
                return base.BorderColor;
            }
            set {
                base.BorderColor = value;
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override BorderStyle BorderStyle
        {
            get {
                return base.BorderStyle;
            }
            set {
                base.BorderStyle = value;
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override Unit BorderWidth
        {
            get {
                return base.BorderWidth;
            }
            set {
                base.BorderWidth = value;
            }
        }

        /// <summary>
        /// Hides the base property from browsing; the value is still the base control's style
        /// object.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public new Style ControlStyle
        {
            get {
                return base.ControlStyle;
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public new bool ControlStyleCreated
        {
            get {
                return base.ControlStyleCreated;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public new void CopyBaseAttributes(WebControl controlSrc)
        {
            base.CopyBaseAttributes(controlSrc);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override string CssClass
        {
            get {
                return base.CssClass;
            }
            set {
                base.CssClass = value;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override bool Enabled
        {
            get {
                return base.Enabled;
            }
            set {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// Overridden only to set its designer category and default; get and set pass through to
        /// the base.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.ComponentModel.DescriptionAttribute("Whether the control automatically saves its state for use in round-trips.")]
        [System.ComponentModel.CategoryAttribute("DotNet")]
        public override bool EnableViewState
        {
            get {
                return base.EnableViewState;
            }
            set {
                base.EnableViewState = value;
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override FontInfo Font
        {
            get {
                return base.Font;
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override Color ForeColor
        {
            get {
                return base.ForeColor;
            }
            set {
                base.ForeColor = value;
            }
        }

        /// <summary>
        /// The "300px" default matches the pixel height set by Reset and the default WriteXml
        /// passes.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Gets or sets the height of the Web server control.")]
        [System.ComponentModel.CategoryAttribute("Layout")]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.Web.UI.WebControls.Unit), "300px")]
        public override Unit Height
        {
            get {
                return base.Height;
            }
            set {
                base.Height = value;
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public new void MergeStyle(Style s)
        {
            base.MergeStyle(s);
        }
        /// <summary>
        /// Render is overridden without calling the base, so these tag methods are not reached when
        /// this control renders.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            base.RenderBeginTag(writer);
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override void RenderEndTag(HtmlTextWriter writer)
        {
            base.RenderEndTag(writer);
        }

        /// <summary>
        /// Hidden from browsing; it is still the base style collection.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public new CssStyleCollection Style
        {
            get {
                return base.Style;
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override short TabIndex
        {
            get {
                return base.TabIndex;
            }
            set {
                base.TabIndex = value;
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override string ToolTip
        {
            get {
                return base.ToolTip;
            }
            set {
                base.ToolTip = value;
            }
        }

        /// <summary>
        /// Overridden only for its designer attributes; visibility is handled by the base control.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.ComponentModel.DescriptionAttribute("Indicates whether the control is visible and rendered.")]
        [System.ComponentModel.CategoryAttribute("DotNet")]
        public override bool Visible
        {
            get {
                return base.Visible;
            }
            set {
                base.Visible = value;
            }
        }

        /// <summary>
        /// The "125px" default matches Reset and the default WriteXml passes.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Gets or sets the width of the Web server control.")]
        [System.ComponentModel.CategoryAttribute("Layout")]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.Web.UI.WebControls.Unit), "125px")]
        public override Unit Width
        {
            get {
                return base.Width;
            }
            set {
                base.Width = value;
            }
        }

        #endregion

        #region Inherited Method Declaration

        /// <summary>
        /// Groups are always added. Literal text and other parsed children are dropped, because
        /// ParseChildren(false) hands nested tags to this method.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Inserts an object into the groups collection.")]
        protected override void AddParsedSubObject(object obj)
        {
            // Custom property object
            if (obj is Group) {
                // The parsed instance itself is added, so settings from markup are kept as parsed.
                groups.AddGroup(obj as Group);
            }
        }

        /// <summary>
        /// Runs CheckLicense before the style values are read; Render runs it again through
        /// RenderContent, and its guard keeps a second notice from being added.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Raises the System.Web.UI.Control.PreRender event.")]
        protected override void OnPreRender(EventArgs e)
        {
            // Call the base class
            base.OnPreRender(e);
            // Check registration and evaluation:
            CheckLicense();
            // Check attribute style rendering
            string styleValue = GetStyleValue("LEFT");
            if (styleValue != null) {
                try {
                    // A value such as "40" parses; text such as "auto" throws and the field keeps
                    // its earlier value.
                    this.left = Convert.ToInt32(styleValue);
                } catch (Exception exception) {
                    exception.GetType();
                }
            }
            styleValue = GetStyleValue("TOP");
            if (styleValue != null) {
                try {
                    this.top = Convert.ToInt32(styleValue);
                } catch (Exception exception) {
                    exception.GetType();
                }
            }
            // GetStyleValue lower-cases the name too, so this matches "z-index" in the style text.
            styleValue = GetStyleValue("Z-INDEX");
            if (styleValue != null) {
                try {
                    this.zIndex = Convert.ToInt32(styleValue);
                } catch (Exception exception) {
                    exception.GetType();
                }
            }
            styleValue = GetStyleValue("POSITION");
            if (styleValue != null) {
                // Stored as found, with no parsing, so any text after "position" up to ";" or a
                // quote is taken.
                this.position = styleValue;
            }
            // Register client script
            if (includeScript == false && instanceScript == false) {
                // Skipped when either script mode is on, since those modes render through
                // WriteScriptContent instead.
                RegisterClientScript();
            }
        }

        [System.ComponentModel.DescriptionAttribute("Sends server control content to a provided System.Web.UI.HtmlTextWriter object, which writes the content to be rendered on the client.")]
        protected override void Render(HtmlTextWriter writer)
        {
            // Check whether the control is in designer
            bool active = IsDesignMode();
            if (active == true) {
                // Render content
                Ox2C5.RenderPlaceholder(this, writer);
                return;
            }
            // Write embedded ECMAScript
            ScriptWriter ecmaScript = new ScriptWriter(writer, generatedPrefix);
            RenderContent(ecmaScript);
        }

        [System.ComponentModel.DescriptionAttribute("Raises the ServerGroupClick event.")]
        protected virtual void OnServerGroupClick(ServerGroupClickEventArgs eventArgs)
        {
            // Nothing happens when no handler is attached, even if Enabled mode made the click
            // post back.
            EventHandler eventHandler = Events[Ox2C5.ServerGroupClickEvent] as EventHandler;
            if (eventHandler == null) {
                return;
            }
            eventHandler(this, eventArgs);
        }

        [System.ComponentModel.DescriptionAttribute("Raises the ServerItemClick event.")]
        protected virtual void OnServerItemClick(ServerItemClickEventArgs eventArgs)
        {
            // Same lookup as for groups, using the item-click key.
            EventHandler eventHandler = Events[Ox2C5.ServerItemClickEvent] as EventHandler;
            if (eventHandler == null) {
                return;
            }
            eventHandler(this, eventArgs);
        }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Reset must come first, because the license fields are set after it. Status 30 is the
        /// starting point that ValidateLicense then replaces.
        /// </summary>
        public PanelBar()
        {
            // Initialize control
            Reset();
            // These four fields are set after Reset, which does not touch them, so a later call to
            // Reset keeps the licence state.
            this.initialized = false;
            this.status = 30;
            this.detected = false;
            this.forceDesignMode = false;
            // Runs while UserData is still null; setting UserData later runs the check again with
            // the new value.
            ValidateLicense();
        }

        #endregion

        #region Public Properties

        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Returns about information for the panelbar control.")]
        public virtual string About
        {
            get {
                // Check version label
                string versionType;
                // The label follows the same states that CheckLicense acts on. Strings are decoded
                // when this property is read.
                if (this.initialized == false) {
                    // The version label text is returned by Ox2C5.Ox6B4 on each read and depends
                    // on initialized, status and Ox2C5.OxB13.
                    if (this.status == 0) {
                        versionType = Ox2C5.Ox6B4("Fwbmvbujpo");
                    } else if (this.status == -1) {
                        versionType = Ox2C5.Ox6B4("Usjbm");
                    } else {
                        if (Ox2C5.OxB13 == 0) {
                            versionType = Ox2C5.Ox6B4("Fyqjsfe");
                        } else {
                            versionType = Ox2C5.Ox6B4("Op!Mjdfotf");
                        }
                    }
                } else {
                    versionType = Ox2C5.Ox6B4("Mjdfotfe");
                }
                // Only the bit count varies: IntPtr.Size is 8 in a 64-bit process and 4 in a
                // 32-bit one.
                string vXDesc = "1.x";
                string vBitDesc = "32";
                if (IntPtr.Size == 8) {
                    vBitDesc = "64";
                }
                // The version and build in this text are literals in this call and are separate
                // from the build numbers read in ReadBinary.
                return string.Format("Norsarex PanelBar for {0}\r\nVersion {1}.{2} - Build {3} ({4})\r" +
                    "\nDesigned for ASP.NET {5} ({6}-bit)\r\nCopyright (c) 2000-2020 Norsarex, Inc.",
                    "ASP.NET", 7, 0, 120,
                    versionType, vXDesc, vBitDesc);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the user data of the panelbar control.")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual object UserData
        {
            get {
                return userData;
            }
            // Setting UserData runs the licence check again and may set the branding flag.
            // ValidateLicense returns at once when the control is already licensed.
            set {
                // The value is stored first so that ValidateLicense and CheckUserData both see it.
                userData = value;
                ValidateLicense();
                CheckUserData();
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Returns the groups collection object.")]
        public virtual Groups Groups
        {
            // Returns the live collection, so callers change the control's groups directly; Reset
            // replaces it with a new object.
            get {
                return groups;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns the button font object.")]
        [System.ComponentModel.CategoryAttribute("Objects")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public virtual ButtonFont ButtonFont
        {
            get {
                return buttonFont;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns the item font object.")]
        [System.ComponentModel.CategoryAttribute("Objects")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public virtual ItemFont ItemFont
        {
            get {
                return itemFont;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns the item hover font object.")]
        [System.ComponentModel.CategoryAttribute("Objects")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public virtual ItemHoverFont ItemHoverFont
        {
            get {
                return itemHoverFont;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the left position of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.CategoryAttribute("Layout")]
        public virtual int Left
        {
            get {
                return left;
            }
            set {
                left = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the top position of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.CategoryAttribute("Layout")]
        public virtual int Top
        {
            get {
                return top;
            }
            set {
                top = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the z-index position of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.CategoryAttribute("Layout")]
        public virtual int ZIndex
        {
            get {
                return zIndex;
            }
            set {
                zIndex = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the section height of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute(32)]
        [System.ComponentModel.CategoryAttribute("Layout")]
        public virtual int SectionHeight
        {
            get {
                return sectionHeight;
            }
            set {
                sectionHeight = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the item spacing for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute(10)]
        [System.ComponentModel.CategoryAttribute("Layout")]
        public virtual int ItemSpacing
        {
            get {
                return itemSpacing;
            }
            set {
                itemSpacing = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the icon width for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute(32)]
        [System.ComponentModel.CategoryAttribute("Layout")]
        public virtual int IconWidth
        {
            get {
                return iconWidth;
            }
            set {
                iconWidth = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the icon height for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute(32)]
        [System.ComponentModel.CategoryAttribute("Layout")]
        public virtual int IconHeight
        {
            get {
                return iconHeight;
            }
            set {
                iconHeight = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the position type of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("relative")]
        [System.ComponentModel.CategoryAttribute("Layout")]
        public virtual string Position
        {
            get {
                return position;
            }
            // Only the property applies SpaceToEmpty; ReadBinary and OnPreRender write the field
            // directly.
            set {
                position = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the group selected in the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("0")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string GroupSelected
        {
            get {
                return groupSelected;
            }
            set {
                // The key is passed to FindGroup at render time, so it need not match a group when
                // set.
                groupSelected = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the outer highlight color of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("#ffffff")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string OuterHighlightColor
        {
            get {
                return outerHighlightColor;
            }
            set {
                outerHighlightColor = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the outer shadow color of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("#808080")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string OuterShadowColor
        {
            get {
                return outerShadowColor;
            }
            set {
                outerShadowColor = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the inner highlight color of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("#d4d0c8")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string InnerHighlightColor
        {
            get {
                return innerHighlightColor;
            }
            set {
                innerHighlightColor = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the inner shadow color of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("#404040")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string InnerShadowColor
        {
            get {
                return innerShadowColor;
            }
            set {
                innerShadowColor = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the background color of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("#808080")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string BackgroundColor
        {
            get {
                return backgroundColor;
            }
            set {
                // RenderContent copies this value into all button colours when it adds a
                // placeholder group.
                backgroundColor = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the background image of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string BackgroundImage
        {
            get {
                return backgroundImage;
            }
            set {
                backgroundImage = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the background image of the group buttons.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string ButtonBackgroundImage
        {
            get {
                return buttonBackgroundImage;
            }
            set {
                buttonBackgroundImage = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the outer highlight color of the group buttons.")]
        [System.ComponentModel.DefaultValueAttribute("#d4d0c8")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string ButtonOuterHighlightColor
        {
            get {
                return buttonOuterHighlightColor;
            }
            set {
                buttonOuterHighlightColor = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the outer shadow color of the group buttons.")]
        [System.ComponentModel.DefaultValueAttribute("#404040")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string ButtonOuterShadowColor
        {
            get {
                return buttonOuterShadowColor;
            }
            set {
                buttonOuterShadowColor = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the inner highlight color of the group buttons.")]
        [System.ComponentModel.DefaultValueAttribute("#ffffff")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string ButtonInnerHighlightColor
        {
            get {
                return buttonInnerHighlightColor;
            }
            set {
                buttonInnerHighlightColor = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the inner shadow color of the group buttons.")]
        [System.ComponentModel.DefaultValueAttribute("#808080")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string ButtonInnerShadowColor
        {
            get {
                return buttonInnerShadowColor;
            }
            set {
                buttonInnerShadowColor = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the color of the group buttons.")]
        [System.ComponentModel.DefaultValueAttribute("#d4d0c8")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string ButtonColor
        {
            get {
                return buttonColor;
            }
            set {
                buttonColor = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public virtual string ClearPixelImage
        {
            get {
                return clearPixelImage;
            }
            set {
                // Not browsable and absent from XML; only the binary format saves it.
                clearPixelImage = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the loading text for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("Loading PanelBar...")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string LoadingText
        {
            get {
                return loadingText;
            }
            set {
                loadingText = Ox2C5.SpaceToEmpty(value);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// CheckLicense and AssignEvents run before the parameter check, so an invalid type still
        /// changes groups and scripts before the throw.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Generates panelbar source code.")]
        public virtual string GeneratePanelBar(GenerateConstants type)
        {
            // Check registration and evaluation:
            CheckLicense();
            // Check component framework:
            AssignEvents();
            // Check parameters
            if ((int)type < (int)GenerateConstants.BasicHTML || (int)type > (int)GenerateConstants.ModernDHTML) {
                throw new Exception("Invalid parameter value");
            }
            // When a user agent is known it overrides the requested type.
            DetectBrowser(ref type);
            // No page writer is given, and the text is read back through GetText.
            ScriptWriter ecmaScript = new ScriptWriter(null, generatedPrefix);
            PanelBarRenderer.GenerateHtml(this, type, ecmaScript);
            return ecmaScript.GetText();
        }

        [System.ComponentModel.DescriptionAttribute("Generates style sheet source code.")]
        public virtual string GenerateStyleSheet()
        {
            // Check registration and evaluation:
            CheckLicense();
            // The style sheet does not depend on the browser, so no detection runs here.
            ScriptWriter ecmaScript = new ScriptWriter(null, generatedPrefix);
            PanelBarRenderer.GenerateStyleSheet(this, ecmaScript);
            return ecmaScript.GetText();
        }

        [System.ComponentModel.DescriptionAttribute("Generates java script source code.")]
        public virtual string GenerateJavaScript(GenerateConstants type)
        {
            // Check registration and evaluation:
            CheckLicense();
            // Check parameters
            if ((int)type < (int)GenerateConstants.BasicHTML || (int)type > (int)GenerateConstants.ModernDHTML) {
                throw new Exception("Invalid parameter value");
            }
            // When a user agent is known the requested type is replaced, so ModernDHTML can turn
            // into BasicHTML.
            DetectBrowser(ref type);
            ScriptWriter ecmaScript = new ScriptWriter(null, generatedPrefix);
            PanelBarRenderer.GenerateScript(this, type, ecmaScript);
            return ecmaScript.GetText();
        }

        [System.ComponentModel.DescriptionAttribute("Generates on-load event source code.")]
        public virtual string GenerateOnLoadEvent()
        {
            // Check registration and evaluation:
            CheckLicense();
            // Returns the renderer's text for the page load handler after the licence step.
            return PanelBarRenderer.GetShowSectionScript(this);
        }

        [System.ComponentModel.DescriptionAttribute("Generates on-resize event source code.")]
        public virtual string GenerateOnResizeEvent()
        {
            // Check registration and evaluation:
            CheckLicense();
            // Returns the renderer's text for the resize handler after the licence step.
            return PanelBarRenderer.GetRefreshScript(this);
        }

        [System.ComponentModel.DescriptionAttribute("Loads the panelbar state from the specified file.")]
        public virtual void LoadState(String file)
        {
            // The file starts with a magic int. Builds then follow as handled in ReadBinary. A
            // failed read throws a generic Exception.
            using (FileStream iFileStream = new FileStream(file, FileMode.Open, FileAccess.Read,
                FileShare.ReadWrite)) {
                // The magic int comes first; any other value fails before ReadBinary runs.
                int id = 0;
                bool result = Ox2C5.ReadInt32(iFileStream, ref id);
                // This is the same 32-bit value that SaveState writes as an unsigned number, here
                // seen as a signed int.
                if (result == true && id == -1789118871) {
                    // ReadBinary may fail partway, leaving the fields read before the failure
                    // changed.
                    result = ReadBinary(iFileStream);
                } else {
                    result = false;
                }
                if (result == false) {
                    throw new Exception("File I/O error occurred");
                }
            }
        }

        [System.ComponentModel.DescriptionAttribute("Loads the panelbar state from the specified stream.")]
        public virtual void LoadState(Stream stream)
        {
            // Reads from the stream's current position and leaves the stream open.
            int id = 0;
            bool result = Ox2C5.ReadInt32(stream, ref id);
            if (result == true && id == -1789118871) {
                result = ReadBinary(stream);
            } else {
                result = false;
            }
            if (result == false) {
                throw new Exception("Stream I/O error occurred");
            }
        }

        [System.ComponentModel.DescriptionAttribute("Saves the panelbar state to the specified file.")]
        public virtual void SaveState(String file)
        {
            // FileMode.Create replaces any existing file, so a failed save leaves a partly written
            // file.
            using (FileStream oFileStream = new FileStream(file, FileMode.Create, FileAccess.Write,
                FileShare.ReadWrite)) {
                // Cast to int in unchecked context this is -1789118871, the value LoadState
                // compares with.
                uint id = 2505848425u;
                bool result = Ox2C5.WriteInt32(oFileStream, (int)id);
                if (result == true) {
                    result = WriteBinary(oFileStream);
                }
                if (result == false) {
                    throw new Exception("File I/O error occurred");
                }
            }
        }

        [System.ComponentModel.DescriptionAttribute("Saves the panelbar state to the specified stream.")]
        public virtual void SaveState(System.IO.Stream stream)
        {
            uint id = 2505848425u;
            // Writes at the stream's current position and leaves the stream open for the caller.
            bool result = Ox2C5.WriteInt32(stream, (int)id);
            if (result == true) {
                result = WriteBinary(stream);
            }
            if (result == false) {
                throw new Exception("Stream I/O error occurred");
            }
        }

        /// <summary>
        /// The constructor and XML loading rely on these defaults, and they must match the
        /// DefaultValue attributes and the defaults in WriteXml. DocType defaults to HTML5 here,
        /// while an old binary stream defaults it to None.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Resets the panelbar control to the default state.")]
        public virtual void Reset()
        {
            this.userData = null;
            // A new collection, so a Groups object a caller kept from earlier no longer belongs to
            // this control.
            this.groups = new Groups();
            this.buttonFont = new ButtonFont();
            this.itemFont = new ItemFont();
            this.itemHoverFont = new ItemHoverFont();
            this.left = 0;
            this.top = 0;
            this.zIndex = 0;
            // Width and Height go through the properties and so land in the base control's style
            // as pixel units.
            this.Width = new Unit(125, UnitType.Pixel);
            this.sectionHeight = 32;
            this.itemSpacing = 10;
            this.iconWidth = 32;
            this.iconHeight = 32;
            this.position = "relative";
            this.groupSelected = "0";
            this.outerHighlightColor = "#ffffff";
            this.outerShadowColor = "#808080";
            this.innerHighlightColor = "#d4d0c8";
            this.innerShadowColor = "#404040";
            this.backgroundColor = "#808080";
            this.backgroundImage = null;
            this.buttonBackgroundImage = null;
            this.buttonOuterHighlightColor = "#d4d0c8";
            this.buttonOuterShadowColor = "#404040";
            this.buttonInnerHighlightColor = "#ffffff";
            this.buttonInnerShadowColor = "#808080";
            this.buttonColor = "#d4d0c8";
            this.clearPixelImage = null;
            this.loadingText = "Loading PanelBar...";
            // Clearing the cached user agent makes the next DetectBrowser call read the request
            // again.
            this.userAgent = null;
            this.borderSize = 2;
            this.buttonBorderSize = 2;
            this.autoSizeToFrame = false;
            this.Height = new Unit(300, UnitType.Pixel);
            this.buttonHeight = 0;
            this.scrollUpEnabledImage = null;
            this.scrollUpDisabledImage = null;
            this.scrollUpActiveImage = null;
            this.scrollDownEnabledImage = null;
            this.scrollDownDisabledImage = null;
            this.scrollDownActiveImage = null;
            this.behaviorFlags = BehaviorConstants.None;
            this.generatedPrefix = "cspb";
            this.expandMode = ExpandModeConstants.SingleGroupCalculatedHeight;
            this.effect = EffectConstants.Slide;
            this.iconPosition = IconPositionConstants.Above;
            this.followYScroll = false;
            this.groupSpacing = 0;
            this.groupSpacingColor = null;
            this.selectedButtonBackgroundImage = null;
            // The button hover font is created here rather than next to the other fonts, but
            // before any render or load can use it.
            this.buttonHoverFont = new ButtonHoverFont();
            this.scrollMode = ScrollModeConstants.CustomImagesOnClick;
            // HTML5 here differs from the None default ReadBinary gives old streams and the None
            // default WriteXml passes.
            this.docType = DocTypeConstants.HTML5;
            this.insertHandlers = true;
            this.name = "PanelBar1";
            this.includeScript = false;
            this.instanceScript = false;
            this.serverEvents = ServerEventsConstants.Automatic;
            // DataSourceID is the only string reset to "" instead of null.
            this.dataSourceID = "";
            this.localImagePath = null;
            this.serverImagePath = null;
            this.localURLPath = null;
            this.localCompilePath = null;
            this.serverIncludePath = null;
            this.loaderFile = "loader.js";
            this.snippetsFile = "snippets.txt";
            this.basicHTMLFile = "basic.js";
            this.modernDHTMLFile = "modern.js";
            this.coreLibraryFile = "panelbar.js";
        }

        [System.ComponentModel.DescriptionAttribute("Loads the panelbar xml from the specified file.")]
        public virtual void LoadXml(string file)
        {
            // XmlResolver is set to null so that external entities and DTDs in the file are not
            // fetched.
            XmlTextReader reader = new XmlTextReader(file);
            // The reader is created here and closed after ReadXml returns.
            reader.XmlResolver = null;
            bool result = ReadXml(reader);
            reader.Close();
            // False comes only from an Add that returned null; bad attribute values are skipped
            // without an error.
            if (result == false) {
                throw new Exception("File I/O error occurred");
            }
        }
            
        [System.ComponentModel.DescriptionAttribute("Loads the panelbar xml from the specified reader.")]
        public virtual void LoadXml(XmlTextReader reader)
        {
            // The caller's reader is neither closed nor changed, so its resolver setting applies
            // as given.
            bool result = ReadXml(reader);
            if (result == false) {
                throw new Exception("XmlTextReader I/O error occurred");
            }
        }

        [System.ComponentModel.DescriptionAttribute("Saves the panelbar xml to the specified file.")]
        public virtual void SaveXml(string file)
        {
            // A null encoding makes XmlTextWriter write UTF-8 without an encoding attribute in the
            // declaration.
            XmlTextWriter writer = new XmlTextWriter(file, null);
            bool result = WriteXml(writer);
            writer.Close();
            if (result == false) {
                throw new Exception("File I/O error occurred");
            }       
        }

        [System.ComponentModel.DescriptionAttribute("Saves the panelbar xml to the specified writer.")]
        public virtual void SaveXml(XmlTextWriter writer)
        {
            // The caller's writer is not closed; WriteXml still starts and ends a full document on
            // it.
            bool result = WriteXml(writer);
            if (result == false) {
                throw new Exception("XmlTextWriter I/O error occurred");
            }       
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the user agent for the panelbar control.")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual string UserAgent
        {
            get {
                return userAgent;
            }
            // A value set here is used by DetectBrowser instead of the request header.
            set {
                userAgent = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the border size of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute(2)]
        [System.ComponentModel.CategoryAttribute("Layout")]
        public virtual int BorderSize
        {
            get {
                return borderSize;
            }
            set {
                // Only 0, 1 or 2 are accepted.
                if (value < 0 || value > 2) {
                    throw new Exception("Invalid property value");
                }
                borderSize = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the border size of the group buttons.")]
        [System.ComponentModel.DefaultValueAttribute(2)]
        [System.ComponentModel.CategoryAttribute("Layout")]
        public virtual int ButtonBorderSize
        {
            get {
                return buttonBorderSize;
            }
            set {
                // Same 0 to 2 range as BorderSize.
                if (value < 0 || value > 2) {
                    throw new Exception("Invalid property value");
                }
                buttonBorderSize = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets whether the panelbar automatically resizes to fit frame.")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.CategoryAttribute("Behavior")]
        public virtual bool AutoSizeToFrame
        {
            get {
                return autoSizeToFrame;
            }
            set {
                autoSizeToFrame = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the height of the group buttons.")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.CategoryAttribute("Layout")]
        public virtual int ButtonHeight
        {
            get {
                return buttonHeight;
            }
            set {
                buttonHeight = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the scroll up enabled image for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string ScrollUpEnabledImage
        {
            get {
                return scrollUpEnabledImage;
            }
            set {
                scrollUpEnabledImage = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the scroll up disabled image for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string ScrollUpDisabledImage
        {
            get {
                return scrollUpDisabledImage;
            }
            set {
                scrollUpDisabledImage = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the scroll up active image for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string ScrollUpActiveImage
        {
            get {
                return scrollUpActiveImage;
            }
            set {
                scrollUpActiveImage = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the scroll down enabled image for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string ScrollDownEnabledImage
        {
            get {
                return scrollDownEnabledImage;
            }
            set {
                scrollDownEnabledImage = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the scroll down disabled image for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string ScrollDownDisabledImage
        {
            get {
                return scrollDownDisabledImage;
            }
            set {
                scrollDownDisabledImage = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the scroll down active image for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string ScrollDownActiveImage
        {
            get {
                return scrollDownActiveImage;
            }
            set {
                scrollDownActiveImage = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Generates include script source code.")]
        public virtual string GenerateIncludeScript(GenerateConstants type)
        {
            // Check registration and evaluation:
            CheckLicense();
            // Check component framework:
            AssignEvents();
            // Check parameters
            if ((int)type < (int)GenerateConstants.BasicHTML || (int)type > (int)GenerateConstants.ModernDHTML) {
                throw new Exception("Invalid parameter value");
            }
            // As in the other Generate methods, a known user agent overrides the requested type.
            DetectBrowser(ref type);
            ScriptWriter ecmaScript = new ScriptWriter(null, generatedPrefix);
            // Passing false includes the include script between the style sheet and the markup.
            WriteScriptContent(type, false, ecmaScript);
            return ecmaScript.GetText();
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Returns the detected web browser.")]
        public virtual GenerateConstants DetectedBrowser
        {
            get {
                // -1 is not a member of GenerateConstants. It is returned when no user agent is
                // known.
                GenerateConstants result = (GenerateConstants)(-1);
                // In design mode ModernDHTML is reported without looking at any user agent.
                bool designMode = IsDesignMode();
                if (designMode == true) {
                    result = GenerateConstants.ModernDHTML;
                } else {
                    DetectBrowser(ref result);
                }
                return result;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual BehaviorConstants BehaviorFlags
        {
            get {
                return behaviorFlags;
            }
            set {
                behaviorFlags = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the generated prefix for the panelbar source code.")]
        [System.ComponentModel.DefaultValueAttribute("cspb")]
        [System.ComponentModel.CategoryAttribute("Behavior")]
        public virtual string GeneratedPrefix
        {
            get {
                return generatedPrefix;
            }
            set {
                // A null value throws a NullReferenceException before this check. Whitespace is
                // refused because the prefix ends up in generated identifiers.
                if (value.Length == 0) {
                    throw new Exception("Invalid property value");
                }
                for (int i = 0; i < value.Length; i++) {
                    if (Char.IsWhiteSpace(value[i])) {
                        throw new Exception("Invalid property value");
                    }
                }
                // SpaceToEmpty runs after the whitespace test, so it only sees values without
                // whitespace.
                generatedPrefix = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the expand mode of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute(ExpandModeConstants.SingleGroupCalculatedHeight)]
        [System.ComponentModel.CategoryAttribute("Behavior")]
        public virtual ExpandModeConstants ExpandMode
        {
            get {
                return expandMode;
            }
            set {
                // The check uses the first and last named members as bounds, so every int between
                // them is accepted.
                if ((int)value < (int)ExpandModeConstants.SingleGroupCalculatedHeight ||
                    (int)value > (int)ExpandModeConstants.MultiGroupContentHeight) {
                    throw new Exception("Invalid property value");
                }
                expandMode = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the display effect for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute(EffectConstants.Slide)]
        [System.ComponentModel.CategoryAttribute("Behavior")]
        public virtual EffectConstants Effect
        {
            get {
                return effect;
            }
            set {
                // Accepts any int from None to Slide.
                if ((int)value < (int)EffectConstants.None ||
                    (int)value > (int)EffectConstants.Slide) {
                    throw new Exception("Invalid property value");
                }
                effect = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the icon position for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute(IconPositionConstants.Above)]
        [System.ComponentModel.CategoryAttribute("Layout")]
        public virtual IconPositionConstants IconPosition
        {
            get {
                return iconPosition;
            }
            set {
                // Accepts any int from Above to Right.
                if ((int)value < (int)IconPositionConstants.Above ||
                    (int)value > (int)IconPositionConstants.Right) {
                    throw new Exception("Invalid property value");
                }
                iconPosition = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets whether the panelbar follows the vertical scrollbar.")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.CategoryAttribute("Behavior")]
        public virtual bool FollowYScroll
        {
            get {
                return followYScroll;
            }
            set {
                followYScroll = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the group spacing for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.CategoryAttribute("Layout")]
        public virtual int GroupSpacing
        {
            get {
                return groupSpacing;
            }
            set {
                groupSpacing = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the group spacing color of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string GroupSpacingColor
        {
            get {
                return groupSpacingColor;
            }
            set {
                // Default "" in the DefaultValue attribute and WriteXml, null in Reset.
                groupSpacingColor = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the selected background image of the group buttons.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string SelectedButtonBackgroundImage
        {
            get {
                return selectedButtonBackgroundImage;
            }
            set {
                selectedButtonBackgroundImage = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns the button hover font object.")]
        [System.ComponentModel.CategoryAttribute("Objects")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public virtual ButtonHoverFont ButtonHoverFont
        {
            get {
                return buttonHoverFont;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Finds the item object with the specified identifier.")]
        public virtual Item FindItem(string identifier)
        {
            if (identifier == null) {
                return null;
            }
            // Groups are searched in order and the first item with a matching ID wins, so
            // duplicate IDs resolve to the earliest.
            for (int i = groups.Count, j = 0; j < i; j++) {
                Group group = groups[j];
                Item item = FindItemInGroup(group, identifier);
                if (item != null) {
                    return item;
                }
            }
            return null;
        }

        [System.ComponentModel.DescriptionAttribute("Finds the group object that is the parent of the specified item object.")]
        public virtual Group FindParentGroup(Item child)
        {
            // Check parameters
            if (child == null) {
                return null;
            }
            // Groups are searched in order, and the first group whose items hold this exact
            // instance is returned.
            for (int i = groups.Count, j = 0; j < i; j++) {
                Group group = groups[j];
                Group parent = FindParentInGroup(group, child);
                if (parent != null) {
                    return parent;
                }
            }
            return null;
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the scroll mode of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute(ScrollModeConstants.CustomImagesOnClick)]
        [System.ComponentModel.CategoryAttribute("Behavior")]
        public virtual ScrollModeConstants ScrollMode
        {
            get {
                return scrollMode;
            }
            set {
                // Accepts any int from CustomImagesOnClick to BrowserScrollBar.
                if ((int)value < (int)ScrollModeConstants.CustomImagesOnClick ||
                    (int)value > (int)ScrollModeConstants.BrowserScrollBar) {
                    throw new Exception("Invalid property value");
                }
                scrollMode = value;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public virtual DocTypeConstants DocType
        {
            get {
                return docType;
            }
            set {
                // Accepts any int from None to HTML5.
                if ((int)value < (int)DocTypeConstants.None ||
                    (int)value > (int)DocTypeConstants.HTML5) {
                    throw new Exception("Invalid property value");
                }
                docType = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets whether the panelbar automatically inserts event handlers.")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Behavior")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual bool InsertHandlers
        {
            // Saved in XML but not in the binary format.
            get {
                return insertHandlers;
            }
            set {
                insertHandlers = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the control name for the panelbar source code.")]
        [System.ComponentModel.DefaultValueAttribute("PanelBar1")]
        [System.ComponentModel.CategoryAttribute("Behavior")]
        public virtual string Name
        {
            get {
                return name;
            }
            set {
                // A null value throws a NullReferenceException at Length before this check.
                if (value.Length == 0) {
                    throw new Exception("Invalid property value");
                }
                for (int i = 0; i < value.Length; i++) {
                    if (Char.IsWhiteSpace(value[i])) {
                        throw new Exception("Invalid property value");
                    }
                }
                name = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Generates instance script source code.")]
        public virtual string GenerateInstanceScript(GenerateConstants type)
        {
            // Check registration and evaluation:
            CheckLicense();
            // Check component framework:
            AssignEvents();
            // Check parameters
            if ((int)type < (int)GenerateConstants.BasicHTML || (int)type > (int)GenerateConstants.ModernDHTML) {
                throw new Exception("Invalid parameter value");
            }
            DetectBrowser(ref type);
            ScriptWriter ecmaScript = new ScriptWriter(null, generatedPrefix);
            // Passing true leaves the include script out, so only the style sheet and markup are
            // written.
            WriteScriptContent(type, true, ecmaScript);
            return ecmaScript.GetText();
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets whether the panelbar renders include script source code.")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.CategoryAttribute("DotNet")]
        public virtual bool IncludeScript
        {
            get {
                return includeScript;
            }
            set {
                // Instance mode wins over this flag in RenderContent when both are set.
                includeScript = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets whether the panelbar renders instance script source code.")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.CategoryAttribute("DotNet")]
        public virtual bool InstanceScript
        {
            get {
                return instanceScript;
            }
            set {
                instanceScript = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the server events mode of the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute(ServerEventsConstants.Automatic)]
        [System.ComponentModel.CategoryAttribute("DotNet")]
        public virtual ServerEventsConstants ServerEvents
        {
            get {
                return serverEvents;
            }
            set {
                // Accepts any int from Automatic to Disabled.
                if ((int)value < (int)ServerEventsConstants.Automatic ||
                    (int)value > (int)ServerEventsConstants.Disabled) {
                    throw new Exception("Invalid property value");
                }
                serverEvents = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the local image path for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Studio")]
        public virtual string LocalImagePath
        {
            get {
                return localImagePath;
            }
            set {
                // The studio paths are stored and saved but not read by this class's rendering
                // code.
                localImagePath = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the server image path for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Studio")]
        public virtual string ServerImagePath
        {
            get {
                return serverImagePath;
            }
            set {
                serverImagePath = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the local url path for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Studio")]
        public virtual string LocalURLPath
        {
            get {
                return localURLPath;
            }
            set {
                localURLPath = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the local compile path for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Studio")]
        public virtual string LocalCompilePath
        {
            get {
                return localCompilePath;
            }
            set {
                localCompilePath = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the server include path for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Studio")]
        public virtual string ServerIncludePath
        {
            get {
                return serverIncludePath;
            }
            set {
                serverIncludePath = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the loader file for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("loader.js")]
        [System.ComponentModel.CategoryAttribute("Studio")]
        public virtual string LoaderFile
        {
            get {
                return loaderFile;
            }
            set {
                // Default "loader.js", also applied to binary streams before build 52.
                loaderFile = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the snippets file for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("snippets.txt")]
        [System.ComponentModel.CategoryAttribute("Studio")]
        public virtual string SnippetsFile
        {
            get {
                return snippetsFile;
            }
            set {
                snippetsFile = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the basic html file for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("basic.js")]
        [System.ComponentModel.CategoryAttribute("Studio")]
        public virtual string BasicHTMLFile
        {
            get {
                return basicHTMLFile;
            }
            set {
                // Script file names are saved only in binary streams of build 106 or later and in
                // XML.
                basicHTMLFile = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the modern dhtml file for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("modern.js")]
        [System.ComponentModel.CategoryAttribute("Studio")]
        public virtual string ModernDHTMLFile
        {
            get {
                return modernDHTMLFile;
            }
            set {
                modernDHTMLFile = Ox2C5.SpaceToEmpty(value);
            }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the core library file for the panelbar control.")]
        [System.ComponentModel.DefaultValueAttribute("panelbar.js")]
        [System.ComponentModel.CategoryAttribute("Studio")]
        public virtual string CoreLibraryFile
        {
            get {
                return coreLibraryFile;
            }
            set {
                // Default "panelbar.js" in Reset, the DefaultValue attribute, WriteXml and
                // ReadBinary's older-stream branch.
                coreLibraryFile = Ox2C5.SpaceToEmpty(value);
            }
        }

        #endregion
    }
}
