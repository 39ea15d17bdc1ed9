/*
 * Holds the settings of one menu group together with its child Items collection, and moves those
 * settings between three forms: a versioned binary stream, name/value pairs given as strings, and
 * XML attributes. ReadFromStream checks the header signature and then reads fields in a fixed
 * order, filling in the constructor's defaults for any block that an older build number does not
 * contain. WriteToStream writes the newest layout of those fields in the same order. SetProperty
 * routes a property name to the matching public setter, converting booleans and integers, and
 * WriteAttributes emits the settings as attributes in alphabetical name order. As an
 * IParserAccessor the group receives parsed child objects through AddParsedSubObject and keeps
 * only Item instances.
 */
using System;
using System.IO;
using System.Web.UI;
using System.Xml;
using Norsarex.PanelBar;

namespace Norsarex.WebMenu
{
    public class Group : IParserAccessor
    {
        /// <summary>
        /// Any object can be stored here, but only a non-empty string is written by WriteToStream
        /// and WriteAttributes; any other value is written as null text or left out.
        /// </summary>
        private object userData;
        /// <summary>
        /// Created once in the constructor and exposed read-only through Items; AddParsedSubObject
        /// appends to it.
        /// </summary>
        private Items items;
        /// <summary>
        /// Backing field of ID. The ID setter rejects whitespace, and for streams below build 64
        /// this value is also copied into caption.
        /// </summary>
        private string identifier;
        /// <summary>
        /// The color and image fields from here through backgroundImage default to the literal
        /// "Inherited", both in the constructor and when an old stream lacks them.
        /// </summary>
        private string outerHighlightColor;
        private string outerShadowColor;
        private string innerHighlightColor;
        private string innerShadowColor;
        private string backgroundColor;
        private string selectedColor;
        private string backgroundImage;
        private string caption;
        private string downLevelURL;
        private bool showMenuBarItem;
        private string selectedHighlightColor;
        private string selectedShadowColor;
        private string selectedBackgroundImage;
        private string onMenuBarClick;
        private int iconWidth;
        private int iconHeight;
        private int iconPaddingRight;
        private string iconImage;
        private string iconToolTip;
        private bool clickOnMouseDown;
        private string htmlAboveItems;
        private string htmlBelowItems;
        private bool enabled;
        private string disabledIconImage;
        /// <summary>
        /// Set and read only through GetInternalName and SetInternalName. Neither this nor name is
        /// stored by WriteToStream or WriteAttributes.
        /// </summary>
        private string internalName;
        private string name;

        /// <summary>
        /// The internal name is kept apart from Name and ID and has no public property.
        /// </summary>
        internal string GetInternalName()
        {
            return internalName;
        }

        internal void SetInternalName(string value)
        {
            internalName = value;
        }

        /// <summary>
        /// Returns false as soon as the header, the signature or any single read fails. Fields
        /// assigned before the failure keep their new values, so a false result can leave the group
        /// partly updated. On success every serialized field has been set, either from the stream
        /// or from a default.
        /// </summary>
        internal bool ReadFromStream(Stream stream)
        {
            // Filled by ReadHeader. Only signature and buildNumber are used afterwards;
            // majorVersion and minorVersion are read but not checked.
            uint signature = 0;
            ushort majorVersion = 0;
            ushort minorVersion = 0;
            ushort buildNumber = 0;
            bool ok = Ox2C5.ReadHeader(stream, ref signature, ref majorVersion, ref minorVersion, ref buildNumber);
            if (!ok) { return false; }
            // Only the five listed signatures are accepted; any other value rejects the stream
            // before the identifier is read.
            switch (signature)
            {
                case 315395146:
                case 315853899:
                case 316574795:
                case 316968011:
                case 317361227:
                    break;
                default:
                    return false;
            }
            ok = Ox2C5.ReadString(stream, ref identifier);
            if (!ok) { return false; }
            // Each following block is gated by buildNumber: a stream from an older build lacks
            // that block, so its fields get defaults instead of consuming bytes. Example:
            // buildNumber 70 reads the colors (70 ≥ 43), caption and downLevelURL (≥ 64) and
            // showMenuBarItem (≥ 66), but sets userData to null (70 < 71) and defaults every later
            // block. Blocks are read in the order they appear, so a new block must go after the
            // last one.
            if (buildNumber < 43)
            {
                outerHighlightColor = "Inherited";
                outerShadowColor = "Inherited";
                innerHighlightColor = "Inherited";
                innerShadowColor = "Inherited";
                backgroundColor = "Inherited";
                selectedColor = "Inherited";
                backgroundImage = "Inherited";
            }
            else
            {
                ok = Ox2C5.ReadString(stream, ref outerHighlightColor);
                if (!ok) { return false; }
                ok = Ox2C5.ReadString(stream, ref outerShadowColor);
                if (!ok) { return false; }
                ok = Ox2C5.ReadString(stream, ref innerHighlightColor);
                if (!ok) { return false; }
                ok = Ox2C5.ReadString(stream, ref innerShadowColor);
                if (!ok) { return false; }
                ok = Ox2C5.ReadString(stream, ref backgroundColor);
                if (!ok) { return false; }
                ok = Ox2C5.ReadString(stream, ref selectedColor);
                if (!ok) { return false; }
                ok = Ox2C5.ReadString(stream, ref backgroundImage);
                if (!ok) { return false; }
            }
            // Streams below build 64 carry no caption, so the identifier just read is reused as
            // the caption and there is no downlevel URL.
            if (buildNumber < 64)
            {
                caption = identifier;
                downLevelURL = null;
            }
            else
            {
                ok = Ox2C5.ReadString(stream, ref caption);
                if (!ok) { return false; }
                ok = Ox2C5.ReadString(stream, ref downLevelURL);
                if (!ok) { return false; }
            }
            // Streams below build 66 have no showMenuBarItem flag, so the group is shown, matching
            // the constructor default.
            if (buildNumber < 66)
            {
                showMenuBarItem = true;
            }
            else
            {
                ok = Ox2C5.ReadInt16Boolean(stream, ref showMenuBarItem);
                if (!ok) { return false; }
            }
            if (buildNumber < 71)
            {
                userData = null;
            }
            else
            {
                string userDataText = null;
                ok = Ox2C5.ReadString(stream, ref userDataText);
                if (!ok) { return false; }
                // A null or empty string is stored as null, which matches how WriteToStream writes
                // null text for a missing, empty or non-string userData.
                if (userDataText == null || userDataText.Length == 0)
                {
                    userData = null;
                }
                else
                {
                    userData = userDataText;
                }
            }
            // Build 79 adds the three selected-state appearance values and the menubar click
            // action together; older streams get "Inherited" for the appearance values and null
            // for the action.
            if (buildNumber < 79)
            {
                selectedHighlightColor = "Inherited";
                selectedShadowColor = "Inherited";
                selectedBackgroundImage = "Inherited";
                onMenuBarClick = null;
            }
            else
            {
                ok = Ox2C5.ReadString(stream, ref selectedHighlightColor);
                if (!ok) { return false; }
                ok = Ox2C5.ReadString(stream, ref selectedShadowColor);
                if (!ok) { return false; }
                ok = Ox2C5.ReadString(stream, ref selectedBackgroundImage);
                if (!ok) { return false; }
                ok = Ox2C5.ReadString(stream, ref onMenuBarClick);
                if (!ok) { return false; }
            }
            // Below build 94 the icon block is absent; the integer fields become zero and
            // clickOnMouseDown becomes true, the same values the constructor uses.
            if (buildNumber < 94)
            {
                iconWidth = 0;
                iconHeight = 0;
                iconPaddingRight = 0;
                iconImage = null;
                iconToolTip = null;
                clickOnMouseDown = true;
            }
            else
            {
                ok = Ox2C5.ReadInt32(stream, ref iconWidth);
                if (!ok) { return false; }
                ok = Ox2C5.ReadInt32(stream, ref iconHeight);
                if (!ok) { return false; }
                ok = Ox2C5.ReadInt32(stream, ref iconPaddingRight);
                if (!ok) { return false; }
                ok = Ox2C5.ReadString(stream, ref iconImage);
                if (!ok) { return false; }
                ok = Ox2C5.ReadString(stream, ref iconToolTip);
                if (!ok) { return false; }
                ok = Ox2C5.ReadInt16Boolean(stream, ref clickOnMouseDown);
                if (!ok) { return false; }
            }
            // Build 106 adds the two html fragments; older streams leave both null.
            if (buildNumber < 106)
            {
                htmlAboveItems = null;
                htmlBelowItems = null;
            }
            else
            {
                ok = Ox2C5.ReadString(stream, ref htmlAboveItems);
                if (!ok) { return false; }
                ok = Ox2C5.ReadString(stream, ref htmlBelowItems);
                if (!ok) { return false; }
            }
            // Build 107 adds enabled and disabledIconImage; older streams get enabled true and no
            // disabled icon image.
            if (buildNumber < 107)
            {
                enabled = true;
                disabledIconImage = null;
            }
            else
            {
                ok = Ox2C5.ReadInt16Boolean(stream, ref enabled);
                if (!ok) { return false; }
                ok = Ox2C5.ReadString(stream, ref disabledIconImage);
                if (!ok) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Always writes the full field list with no build-number gating, in exactly the order
        /// ReadFromStream reads its newest branches. Adding, removing or reordering a field here
        /// needs the same change there, or every later field is read from the wrong bytes. Stops
        /// and returns false at the first failed write.
        /// </summary>
        internal bool WriteToStream(Stream stream)
        {
            // Writes a fixed signature, one of the five that ReadFromStream accepts.
            bool ok = Ox2C5.WriteHeader(stream, 315853899u, Ox2C5.MajorVersion, 0);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, identifier);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, outerHighlightColor);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, outerShadowColor);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, innerHighlightColor);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, innerShadowColor);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, backgroundColor);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, selectedColor);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, backgroundImage);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, caption);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, downLevelURL);
            if (!ok) { return false; }
            ok = Ox2C5.WriteInt16Boolean(stream, showMenuBarItem);
            if (!ok) { return false; }
            // Only a non-empty string userData is written. A null, empty or non-string value goes
            // out as null text, so after a round trip it reads back as null.
            string userDataText = null;
            if (userData is string && userData.ToString().Length > 0)
            {
                userDataText = userData.ToString();
            }
            ok = Ox2C5.WriteString(stream, userDataText);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, selectedHighlightColor);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, selectedShadowColor);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, selectedBackgroundImage);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, onMenuBarClick);
            if (!ok) { return false; }
            ok = Ox2C5.WriteInt32(stream, iconWidth);
            if (!ok) { return false; }
            ok = Ox2C5.WriteInt32(stream, iconHeight);
            if (!ok) { return false; }
            ok = Ox2C5.WriteInt32(stream, iconPaddingRight);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, iconImage);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, iconToolTip);
            if (!ok) { return false; }
            ok = Ox2C5.WriteInt16Boolean(stream, clickOnMouseDown);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, htmlAboveItems);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, htmlBelowItems);
            if (!ok) { return false; }
            ok = Ox2C5.WriteInt16Boolean(stream, enabled);
            if (!ok) { return false; }
            ok = Ox2C5.WriteString(stream, disabledIconImage);
            if (!ok) { return false; }
            return true;
        }

        /// <summary>
        /// A null name or value is ignored. The upper-cased first character picks a branch, and
        /// inside it names are compared case-sensitively, so "caption" reaches the 'C' branch,
        /// matches nothing and is dropped. Unknown names are ignored without error. Values go
        /// through the public setters, so their normalization and the ID whitespace check apply.
        /// </summary>
        internal void SetProperty(string propertyName, string value)
        {
            if (propertyName == null || value == null) { return; }
            switch (char.ToUpper(propertyName[0]))
            {
                case 'B':
                    if (propertyName == "BackgroundColor") { BackgroundColor = value; return; }
                    if (propertyName == "BackgroundImage") { BackgroundImage = value; return; }
                    return;
                case 'C':
                    if (propertyName == "Caption") { Caption = value; return; }
                    // Convert.ToBoolean accepts "True" or "False" in any letter case; any other
                    // text throws FormatException, which reaches the caller.
                    if (propertyName == "ClickOnMouseDown") { ClickOnMouseDown = System.Convert.ToBoolean(value); return; }
                    return;
                case 'D':
                    if (propertyName == "DisabledIconImage") { DisabledIconImage = value; return; }
                    if (propertyName == "DownLevelURL") { DownLevelURL = value; return; }
                    return;
                case 'E':
                    if (propertyName == "Enabled") { Enabled = System.Convert.ToBoolean(value); return; }
                    return;
                case 'H':
                    if (propertyName == "HtmlAboveItems") { HtmlAboveItems = value; return; }
                    if (propertyName == "HtmlBelowItems") { HtmlBelowItems = value; return; }
                    return;
                case 'I':
                    // Convert.ToInt32 parses the text with the current culture and throws on
                    // non-numeric or out-of-range input; the same holds for IconPaddingRight and
                    // IconWidth below.
                    if (propertyName == "IconHeight") { IconHeight = System.Convert.ToInt32(value); return; }
                    if (propertyName == "IconImage") { IconImage = value; return; }
                    if (propertyName == "IconPaddingRight") { IconPaddingRight = System.Convert.ToInt32(value); return; }
                    if (propertyName == "IconToolTip") { IconToolTip = value; return; }
                    if (propertyName == "IconWidth") { IconWidth = System.Convert.ToInt32(value); return; }
                    // ID is the only name matched case-insensitively, so "id", "Id" and "ID" all
                    // set it.
                    if (propertyName.ToUpper() == "ID") { ID = value; return; }
                    if (propertyName == "InnerHighlightColor") { InnerHighlightColor = value; return; }
                    if (propertyName == "InnerShadowColor") { InnerShadowColor = value; return; }
                    return;
                case 'O':
                    if (propertyName == "OnMenuBarClick") { OnMenuBarClick = value; return; }
                    if (propertyName == "OuterHighlightColor") { OuterHighlightColor = value; return; }
                    if (propertyName == "OuterShadowColor") { OuterShadowColor = value; return; }
                    return;
                case 'S':
                    if (propertyName == "SelectedBackgroundImage") { SelectedBackgroundImage = value; return; }
                    if (propertyName == "SelectedColor") { SelectedColor = value; return; }
                    if (propertyName == "SelectedHighlightColor") { SelectedHighlightColor = value; return; }
                    if (propertyName == "SelectedShadowColor") { SelectedShadowColor = value; return; }
                    // ShowMenuBarItem shares the 'S' branch with the selected-state names and
                    // converts its text like the other booleans.
                    if (propertyName == "ShowMenuBarItem") { ShowMenuBarItem = System.Convert.ToBoolean(value); return; }
                    return;
                case 'U':
                    // UserDataString is write-only. Under this name a string user data written by
                    // WriteAttributes comes back in.
                    if (propertyName == "UserDataString") { UserDataString = value; return; }
                    return;
            }
        }

        /// <summary>
        /// Emits attributes in alphabetical order of their names. The last argument of each call is
        /// the same value that the matching property's DefaultValueAttribute declares. Name and the
        /// internal name are not emitted, and the items collection is not written here. Returns
        /// false at the first failed write.
        /// </summary>
        internal bool WriteAttributes(XmlTextWriter writer, string tagPrefix)
        {
            bool ok = Ox2C5.WriteStringAttribute(writer, backgroundColor, "BackgroundColor", "Inherited");
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, backgroundImage, "BackgroundImage", "Inherited");
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, caption, "Caption", "");
            if (!ok) { return false; }
            ok = Ox2C5.WriteBooleanAttribute(writer, clickOnMouseDown, "ClickOnMouseDown", true);
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, disabledIconImage, "DisabledIconImage", "");
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, downLevelURL, "DownLevelURL", "");
            if (!ok) { return false; }
            ok = Ox2C5.WriteBooleanAttribute(writer, enabled, "Enabled", true);
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, htmlAboveItems, "HtmlAboveItems", "");
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, htmlBelowItems, "HtmlBelowItems", "");
            if (!ok) { return false; }
            ok = Ox2C5.WriteInt32Attribute(writer, iconHeight, "IconHeight", 0);
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, iconImage, "IconImage", "");
            if (!ok) { return false; }
            ok = Ox2C5.WriteInt32Attribute(writer, iconPaddingRight, "IconPaddingRight", 0);
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, iconToolTip, "IconToolTip", "");
            if (!ok) { return false; }
            ok = Ox2C5.WriteInt32Attribute(writer, iconWidth, "IconWidth", 0);
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, identifier, "ID", "");
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, innerHighlightColor, "InnerHighlightColor", "Inherited");
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, innerShadowColor, "InnerShadowColor", "Inherited");
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, onMenuBarClick, "OnMenuBarClick", "");
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, outerHighlightColor, "OuterHighlightColor", "Inherited");
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, outerShadowColor, "OuterShadowColor", "Inherited");
            if (!ok) { return false; }
            // Whether runat="server" is emitted depends on the tag prefix.
            if (!Ox2C5.IsNullOrEmpty(tagPrefix))
            {
                // Placed between OuterShadowColor and SelectedBackgroundImage so the attribute
                // names stay in alphabetical order.
                ok = Ox2C5.WriteStringAttribute(writer, "server", "runat", "");
                if (!ok) { return false; }
            }
            ok = Ox2C5.WriteStringAttribute(writer, selectedBackgroundImage, "SelectedBackgroundImage", "Inherited");
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, selectedColor, "SelectedColor", "Inherited");
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, selectedHighlightColor, "SelectedHighlightColor", "Inherited");
            if (!ok) { return false; }
            ok = Ox2C5.WriteStringAttribute(writer, selectedShadowColor, "SelectedShadowColor", "Inherited");
            if (!ok) { return false; }
            ok = Ox2C5.WriteBooleanAttribute(writer, showMenuBarItem, "ShowMenuBarItem", true);
            if (!ok) { return false; }
            // UserDataString is written only for a non-empty string userData, the same rule
            // WriteToStream uses; SetProperty reads it back under that name.
            if (userData is string && userData.ToString().Length > 0)
            {
                ok = Ox2C5.WriteStringAttribute(writer, userData.ToString(), "UserDataString", "");
                if (!ok) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Sets the same defaults that ReadFromStream applies to blocks missing from old streams.
        /// Fields not assigned here, such as identifier, caption, downLevelURL, onMenuBarClick, the
        /// icon strings, the html fields and disabledIconImage, start as null, while the designer
        /// default declared for those properties is an empty string.
        /// </summary>
        public Group()
        {
            items = new Items();
            outerHighlightColor = "Inherited";
            outerShadowColor = "Inherited";
            innerHighlightColor = "Inherited";
            innerShadowColor = "Inherited";
            backgroundColor = "Inherited";
            selectedColor = "Inherited";
            backgroundImage = "Inherited";
            showMenuBarItem = true;
            selectedHighlightColor = "Inherited";
            selectedShadowColor = "Inherited";
            selectedBackgroundImage = "Inherited";
            iconWidth = 0;
            iconHeight = 0;
            iconPaddingRight = 0;
            clickOnMouseDown = true;
            enabled = true;
        }

        /// <summary>
        /// The ASP.NET page parser calls this for each child parsed inside the group's tag. Only
        /// Item objects are added, in parse order; anything else, such as literal text between
        /// tags, is dropped without error.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Inserts an object into the items collection.")]
        public virtual void AddParsedSubObject(object obj)
        {
            if (obj is Item)
            {
                items.Add(obj as Item);
            }
        }

        /// <summary>
        /// Hidden from the property grid. Markup sets it through UserDataString instead, which only
        /// ever stores a string or null.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the user data of the group object.")]
        public virtual object UserData
        {
            get { return userData; }
            set { userData = value; }
        }

        /// <summary>
        /// Write-only: a value that is null or empty after Ox2C5.SpaceToEmpty clears userData, and
        /// otherwise the resulting string is stored.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual string UserDataString
        {
            set
            {
                string text = Ox2C5.SpaceToEmpty(value);
                if (text == null || text.Length == 0)
                {
                    userData = null;
                    return;
                }
                userData = text;
            }
        }

        /// <summary>
        /// Read-only: the collection object cannot be replaced, only its contents changed.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Returns the items collection object.")]
        public virtual Items Items
        {
            get { return items; }
        }

        /// <summary>
        /// The setter needs a non-null value and throws on a whitespace character anywhere in it,
        /// so "Menu1" is accepted, while "Menu 1" or " Menu1" throws before identifier changes.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Returns/sets the identifier for the group object.")]
        [System.ComponentModel.CategoryAttribute("Misc")]
        [System.ComponentModel.DefaultValueAttribute("")]
        public virtual string ID
        {
            get { return identifier; }
            set
            {
                for (int i = 0; i < value.Length; i++)
                {
                    if (char.IsWhiteSpace(value[i]))
                    {
                        throw new Exception("Invalid property value");
                    }
                }
                identifier = Ox2C5.SpaceToEmpty(value);
            }
        }

        /// <summary>
        /// From here on the string setters pass the value through Ox2C5.SpaceToEmpty before storing
        /// it; the boolean and integer setters store values unchanged.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Returns/sets the outer highlight color of the group object.")]
        [System.ComponentModel.DefaultValueAttribute("Inherited")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string OuterHighlightColor
        {
            get { return outerHighlightColor; }
            set { outerHighlightColor = Ox2C5.SpaceToEmpty(value); }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the outer shadow color of the group object.")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        [System.ComponentModel.DefaultValueAttribute("Inherited")]
        public virtual string OuterShadowColor
        {
            get { return outerShadowColor; }
            set { outerShadowColor = Ox2C5.SpaceToEmpty(value); }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the inner highlight color of the group object.")]
        [System.ComponentModel.DefaultValueAttribute("Inherited")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string InnerHighlightColor
        {
            get { return innerHighlightColor; }
            set { innerHighlightColor = Ox2C5.SpaceToEmpty(value); }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the inner shadow color of the group object.")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        [System.ComponentModel.DefaultValueAttribute("Inherited")]
        public virtual string InnerShadowColor
        {
            get { return innerShadowColor; }
            set { innerShadowColor = Ox2C5.SpaceToEmpty(value); }
        }

        [System.ComponentModel.CategoryAttribute("Appearance")]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the background color of the group object.")]
        [System.ComponentModel.DefaultValueAttribute("Inherited")]
        public virtual string BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = Ox2C5.SpaceToEmpty(value); }
        }

        [System.ComponentModel.CategoryAttribute("Appearance")]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the selected color of the group object.")]
        [System.ComponentModel.DefaultValueAttribute("Inherited")]
        public virtual string SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = Ox2C5.SpaceToEmpty(value); }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the background image for the group object.")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        [System.ComponentModel.DefaultValueAttribute("Inherited")]
        public virtual string BackgroundImage
        {
            get { return backgroundImage; }
            set { backgroundImage = Ox2C5.SpaceToEmpty(value); }
        }

        /// <summary>
        /// ReadFromStream sets this to the ID for streams below build 64.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the caption text of the group object in the menubar.")]
        public virtual string Caption
        {
            get { return caption; }
            set { caption = Ox2C5.SpaceToEmpty(value); }
        }

        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Behavior")]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the downlevel url for the group object in the menubar.")]
        public virtual string DownLevelURL
        {
            get { return downLevelURL; }
            set { downLevelURL = Ox2C5.SpaceToEmpty(value); }
        }

        /// <summary>
        /// Defaults to true in the constructor and for streams below build 66.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Returns/sets whether to show the group object in the menubar.")]
        [System.ComponentModel.CategoryAttribute("Behavior")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public virtual bool ShowMenuBarItem
        {
            get { return showMenuBarItem; }
            set { showMenuBarItem = value; }
        }

        [System.ComponentModel.DefaultValueAttribute("Inherited")]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the selected highlight color of the group object.")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string SelectedHighlightColor
        {
            get { return selectedHighlightColor; }
            set { selectedHighlightColor = Ox2C5.SpaceToEmpty(value); }
        }

        [System.ComponentModel.DefaultValueAttribute("Inherited")]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the selected shadow color of the group object.")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string SelectedShadowColor
        {
            get { return selectedShadowColor; }
            set { selectedShadowColor = Ox2C5.SpaceToEmpty(value); }
        }

        [System.ComponentModel.CategoryAttribute("Appearance")]
        [System.ComponentModel.DefaultValueAttribute("Inherited")]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the selected background image for the group object.")]
        public virtual string SelectedBackgroundImage
        {
            get { return selectedBackgroundImage; }
            set { selectedBackgroundImage = Ox2C5.SpaceToEmpty(value); }
        }

        /// <summary>
        /// Null in a new group and for streams below build 79.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Returns/sets the on-menubar click action for the group object.")]
        [System.ComponentModel.CategoryAttribute("Browser")]
        [System.ComponentModel.DefaultValueAttribute("")]
        public virtual string OnMenuBarClick
        {
            get { return onMenuBarClick; }
            set { onMenuBarClick = Ox2C5.SpaceToEmpty(value); }
        }

        /// <summary>
        /// No range check is made on this or the other icon sizes: negative values are stored and
        /// serialized as they are.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Returns/sets the width of the icon image.")]
        [System.ComponentModel.CategoryAttribute("Layout")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public virtual int IconWidth
        {
            get { return iconWidth; }
            set { iconWidth = value; }
        }

        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.CategoryAttribute("Layout")]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the height of the icon image.")]
        public virtual int IconHeight
        {
            get { return iconHeight; }
            set { iconHeight = value; }
        }

        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.CategoryAttribute("Layout")]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the right padding for the icon image.")]
        public virtual int IconPaddingRight
        {
            get { return iconPaddingRight; }
            set { iconPaddingRight = value; }
        }

        [System.ComponentModel.CategoryAttribute("Appearance")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the icon image for the group object.")]
        public virtual string IconImage
        {
            get { return iconImage; }
            set { iconImage = Ox2C5.SpaceToEmpty(value); }
        }

        [System.ComponentModel.CategoryAttribute("Behavior")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the tooltip for the icon image.")]
        public virtual string IconToolTip
        {
            get { return iconToolTip; }
            set { iconToolTip = Ox2C5.SpaceToEmpty(value); }
        }

        /// <summary>
        /// Defaults to true in the constructor and for streams below build 94.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Returns/sets whether the on-menubar click action happens on mouse-down.")]
        [System.ComponentModel.CategoryAttribute("Behavior")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public virtual bool ClickOnMouseDown
        {
            get { return clickOnMouseDown; }
            set { clickOnMouseDown = value; }
        }

        /// <summary>
        /// HtmlAboveItems and HtmlBelowItems are present only in streams from build 106; older
        /// streams and new groups leave them null.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the html inserted above the item objects.")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string HtmlAboveItems
        {
            get { return htmlAboveItems; }
            set { htmlAboveItems = Ox2C5.SpaceToEmpty(value); }
        }

        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the html inserted below the item objects.")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string HtmlBelowItems
        {
            get { return htmlBelowItems; }
            set { htmlBelowItems = Ox2C5.SpaceToEmpty(value); }
        }

        /// <summary>
        /// Defaults to true in the constructor and for streams below build 107. It is read and
        /// written next to DisabledIconImage.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.ComponentModel.DescriptionAttribute("Returns/sets the enabled state of the group object.")]
        [System.ComponentModel.CategoryAttribute("Behavior")]
        public virtual bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        [System.ComponentModel.DescriptionAttribute("Returns/sets the disabled icon image for the group object.")]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("Appearance")]
        public virtual string DisabledIconImage
        {
            get { return disabledIconImage; }
            set { disabledIconImage = Ox2C5.SpaceToEmpty(value); }
        }

        /// <summary>
        /// Hidden from designers and editors. It lives only in memory, because neither the stream
        /// nor the attribute output includes it.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual string Name
        {
            get { return name; }
            set { name = Ox2C5.SpaceToEmpty(value); }
        }
    }
}
