/*
 * Implements an ASP.NET hierarchical data-bound web control that renders a tab set as a div
 * holding its settings as HTML-encoded JSON. Most display settings are stored in ViewState through
 * GetViewState and SetViewState, while file names, image paths, the name, the selected FullPath
 * and the item tree are plain fields. SaveProperties writes the state to JSON through JsonWriter,
 * with flags choosing which groups of keys appear, and DeserializeProperties reads the same keys
 * back. That pair serves LoadState and SaveState, the ControlSettings property and rendering. In
 * the page lifecycle, the constructor and OnInit pick up a posted FullPath, OnPreRender registers
 * the client script and style sheet links, and RenderBeginTag, RenderContents and RenderEndTag
 * write the markup, which RenderControl can also build as a string.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Norsarex.PanelBar;
using Norsarex.WebDrillDown;
using Norsarex.WebObjectTree;

namespace Norsarex.WebTabSet
{
    /// <summary>
    /// Settings held in ViewState are restored on postback; the field-backed settings are not, and
    /// FullPath is instead re-read from the posted "&lt;ClientID&gt;_FullPath" field each request.
    /// </summary>
    [ToolboxData("<{0}:WebTabSet runat=server></{0}:WebTabSet>")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class WebTabSet : HierarchicalDataBoundControl
    {
        #region Member Variables

        /// <summary>
        /// Form data given to the constructor. When it is null, LoadFromFormPost reads
        /// Page.Request.Form instead, but only on a postback.
        /// </summary>
        private NameValueCollection m_form;
        /// <summary>
        /// Created and initialized in the constructor, before anything reads it. It supplies the
        /// about text, the user data and the licensed check used when rendering.
        /// </summary>
        private LicenseInfo m_license;
        /// <summary>
        /// The selected path. It is set through FullPath, from a posted form field or from loaded
        /// state, and is serialized under "FullPath".
        /// </summary>
        private string m_fullPath;
        /// <summary>
        /// ServerImagePath is prepended to image URLs by ResolveClientImageUrl. StudioImagePath is
        /// only stored and serialized here.
        /// </summary>
        private string m_studioImagePath;
        private string m_serverImagePath;
        /// <summary>
        /// These file and prefix settings get their defaults in the constructor and are written
        /// only when SaveProperties runs with saveInternal set.
        /// </summary>
        private string m_loaderFile;
        private string m_loaderPrefix;
        private string m_snippetsFile;
        private string m_coreLibrary;
        private string m_styleDefinitions;
        private string m_samplePage;
        private string m_name;
        /// <summary>
        /// Root-level items. AddItem and Items add to this list, DeserializeProperties clears and
        /// refills it, and it is written under "ItemsCollection" only when it is not empty.
        /// </summary>
        private ItemCollection m_items;
        /// <summary>
        /// Set only by UserData. SaveStateStream then passes 0 instead of 1 to JsonWriter.
        /// </summary>
        private bool m_forceFlatten;

        #endregion
        #region Public Properties

        [Browsable(false)]
        public virtual string About
        {
            // The same call with true is written into the rendered markup by RenderOpening.
            get { return m_license.GetAboutText(false); }
        }

        [Browsable(false)]
        public virtual string UserData
        {
            // The value is read back through the license object, not from a field of this class.
            get { return m_license.GetUserData(); }
            set
            {
                m_license.SetUserData(value);
                // Only the exact value "flatten" turns on flattened state saving. No shown code
                // turns it off again.
                if (value == "flatten")
                {
                    m_forceFlatten = true;
                }
            }
        }

        /// <summary>
        /// This is hidden from the designer and from IntelliSense, but it still passes through to
        /// the base class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override string CssClass
        {
            get { return base.CssClass; }
            set { base.CssClass = value; }
        }

        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Sets whether to render the reset style sheet.")]
        public virtual bool RenderResetStyleSheet
        {
            // The default true is returned without being stored. OnPreRender checks this flag
            // before inserting the reset sheet link at the top of the page head.
            get { return GetViewState<bool>(null, "RenderResetStyleSheet", true); }
            set { SetViewState(null, "RenderResetStyleSheet", value); }
        }

        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Sets whether to render the default style sheet.")]
        public virtual bool RenderDefaultStyleSheet
        {
            // When true, OnPreRender appends the default sheet link after the existing head
            // content.
            get { return GetViewState<bool>(null, "RenderDefaultStyleSheet", true); }
            set { SetViewState(null, "RenderDefaultStyleSheet", value); }
        }

        [Category("Behavior")]
        [DefaultValue("")]
        [Description("The current full path selected in the webtabset control.")]
        public virtual string FullPath
        {
            // A plain field, not ViewState. At Init it is overwritten only if the posted
            // "<ClientID>_FullPath" field is present.
            get { return m_fullPath; }
            set { m_fullPath = value; }
        }

        [Browsable(false)]
        public virtual string ControlSettings
        {
            get
            {
                // This writes with saveData false and saveResolved false, so the output leaves out
                // ControlData and the resolved URLs but includes the internal file and name
                // settings. The writer argument 1 matches the value SaveState uses when flattening
                // is off.
                JsonWriter serializer = new JsonWriter(1);
                SaveProperties(serializer, false, false, true);
                return serializer.ToJson();
            }
        }

        [Category("Behavior")]
        [DefaultValue("")]
        [Description("The children items to display in the webtabset control.")]
        public virtual string ControlData
        {
            // This string is passed through as it is. PerformDataBinding replaces it when a data
            // source is bound. It is serialized by SaveState and by rendering, but not by
            // ControlSettings.
            get { return GetViewState(null, "ControlData", ""); }
            set { SetViewState(null, "ControlData", value); }
        }

        [Category("Behavior")]
        [DefaultValue("")]
        [Description("Sets the location to retrieve webtabset data.")]
        [Editor(typeof(UrlEditor), typeof(UITypeEditor))]
        public virtual string DataRetrievalUrl
        {
            // Rendered twice: as given and, under "ResolvedDataRetrievalUrl", through
            // ResolveClientUrl. Unlike the image URLs it is not prefixed with ServerImagePath.
            get { return GetViewState(null, "DataRetrievalUrl", ""); }
            set { SetViewState(null, "DataRetrievalUrl", value); }
        }

        [Category("Accessibility")]
        [DefaultValue(false)]
        [Description("Sets whether to enable outline for keyboard focus.")]
        public virtual bool EnableOutline
        {
            // Serialized with default false, the same default used when it is read back.
            get { return GetViewState(null, "EnableOutline", false); }
            set { SetViewState(null, "EnableOutline", value); }
        }

        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("Sets whether to select the first item when the control initially loads.")]
        public virtual bool SelectInitialItem
        {
            // Only stored and serialized here. Any use of it happens in the client script that
            // reads the rendered settings.
            get { return GetViewState(null, "SelectInitialItem", false); }
            set { SetViewState(null, "SelectInitialItem", value); }
        }

        [Category("Behavior")]
        [DefaultValue(0)]
        [Description("Sets the number of seconds before the children items are discarded (zero or less for infinite).")]
        public virtual int RetentionPeriod
        {
            // No range check is made. Any int, negative included, is stored and serialized, and 0
            // is both the property default and the default given to WriteInt.
            get { return GetViewState(null, "RetentionPeriod", 0); }
            set { SetViewState(null, "RetentionPeriod", value); }
        }

        [Category("Behavior")]
        [DefaultValue("cwts")]
        [Description("Sets the prefix string to use for custom css class names.")]
        public virtual string CustomClassPrefix
        {
            // The default "cwts" appears again in SaveProperties and DeserializeProperties, and
            // all three must stay equal.
            get { return GetViewState(null, "CustomClassPrefix", "cwts"); }
            set { SetViewState(null, "CustomClassPrefix", value); }
        }

        [Category("Images")]
        [DefaultValue("")]
        [Description("The image to display when retrieving the children items.")]
        [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        public virtual string LoadingImageUrl
        {
            // An empty value resolves to "" through ResolveClientImageUrl. It is not turned into
            // the page URL.
            get { return GetViewState(null, "LoadingImageUrl", ""); }
            set { SetViewState(null, "LoadingImageUrl", value); }
        }

        [Category("Appearance")]
        [DefaultValue("Loading...")]
        [Description("The text to display when retrieving the children items.")]
        public virtual string LoadingText
        {
            // The default "Loading..." is repeated in both serialization methods.
            get { return GetViewState(null, "LoadingText", "Loading..."); }
            set { SetViewState(null, "LoadingText", value); }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Color of the background when retrieving the children items.")]
        [TypeConverter(typeof(WebColorConverter))]
        public virtual Color LoadingBackColor
        {
            // Color.Empty stands for no color set. WriteColor and TryGetColor take no default
            // argument, unlike the string and bool calls.
            get { return GetViewState(null, "LoadingBackColor", Color.Empty); }
            set { SetViewState(null, "LoadingBackColor", value); }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Color of the text when retrieving the children items.")]
        [TypeConverter(typeof(WebColorConverter))]
        public virtual Color LoadingForeColor
        {
            get { return GetViewState(null, "LoadingForeColor", Color.Empty); }
            set { SetViewState(null, "LoadingForeColor", value); }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Color of the background of the unselected items.")]
        [TypeConverter(typeof(WebColorConverter))]
        public virtual Color UnselectedBackColor
        {
            // Like the other color properties, it is kept in ViewState and round-tripped through
            // WriteColor and TryGetColor.
            get { return GetViewState(null, "UnselectedBackColor", Color.Empty); }
            set { SetViewState(null, "UnselectedBackColor", value); }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Color of the text within the unselected items.")]
        [TypeConverter(typeof(WebColorConverter))]
        public virtual Color UnselectedForeColor
        {
            get { return GetViewState(null, "UnselectedForeColor", Color.Empty); }
            set { SetViewState(null, "UnselectedForeColor", value); }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Color of the background for an item that has been expanded.")]
        [TypeConverter(typeof(WebColorConverter))]
        public virtual Color ExpandedBackColor
        {
            get { return GetViewState(null, "ExpandedBackColor", Color.Empty); }
            set { SetViewState(null, "ExpandedBackColor", value); }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Color of the text within an item that has been expanded.")]
        [TypeConverter(typeof(WebColorConverter))]
        public virtual Color ExpandedForeColor
        {
            get { return GetViewState(null, "ExpandedForeColor", Color.Empty); }
            set { SetViewState(null, "ExpandedForeColor", value); }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Color of the background of the selected item.")]
        [TypeConverter(typeof(WebColorConverter))]
        public virtual Color SelectedBackColor
        {
            get { return GetViewState(null, "SelectedBackColor", Color.Empty); }
            set { SetViewState(null, "SelectedBackColor", value); }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Color of the text within the selected item.")]
        [TypeConverter(typeof(WebColorConverter))]
        public virtual Color SelectedForeColor
        {
            get { return GetViewState(null, "SelectedForeColor", Color.Empty); }
            set { SetViewState(null, "SelectedForeColor", value); }
        }

        [Category("Images")]
        [DefaultValue("")]
        [Description("The image to display for the unselected items.")]
        [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        public virtual string UnselectedItemImageUrl
        {
            // Relative to ServerImagePath. With ServerImagePath "img/" and this set to "a.png",
            // the rendered resolved URL is built from "img/a.png".
            get { return GetViewState(null, "UnselectedItemImageUrl", ""); }
            set { SetViewState(null, "UnselectedItemImageUrl", value); }
        }

        [Category("Images")]
        [DefaultValue("")]
        [Description("The image to display for an item that has been expanded.")]
        [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        public virtual string ExpandedItemImageUrl
        {
            get { return GetViewState(null, "ExpandedItemImageUrl", ""); }
            set { SetViewState(null, "ExpandedItemImageUrl", value); }
        }

        [Category("Images")]
        [DefaultValue("")]
        [Description("The image to display for the selected item.")]
        [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        public virtual string SelectedItemImageUrl
        {
            get { return GetViewState(null, "SelectedItemImageUrl", ""); }
            set { SetViewState(null, "SelectedItemImageUrl", value); }
        }

        [Category("Images")]
        [DefaultValue("")]
        [Description("The image used to indicate the unselected item has children items.")]
        [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        public virtual string UnselectedChildrenImageUrl
        {
            // This and the other *ChildrenImageUrl values are resolved the same way as the item
            // images and rendered under their "Resolved" keys.
            get { return GetViewState(null, "UnselectedChildrenImageUrl", ""); }
            set { SetViewState(null, "UnselectedChildrenImageUrl", value); }
        }

        [Category("Images")]
        [DefaultValue("")]
        [Description("The image used to indicate the expanded item has children items.")]
        [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        public virtual string ExpandedChildrenImageUrl
        {
            get { return GetViewState(null, "ExpandedChildrenImageUrl", ""); }
            set { SetViewState(null, "ExpandedChildrenImageUrl", value); }
        }

        [Category("Images")]
        [DefaultValue("")]
        [Description("The image used to indicate the selected item has children items.")]
        [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        public virtual string SelectedChildrenImageUrl
        {
            get { return GetViewState(null, "SelectedChildrenImageUrl", ""); }
            set { SetViewState(null, "SelectedChildrenImageUrl", value); }
        }

        [Category("Appearance")]
        [DefaultValue(0)]
        [Description("Sets the number of pixels that the selected item overlaps the content pane.")]
        public virtual int OverlapSize
        {
            // No range check is made. The value is serialized as an int, with 0 as the default.
            get { return GetViewState(null, "OverlapSize", 0); }
            set { SetViewState(null, "OverlapSize", value); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual string StudioImagePath
        {
            // Serialized under "StudioImagePath", but ResolveClientImageUrl does not use it. That
            // method uses only ServerImagePath.
            get { return m_studioImagePath; }
            set { m_studioImagePath = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual string ServerImagePath
        {
            // Joined to image URLs by plain string concatenation, so it must carry its own
            // trailing separator: "img" plus "a.png" gives "imga.png".
            get { return m_serverImagePath; }
            set { m_serverImagePath = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual string LoaderFile
        {
            // Like the other hidden file settings, this is written only when SaveProperties runs
            // with saveInternal, so it never reaches the rendered markup.
            get { return m_loaderFile; }
            set { m_loaderFile = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual string LoaderPrefix
        {
            get { return m_loaderPrefix; }
            set { m_loaderPrefix = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual string SnippetsFile
        {
            get { return m_snippetsFile; }
            set { m_snippetsFile = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual string CoreLibrary
        {
            get { return m_coreLibrary; }
            set { m_coreLibrary = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual string StyleDefinitions
        {
            get { return m_styleDefinitions; }
            set { m_styleDefinitions = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual string SamplePage
        {
            get { return m_samplePage; }
            set { m_samplePage = value; }
        }

        [Category("Behavior")]
        [DefaultValue("WebTabSet1")]
        [Description("The name of the webtabset control.")]
        public virtual string Name
        {
            // This is separate from ID and ClientID. It is serialized only with saveInternal,
            // using the default "WebTabSet1".
            get { return m_name; }
            set { m_name = value; }
        }

        [Browsable(false)]
        public virtual IList<Item> Items
        {
            // Returns the live collection, so changes made by callers show up in the next save or
            // render. DeserializeProperties clears this same instance.
            get { return m_items; }
        }

        #endregion Public Properties
        #region Public Methods

        [Description("Adds a new item to the items collection.")]
        public Item AddItem()
        {
            // Both text and hint are null. SaveItems writes a null text as a single space, and an
            // item with no hint and no children as a bare string.
            return AddItem(null, null);
        }
        
        [Description("Adds a new item to the items collection.")]
        public Item AddItem(string text)
        {
            // The hint stays null, so a childless item added here is saved as a bare string.
            return AddItem(text, null);
        }

        [Description("Adds a new item to the items collection.")]
        public Item AddItem(string text, string hint)
        {
            // Adds at root level only. Nested items go into the returned item's own Items list.
            Item item = new Item();
            item.Text = text;
            item.Hint = hint;
            m_items.Add(item);
            return item;
        }

        [Description("Loads the webtabset state from the specified file.")]
        public virtual void LoadState(string file)
        {
            // The file is opened with ReadWrite sharing, so it can be read while another process
            // has it open for writing.
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // LoadStateStream catches every exception, so a parse failure surfaces only as
                // this generic exception. A missing file throws earlier, from the FileStream
                // constructor, with its own exception.
                bool loaded = LoadStateStream(stream);
                if (!loaded)
                {
                    throw new Exception("File I/O error occurred");
                }
            }
        }

        [Description("Loads the webtabset state from the specified stream.")]
        public virtual void LoadState(Stream stream)
        {
            // Reads from the stream's current position to its end and leaves the stream open.
            bool loaded = LoadStateStream(stream);
            if (!loaded)
            {
                throw new Exception("Stream I/O error occurred");
            }
        }

        [Description("Saves the webtabset state to the specified file.")]
        public virtual void SaveState(string file)
        {
            // FileMode.Create truncates an existing file as soon as it opens, before any JSON is
            // written.
            using (FileStream stream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                bool saved = SaveStateStream(stream);
                if (!saved)
                {
                    throw new Exception("File I/O error occurred");
                }
            }
        }

        [Description("Saves the webtabset state to the specified stream.")]
        public virtual void SaveState(Stream stream)
        {
            // Writes at the stream's current position. The stream is flushed but stays open for
            // the caller.
            bool saved = SaveStateStream(stream);
            if (!saved)
            {
                throw new Exception("Stream I/O error occurred");
            }
        }
        #endregion Public Methods
        #region Constructors

        /// <summary>
        /// Chains with a null id and no form, so nothing is read from a form until OnInit.
        /// </summary>
        public WebTabSet()
            : this(null)
        {
        }

        /// <summary>
        /// No form is given, so FullPath comes only from Page.Request.Form at Init.
        /// </summary>
        public WebTabSet(string id)
            : this(id, null)
        {
        }

        /// <summary>
        /// A non-null form is read here, at construction time. This lets a control built outside a
        /// page request pick up a posted FullPath.
        /// </summary>
        public WebTabSet(string id, NameValueCollection form)
        {
            // ID is set first, because ClientID, and through it the form field name, is derived
            // from it when LoadFromFormPost runs below.
            ID = id;
            m_form = form;
            m_license = new LicenseInfo();
            m_studioImagePath = "";
            m_serverImagePath = "";
            m_loaderFile = "loader.js";
            m_loaderPrefix = "WebTabSet";
            m_snippetsFile = "snippets.txt";
            m_coreLibrary = "webtabset.js";
            m_styleDefinitions = "webtabset.css";
            m_samplePage = "sample.htm";
            m_name = "WebTabSet1";
            // These defaults must equal the DefaultValue attributes and the default arguments in
            // SaveProperties and DeserializeProperties, or saved state would not round-trip.
            m_items = new ItemCollection();
            // The license is checked before any posted form is read, so that the license object is
            // ready before anything else uses it.
            m_license.Initialize();
            if (form != null)
            {
                // When a form is given, LoadFromFormPost uses it directly and never touches Page,
                // which may still be null at this point.
                LoadFromFormPost();
            }
        }

        #endregion
        #region Internal Methods

        /// <summary>
        /// The key is "prefix_name" when a prefix is given, otherwise just the name. For example,
        /// prefix "Tab" with name "Color" gives "Tab_Color". A stored value of another type makes
        /// the cast throw.
        /// </summary>
        internal T GetViewState<T>(string prefix, string name, T defaultValue)
        {
            string key = name;
            if (!string.IsNullOrEmpty(prefix))
            {
                key = string.Format("{0}_{1}", prefix, name);
            }

            object value = ViewState[key];
            if (value == null)
            {
                value = defaultValue;
            }
            // The default is returned but not stored, so ViewState stays empty until a setter
            // runs.
            return (T)value;
        }

        internal void SetViewState<T>(string prefix, string name, T value)
        {
            // The key must be built exactly as in GetViewState, so that a setter and a getter with
            // the same prefix and name reach the same entry. Every property in this class passes a
            // null prefix, so its key is just the property name.
            string key = name;
            if (!string.IsNullOrEmpty(prefix))
            {
                key = string.Format("{0}_{1}", prefix, name);
            }

            ViewState[key] = value;
        }

        /// <summary>
        /// An empty or null URL gives "" and is not resolved to the page path. Otherwise
        /// ServerImagePath is prefixed as plain text. For example, "img/" plus "a.png" resolves
        /// "img/a.png".
        /// </summary>
        internal string ResolveClientImageUrl(string imageUrl)
        {
            string result = "";
            if (!string.IsNullOrEmpty(imageUrl))
            {
                result = ResolveClientUrl(ServerImagePath + imageUrl);
            }
            return result;
        }

        #endregion Internal Methods
        #region Private Methods

        private bool IsDesignMode()
        {
            // With no Page, or no Site as happens outside a designer host, this returns false and
            // the control renders in its normal runtime form.
            bool result = false;
            if (Page != null && Page.Site != null)
            {
                result = Page.Site.DesignMode;
            }
            return result;
        }

        private bool IsPostBack()
        {
            // Without a Page, such as a control built on its own, this counts as no postback, so
            // Request.Form is never read.
            bool result = false;
            if (Page != null)
            {
                result = Page.IsPostBack;
            }
            return result;
        }

        /// <summary>
        /// This compares by href so that several instances on one page add each style sheet link
        /// only once. It requires Page.Header to be non-null, which both callers check first.
        /// </summary>
        private bool IsStyleSheetLinked(string href)
        {
            // Only HtmlLink controls directly in the header collection are checked. Links written
            // as literal markup or nested in other controls are not found.
            bool result = false;
            ControlCollection controls = Page.Header.Controls;
            foreach (Control control in controls)
            {
                HtmlLink link = control as HtmlLink;
                if (link != null)
                {
                    if (link.Href == href)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        private void RegisterResetStyleSheet()
        {
            if (Page != null && Page.ClientScript != null && Page.Header != null && Page.Header.Controls != null)
            {
                Type type = this.GetType();
                // The namespace comes from GetType, so a subclass in another namespace asks for a
                // different resource name.
                string resourceName = string.Format("{0}.Reset.css", type.Namespace);
                // This URL also serves as the key for the duplicate check.
                string href = Page.ClientScript.GetWebResourceUrl(type, resourceName);
                bool registered = IsStyleSheetLinked(href);
                if (!registered)
                {
                    HtmlLink link = new HtmlLink();
                    link.Href = href;
                    link.Attributes.Add("rel", "stylesheet");
                    link.Attributes.Add("type", "text/css");
                    // The reset sheet is inserted at the head's first position so it comes before
                    // every other style sheet. That way the default and page sheets override it
                    // and not the reverse.
                    Page.Header.Controls.AddAt(0, link);
                }
            }
        }

        private void RegisterDefaultStyleSheet()
        {
            if (Page != null && Page.ClientScript != null && Page.Header != null && Page.Header.Controls != null)
            {
                Type type = this.GetType();
                // The full type name is used here, giving "Norsarex.WebTabSet.WebTabSet.css" for
                // this class. A subclass changes the name.
                string resourceName = string.Format("{0}.css", type.FullName);
                string href = Page.ClientScript.GetWebResourceUrl(type, resourceName);
                bool registered = IsStyleSheetLinked(href);
                if (!registered)
                {
                    HtmlLink link = new HtmlLink();
                    link.Href = href;
                    link.Attributes.Add("rel", "stylesheet");
                    link.Attributes.Add("type", "text/css");
                    // The default sheet is appended after existing head content, so it follows the
                    // reset sheet.
                    Page.Header.Controls.Add(link);
                }
            }
        }

        private void RenderClientScriptReferences()
        {
            if (Page != null && Page.ClientScript != null)
            {
                Type type = this.GetType();
                // Named from the full type name plus ".js", so a subclass registers under its own
                // key and looks for its own resource.
                string resourceName = string.Format("{0}.js", type.FullName);
                // The include and its startup call are registered once per control type under the
                // same key, so several instances share one script load and one init call.
                if (!Page.ClientScript.IsClientScriptIncludeRegistered(type, resourceName))
                {
                    string scriptUrl = Page.ClientScript.GetWebResourceUrl(type, resourceName);
                    Page.ClientScript.RegisterClientScriptInclude(type, resourceName, scriptUrl);
                    // The last argument, true, has the script tags added around the call.
                    string startupScript = "iwtsGG();";
                    ScriptManager.RegisterStartupScript(Page, type, resourceName, startupScript, true);
                }
            }
        }

        private void RenderLicenseNotice(ScriptWriter writer)
        {
            // Evaluation mode, the 0 check, is tested first and takes precedence over the license
            // check. The displayed text comes only from Assistant.Decode.
            string caption = null;
            string message = null;
            if (Assistant.kVLicenseMode == 0)
            {
                caption = Assistant.Decode("Fwbmvbujpo");
                message = Assistant.Decode("Nvtu!opu!cf!vtfe!jo!qspevdujpo/");
            }
            else if (!m_license.IsLicensed())
            {
                caption = Assistant.Decode("Op!Mjdfotf");
                message = Assistant.Decode("Qmfbtf!tff!zpvs!sfhjtusbujpo!f.nbjm/");
            }
            // The notice is written only when both caption and message are set. A licensed,
            // non-evaluation mode writes nothing.
            if (caption != null && message != null)
            {
                // The notice is written before the root div, so it stays outside the hidden
                // element.
                writer.Write("<div style=\"font-weight:bold;\">");
                writer.Write(caption);
                writer.Write("</div>");
                writer.Write("<div>");
                writer.Write(message);
                writer.Write("</div>");
            }
        }

        /// <summary>
        /// This rebuilds items from the "Items" list. A string entry becomes a leaf item. A map
        /// entry is kept only when it has an "Item" string, and its children are read recursively.
        /// Entries of any other type are ignored.
        /// </summary>
        private void LoadItems(JsonObject reader, IList<Item> items)
        {
            // A missing or non-list "Items" entry adds nothing. Recursion goes as deep as the
            // nesting in the data.
            List<object> entries;
            if (reader.TryGetList("Items", out entries))
            {
                foreach (object entry in entries)
                {
                    // An Item is created for every entry but added only in the two accepted cases.
                    // Map entries without an "Item" string, and all other types, are dropped
                    // together with their children.
                    Item item = new Item();
                    Dictionary<string, object> map = entry as Dictionary<string, object>;
                    if (map != null)
                    {
                        JsonObject itemReader = new JsonObject(map);
                        string text;
                        if (itemReader.TryGetString("Item", out text, null))
                        {
                            item.Text = text;
                            string hint;
                            // When "Hint" is absent, the item keeps the Hint it was created with.
                            if (itemReader.TryGetString("Hint", out hint, null))
                            {
                                item.Hint = hint;
                            }
                            items.Add(item);
                            // The child map's own "Items" list is read into the child's collection
                            // after the parent has been added.
                            LoadItems(itemReader, item.Items);
                        }
                    }
                    else if (entry is string)
                    {
                        // A bare string becomes a leaf with no hint and no children, matching the
                        // short form SaveItems writes.
                        item.Text = (string)entry;
                        items.Add(item);
                    }
                }
            }
        }

        private void LoadFont(JsonObject reader)
        {
            // GetObject is called without a presence check, and Exists then decides whether the
            // font section was present.
            JsonObject fontReader = reader.GetObject("Font");
            if (fontReader.Exists)
            {
                FontUnit size;
                bool flag;
                // Each font attribute changes only when its key is present. The font is not reset
                // first, so an absent key keeps the current setting.
                if (fontReader.TryGetBool("Bold", out flag, false))
                {
                    this.Font.Bold = flag;
                }
                if (fontReader.TryGetBool("Italic", out flag, false))
                {
                    this.Font.Italic = flag;
                }
                string[] names;
                if (fontReader.TryGetStringArray("Names", out names))
                {
                    // When present, the names replace the whole list.
                    this.Font.Names = names;
                }
                if (fontReader.TryGetBool("Overline", out flag, false))
                {
                    this.Font.Overline = flag;
                }
                if (fontReader.TryGetFontUnit("Size", out size))
                {
                    this.Font.Size = size;
                }
                if (fontReader.TryGetBool("Strikeout", out flag, false))
                {
                    this.Font.Strikeout = flag;
                }
                if (fontReader.TryGetBool("Underline", out flag, false))
                {
                    this.Font.Underline = flag;
                }
            }
        }

        /// <summary>
        /// Only keys present in the JSON change a property, so an absent key leaves the current
        /// value as it is. The defaults passed here match the ones SaveProperties omits, which
        /// keeps a save followed by a load round-tripping.
        /// </summary>
        private void DeserializeProperties(JsonObject reader)
        {
            Unit unit;
            BorderStyle borderStyle;
            bool flag;
            Color color;
            int number;
            short shortNumber;
            string text;
            // Null is the default passed for AccessKey, the same value SaveProperties passes when
            // writing it.
            if (reader.TryGetString("AccessKey", out text, null))
            {
                this.AccessKey = text;
            }
            if (reader.TryGetColor("BackColor", out color))
            {
                this.BackColor = color;
            }
            if (reader.TryGetColor("BorderColor", out color))
            {
                this.BorderColor = color;
            }
            // BorderStyle is saved as its enum name with default "NotSet", and NotSet is read back
            // as the default here.
            if (reader.TryGetEnum<BorderStyle>("BorderStyle", out borderStyle, BorderStyle.NotSet))
            {
                this.BorderStyle = borderStyle;
            }
            if (reader.TryGetUnit("BorderWidth", out unit))
            {
                this.BorderWidth = unit;
            }
            if (reader.TryGetString("ControlData", out text, null))
            {
                ControlData = text;
            }
            // CoreLibrary is read back here, although the rendered settings never contain it. Only
            // SaveState and ControlSettings write it.
            if (reader.TryGetString("CoreLibrary", out text, "webtabset.js"))
            {
                CoreLibrary = text;
            }
            if (reader.TryGetString("CustomClassPrefix", out text, "cwts"))
            {
                CustomClassPrefix = text;
            }
            if (reader.TryGetString("DataRetrievalUrl", out text, null))
            {
                DataRetrievalUrl = text;
            }
            // Enabled uses default true in both directions, unlike most flags here, which default
            // to false.
            if (reader.TryGetBool("Enabled", out flag, true))
            {
                this.Enabled = flag;
            }
            if (reader.TryGetBool("EnableOutline", out flag, false))
            {
                EnableOutline = flag;
            }
            if (reader.TryGetColor("ExpandedBackColor", out color))
            {
                ExpandedBackColor = color;
            }
            if (reader.TryGetColor("ExpandedForeColor", out color))
            {
                ExpandedForeColor = color;
            }
            if (reader.TryGetString("ExpandedItemImageUrl", out text, null))
            {
                ExpandedItemImageUrl = text;
            }
            if (reader.TryGetString("ExpandedChildrenImageUrl", out text, null))
            {
                ExpandedChildrenImageUrl = text;
            }
            LoadFont(reader);
            if (reader.TryGetColor("ForeColor", out color))
            {
                this.ForeColor = color;
            }
            if (reader.TryGetString("FullPath", out text, null))
            {
                FullPath = text;
            }
            if (reader.TryGetUnit("Height", out unit))
            {
                this.Height = unit;
            }
            // Clear runs before the list is looked at, so a state without "ItemsCollection" leaves
            // the collection empty.
            JsonObject itemsReader = reader.GetObject("ItemsCollection");
            // The loaded items replace the current collection, so loading twice does not
            // duplicate them.
            m_items.Clear();
            LoadItems(itemsReader, m_items);
            if (reader.TryGetString("LoaderFile", out text, "loader.js"))
            {
                LoaderFile = text;
            }
            if (reader.TryGetString("LoaderPrefix", out text, "WebTabSet"))
            {
                LoaderPrefix = text;
            }
            if (reader.TryGetColor("LoadingBackColor", out color))
            {
                LoadingBackColor = color;
            }
            if (reader.TryGetColor("LoadingForeColor", out color))
            {
                LoadingForeColor = color;
            }
            if (reader.TryGetString("LoadingImageUrl", out text, null))
            {
                LoadingImageUrl = text;
            }
            if (reader.TryGetString("LoadingText", out text, "Loading..."))
            {
                LoadingText = text;
            }
            if (reader.TryGetString("Name", out text, "WebTabSet1"))
            {
                Name = text;
            }
            // Neither this int nor RetentionPeriod is range-checked on load.
            if (reader.TryGetInt("OverlapSize", out number))
            {
                OverlapSize = number;
            }
            if (reader.TryGetInt("RetentionPeriod", out number))
            {
                RetentionPeriod = number;
            }
            if (reader.TryGetString("SamplePage", out text, "sample.htm"))
            {
                SamplePage = text;
            }
            if (reader.TryGetColor("SelectedBackColor", out color))
            {
                SelectedBackColor = color;
            }
            if (reader.TryGetColor("SelectedForeColor", out color))
            {
                SelectedForeColor = color;
            }
            if (reader.TryGetString("SelectedItemImageUrl", out text, null))
            {
                SelectedItemImageUrl = text;
            }
            if (reader.TryGetString("SelectedChildrenImageUrl", out text, null))
            {
                SelectedChildrenImageUrl = text;
            }
            if (reader.TryGetBool("SelectInitialItem", out flag, false))
            {
                SelectInitialItem = flag;
            }
            if (reader.TryGetString("ServerImagePath", out text, null))
            {
                ServerImagePath = text;
            }
            if (reader.TryGetString("SnippetsFile", out text, "snippets.txt"))
            {
                SnippetsFile = text;
            }
            if (reader.TryGetString("StudioImagePath", out text, null))
            {
                StudioImagePath = text;
            }
            if (reader.TryGetString("StyleDefinitions", out text, "webtabset.css"))
            {
                StyleDefinitions = text;
            }
            // TabIndex is read as a short, matching WriteShort in SaveProperties.
            if (reader.TryGetShort("TabIndex", out shortNumber))
            {
                this.TabIndex = shortNumber;
            }
            if (reader.TryGetString("ToolTip", out text, null))
            {
                this.ToolTip = text;
            }
            if (reader.TryGetColor("UnselectedBackColor", out color))
            {
                UnselectedBackColor = color;
            }
            if (reader.TryGetColor("UnselectedForeColor", out color))
            {
                UnselectedForeColor = color;
            }
            if (reader.TryGetString("UnselectedItemImageUrl", out text, null))
            {
                UnselectedItemImageUrl = text;
            }
            if (reader.TryGetString("UnselectedChildrenImageUrl", out text, null))
            {
                UnselectedChildrenImageUrl = text;
            }
            if (reader.TryGetUnit("Width", out unit))
            {
                this.Width = unit;
            }
        }

        /// <summary>
        /// This writes a list of items in the shape LoadItems reads back. An item with neither a
        /// hint nor children becomes a bare string. Any other item becomes a map with "Item", an
        /// optional "Hint" and a nested "Items" list. Null entries are skipped.
        /// </summary>
        private void SaveItems(JsonWriter serializer, IList<Item> items)
        {
            // BeginArray and EndArray must bracket every entry. Nested lists are written through
            // the child writer of their own map, not through this one.
            serializer.BeginArray("Items");
            foreach (Item item in items)
            {
                if (item == null)
                    continue;
                string text = item.Text;
                // A null text is written as a single space, so a map entry always carries an
                // "Item" key. LoadItems drops any map that lacks one.
                if (text == null)
                {
                    text = " ";
                }
                string hint = item.Hint;
                IList<Item> children = item.Items;
                // Item.Items is read without a null check. Only the null item itself is skipped
                // above.
                bool hasChildren = (children.Count > 0);
                if (hint != null || hasChildren)
                {
                    // Each map gets its own child writer and is attached to the array only after
                    // its nested list is complete.
                    JsonWriter map = serializer.CreateChild();
                    map.WriteString("Item", text, null);
                    map.WriteString("Hint", hint, null);
                    if (hasChildren)
                    {
                        // The nested list goes under the map's own "Items" key, which LoadItems
                        // reads recursively through its item reader.
                        SaveItems(map, children);
                    }
                    serializer.AddArrayObject(map);
                }
                else
                {
                    // For example, an item "Home" with no hint and no children is written as the
                    // string "Home". With hint "Start" it would become a map holding Item "Home"
                    // and Hint "Start".
                    serializer.AddArrayString(text);
                }
            }
            serializer.EndArray();
        }

        private void SaveFont(JsonWriter serializer)
        {
            // The font properties go into a child writer, which is attached under "Font" after all
            // its keys are written.
            JsonWriter font = serializer.CreateChild();
            font.WriteBool("Bold", this.Font.Bold, false);
            font.WriteBool("Italic", this.Font.Italic, false);
            // The font names are joined with commas.
            font.WriteString("Names", string.Join(",", this.Font.Names), null);
            font.WriteBool("Overline", this.Font.Overline, false);
            // The size has no default argument, like the color and unit writers.
            font.WriteFontUnit("Size", this.Font.Size);
            font.WriteBool("Strikeout", this.Font.Strikeout, false);
            font.WriteBool("Underline", this.Font.Underline, false);
            serializer.WriteObject("Font", font);
        }

        /// <summary>
        /// saveData adds ControlData. saveResolved adds the client-resolved URLs, which need a page
        /// to resolve against. saveInternal adds the file, prefix and name settings. Each default
        /// argument here must stay equal to the matching default in DeserializeProperties and in
        /// the property attributes.
        /// </summary>
        private void SaveProperties(JsonWriter serializer, bool saveData, bool saveResolved, bool saveInternal)
        {
            // Keys are written in roughly alphabetical order, the same order DeserializeProperties
            // reads them. The flags below only add or leave out groups of keys.
            serializer.WriteString("AccessKey", this.AccessKey, null);
            serializer.WriteColor("BackColor", this.BackColor);
            serializer.WriteColor("BorderColor", this.BorderColor);
            // Written as the enum name. "NotSet" matches the NotSet default used by TryGetEnum
            // when reading back.
            serializer.WriteString("BorderStyle", this.BorderStyle.ToString(), "NotSet");
            serializer.WriteUnit("BorderWidth", this.BorderWidth);
            if (saveData)
            {
                serializer.WriteString("ControlData", ControlData, null);
            }
            if (saveInternal)
            {
                serializer.WriteString("CoreLibrary", CoreLibrary, "webtabset.js");
            }
            serializer.WriteString("CustomClassPrefix", CustomClassPrefix, "cwts");
            serializer.WriteString("DataRetrievalUrl", DataRetrievalUrl, null);
            serializer.WriteBool("Enabled", this.Enabled, true);
            serializer.WriteBool("EnableOutline", EnableOutline, false);
            serializer.WriteColor("ExpandedBackColor", ExpandedBackColor);
            serializer.WriteColor("ExpandedForeColor", ExpandedForeColor);
            serializer.WriteString("ExpandedItemImageUrl", ExpandedItemImageUrl, null);
            serializer.WriteString("ExpandedChildrenImageUrl", ExpandedChildrenImageUrl, null);
            SaveFont(serializer);
            serializer.WriteColor("ForeColor", this.ForeColor);
            // The field is written directly. It holds whatever the last form post, load or setter
            // left.
            serializer.WriteString("FullPath", m_fullPath, null);
            serializer.WriteUnit("Height", this.Height);
            // "ItemsCollection" is written only when there are items. On load, a missing map
            // simply yields no items.
            if (m_items.Count > 0)
            {
                JsonWriter items = serializer.CreateChild();
                SaveItems(items, m_items);
                serializer.WriteObject("ItemsCollection", items);
            }
            if (saveInternal)
            {
                serializer.WriteString("LoaderFile", LoaderFile, "loader.js");
                serializer.WriteString("LoaderPrefix", LoaderPrefix, "WebTabSet");
            }
            serializer.WriteColor("LoadingBackColor", LoadingBackColor);
            serializer.WriteColor("LoadingForeColor", LoadingForeColor);
            serializer.WriteString("LoadingImageUrl", LoadingImageUrl, null);
            serializer.WriteString("LoadingText", LoadingText, "Loading...");
            if (saveInternal)
            {
                serializer.WriteString("Name", Name, "WebTabSet1");
            }
            serializer.WriteInt("OverlapSize", OverlapSize, 0);
            if (saveResolved)
            {
                // These values depend on the control's place in a page, which is why SaveState,
                // which may run without a page, leaves them out. Image URLs go through
                // ResolveClientImageUrl, so they get the ServerImagePath prefix and empty values
                // stay "".
                serializer.WriteString("ResolvedDataRetrievalUrl", ResolveClientUrl(DataRetrievalUrl), null);
                serializer.WriteString("ResolvedExpandedItemImageUrl", ResolveClientImageUrl(ExpandedItemImageUrl), null);
                serializer.WriteString("ResolvedExpandedChildrenImageUrl", ResolveClientImageUrl(ExpandedChildrenImageUrl), null);
                serializer.WriteString("ResolvedLoadingImageUrl", ResolveClientImageUrl(LoadingImageUrl), null);
                serializer.WriteString("ResolvedSelectedItemImageUrl", ResolveClientImageUrl(SelectedItemImageUrl), null);
                serializer.WriteString("ResolvedSelectedChildrenImageUrl", ResolveClientImageUrl(SelectedChildrenImageUrl), null);
                serializer.WriteString("ResolvedUnselectedItemImageUrl", ResolveClientImageUrl(UnselectedItemImageUrl), null);
                serializer.WriteString("ResolvedUnselectedChildrenImageUrl", ResolveClientImageUrl(UnselectedChildrenImageUrl), null);
            }
            serializer.WriteInt("RetentionPeriod", RetentionPeriod, 0);
            if (saveInternal)
            {
                serializer.WriteString("SamplePage", SamplePage, "sample.htm");
            }
            serializer.WriteColor("SelectedBackColor", SelectedBackColor);
            serializer.WriteColor("SelectedForeColor", SelectedForeColor);
            serializer.WriteString("SelectedItemImageUrl", SelectedItemImageUrl, null);
            serializer.WriteString("SelectedChildrenImageUrl", SelectedChildrenImageUrl, null);
            serializer.WriteBool("SelectInitialItem", SelectInitialItem, false);
            // The image path prefixes are written in every mode, unlike the file settings that
            // follow.
            serializer.WriteString("ServerImagePath", ServerImagePath, null);
            if (saveInternal)
            {
                serializer.WriteString("SnippetsFile", SnippetsFile, "snippets.txt");
            }
            serializer.WriteString("StudioImagePath", StudioImagePath, null);
            if (saveInternal)
            {
                serializer.WriteString("StyleDefinitions", StyleDefinitions, "webtabset.css");
            }
            // Written as a short to match the short type of TabIndex.
            serializer.WriteShort("TabIndex", this.TabIndex);
            serializer.WriteString("ToolTip", this.ToolTip, null);
            serializer.WriteColor("UnselectedBackColor", UnselectedBackColor);
            serializer.WriteColor("UnselectedForeColor", UnselectedForeColor);
            serializer.WriteString("UnselectedItemImageUrl", UnselectedItemImageUrl, null);
            serializer.WriteString("UnselectedChildrenImageUrl", UnselectedChildrenImageUrl, null);
            serializer.WriteUnit("Width", this.Width);
        }

        /// <summary>
        /// Every failure, including malformed JSON or a failing setter partway through, is
        /// swallowed and reported as false. Properties applied before the failure stay applied.
        /// </summary>
        private bool LoadStateStream(Stream stream)
        {
            bool result = false;
            try
            {
                // The reader is not disposed, so a stream passed in by the caller stays open. The
                // encoding is detected from a byte order mark.
                StreamReader reader = new StreamReader(stream, true);
                // Reads from the stream's current position. A stream already at its end gives an
                // empty string.
                string json = reader.ReadToEnd();
                // The JSON comes from the control's own text, so it is HTML-encoded before it goes
                // into the div body. Without this, a quote, '<' or '&' in an item text or URL
                // would break the markup or inject tags. Client script must decode it before
                // parsing.
                Dictionary<string, object> data = JsonParser.Parse(json);
                // The parsed top-level map is wrapped for typed lookups by DeserializeProperties.
                JsonObject deserializer = new JsonObject(data);
                // Properties are applied one at a time in key order. Any exception stops the
                // sequence and leaves the earlier ones in place.
                DeserializeProperties(deserializer);
                result = true;
            }
            catch
            {
                // suppress all exceptions
            }
            return result;
        }

        private bool SaveStateStream(Stream stream)
        {
            bool result = false;
            try
            {
                // The writer is flushed but not disposed, leaving the caller's stream open.
                StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);
                // The serializer argument is 0 when flattening was requested through UserData and
                // 1 otherwise. Only SaveState output is affected.
                JsonWriter serializer = new JsonWriter(m_forceFlatten ? 0 : 1);
                // The arguments include ControlData and the internal settings but leave out
                // resolved URLs, so saving does not need a page.
                SaveProperties(serializer, true, false, true);
                string json = serializer.ToJson();
                // Encoding.UTF8 can write a byte order mark at the start, which LoadStateStream's
                // encoding detection consumes.
                writer.Write(json);
                writer.Flush();
                result = true;
            }
            catch
            {
                // suppress all exceptions
            }
            return result;
        }

        /// <summary>
        /// The selected path posts back in a form field named "&lt;ClientID&gt;_FullPath". For
        /// example, a ClientID of "ctl00_Tabs" reads "ctl00_Tabs_FullPath". An explicit form given
        /// to the constructor wins over Page.Request.Form, which is read only on a postback.
        /// </summary>
        private void LoadFromFormPost()
        {
            NameValueCollection data = m_form;
            if (data == null)
            {
                // On a first request, or without a Page, nothing is read and FullPath keeps its
                // current value.
                bool isPostBack = IsPostBack();
                if (isPostBack && Page.Request != null)
                {
                    data = Page.Request.Form;
                }
            }
            if (data != null)
            {
                // When called from the constructor, ClientID is formed before the control is
                // placed in a page, so it can differ from the value computed at Init.
                string fieldName = string.Format("{0}_{1}", ClientID, "FullPath");
                string value = data[fieldName];
                if (value != null)
                {
                    // The posted value is HTML-decoded before it is stored. A field that is absent
                    // leaves FullPath unchanged rather than clearing it.
                    m_fullPath = HttpUtility.HtmlDecode(value);
                }
            }
        }

        #endregion Private Methods
        #region Protected Methods

        protected override void OnInit(EventArgs e)
        {
            // The base Init runs first, so the control is part of the page tree before the field
            // name is formed.
            base.OnInit(e);
            // This runs again at Init because the ClientID, and with it the field name, may only
            // be final once the control is in the page tree.
            LoadFromFormPost();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Registration is checked per control type, so calling this for each instance adds the
            // include only once.
            RenderClientScriptReferences();
            // The reset sheet is inserted at position 0 and the default sheet is appended, so
            // their order in the head does not depend on the order of these calls.
            if (RenderResetStyleSheet)
            {
                RegisterResetStyleSheet();
            }
            if (RenderDefaultStyleSheet)
            {
                RegisterDefaultStyleSheet();
            }
        }

        private void RenderOpening(ScriptWriter output)
        {
            output.Write("\r\n");
            // The about text is written as it is, between line breaks, before the notice and the
            // root div.
            string about = m_license.GetAboutText(true);
            output.Write(about);
            output.Write("\r\n");
            bool isDesignMode = IsDesignMode();
            if (!isDesignMode)
            {
                RenderLicenseNotice(output);
            }
            output.Write("<div");
            output.Write(" class=\"cwtsReset\"");
            // A fixed marker attribute on the root div, written in every mode.
            output.Write(" data-iwtsii=\"true\"");
            // Outside the designer the root div starts hidden. The client script is expected to
            // show it after it reads the encoded settings inside.
            if (!isDesignMode)
            {
                output.Write(" style=\"display:none;\"");
            }
            output.Write(" id=\"");
            // The id is the ClientID as it is. The same ClientID forms the "<ClientID>_FullPath"
            // field name read on postback.
            output.Write(ClientID);
            output.Write("\">");
        }

        public override void RenderBeginTag(HtmlTextWriter output)
        {
            // The ScriptWriter wraps the page writer. RenderOpening writes through it so the same
            // code also serves RenderControl.
            ScriptWriter writer = new ScriptWriter(output, null);
            RenderOpening(writer);
            bool isDesignMode = IsDesignMode();
            // In design mode the base tag is also rendered inside the custom div. RenderEndTag
            // closes it before closing the div, so the two stay nested.
            if (isDesignMode)
            {
                base.RenderBeginTag(output);
            }
        }

        private void RenderSettings(ScriptWriter output)
        {
            // The rendered writer uses argument 0, SaveState uses 0 or 1 depending on flattening,
            // and ControlSettings uses 1.
            JsonWriter serializer = new JsonWriter(0);
            // The rendered settings include the data and the resolved client URLs but leave out
            // the internal file and name settings. ControlSettings leaves out the data, and
            // SaveState writes everything except the resolved URLs.
            SaveProperties(serializer, true, true, false);
            string json = serializer.ToJson();
            // For example, an item text "A<B" appears in the div body as "A&lt;B".
            json = HttpUtility.HtmlEncode(json);
            output.Write(json);
        }

        protected override void RenderContents(HtmlTextWriter output)
        {
            bool isDesignMode = IsDesignMode();
            if (isDesignMode)
            {
                // In the designer, only the placeholder is rendered and no settings JSON is
                // produced.
                Assistant.RenderDesignPlaceholder(this, output);
                return;
            }
            ScriptWriter writer = new ScriptWriter(output, null);
            // At runtime the div body holds only the encoded settings, with no child controls
            // rendered.
            RenderSettings(writer);
        }

        private void RenderClosing(ScriptWriter output)
        {
            // This closes the div opened in RenderOpening. It is followed by a fixed HTML comment
            // marker.
            output.Write("</div>");
            output.Write("\r\n");
            output.Write("<!-- End WebTabSet -->");
            output.Write("\r\n");
        }

        public override void RenderEndTag(HtmlTextWriter output)
        {
            bool isDesignMode = IsDesignMode();
            if (isDesignMode)
            {
                // The base end tag must come before RenderClosing to match the order used in
                // RenderBeginTag.
                base.RenderEndTag(output);
            }
            // The closing markup is written in both modes, after the base end tag when in the
            // designer.
            ScriptWriter writer = new ScriptWriter(output, null);
            RenderClosing(writer);
        }

        /// <summary>
        /// This builds the same markup as normal rendering without a page writer, always in
        /// non-design form.
        /// </summary>
        [Description("Renders the required code for this control instance.")]
        public string RenderControl()
        {
            // A ScriptWriter with no target writer collects the text, and GetText returns it.
            ScriptWriter writer = new ScriptWriter(null, null);
            // Script includes and style sheet links are not part of this string. Only OnPreRender
            // registers them.
            RenderOpening(writer);
            RenderSettings(writer);
            RenderClosing(writer);
            return writer.GetText();
        }

        /// <summary>
        /// A bound data source replaces ControlData entirely. Nothing is bound in the designer, and
        /// with neither DataSource nor DataSourceID the existing ControlData is kept.
        /// </summary>
        protected override void PerformDataBinding()
        {
            bool isDesignMode = IsDesignMode();
            if (!isDesignMode)
            {
                if (DataSource != null || IsBoundUsingDataSourceID)
                {
                    // The default view is requested by the empty view name. A null view leaves
                    // ControlData unchanged.
                    HierarchicalDataSourceView data = GetData("");
                    if (data != null)
                    {
                        // The whole hierarchy is converted into the ControlData string, replacing
                        // any earlier value.
                        ControlData = HierarchyConverter.ToControlData(data);
                    }
                }
            }
        }

        #endregion Protected Methods
        #region Static Methods
        /// <summary>
        /// Index 0 selects the key part of each pair and index 1 the value part.
        /// </summary>
        [Description("Extracts the key portion(s) of a string that contains key/value pair(s).")]
        public static string ExtractKeys(string sourcePath)
        {
            return TreeBuilder.ReturnKeyValueParam(sourcePath, 0);
        }

        [Description("Extracts the value portion(s) of a string that contains key/value pair(s).")]
        public static string ExtractValues(string sourcePath)
        {
            // Uses the same helper as ExtractKeys, with index 1.
            return TreeBuilder.ReturnKeyValueParam(sourcePath, 1);
        }

        [Description("Appends a new key/value pair to the end of the path string.")]
        public static string AppendKeyValue(string sourcePath, string keyString, string valueString)
        {
            // Delegates to TreeBuilder, which builds the new path from the source path, key and
            // value.
            return TreeBuilder.BuildKeyValueKeyPath(sourcePath, keyString, valueString);
        }

        #endregion
    }
}
