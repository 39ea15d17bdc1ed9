/*
 * Provides an ASP.NET hierarchical data-bound server control. It renders as a div whose inner text
 * is the control's settings, serialized as JSON and HTML-encoded, and it registers an embedded
 * script and up to two embedded style sheets during PreRender. Most settings sit in view state
 * through ViewStateGetT and ViewStateSet. FullPath, SelectedIndex, Name and the resource file
 * names are plain fields instead, and the first two are refilled from posted form values in the
 * constructor or in OnInit. WriteSettings is the one serializer, called with different flags for
 * client rendering, ControlSettings and SaveState, and LoadSettings reads the same keys back for
 * LoadState. The item tree is written and restored recursively, and data binding replaces
 * ControlData from a hierarchical data source view.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using Norsarex.PanelBar;
using Norsarex.WebObjectTree;

#endregion

namespace Norsarex.WebDrillDown
{
    /// <summary>
    /// The control derives from HierarchicalDataBoundControl, so the framework's DataBind cycle
    /// drives PerformDataBinding, and ToolboxData supplies the tag a designer inserts when the
    /// control is dropped on a page.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [ToolboxData("<{0}:WebDrillDown runat=server></{0}:WebDrillDown>")]
    public class WebDrillDown : HierarchicalDataBoundControl
    {
        #region Fields

        // Private Fields

        private NameValueCollection form;

        /// <summary>
        /// Owns the about text, the user data string and the license check; the constructor
        /// initializes it only after every other field has its default.
        /// </summary>
        private LicenseInfo licensing;
        /// <summary>
        /// Created once in the constructor with this control as owner and never replaced; it reads
        /// and writes its own keys in the same JSON object as the control's settings, through Read
        /// and Write.
        /// </summary>
        private Button button;
        /// <summary>
        /// Same lifetime as button, and it shares the same settings object through popup.Read and
        /// popup.Write.
        /// </summary>
        private Popup popup;

        /// <summary>
        /// Kept as a field, not in view state, so after a postback its value comes from the posted
        /// form field, or from LoadState; it starts empty.
        /// </summary>
        private string form_FullPath = "";
        /// <summary>
        /// Follows the same storage rule as form_FullPath and starts at 0; a posted value that is
        /// not an integer resets it to 0.
        /// </summary>
        private int form_SelectedIndex;

        /// <summary>
        /// StudioImagePath and ServerImagePath appear in every settings output, while the names
        /// from loaderFile to samplePage are written only when WriteSettings gets includeResources,
        /// so they never reach the rendered client settings.
        /// </summary>
        private string studioImagePath;
        private string serverImagePath;
        private string loaderFile;
        private string loaderPrefix;
        private string snippetsFile;
        private string coreLibrary;
        private string styleDefinitions;
        private string samplePage;

        /// <summary>
        /// Separate from ID: the element id and the posted field keys use ClientID, while this name
        /// is only serialized, and only when resource names are included.
        /// </summary>
        private string form_Name;

        /// <summary>
        /// Holds the top-level items; each Item carries its own child collection, which
        /// SaveItemsCollection and RestoreItemsCollection walk recursively.
        /// </summary>
        private ItemCollection items;

        /// <summary>
        /// Set through UserData; it affects only WriteState, which then uses writer mode 0 instead
        /// of 1.
        /// </summary>
        private bool forceFlatten;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Passes false to GetAboutText, while RenderOpening passes true for the text it writes
        /// into the page.
        /// </summary>
        [Browsable(false)]
        public virtual string About
        {
            get
            {
                return licensing.GetAboutText(false);
            }
        }

        /// <summary>
        /// Both accessors go straight to the licensing object; the setter also checks for the
        /// flatten switch after storing the value.
        /// </summary>
        [Browsable(false)]
        public virtual string UserData
        {
            get
            {
                return licensing.GetUserData();
            }
            set
            {
                licensing.SetUserData(value);
                if (value == "flatten")
                {
                    // Only the exact value "flatten" sets this flag, and nothing here clears it
                    // again.
                    forceFlatten = true;
                }
            }
        }

        // Public Properties

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string CssClass
        {
            get
            {
                return base.CssClass;
            }
            set
            {
                base.CssClass = value;
            }
        }

        /// <summary>
        /// Read in OnPreRender; when false the reset sheet is not linked into the page head, yet
        /// the rendered container still carries the cwddReset class.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Sets whether to render the reset style sheet.")]
        public virtual bool RenderResetStyleSheet
        {
            get
            {
                return ViewStateGetT(null, "RenderResetStyleSheet", true);
            }
            set
            {
                ViewStateSet(null, "RenderResetStyleSheet", value);
            }
        }

        /// <summary>
        /// Read in OnPreRender; when false the embedded sheet named after the control's full type
        /// name is not linked.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Sets whether to render the default style sheet.")]
        public virtual bool RenderDefaultStyleSheet
        {
            get
            {
                return ViewStateGetT(null, "RenderDefaultStyleSheet", true);
            }
            set
            {
                ViewStateSet(null, "RenderDefaultStyleSheet", value);
            }
        }

        /// <summary>
        /// Read-only because the style object is created in the constructor; page markup sets its
        /// sub-properties rather than replacing it, which the Content serialization attribute tells
        /// the designer.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Gets the button style object.")]
        public virtual Button Button
        {
            get
            {
                return button;
            }
        }

        /// <summary>
        /// Read-only for the same reason as Button; its values travel with the control settings
        /// through popup.Write and popup.Read.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Gets the popup style object.")]
        public virtual Popup Popup
        {
            get
            {
                return popup;
            }
        }

        /// <summary>
        /// Backed by a plain field, so a value set in code before a postback survives only if the
        /// client posts it back in the ClientID_FullPath field or LoadState reloads it.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue("")]
        [Description("The current full path selected in the webdrilldown control.")]
        public virtual string FullPath
        {
            get
            {
                return form_FullPath;
            }
            set
            {
                form_FullPath = value;
            }
        }

        /// <summary>
        /// A plain field like FullPath, posted back in the ClientID_SelectedIndex field and parsed
        /// as an int.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(0)]
        [Description("The index of the selected button in the webdrilldown control.")]
        public virtual int SelectedIndex
        {
            get
            {
                return form_SelectedIndex;
            }
            set
            {
                form_SelectedIndex = value;
            }
        }

        /// <summary>
        /// Builds a fresh JSON string on every get, using writer mode 1, so it always reflects the
        /// current property values.
        /// </summary>
        [Browsable(false)]
        public virtual string ControlSettings
        {
            get
            {
                JsonWriter writer = new JsonWriter(1);
                // The settings text leaves out ControlData and client-only values but includes the
                // resource file names.
                WriteSettings(writer, false, false, true);
                return writer.ToJson();
            }
        }

        /// <summary>
        /// Stored in view state, so it survives postbacks; PerformDataBinding overwrites it
        /// whenever a data source is bound outside design mode.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue("")]
        [Description("The popup data to display in the webdrilldown control.")]
        public virtual string ControlData
        {
            get
            {
                return ViewStateGetT(null, "ControlData", "");
            }
            set
            {
                ViewStateSet(null, "ControlData", value);
            }
        }

        /// <summary>
        /// The raw value is stored and saved; only client output adds ResolvedDataRetrievalUrl,
        /// resolved against this control, so a value such as "~/data.ashx" becomes a path the
        /// browser can request.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue("")]
        [Description("Sets the location to retrieve webdrilldown data.")]
        [Editor(typeof(UrlEditor), typeof(UITypeEditor))]
        public virtual string DataRetrievalUrl
        {
            get
            {
                return ViewStateGetT(null, "DataRetrievalUrl", "");
            }
            set
            {
                ViewStateSet(null, "DataRetrievalUrl", value);
            }
        }

        /// <summary>
        /// A view-state flag with default false, serialized under the EnableOutline key.
        /// </summary>
        [Category("Accessibility")]
        [DefaultValue(false)]
        [Description("Sets whether to enable outline for keyboard focus.")]
        public virtual bool EnableOutline
        {
            get
            {
                return ViewStateGetT(null, "EnableOutline", false);
            }
            set
            {
                ViewStateSet(null, "EnableOutline", value);
            }
        }

        /// <summary>
        /// The control only stores and serializes the number; WriteInt receives 0 as its default,
        /// and the control does not interpret negative values.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(0)]
        [Description("Sets the number of seconds before the popup information is discarded (zero or less for infinite).")]
        public virtual int RetentionPeriod
        {
            get
            {
                return ViewStateGetT(null, "RetentionPeriod", 0);
            }
            set
            {
                ViewStateSet(null, "RetentionPeriod", value);
            }
        }

        /// <summary>
        /// The default "cwdd" appears in three places that must agree: this getter, LoadSettings
        /// and WriteSettings.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue("cwdd")]
        [Description("Sets the prefix string to use for custom css class names.")]
        public virtual string CustomClassPrefix
        {
            get
            {
                return ViewStateGetT(null, "CustomClassPrefix", "cwdd");
            }
            set
            {
                ViewStateSet(null, "CustomClassPrefix", value);
            }
        }

        /// <summary>
        /// Written to every settings output, unlike the file names below it, and read back by
        /// LoadSettings.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string StudioImagePath
        {
            get
            {
                return studioImagePath;
            }
            set
            {
                studioImagePath = value;
            }
        }

        /// <summary>
        /// The prefix used by ResolveClientImageUrl; it starts empty, in which case image paths
        /// resolve relative to the control itself.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string ServerImagePath
        {
            get
            {
                return serverImagePath;
            }
            set
            {
                serverImagePath = value;
            }
        }

        /// <summary>
        /// Default "loader.js"; serialized only when resource names are included, so it is present
        /// in saved state and ControlSettings but not in the rendered settings.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string LoaderFile
        {
            get
            {
                return loaderFile;
            }
            set
            {
                loaderFile = value;
            }
        }

        /// <summary>
        /// Default "WebDrillDown"; same serialization rule as LoaderFile.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string LoaderPrefix
        {
            get
            {
                return loaderPrefix;
            }
            set
            {
                loaderPrefix = value;
            }
        }

        /// <summary>
        /// Default "snippets.txt"; same serialization rule as LoaderFile.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string SnippetsFile
        {
            get
            {
                return snippetsFile;
            }
            set
            {
                snippetsFile = value;
            }
        }

        /// <summary>
        /// Default "webdrilldown.js"; same serialization rule as LoaderFile.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string CoreLibrary
        {
            get
            {
                return coreLibrary;
            }
            set
            {
                coreLibrary = value;
            }
        }

        /// <summary>
        /// Default "webdrilldown.css"; same serialization rule as LoaderFile, and separate from the
        /// embedded sheet that RegisterStyleSheet_Default links.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string StyleDefinitions
        {
            get
            {
                return styleDefinitions;
            }
            set
            {
                styleDefinitions = value;
            }
        }

        /// <summary>
        /// Default "sample.htm"; same serialization rule as LoaderFile.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string SamplePage
        {
            get
            {
                return samplePage;
            }
            set
            {
                samplePage = value;
            }
        }

        /// <summary>
        /// The default "WebDrillDown1" is repeated in the constructor, LoadSettings and
        /// WriteSettings, and this value has no link to the control's ID or ClientID.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue("WebDrillDown1")]
        [Description("The name of the webdrilldown control.")]
        public virtual string Name
        {
            get
            {
                return form_Name;
            }
            set
            {
                form_Name = value;
            }
        }

        /// <summary>
        /// Milliseconds kept in view state and passed to the client settings unchanged; the control
        /// does not check the range.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(0)]
        [Description("The show timer for the webdrilldown popups (in milliseconds, zero to disable).")]
        public virtual int ShowTimer
        {
            get
            {
                return ViewStateGetT(null, "ShowTimer", 0);
            }
            set
            {
                ViewStateSet(null, "ShowTimer", value);
            }
        }

        /// <summary>
        /// Same storage and range rule as ShowTimer.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(0)]
        [Description("The hide timer for the webdrilldown popups (in milliseconds, zero to disable).")]
        public virtual int HideTimer
        {
            get
            {
                return ViewStateGetT(null, "HideTimer", 0);
            }
            set
            {
                ViewStateSet(null, "HideTimer", value);
            }
        }

        /// <summary>
        /// Returns the live collection rather than a copy, so items added or removed through it are
        /// written by the next WriteSettings call; it is not kept in view state.
        /// </summary>
        [Browsable(false)]
        public virtual IList<Item> Items
        {
            get
            {
                return items;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Adds an item with null text and hint; when saved, the null text is written as a
        /// non-breaking space.
        /// </summary>
        [Description("Adds a new item to the items collection.")]
        public Item AddItem()
        {
            return AddItem(null, null);
        }

        /// <summary>
        /// Adds an item with no hint, which SaveItemsCollection stores as a bare string while it
        /// also has no children.
        /// </summary>
        [Description("Adds a new item to the items collection.")]
        public Item AddItem(string text)
        {
            return AddItem(text, null);
        }

        /// <summary>
        /// Appends to the top level only; children go through the returned item's Items, and the
        /// returned item also lets the caller set Next.
        /// </summary>
        [Description("Adds a new item to the items collection.")]
        public Item AddItem(string text, string hint)
        {
            Item item = new Item();
            item.Text = text;
            item.Hint = hint;
            items.Add(item);
            return item;
        }

        /// <summary>
        /// The FileStream is opened outside ReadState, so a missing or unreadable file throws the
        /// framework's own exception from the constructor, while any failure in parsing or applying
        /// becomes the generic Exception below.
        /// </summary>
        [Description("Loads the webdrilldown state from the specified file.")]
        public virtual void LoadState(string file)
        {
            using (FileStream fileStream = new FileStream(file,
                FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                bool success = ReadState(fileStream);
                if (!success)
                {
                    throw new Exception("File I/O error occurred");
                }
            }
        }

        /// <summary>
        /// Reads from the stream's current position to its end, and the stream is left open because
        /// the StreamReader inside ReadState is never disposed.
        /// </summary>
        [Description("Loads the webdrilldown state from the specified stream.")]
        public virtual void LoadState(Stream stream)
        {
            bool success = ReadState(stream);
            if (!success)
            {
                throw new Exception("Stream I/O error occurred");
            }
        }

        /// <summary>
        /// FileMode.Create truncates an existing file before writing, so if WriteState fails the
        /// file can be left empty or partly written, and only the generic Exception is raised.
        /// </summary>
        [Description("Saves the webdrilldown state to the specified file.")]
        public virtual void SaveState(string file)
        {
            using (FileStream fileStream = new FileStream(file,
                FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                bool success = WriteState(fileStream);
                if (!success)
                {
                    throw new Exception("File I/O error occurred");
                }
            }
        }

        /// <summary>
        /// Writes at the stream's current position and leaves the stream open.
        /// </summary>
        [Description("Saves the webdrilldown state to the specified stream.")]
        public virtual void SaveState(Stream stream)
        {
            bool success = WriteState(stream);
            if (!success)
            {
                throw new Exception("Stream I/O error occurred");
            }
        }

        #endregion Methods

        #region Constructors

        /// <summary>
        /// The parameterless form used by page markup and the designer; with no form collection,
        /// posted values are read later in OnInit.
        /// </summary>
        public WebDrillDown() : this(null)
        {
        }

        /// <summary>
        /// Sets only the ID; posted values come from the page in OnInit.
        /// </summary>
        public WebDrillDown(string id) : this(id, null)
        {
        }

        /// <summary>
        /// Passing a form collection lets code read FullPath and SelectedIndex from those values
        /// even when the control is not yet part of a page.
        /// </summary>
        public WebDrillDown(string id, NameValueCollection form)
        {
            // ID is set first because ReadPostedValues builds its keys from ClientID when a form
            // is given.
            this.ID = id;
            this.form = form;

            // The licensing object and both style objects exist before any property is touched;
            // Button and Popup receive this control as their owner.
            licensing = new LicenseInfo();
            button = new Button(this);
            popup = new Popup(this);

            // These defaults must stay equal to the default strings passed in LoadSettings and
            // WriteSettings, or default values will be written to and read from saved state.
            studioImagePath = "";
            serverImagePath = "";
            loaderFile = "loader.js";
            loaderPrefix = "WebDrillDown";
            snippetsFile = "snippets.txt";
            coreLibrary = "webdrilldown.js";
            styleDefinitions = "webdrilldown.css";
            samplePage = "sample.htm";

            form_Name = "WebDrillDown1";

            items = new ItemCollection();

            // Initialize runs after all defaults are in place and before posted values are read.
            licensing.Initialize();

            if (form != null)
            {
                // An instance created with its own form collection reads the posted values at
                // once. It does not wait for OnInit, which only runs once the control is in a
                // page.
                ReadPostedValues();
            }
        }

        #endregion Constructors

        #region Implementation

        // Internal Methods

        internal T ViewStateGetT<T>(string prefix, string name, T defaultValue)
        {
            // Reads a value by key with a fallback; for example ViewStateGetT(null, "ShowTimer",
            // 0) returns 0 until ShowTimer has been set.
            string key = name;
            if (!String.IsNullOrEmpty(prefix))
            {
                // A prefix is joined with an underscore: prefix "Popup" and name "Width" give the
                // key "Popup_Width".
                key = String.Format("{0}_{1}", prefix, name);
            }
            // A missing entry yields the default. A stored value of another type makes the cast
            // throw InvalidCastException.
            object value = this.ViewState[key];
            if (value == null)
            {
                value = defaultValue;
            }
            return ((T)value);
        }

        /// <summary>
        /// Builds the key exactly as ViewStateGetT does; if the two schemes differed, a value
        /// stored with a prefix could never be read back.
        /// </summary>
        internal void ViewStateSet<T>(string prefix, string name, T value)
        {
            string key = name;
            if (!String.IsNullOrEmpty(prefix))
            {
                key = String.Format("{0}_{1}", prefix, name);
            }
            this.ViewState[key] = value;
        }

        /// <summary>
        /// Goes through the control's ResolveClientUrl, so a combined path that starts with "~/" is
        /// turned into a path relative to the current request.
        /// </summary>
        internal string ResolveClientImageUrl(string path)
        {
            string url = "";
            if (!String.IsNullOrEmpty(path))
            {
                // The image path is appended to ServerImagePath with no separator added. "images/"
                // plus "arrow.gif" gives "images/arrow.gif", so ServerImagePath needs its own
                // trailing slash. An empty or null path gives "".
                url = this.ResolveClientUrl(ServerImagePath + path);
            }
            return url;
        }

        // Private Methods

        private bool IsControlInDesignMode()
        {
            // Design mode comes from the page's site; at run time the page has no site, so this
            // returns false, as it does when the control has no page.
            bool result = false;
            if (this.Page != null && this.Page.Site != null)
            {
                result = this.Page.Site.DesignMode;
            }
            return result;
        }

        /// <summary>
        /// False when the control has no page, for instance when it is used only through
        /// RenderControl.
        /// </summary>
        private bool IsPagePostBack()
        {
            bool result = false;
            if (this.Page != null)
            {
                result = this.Page.IsPostBack;
            }
            return result;
        }

        /// <summary>
        /// Only HtmlLink children are compared, by exact Href. Callers check Page.Header for null
        /// before calling, because this method does not.
        /// </summary>
        private bool IsControlInHead(string href)
        {
            bool result = false;
            ControlCollection headerControls =
                this.Page.Header.Controls;
            foreach (Control control in headerControls)
            {
                HtmlLink existingLink = control as HtmlLink;
                if (existingLink != null && existingLink.Href == href)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Links the embedded reset sheet named after the type's namespace plus ".Reset.css";
        /// namespace "A.B" gives "A.B.Reset.css". GetType returns the runtime type, so a subclass
        /// declared in another namespace looks up a different resource name. Each nested check
        /// returns silently when the page, its client script manager or its head is missing, as on
        /// a page without a server-side head.
        /// </summary>
        private void RegisterStyleSheet_Reset()
        {
            if (this.Page != null)
            {
                if (this.Page.ClientScript != null)
                {
                    if (this.Page.Header != null)
                    {
                        if (this.Page.Header.Controls != null)
                        {
                            Type type = this.GetType();
                            string path = string.Format(
                                "{0}.Reset.css", type.Namespace);
                            string href = this.Page.ClientScript.
                                GetWebResourceUrl(type, path);
                            // Several instances on one page resolve to the same resource URL. The
                            // head check links each sheet once.
                            bool isRegistered = IsControlInHead(href);
                            if (!isRegistered)
                            {
                                HtmlLink link = new HtmlLink();
                                link.Href = href;
                                link.Attributes.Add("rel", "stylesheet");
                                link.Attributes.Add("type", "text/css");
                                // AddAt(0) puts the reset sheet first in the head, so every sheet
                                // linked after it, including the default one, can override its
                                // rules.
                                this.Page.Header.Controls.AddAt(0, link);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the full type name plus ".css", so type "A.B.WebDrillDown" gives
        /// "A.B.WebDrillDown.css"; the same runtime-type rule as the reset sheet applies.
        /// </summary>
        private void RegisterStyleSheet_Default()
        {
            if (this.Page != null)
            {
                if (this.Page.ClientScript != null)
                {
                    if (this.Page.Header != null)
                    {
                        if (this.Page.Header.Controls != null)
                        {
                            Type type = this.GetType();
                            string path = string.Format(
                                "{0}.css", type.FullName);
                            string href = this.Page.ClientScript.
                                GetWebResourceUrl(type, path);
                            bool isRegistered = IsControlInHead(href);
                            if (!isRegistered)
                            {
                                HtmlLink link = new HtmlLink();
                                link.Href = href;
                                link.Attributes.Add("rel", "stylesheet");
                                link.Attributes.Add("type", "text/css");
                                // The default sheet is appended, so it follows the reset sheet and
                                // any head links already present.
                                this.Page.Header.Controls.Add(link);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The resource name, full type name plus ".js", also serves as the registration key for
        /// both the include and the startup script.
        /// </summary>
        private void RegisterClientScriptInclude()
        {
            if (this.Page != null)
            {
                if (this.Page.ClientScript != null)
                {
                    Type type = this.GetType();
                    string path = string.Format("{0}.js", type.FullName);
                    // The include and the startup call are registered together, once per control
                    // type. With several instances on a page, the startup script therefore runs
                    // once.
                    bool isRegistered = this.Page.ClientScript.
                        IsClientScriptIncludeRegistered(type, path);
                    if (!isRegistered)
                    {
                        string src = this.Page.ClientScript.
                            GetWebResourceUrl(type, path);
                        this.Page.ClientScript.
                            RegisterClientScriptInclude(type, path, src);
                        string startupScript = "iwddQQ();";
                        // Passing true asks the framework to wrap the call in a script element;
                        // registering through ScriptManager lets the call also be sent during
                        // partial-page updates.
                        ScriptManager.RegisterStartupScript(
                            this.Page, type, path, startupScript, true);
                    }
                }
            }
        }

        /// <summary>
        /// The first branch depends only on Assistant.kVLicenseMode being 0; otherwise the
        /// licensing object decides. Title and message come from Assistant.Decode and are written
        /// without HTML encoding, ahead of the container div.
        /// </summary>
        private void RenderLicenseNotice(ScriptWriter writer)
        {
            string title = null;
            string message = null;
            // Both a title and a message must be set for the notice to render. It is never
            // rendered in design mode.
            if (Assistant.kVLicenseMode == 0)
            {
                title = Assistant.Decode("Fwbmvbujpo");
                message = Assistant.Decode("Nvtu!opu!cf!vtfe!jo!qspevdujpo/");
            }
            else if (!licensing.IsLicensed())
            {
                title = Assistant.Decode("Op!Mjdfotf");
                message = Assistant.Decode("Qmfbtf!tff!zpvs!sfhjtusbujpo!f.nbjm/");
            }
            if (title != null && message != null)
            {
                writer.Write("<div style=\"font-weight:bold;\">");
                writer.Write(title);
                writer.Write("</div>");
                writer.Write("<div>");
                writer.Write(message);
                writer.Write("</div>");
            }
        }

        /// <summary>
        /// Rebuilds items from a JSON object holding an "Items" list and an optional "Next". For
        /// example, Items ["A", {"Item":"B","Hint":"h","Items":["C"]}] with Next "x" adds A and B
        /// to targetItems, adds C as B's child and sets B.Next to "x". Entries that are neither
        /// strings nor objects are skipped. The recursion passes each item object, so that item's
        /// own Items and Next are read from inside it.
        /// </summary>
        private void RestoreItemsCollection(JsonObject reader, IList<Item> targetItems)
        {
            List<object> entries;
            if (reader.TryGetList("Items", out entries))
            {
                Item item = null;
                foreach (object entry in entries)
                {
                    item = new Item();
                    if (entry is Dictionary<string, object>)
                    {
                        Dictionary<string, object> dictionary =
                            (Dictionary<string, object>)entry;
                        JsonObject itemReader = new JsonObject(dictionary);
                        string text;
                        // An object entry without an "Item" key is dropped, together with its
                        // nested children.
                        if (itemReader.TryGetString("Item", out text, null))
                        {
                            item.Text = text;
                            string hint;
                            if (itemReader.TryGetString("Hint", out hint, null))
                            {
                                item.Hint = hint;
                            }
                            targetItems.Add(item);
                            RestoreItemsCollection(itemReader, item.Items);
                        }
                    }
                    else if (entry is string)
                    {
                        item.Text = (string)entry;
                        targetItems.Add(item);
                    }
                }
                // The level's "Next" value is assigned to the last entry read at that level.
                if (item != null)
                {
                    string next;
                    if (reader.TryGetString("Next", out next, null))
                    {
                        item.Next = next;
                    }
                }
            }
        }

        /// <summary>
        /// Nothing changes when the state has no Font object; SaveFont always writes one, so state
        /// saved by this control always contains it.
        /// </summary>
        private void LoadFont(JsonObject reader)
        {
            JsonObject fontReader = reader.GetObject("Font");
            if (fontReader.Exists)
            {
                FontUnit fontSize;
                bool flag;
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
                    this.Font.Names = names;
                }
                if (fontReader.TryGetBool("Overline", out flag, false))
                {
                    this.Font.Overline = flag;
                }
                if (fontReader.TryGetFontUnit("Size", out fontSize))
                {
                    this.Font.Size = fontSize;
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
        /// Applies a parsed settings object to the control, reading keys in the same alphabetical
        /// order that WriteSettings writes them. Each value is assigned only when its Try call
        /// returns true, and the default given to each string read matches the defaults in the
        /// constructor and WriteSettings. Button and Popup read their own keys from the same
        /// object, and LoadFont and RestoreItemsCollection handle the nested Font and
        /// ItemsCollection objects.
        /// </summary>
        private void LoadSettings(JsonObject reader)
        {
            Unit unit;
            BorderStyle borderStyle;
            bool flag;
            System.Drawing.Color color;
            int number;
            short shortNumber;
            string text;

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
            if (reader.TryGetEnum<BorderStyle>("BorderStyle", out borderStyle, BorderStyle.NotSet))
            {
                this.BorderStyle = borderStyle;
            }
            if (reader.TryGetUnit("BorderWidth", out unit))
            {
                this.BorderWidth = unit;
            }
            button.Read(reader);
            if (reader.TryGetString("ControlData", out text, null))
            {
                ControlData = text;
            }
            if (reader.TryGetString("CoreLibrary", out text, "webdrilldown.js"))
            {
                CoreLibrary = text;
            }
            if (reader.TryGetString("CustomClassPrefix", out text, "cwdd"))
            {
                CustomClassPrefix = text;
            }
            if (reader.TryGetString("DataRetrievalUrl", out text, null))
            {
                DataRetrievalUrl = text;
            }
            if (reader.TryGetBool("Enabled", out flag, true))
            {
                this.Enabled = flag;
            }
            if (reader.TryGetBool("EnableOutline", out flag, false))
            {
                EnableOutline = flag;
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
            if (reader.TryGetInt("HideTimer", out number))
            {
                HideTimer = number;
            }
            // ItemsCollection is looked up even when absent, and the clear runs regardless; this
            // matches WriteSettings omitting the key for an empty collection, so empty saved state
            // restores as empty.
            JsonObject itemsReader = reader.GetObject("ItemsCollection");
            // The restored items replace the collection, so loading twice does not duplicate them.
            items.Clear();
            RestoreItemsCollection(itemsReader, items);
            if (reader.TryGetString("LoaderFile", out text, "loader.js"))
            {
                LoaderFile = text;
            }
            if (reader.TryGetString("LoaderPrefix", out text, "WebDrillDown"))
            {
                LoaderPrefix = text;
            }
            if (reader.TryGetString("Name", out text, "WebDrillDown1"))
            {
                Name = text;
            }
            // Popup reads its keys at the same point where popup.Write runs in WriteSettings.
            popup.Read(reader);
            if (reader.TryGetInt("RetentionPeriod", out number))
            {
                RetentionPeriod = number;
            }
            if (reader.TryGetString("SamplePage", out text, "sample.htm"))
            {
                SamplePage = text;
            }
            if (reader.TryGetInt("SelectedIndex", out number))
            {
                SelectedIndex = number;
            }
            if (reader.TryGetString("ServerImagePath", out text, null))
            {
                ServerImagePath = text;
            }
            if (reader.TryGetInt("ShowTimer", out number))
            {
                ShowTimer = number;
            }
            if (reader.TryGetString("SnippetsFile", out text, "snippets.txt"))
            {
                SnippetsFile = text;
            }
            if (reader.TryGetString("StudioImagePath", out text, null))
            {
                StudioImagePath = text;
            }
            if (reader.TryGetString("StyleDefinitions", out text, "webdrilldown.css"))
            {
                StyleDefinitions = text;
            }
            // Read as a short because WebControl.TabIndex is a short, matching WriteShort on the
            // save side.
            if (reader.TryGetShort("TabIndex", out shortNumber))
            {
                this.TabIndex = shortNumber;
            }
            if (reader.TryGetString("ToolTip", out text, null))
            {
                this.ToolTip = text;
            }
            if (reader.TryGetUnit("Width", out unit))
            {
                this.Width = unit;
            }
        }

        /// <summary>
        /// Writes one level as an "Items" array followed by that level's "Next" on the same writer.
        /// For example, top-level A with no hint or children becomes the bare string "A", while B
        /// with hint h and child C becomes an object holding Item, Hint, a nested Items array with
        /// "C" and that nested level's Next. Null entries are skipped.
        /// </summary>
        private void SaveItemsCollection(JsonWriter writer, IList<Item> sourceItems)
        {
            string next = null;
            /* begin array object */
            writer.BeginArray("Items");
            foreach (Item item in sourceItems)
            {
                if (item != null)
                {
                    string text = item.Text;
                    if (text == null)
                    {
                        // A null text is saved as a single non-breaking space, so it loads back as
                        // that character rather than as null.
                        text = "\u00A0";
                    }
                    string hint = item.Hint;
                    IList<Item> childItems = item.Items;
                    bool hasChildren = (childItems.Count > 0);
                    // An item with no hint and no children is saved as a bare string. Anything
                    // else is saved as an object with "Item", "Hint" and, when it has children, a
                    // nested "Items" array. RestoreItemsCollection accepts both forms.
                    if (hint != null || hasChildren)
                    {
                        // A child writer gathers the item's keys, and the whole child is then
                        // added to the array as one object.
                        JsonWriter itemWriter = writer.CreateChild();
                        itemWriter.WriteString("Item", text);
                        itemWriter.WriteString("Hint", hint);
                        if (hasChildren)
                        {
                            SaveItemsCollection(itemWriter, childItems);
                        }
                        writer.AddArrayObject(itemWriter);
                    }
                    else
                    {
                        writer.AddArrayString(text);
                    }
                    // Only the first non-null Next found at this level is kept. It is written
                    // once, after the array closes.
                    if (next == null)
                    {
                        next = item.Next;
                    }
                }
            }
            /* end array object */
            writer.EndArray();
            // Next is written after EndArray on the same writer, so it sits beside Items in that
            // level's object, which is where RestoreItemsCollection looks for it.
            writer.WriteString("Next", next);
        }

        /// <summary>
        /// Always writes a Font object, even when every value is at its default; an empty Names
        /// array joins to an empty string.
        /// </summary>
        private void SaveFont(JsonWriter writer)
        {
            JsonWriter fontWriter = writer.CreateChild();
            fontWriter.WriteBool("Bold", this.Font.Bold, false);
            fontWriter.WriteBool("Italic", this.Font.Italic, false);
            // Font names are saved as one comma-joined string.
            fontWriter.WriteString("Names", String.Join(",", this.Font.Names));
            fontWriter.WriteBool("Overline", this.Font.Overline, false);
            fontWriter.WriteFontUnit("Size", this.Font.Size);
            fontWriter.WriteBool("Strikeout", this.Font.Strikeout, false);
            fontWriter.WriteBool("Underline", this.Font.Underline, false);
            writer.WriteObject("Font", fontWriter);
        }

        /// <summary>
        /// Serializes the settings under alphabetical keys. includeData adds ControlData; forClient
        /// adds the resolved retrieval URL and is also passed to Button and Popup; includeResources
        /// adds the file names and Name. Callers use three combinations: RenderSettings passes
        /// true, true, false; ControlSettings passes false, false, true; WriteState passes true,
        /// false, true. Where a third argument is given, it is the same default that the
        /// constructor and LoadSettings use.
        /// </summary>
        private void WriteSettings(JsonWriter writer, bool includeData, bool forClient, bool includeResources)
        {
            writer.WriteString("AccessKey", this.AccessKey);
            writer.WriteColor("BackColor", this.BackColor);
            writer.WriteColor("BorderColor", this.BorderColor);
            // Written as the enum name with "NotSet" as the default, which LoadSettings parses
            // back with TryGetEnum.
            writer.WriteString("BorderStyle", this.BorderStyle.ToString(), "NotSet");
            writer.WriteUnit("BorderWidth", this.BorderWidth);
            button.Write(writer, forClient);
            if (includeData)
            {
                writer.WriteString("ControlData", ControlData);
            }
            if (includeResources)
            {
                writer.WriteString("CoreLibrary", CoreLibrary, "webdrilldown.js");
            }
            writer.WriteString("CustomClassPrefix", CustomClassPrefix, "cwdd");
            writer.WriteString("DataRetrievalUrl", DataRetrievalUrl);
            writer.WriteBool("Enabled", this.Enabled, true);
            writer.WriteBool("EnableOutline", EnableOutline, false);
            SaveFont(writer);
            writer.WriteColor("ForeColor", this.ForeColor);
            // Reads the field directly, so a value posted back in OnInit is what gets rendered and
            // saved.
            writer.WriteString("FullPath", form_FullPath);
            writer.WriteUnit("Height", this.Height);
            writer.WriteInt("HideTimer", HideTimer, 0);
            // An empty collection writes no "ItemsCollection" at all.
            if (items.Count > 0)
            {
                JsonWriter itemsCollection = writer.CreateChild();
                SaveItemsCollection(itemsCollection, items);
                writer.WriteObject("ItemsCollection", itemsCollection);
            }
            if (includeResources)
            {
                writer.WriteString("LoaderFile", LoaderFile, "loader.js");
                writer.WriteString("LoaderPrefix", LoaderPrefix, "WebDrillDown");
            }
            // Name belongs with the resource names, so the rendered client settings carry no Name;
            // the container div is identified by ClientID instead.
            if (includeResources)
            {
                writer.WriteString("Name", form_Name, "WebDrillDown1");
            }
            popup.Write(writer, forClient);
            if (forClient)
            {
                // The retrieval URL is resolved against this control only for client output. Saved
                // state keeps the unresolved value.
                writer.WriteString("ResolvedDataRetrievalUrl",
                    this.ResolveClientUrl(DataRetrievalUrl));
            }
            writer.WriteInt("RetentionPeriod", RetentionPeriod, 0);
            if (includeResources)
            {
                writer.WriteString("SamplePage", SamplePage, "sample.htm");
            }
            writer.WriteInt("SelectedIndex", form_SelectedIndex, 0);
            writer.WriteString("ServerImagePath", ServerImagePath);
            writer.WriteInt("ShowTimer", ShowTimer, 0);
            if (includeResources)
            {
                writer.WriteString("SnippetsFile", SnippetsFile, "snippets.txt");
            }
            writer.WriteString("StudioImagePath", StudioImagePath);
            if (includeResources)
            {
                writer.WriteString("StyleDefinitions", StyleDefinitions, "webdrilldown.css");
            }
            writer.WriteShort("TabIndex", this.TabIndex);
            writer.WriteString("ToolTip", this.ToolTip);
            writer.WriteUnit("Width", this.Width);
        }

        /// <summary>
        /// Parses the whole stream as JSON and applies it through LoadSettings, returning true only
        /// when parsing and every setting succeed.
        /// </summary>
        private bool ReadState(Stream stream)
        {
            bool success = false;
            // Every exception is swallowed here and reported only as false. The LoadState and
            // SaveState overloads turn that into a generic Exception, so the original cause is not
            // passed on.
            try
            {
                // With detection enabled, a byte order mark picks the encoding; otherwise UTF-8 is
                // assumed. This matches the UTF-8 writer used by WriteState.
                StreamReader streamReader = new StreamReader(stream, true);
                string content = streamReader.ReadToEnd();
                // The parser returns the top-level object as a dictionary, which JsonObject wraps
                // for the typed reads in LoadSettings.
                Dictionary<string, object> dictionary = JsonParser.Parse(content);
                JsonObject reader = new JsonObject(dictionary);
                // Settings are applied one by one. A failure part way leaves the earlier ones
                // applied, even though LoadState then throws.
                LoadSettings(reader);
                success = true;
            }
            catch
            {
                // nop
            }
            return success;
        }

        /// <summary>
        /// Serializes with ControlData and resource names but without client-only values, then
        /// writes the JSON as UTF-8 text.
        /// </summary>
        private bool WriteState(Stream stream)
        {
            bool success = false;
            try
            {
                // The writer is flushed but not disposed, so a caller's stream stays open after
                // SaveState(Stream).
                StreamWriter streamWriter = new StreamWriter(
                    stream, System.Text.Encoding.UTF8);
                // UserData set to "flatten" switches the saved state to writer mode 0, the mode
                // RenderSettings always uses. Otherwise mode 1 is used.
                JsonWriter writer = new JsonWriter(forceFlatten ? 0 : 1);
                WriteSettings(writer, true, false, true);
                string content = writer.ToJson();
                streamWriter.Write(content);
                streamWriter.Flush();
                success = true;
            }
            catch
            {
                // nop
            }
            return success;
        }

        /// <summary>
        /// Called from the constructor when a form collection is given, and from OnInit otherwise;
        /// a key missing from the collection leaves its field unchanged.
        /// </summary>
        private void ReadPostedValues()
        {
            // A form collection given to the constructor takes precedence. Otherwise Request.Form
            // is read only on postback, so a first request leaves FullPath and SelectedIndex at
            // their current values.
            NameValueCollection values = form;
            if (values == null)
            {
                bool isPostBack = IsPagePostBack();
                if (isPostBack && this.Page.Request != null)
                {
                    values = this.Page.Request.Form;
                }
            }
            if (values != null)
            {
                // The key is ClientID plus "_FullPath" (for example "WebDrillDown1_FullPath"). It
                // must match the name of the field the client side posts back. Renaming the
                // control or its naming container changes ClientID and breaks the pairing.
                string key = string.Format("{0}_{1}", this.ClientID, "FullPath");
                string fullPath = values[key];
                if (fullPath != null)
                {
                    // The posted path is HTML-decoded before it is stored. A value saved straight
                    // from the form would keep entity text such as "&amp;".
                    form_FullPath = HttpUtility.HtmlDecode(fullPath);
                }
                key = string.Format("{0}_{1}", this.ClientID, "SelectedIndex");
                string selectedIndex = values[key];
                if (selectedIndex != null)
                {
                    // TryParse already leaves the out field at 0 when parsing fails. The explicit
                    // reset keeps that rule visible, so a malformed posted index never survives
                    // into rendering.
                    bool parsed = int.TryParse(selectedIndex, out form_SelectedIndex);
                    if (!parsed)
                    {
                        form_SelectedIndex = 0;
                    }
                }
            }
        }
        #endregion Implementation

        #region EventsMethods

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // FullPath and SelectedIndex are plain fields, not view state, so they are refilled
            // from the posted form on every request. Reading them in OnInit makes them available
            // to page code in Load and later.
            ReadPostedValues();
        }

        /// <summary>
        /// The script include is registered whatever the style flags say. The reset sheet is
        /// registered before the default one, though its AddAt(0) would place it first in the head
        /// in either order.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            RegisterClientScriptInclude();
            if (RenderResetStyleSheet)
            {
                RegisterStyleSheet_Reset();
            }
            if (RenderDefaultStyleSheet)
            {
                RegisterStyleSheet_Default();
            }
        }

        /// <summary>
        /// Writes the about text, the optional license notice and the opening container div. At run
        /// time, for ClientID "WebDrillDown1", the div reads &lt;div class="cwddReset"
        /// data-iwddzz="true" style="display:none;" id="WebDrillDown1"&gt;.
        /// </summary>
        private void RenderOpening(ScriptWriter writer)
        {
            writer.Write("\r\n");
            // The text from GetAboutText(true) is written as it is, before the notice and the div.
            string about = licensing.GetAboutText(true);
            writer.Write(about);
            writer.Write("\r\n");
            bool designMode = IsControlInDesignMode();
            if (!designMode)
            {
                RenderLicenseNotice(writer);
            }
            writer.Write("<div");
            writer.Write(" class=\"cwddReset\"");
            writer.Write(" data-iwddzz=\"true\"");
            if (!designMode)
            {
                // Outside design mode the container is emitted hidden. The data-iwddzz attribute
                // and the cwddReset class stay on it in both modes.
                writer.Write(" style=\"display:none;\"");
            }
            writer.Write(" id=\"");
            writer.Write(this.ClientID);
            writer.Write("\">");
        }

        /// <summary>
        /// Replaces the base begin tag with RenderOpening, so at run time the control's own tag and
        /// its style attributes are not rendered; those values reach the client only inside the
        /// JSON settings.
        /// </summary>
        public override void RenderBeginTag(HtmlTextWriter output)
        {
            ScriptWriter writer = new ScriptWriter(output, null);
            RenderOpening(writer);
            bool designMode = IsControlInDesignMode();
            if (designMode)
            {
                // In design mode the base tag is written inside the container div. RenderEndTag
                // closes it before the div, keeping the nesting balanced.
                base.RenderBeginTag(output);
            }
        }

        /// <summary>
        /// Uses writer mode 0, the same mode WriteState uses when flatten is set.
        /// </summary>
        private void RenderSettings(ScriptWriter writer)
        {
            JsonWriter settingsWriter = new JsonWriter(0);
            // Client output includes ControlData and the resolved retrieval URL but leaves out the
            // resource file names. The stored state and ControlSettings include those names.
            WriteSettings(settingsWriter, true, true, false);
            string settings = settingsWriter.ToJson();
            // The settings text becomes the inner text of the div. HTML-encoding stops quotes,
            // angle brackets or ampersands in the data from ending the element or injecting
            // markup.
            settings = HttpUtility.HtmlEncode(settings);
            writer.Write(settings);
        }

        /// <summary>
        /// At run time the content is only the encoded settings text; base.RenderContents is not
        /// called, so child controls are not rendered here.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter output)
        {
            bool designMode = IsControlInDesignMode();
            if (designMode)
            {
                Assistant.RenderDesignPlaceholder(this, output);
            }
            else
            {
                ScriptWriter writer = new ScriptWriter(output, null);
                RenderSettings(writer);
            }
        }

        /// <summary>
        /// Closes the container div opened by RenderOpening and adds a trailing HTML comment
        /// marker.
        /// </summary>
        private void RenderClosing(ScriptWriter writer)
        {
            writer.Write("</div>");
            writer.Write("\r\n");
            writer.Write("<!-- End WebDrillDown -->");
            writer.Write("\r\n");
        }

        public override void RenderEndTag(HtmlTextWriter output)
        {
            bool designMode = IsControlInDesignMode();
            // The order must mirror RenderBeginTag: the base end tag is written first, then the
            // closing div.
            if (designMode)
            {
                base.RenderEndTag(output);
            }
            ScriptWriter writer = new ScriptWriter(output, null);
            RenderClosing(writer);
        }

        /// <summary>
        /// Builds the markup as one string from the opening, the settings and the closing, without
        /// the base tag pair that design mode adds.
        /// </summary>
        [Description("Renders the required code for this control instance.")]
        public string RenderControl()
        {
            // The writer is built without an output target and collects the markup for GetText. This
            // path skips OnPreRender, so no script or stylesheet is registered for the returned
            // HTML.
            ScriptWriter writer = new ScriptWriter(null, null);
            RenderOpening(writer);
            RenderSettings(writer);
            RenderClosing(writer);
            return writer.GetText();
        }

        /// <summary>
        /// GetData("") asks the data source for its default view, and ToControlData turns the whole
        /// hierarchy into the string stored in ControlData.
        /// </summary>
        protected override void PerformDataBinding()
        {
            bool designMode = IsControlInDesignMode();
            if (!designMode)
            {
                // Binding runs only outside design mode and only when a data source is set. The
                // result overwrites ControlData in view state, replacing any value set earlier.
                if (DataSource != null || IsBoundUsingDataSourceID)
                {
                    HierarchicalDataSourceView view =
                        this.GetData("");
                    if (view != null)
                    {
                        ControlData = HierarchyConverter.ToControlData(view);
                    }
                }
            }
        }

        #endregion EventsMethods

        #region StaticMethods

        /// <summary>
        /// A thin wrapper over TreeBuilder.ReturnKeyValueParam with selector 0; the format of the
        /// path string is defined there.
        /// </summary>
        [Description("Extracts the key portion(s) of a string that contains key/value pair(s).")]
        public static string ExtractKeys(string sourcePath)
        {
            // The second argument selects the part returned: 0 for keys, 1 for values.
            return TreeBuilder.ReturnKeyValueParam(sourcePath, 0);
        }

        /// <summary>
        /// The same call with selector 1, returning the value portion.
        /// </summary>
        [Description("Extracts the value portion(s) of a string that contains key/value pair(s).")]
        public static string ExtractValues(string sourcePath)
        {
            return TreeBuilder.ReturnKeyValueParam(sourcePath, 1);
        }

        /// <summary>
        /// Delegates to TreeBuilder.BuildKeyValueKeyPath and returns the result as a new string;
        /// sourcePath itself is not changed, since strings are immutable.
        /// </summary>
        [Description("Appends a new key/value pair to the end of the path string.")]
        public static string AppendKeyValue(string sourcePath,
            string keyString, string valueString)
        {
            return TreeBuilder.BuildKeyValueKeyPath(sourcePath, keyString, valueString);
        }

        #endregion StaticMethods
    }
}
