/*
 * Runs an ASP.NET hierarchical data-bound control that serializes its tree settings and items to
 * JSON. The JSON is written HTML-encoded inside a hidden wrapper div for client script, and the
 * same JSON can be saved to or loaded from files and streams. Most options live in ViewState
 * through GetViewStateValue and SetViewStateValue. FullPath, CustomData, the items and the path
 * and file fields are plain fields. FullPath and CustomData are refilled from posted form fields
 * in OnInit, or in the constructor when a form is passed. WriteSettings serializes everything and
 * LoadSettings reverses it; three flags pick which keys each caller includes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Text;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using Norsarex.PanelBar;
using Norsarex.WebDrillDown;

namespace Norsarex.WebObjectTree
{
  [ComVisible(false)]
  [ToolboxData("<{0}:WebObjectTree runat=server></{0}:WebObjectTree>")]
  public class WebObjectTree : HierarchicalDataBoundControl
  {
    /// <summary>
    /// The form given to the constructor. When it is set, LoadPostedValues reads it instead of
    /// Page.Request.Form, and it does so even when the page is not in a postback.
    /// </summary>
    private NameValueCollection postedForm;
    /// <summary>
    /// Created and initialized in the constructor before anything else reads it. About, UserData,
    /// the about text written by RenderOpening and the licensed check in RenderLicenseNotice all go
    /// through this object.
    /// </summary>
    private LicenseInfo license;
    /// <summary>
    /// Kept out of ViewState. Across postbacks its value comes from the posted ClientID_FullPath
    /// field, and WriteSettings writes it into the JSON under FullPath.
    /// </summary>
    private string fullPath = "";
    /// <summary>
    /// Handled like fullPath. It is refilled from the posted ClientID_CustomData field and written
    /// under the CustomData key by WriteSettings.
    /// </summary>
    private string customData;
    /// <summary>
    /// These path and file fields are plain fields, not ViewState entries, so values assigned in
    /// code last only for the current request. The constructor sets each one to the same default
    /// that LoadSettings and WriteSettings use for its key.
    /// </summary>
    private string studioImagePath;
    private string serverImagePath;
    private string loaderFile;
    private string loaderPrefix;
    private string snippetsFile;
    private string coreLibrary;
    private string styleDefinitions;
    private string samplePage;
    private string name;
    /// <summary>
    /// Not kept in ViewState. It must be rebuilt on each request through AddItem or Items, or
    /// restored with LoadState. WriteSettings serializes it under ItemsCollection.
    /// </summary>
    private ItemCollection items;
    /// <summary>
    /// Set only by the UserData setter. WriteState reads it to pick indentation level 0 instead of
    /// 1; the client render always uses level 0 and ControlSettings always uses level 1.
    /// </summary>
    private bool flattenOutput;

    /// <summary>
    /// RenderOpening asks the license object for the about text with true, whereas this property
    /// passes false, so the two can return different text.
    /// </summary>
    [Browsable(false)]
    public virtual string About
    {
      get
      {
        return license.GetAboutText(false);
      }
    }

    [Browsable(false)]
    public virtual string UserData
    {
      get
      {
        return license.GetUserData();
      }
      // Setting exactly "flatten" also switches WriteState to level-0 JSON output. Nothing resets
      // flattenOutput, so any later value keeps it set for the life of this instance.
      set
      {
        license.SetUserData(value);
        if (value == "flatten")
        {
          flattenOutput = true;
        }
      }
    }

    /// <summary>
    /// Passes straight through to the base property. WriteSettings never writes CssClass, and
    /// outside design mode the base begin tag that would carry it is not rendered; the wrapper div
    /// always has the fixed class cwotReset.
    /// </summary>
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
    /// OnPreRender reads this flag. When no value is stored in ViewState it is true, so the reset
    /// sheet is linked unless this is set to false explicitly.
    /// </summary>
    [Description("Sets whether to render the reset style sheet.")]
    [Category("Behavior")]
    [DefaultValue(true)]
    public virtual bool RenderResetStyleSheet
    {
      get
      {
        return GetViewStateValue<bool>(null, "RenderResetStyleSheet", true);
      }
      set
      {
        SetViewStateValue<bool>(null, "RenderResetStyleSheet", value);
      }
    }

    [Category("Behavior")]
    [DefaultValue(true)]
    [Description("Sets whether to render the default style sheet.")]
    public virtual bool RenderDefaultStyleSheet
    {
      get
      {
        return GetViewStateValue<bool>(null, "RenderDefaultStyleSheet", true);
      }
      set
      {
        SetViewStateValue<bool>(null, "RenderDefaultStyleSheet", value);
      }
    }

    /// <summary>
    /// Backed by the fullPath field rather than ViewState. WriteSettings writes that field
    /// directly, so an override of this virtual property does not change what gets serialized.
    /// </summary>
    [Category("Behavior")]
    [DefaultValue("")]
    [Description("The current full path selected in the webobjecttree control.")]
    public virtual string FullPath
    {
      get
      {
        return fullPath;
      }
      set
      {
        fullPath = value;
      }
    }

    /// <summary>
    /// Like FullPath, this is a plain field. WriteSettings reads the field customData, not this
    /// virtual property.
    /// </summary>
    [Description("The custom tree data that is persisted during postbacks.")]
    [Category("Behavior")]
    [DefaultValue("")]
    public virtual string CustomData
    {
      get
      {
        return customData;
      }
      set
      {
        customData = value;
      }
    }

    /// <summary>
    /// Settings JSON at indentation level 1, without ControlData or resolved URLs.
    /// </summary>
    [Browsable(false)]
    public virtual string ControlSettings
    {
      get
      {
        JsonWriter settingsWriter = new JsonWriter(1);
        // The flags mean: no ControlData, no Resolved* URLs, but the studio-only keys are
        // included. So CoreLibrary, LoaderFile, LoaderPrefix, Name, SamplePage, SnippetsFile and
        // StyleDefinitions appear here, even though the client render leaves them out.
        WriteSettings(settingsWriter, false, false, true);
        return settingsWriter.ToJson();
      }
    }

    /// <summary>
    /// Stored in ViewState. PerformDataBinding overwrites it from a bound data source. It is
    /// written by WriteState and by the client render, but not by ControlSettings.
    /// </summary>
    [Description("The children items to display in the webobjecttree control.")]
    [Category("Behavior")]
    [DefaultValue("")]
    public virtual string ControlData
    {
      get
      {
        return GetViewStateValue<string>(null, "ControlData", "");
      }
      set
      {
        SetViewStateValue<string>(null, "ControlData", value);
      }
    }

    /// <summary>
    /// In the client render this URL is resolved with ResolveClientUrl alone. Unlike the image
    /// URLs, it does not get ServerImagePath as a prefix.
    /// </summary>
    [Category("Behavior")]
    [Editor(typeof(UrlEditor), typeof(UITypeEditor))]
    [DefaultValue("")]
    [Description("Sets the location to retrieve webobjecttree data.")]
    public virtual string DataRetrievalUrl
    {
      get
      {
        return GetViewStateValue<string>(null, "DataRetrievalUrl", "");
      }
      set
      {
        SetViewStateValue<string>(null, "DataRetrievalUrl", value);
      }
    }

    [DefaultValue(false)]
    [Category("Accessibility")]
    [Description("Sets whether to enable outline for keyboard focus.")]
    public virtual bool EnableOutline
    {
      get
      {
        return GetViewStateValue<bool>(null, "EnableOutline", false);
      }
      set
      {
        SetViewStateValue<bool>(null, "EnableOutline", value);
      }
    }

    [Description("Sets whether to select the first item when the control initially loads.")]
    [Category("Behavior")]
    [DefaultValue(true)]
    public virtual bool SelectInitialItem
    {
      get
      {
        return GetViewStateValue<bool>(null, "SelectInitialItem", true);
      }
      set
      {
        SetViewStateValue<bool>(null, "SelectInitialItem", value);
      }
    }

    /// <summary>
    /// Stored and serialized as given, with no range check in this class. A negative value passes
    /// into the JSON unchanged.
    /// </summary>
    [Description("Sets the number of seconds before the children items are discarded (zero or less for infinite).")]
    [Category("Behavior")]
    [DefaultValue(0)]
    public virtual int RetentionPeriod
    {
      get
      {
        return GetViewStateValue<int>(null, "RetentionPeriod", 0);
      }
      set
      {
        SetViewStateValue<int>(null, "RetentionPeriod", value);
      }
    }

    /// <summary>
    /// The wrapper div written by RenderOpening uses the fixed class cwotReset, not a class built
    /// from this prefix.
    /// </summary>
    [Description("Sets the prefix string to use for custom css class names.")]
    [Category("Behavior")]
    [DefaultValue("cwot")]
    public virtual string CustomClassPrefix
    {
      get
      {
        return GetViewStateValue<string>(null, "CustomClassPrefix", "cwot");
      }
      set
      {
        SetViewStateValue<string>(null, "CustomClassPrefix", value);
      }
    }

    /// <summary>
    /// All of the image URL properties below are stored relative to ServerImagePath.
    /// ResolveImageUrl joins the two only when it builds the Resolved* values for the client
    /// render.
    /// </summary>
    [Category("Images")]
    [DefaultValue("")]
    [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
    [Description("The image to display before an indented item.")]
    public virtual string ItemIndentImageUrl
    {
      get
      {
        return GetViewStateValue<string>(null, "ItemIndentImageUrl", "");
      }
      set
      {
        SetViewStateValue<string>(null, "ItemIndentImageUrl", value);
      }
    }

    [DefaultValue("")]
    [Category("Images")]
    [Description("The image to display before the last indented item.")]
    [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
    public virtual string LastIndentImageUrl
    {
      get
      {
        return GetViewStateValue<string>(null, "LastIndentImageUrl", "");
      }
      set
      {
        SetViewStateValue<string>(null, "LastIndentImageUrl", value);
      }
    }

    [DefaultValue("")]
    [Category("Images")]
    [Description("The image to display before a set of indented items.")]
    [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
    public virtual string InnerIndentImageUrl
    {
      get
      {
        return GetViewStateValue<string>(null, "InnerIndentImageUrl", "");
      }
      set
      {
        SetViewStateValue<string>(null, "InnerIndentImageUrl", value);
      }
    }

    [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
    [Category("Images")]
    [DefaultValue("")]
    [Description("The image used when an item has been collapsed.")]
    public virtual string CollapsedImageUrl
    {
      get
      {
        return GetViewStateValue<string>(null, "CollapsedImageUrl", "");
      }
      set
      {
        SetViewStateValue<string>(null, "CollapsedImageUrl", value);
      }
    }

    [DefaultValue("")]
    [Category("Images")]
    [Description("The image used when an item has been expanded.")]
    [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
    public virtual string ExpandedImageUrl
    {
      get
      {
        return GetViewStateValue<string>(null, "ExpandedImageUrl", "");
      }
      set
      {
        SetViewStateValue<string>(null, "ExpandedImageUrl", value);
      }
    }

    [Category("Images")]
    [DefaultValue("")]
    [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
    [Description("The spacer image used for items that have no children.")]
    public virtual string SpacerImageUrl
    {
      get
      {
        return GetViewStateValue<string>(null, "SpacerImageUrl", "");
      }
      set
      {
        SetViewStateValue<string>(null, "SpacerImageUrl", value);
      }
    }

    [DefaultValue("")]
    [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
    [Description("The image to display for closed parent items.")]
    [Category("Images")]
    public virtual string ClosedIconImageUrl
    {
      get
      {
        return GetViewStateValue<string>(null, "ClosedIconImageUrl", "");
      }
      set
      {
        SetViewStateValue<string>(null, "ClosedIconImageUrl", value);
      }
    }

    [Category("Images")]
    [Description("The image to display for opened parent items.")]
    [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
    [DefaultValue("")]
    public virtual string OpenedIconImageUrl
    {
      get
      {
        return GetViewStateValue<string>(null, "OpenedIconImageUrl", "");
      }
      set
      {
        SetViewStateValue<string>(null, "OpenedIconImageUrl", value);
      }
    }

    [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
    [Category("Images")]
    [DefaultValue("")]
    [Description("The image to display for leaf children items.")]
    public virtual string LeafIconImageUrl
    {
      get
      {
        return GetViewStateValue<string>(null, "LeafIconImageUrl", "");
      }
      set
      {
        SetViewStateValue<string>(null, "LeafIconImageUrl", value);
      }
    }

    [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
    [DefaultValue("")]
    [Description("The image to display when retrieving the children items.")]
    [Category("Images")]
    public virtual string LoadingImageUrl
    {
      get
      {
        return GetViewStateValue<string>(null, "LoadingImageUrl", "");
      }
      set
      {
        SetViewStateValue<string>(null, "LoadingImageUrl", value);
      }
    }

    [Category("Appearance")]
    [DefaultValue("Loading...")]
    [Description("The text to display when retrieving the children items.")]
    public virtual string LoadingText
    {
      get
      {
        return GetViewStateValue<string>(null, "LoadingText", "Loading...");
      }
      set
      {
        SetViewStateValue<string>(null, "LoadingText", value);
      }
    }

    /// <summary>
    /// Color.Empty is the default when nothing is stored. Both selected colors are written with
    /// WriteColor and read back with TryGetColor.
    /// </summary>
    [Category("Appearance")]
    [TypeConverter(typeof(WebColorConverter))]
    [DefaultValue(typeof(Color), "")]
    [Description("Color of the background of the selected item.")]
    public virtual Color SelectedBackColor
    {
      get
      {
        return GetViewStateValue<Color>(null, "SelectedBackColor", Color.Empty);
      }
      set
      {
        SetViewStateValue<Color>(null, "SelectedBackColor", value);
      }
    }

    [Category("Appearance")]
    [TypeConverter(typeof(WebColorConverter))]
    [DefaultValue(typeof(Color), "")]
    [Description("Color of the text within the selected item.")]
    public virtual Color SelectedForeColor
    {
      get
      {
        return GetViewStateValue<Color>(null, "SelectedForeColor", Color.Empty);
      }
      set
      {
        SetViewStateValue<Color>(null, "SelectedForeColor", value);
      }
    }

    [Description("Sets whether to show the item indent images.")]
    [Category("Appearance")]
    [DefaultValue(true)]
    public virtual bool ShowIndentImages
    {
      get
      {
        return GetViewStateValue<bool>(null, "ShowIndentImages", true);
      }
      set
      {
        SetViewStateValue<bool>(null, "ShowIndentImages", value);
      }
    }

    [Category("Appearance")]
    [Description("Sets whether to show the item expander elements.")]
    [DefaultValue(true)]
    public virtual bool ShowItemExpanders
    {
      get
      {
        return GetViewStateValue<bool>(null, "ShowItemExpanders", true);
      }
      set
      {
        SetViewStateValue<bool>(null, "ShowItemExpanders", value);
      }
    }

    [Category("Appearance")]
    [Description("Sets whether to show the item icon elements.")]
    [DefaultValue(true)]
    public virtual bool ShowItemIcons
    {
      get
      {
        return GetViewStateValue<bool>(null, "ShowItemIcons", true);
      }
      set
      {
        SetViewStateValue<bool>(null, "ShowItemIcons", value);
      }
    }

    /// <summary>
    /// Unlike the other studio-only values, StudioImagePath and ServerImagePath are written by
    /// WriteSettings whatever the includeStudioSettings flag says, so both also reach the client
    /// render.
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

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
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

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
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

    [Description("The name of the webobjecttree control.")]
    [DefaultValue("WebObjectTree1")]
    [Category("Behavior")]
    public virtual string Name
    {
      get
      {
        return name;
      }
      set
      {
        name = value;
      }
    }

    /// <summary>
    /// Returns the live collection, not a copy, so callers can add, remove or reorder items
    /// directly. WriteItems serializes whatever it holds at save or render time.
    /// </summary>
    [Browsable(false)]
    public virtual IList<Item> Items
    {
      get
      {
        return items;
      }
    }

    [Description("Adds a new item to the items collection.")]
    public Item AddItem()
    {
      // Text and hint both stay null. WriteItems writes such an item as a bare string containing a
      // single space.
      return AddItem(null, null);
    }

    [Description("Adds a new item to the items collection.")]
    public Item AddItem(string text)
    {
      return AddItem(text, null);
    }

    /// <summary>
    /// Appends to the top level; add children through the returned item's Items.
    /// </summary>
    [Description("Adds a new item to the items collection.")]
    public Item AddItem(string text, string hint)
    {
      // The new item is appended at the end of the top-level list, so calling this repeatedly
      // keeps the items in insertion order.
      Item newItem = new Item();
      newItem.Text = text;
      newItem.Hint = hint;
      items.Add(newItem);
      return newItem;
    }

    [Description("Loads the webobjecttree state from the specified file.")]
    public virtual void LoadState(string file)
    {
      // FileShare.ReadWrite lets other handles keep the file open for reading or writing while it
      // is read.
      using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      {
        // ReadState reports every kind of failure only as false, malformed JSON included, so this
        // single message covers all of them and no inner exception is attached.
        bool succeeded = ReadState(fileStream);
        if (!succeeded)
        {
          throw new Exception("File I/O error occurred");
        }
      }
    }

    [Description("Loads the webobjecttree state from the specified stream.")]
    public virtual void LoadState(Stream stream)
    {
      // Reads from the stream's current position to its end. The stream is left open afterwards.
      bool succeeded = ReadState(stream);
      if (!succeeded)
      {
        throw new Exception("Stream I/O error occurred");
      }
    }

    [Description("Saves the webobjecttree state to the specified file.")]
    public virtual void SaveState(string file)
    {
      // FileMode.Create truncates an existing file before writing.
      using (FileStream fileStream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
      {
        // WriteState writes UTF-8 with a byte order mark at the start of the file. ReadState
        // detects the mark and skips it, so LoadState can read the file back.
        bool succeeded = WriteState(fileStream);
        if (!succeeded)
        {
          throw new Exception("File I/O error occurred");
        }
      }
    }

    [Description("Saves the webobjecttree state to the specified stream.")]
    public virtual void SaveState(Stream stream)
    {
      // Writes at the stream's current position and flushes. The stream stays open and positioned
      // after the JSON.
      bool succeeded = WriteState(stream);
      if (!succeeded)
      {
        throw new Exception("Stream I/O error occurred");
      }
    }

    /// <summary>
    /// The ID stays null and there is no form, so posted values can only be read later in OnInit,
    /// and only on a postback.
    /// </summary>
    public WebObjectTree()
      : this(null)
    {
      
    }

    public WebObjectTree(string id)
      : this(id, null)
    {
      
    }

    /// <summary>
    /// ID must be set before LoadPostedValues, because the posted field names are built from
    /// ClientID. When a form is passed in, the posted FullPath and CustomData are read at once, and
    /// OnInit reads them again later from the same form.
    /// </summary>
    public WebObjectTree(string id, NameValueCollection form)
    {
      ID = id;
      postedForm = form;
      license = new LicenseInfo();
      // These defaults match the default arguments that LoadSettings and WriteSettings pass for
      // the same keys. For example, LoaderFile starts as "loader.js", and "loader.js" is the
      // default used for that key in both places.
      studioImagePath = "";
      serverImagePath = "";
      loaderFile = "loader.js";
      loaderPrefix = "WebObjectTree";
      snippetsFile = "snippets.txt";
      coreLibrary = "webobjecttree.js";
      styleDefinitions = "webobjecttree.css";
      samplePage = "sample.htm";
      name = "WebObjectTree1";
      items = new ItemCollection();
      license.Initialize();
      if (form != null)
      {
        LoadPostedValues();
      }
    }

    /// <summary>
    /// With a prefix, the key becomes prefix_key: prefix "a" and key "Color" give "a_Color". A
    /// missing entry yields defaultValue. A stored value of a different type makes the cast throw.
    /// </summary>
    internal T GetViewStateValue<T>(string prefix, string key, T defaultValue)
    {
      // Every caller in this class passes a null prefix, so the ViewState keys are the bare
      // property names, such as "LoadingText".
      string stateKey = key;
      if (!String.IsNullOrEmpty(prefix))
      {
        stateKey = String.Format("{0}_{1}", prefix, key);
      }
      object storedValue = ViewState[stateKey];
      if (storedValue == null)
      {
        storedValue = defaultValue;
      }
      // The cast unboxes the stored object, so the type must match exactly. An int stored under a
      // key read back as short throws InvalidCastException instead of converting.
      return (T)storedValue;
    }

    internal void SetViewStateValue<T>(string prefix, string key, T value)
    {
      string stateKey = key;
      if (!String.IsNullOrEmpty(prefix))
      {
        stateKey = String.Format("{0}_{1}", prefix, key);
      }
      // Assigning the default value still stores an entry under the key. A stored default is
      // therefore read back as that value and not through the defaultValue argument.
      ViewState[stateKey] = value;
    }

    /// <summary>
    /// An empty or null URL resolves to "" rather than to the bare ServerImagePath. Otherwise the
    /// two are concatenated before resolving: "img/" + "open.png" gives "img/open.png".
    /// </summary>
    internal string ResolveImageUrl(string imageUrl)
    {
      string resolvedUrl = "";
      if (!String.IsNullOrEmpty(imageUrl))
      {
        // If ServerImagePath is null, the string concatenation treats it as empty, so only
        // imageUrl is resolved. ResolveClientUrl rewrites paths that start with "~/" relative to
        // the current request.
        resolvedUrl = ResolveClientUrl(ServerImagePath + imageUrl);
      }
      return resolvedUrl;
    }

    private bool IsDesignMode()
    {
      // Without a Page or a site this returns false. A control never added to a page, as with
      // RenderControl(), therefore renders in runtime form.
      bool designMode = false;
      if (Page != null && Page.Site != null)
      {
        designMode = Page.Site.DesignMode;
      }
      return designMode;
    }

    private bool IsPagePostBack()
    {
      // Without a Page this is false, so LoadPostedValues falls back to Request.Form only for a
      // control that sits on a page during a postback.
      bool postBack = false;
      if (Page != null)
      {
        postBack = Page.IsPostBack;
      }
      return postBack;
    }

    /// <summary>
    /// Assumes Page.Header is not null; both callers check that first. Links are matched by exact
    /// Href.
    /// </summary>
    private bool IsStyleSheetLinked(string href)
    {
      bool linked = false;
      ControlCollection headerControls = Page.Header.Controls;
      // Only direct children of the header are scanned. A matching link nested inside another
      // control, or written as literal markup, is not found, and another link is then added.
      foreach (Control headerControl in headerControls)
      {
        HtmlLink link = headerControl as HtmlLink;
        if (link != null && link.Href == href)
        {
          linked = true;
          break;
        }
      }
      return linked;
    }

    private void RegisterResetStyleSheet()
    {
      if (Page != null &&
        Page.ClientScript != null &&
        Page.Header != null &&
        Page.Header.Controls != null)
      {
        // GetType returns the runtime type. A derived class therefore looks up the resource under
        // its own namespace and in its own assembly, since GetWebResourceUrl resolves the resource
        // from the given type's assembly.
        Type controlType = GetType();
        string resourceName = String.Format("{0}.Reset.css", controlType.Namespace);
        string resourceUrl = Page.ClientScript.GetWebResourceUrl(controlType, resourceName);
        bool alreadyLinked = IsStyleSheetLinked(resourceUrl);
        if (!alreadyLinked)
        {
          HtmlLink link = new HtmlLink();
          link.Href = resourceUrl;
          link.Attributes.Add("rel", "stylesheet");
          link.Attributes.Add("type", "text/css");
          // Inserted at index 0 so the reset sheet comes before the other head links, including
          // the default sheet, which is appended at the end.
          Page.Header.Controls.AddAt(0, link);
        }
      }
    }

    private void RegisterDefaultStyleSheet()
    {
      if (Page != null &&
        Page.ClientScript != null &&
        Page.Header != null &&
        Page.Header.Controls != null)
      {
        Type controlType = GetType();
        // The default sheet is named after the full type name plus ".css", whereas the reset sheet
        // uses the namespace plus ".Reset.css". The two names differ even for the same type.
        string resourceName = String.Format("{0}.css", controlType.FullName);
        string resourceUrl = Page.ClientScript.GetWebResourceUrl(controlType, resourceName);
        bool alreadyLinked = IsStyleSheetLinked(resourceUrl);
        if (!alreadyLinked)
        {
          HtmlLink link = new HtmlLink();
          link.Href = resourceUrl;
          link.Attributes.Add("rel", "stylesheet");
          link.Attributes.Add("type", "text/css");
          Page.Header.Controls.Add(link);
        }
      }
    }

    private void RegisterClientScript()
    {
      if (Page != null &&
        Page.ClientScript != null)
      {
        Type controlType = GetType();
        string resourceName = String.Format("{0}.js", controlType.FullName);
        // The check is keyed on the type and resource name, so with several trees on one page the
        // script include and the startup call are registered only once.
        if (!Page.ClientScript.IsClientScriptIncludeRegistered(controlType, resourceName))
        {
          string resourceUrl = Page.ClientScript.GetWebResourceUrl(controlType, resourceName);
          Page.ClientScript.RegisterClientScriptInclude(controlType, resourceName, resourceUrl);
          // Passing true for addScriptTags wraps this call in a script element. The call is
          // registered under the same type and key as the include.
          string startupScript = "iwotMP();";
          ScriptManager.RegisterStartupScript(Page, controlType, resourceName, startupScript, true);
        }
      }
    }

    private void RenderLicenseNotice(ScriptWriter writer)
    {
      // Both texts are decoded at render time through Assistant.Decode. The first pair applies
      // when Assistant.kVLicenseMode is 0. The second pair applies only when that mode is not 0
      // and the license object reports the control as not licensed.
      string title = null;
      string message = null;
      if (Assistant.kVLicenseMode == 0)
      {
        title = Assistant.Decode("Fwbmvbujpo");
        message = Assistant.Decode("Nvtu!opu!cf!vtfe!jo!qspevdujpo/");
      }
      else if (!license.IsLicensed())
      {
        title = Assistant.Decode("Op!Mjdfotf");
        message = Assistant.Decode("Qmfbtf!tff!zpvs!sfhjtusbujpo!f.nbjm/");
      }
      // Both the title and the message must be set for the notice to be written.
      if (title != null && message != null)
      {
        // The title and message are written without HTML encoding, directly before the wrapper
        // div. Because they sit outside that hidden div, they stay visible.
        writer.Write("<div style=\"font-weight:bold;\">");
        writer.Write(title);
        writer.Write("</div>");
        writer.Write("<div>");
        writer.Write(message);
        writer.Write("</div>");
      }
    }

    /// <summary>
    /// Appends to targetItems; the control's own collection is cleared before it is loaded, so
    /// loading state twice does not duplicate it. A string entry becomes a leaf item. An object entry is kept
    /// only if it has an "Item" string; otherwise it is dropped together with its nested "Items".
    /// Entries of any other JSON type are ignored.
    /// </summary>
    private void LoadItems(JsonObject source, IList<Item> targetItems)
    {
      List<object> entries;
      if (source.TryGetList("Items", out entries))
      {
        // For example, the entries "A", {"Item":"B","Hint":"h","Items":["C"]} and the number 5
        // give a leaf A, an item B with hint h and one child C. The number 5 is ignored.
        foreach (object entry in entries)
        {
          Item loadedItem = new Item();
          if (entry is Dictionary<string, object>)
          {
            Dictionary<string, object> entryValues = (Dictionary<string, object>)entry;
            JsonObject entryObject = new JsonObject(entryValues);
            string text;
            if (entryObject.TryGetString("Item", out text, null))
            {
              loadedItem.Text = text;
              string hint;
              if (entryObject.TryGetString("Hint", out hint, null))
              {
                loadedItem.Hint = hint;
              }
              targetItems.Add(loadedItem);
              // The parent is added before its children are loaded into its own Items. Recursion
              // depth grows with the nesting depth of the JSON.
              LoadItems(entryObject, loadedItem.Items);
            }
          }
          else if (entry is String)
          {
            loadedItem.Text = (string)entry;
            targetItems.Add(loadedItem);
          }
        }
      }
    }

    private void LoadFont(JsonObject settings)
    {
      JsonObject fontSettings = settings.GetObject("Font");
      // Font members are applied one by one, only for keys present. A Font object that holds only
      // Bold leaves the other font settings as they were.
      if (fontSettings.Exists)
      {
        bool flag;
        if (fontSettings.TryGetBool("Bold", out flag, false))
        {
          this.Font.Bold = flag;
        }
        if (fontSettings.TryGetBool("Italic", out flag, false))
        {
          this.Font.Italic = flag;
        }
        string[] names;
        if (fontSettings.TryGetStringArray("Names", out names))
        {
          this.Font.Names = names;
        }
        if (fontSettings.TryGetBool("Overline", out flag, false))
        {
          this.Font.Overline = flag;
        }
        FontUnit size;
        if (fontSettings.TryGetFontUnit("Size", out size))
        {
          this.Font.Size = size;
        }
        if (fontSettings.TryGetBool("Strikeout", out flag, false))
        {
          this.Font.Strikeout = flag;
        }
        if (fontSettings.TryGetBool("Underline", out flag, false))
        {
          this.Font.Underline = flag;
        }
      }
    }

    /// <summary>
    /// Each setting is assigned only when its TryGet call succeeds, so keys missing from the JSON
    /// leave the current values in place. Items from ItemsCollection replace the control's items.
    /// </summary>
    private void LoadSettings(JsonObject settings)
    {
      Unit unitValue;
      BorderStyle borderStyle;
      bool flag;
      Color color;
      int intValue;
      short shortValue;
      string text;
      if (settings.TryGetString("AccessKey", out text, null))
      {
        this.AccessKey = text;
      }
      if (settings.TryGetColor("BackColor", out color))
      {
        this.BackColor = color;
      }
      if (settings.TryGetColor("BorderColor", out color))
      {
        this.BorderColor = color;
      }
      // WriteSettings stores the enum name from ToString, for example "Solid". TryGetEnum turns
      // that name back into BorderStyle.Solid.
      if (settings.TryGetEnum<BorderStyle>("BorderStyle", out borderStyle, BorderStyle.NotSet))
      {
        this.BorderStyle = borderStyle;
      }
      if (settings.TryGetUnit("BorderWidth", out unitValue))
      {
        this.BorderWidth = unitValue;
      }
      if (settings.TryGetString("ClosedIconImageUrl", out text, null))
      {
        ClosedIconImageUrl = text;
      }
      if (settings.TryGetString("CollapsedImageUrl", out text, null))
      {
        CollapsedImageUrl = text;
      }
      if (settings.TryGetString("ControlData", out text, null))
      {
        ControlData = text;
      }
      // Studio-only keys such as CoreLibrary are read here even though the client render omits
      // them. They come from JSON produced by ControlSettings or WriteState.
      if (settings.TryGetString("CoreLibrary", out text, "webobjecttree.js"))
      {
        CoreLibrary = text;
      }
      if (settings.TryGetString("CustomClassPrefix", out text, "cwot"))
      {
        CustomClassPrefix = text;
      }
      // When LoadState runs after OnInit, these values from the JSON replace the FullPath and
      // CustomData that were just read from the posted form.
      if (settings.TryGetString("CustomData", out text, null))
      {
        CustomData = text;
      }
      if (settings.TryGetString("DataRetrievalUrl", out text, null))
      {
        DataRetrievalUrl = text;
      }
      if (settings.TryGetBool("Enabled", out flag, true))
      {
        this.Enabled = flag;
      }
      if (settings.TryGetBool("EnableOutline", out flag, false))
      {
        EnableOutline = flag;
      }
      if (settings.TryGetString("ExpandedImageUrl", out text, null))
      {
        ExpandedImageUrl = text;
      }
      LoadFont(settings);
      if (settings.TryGetColor("ForeColor", out color))
      {
        this.ForeColor = color;
      }
      if (settings.TryGetString("FullPath", out text, null))
      {
        FullPath = text;
      }
      if (settings.TryGetUnit("Height", out unitValue))
      {
        this.Height = unitValue;
      }
      if (settings.TryGetString("InnerIndentImageUrl", out text, null))
      {
        InnerIndentImageUrl = text;
      }
      // This passes the ItemsCollection object; LoadItems then looks inside it for its "Items"
      // list.
      JsonObject itemsCollection = settings.GetObject("ItemsCollection");
      // Clearing happens whether or not ItemsCollection is present. A state saved with no items,
      // where WriteSettings omits that key, therefore loads as an empty tree.
      items.Clear();
      LoadItems(itemsCollection, items);
      if (settings.TryGetString("ItemIndentImageUrl", out text, null))
      {
        ItemIndentImageUrl = text;
      }
      if (settings.TryGetString("LastIndentImageUrl", out text, null))
      {
        LastIndentImageUrl = text;
      }
      if (settings.TryGetString("LeafIconImageUrl", out text, null))
      {
        LeafIconImageUrl = text;
      }
      if (settings.TryGetString("LoaderFile", out text, "loader.js"))
      {
        LoaderFile = text;
      }
      if (settings.TryGetString("LoaderPrefix", out text, "WebObjectTree"))
      {
        LoaderPrefix = text;
      }
      if (settings.TryGetString("LoadingImageUrl", out text, null))
      {
        LoadingImageUrl = text;
      }
      if (settings.TryGetString("LoadingText", out text, "Loading..."))
      {
        LoadingText = text;
      }
      if (settings.TryGetString("Name", out text, "WebObjectTree1"))
      {
        Name = text;
      }
      if (settings.TryGetString("OpenedIconImageUrl", out text, null))
      {
        OpenedIconImageUrl = text;
      }
      if (settings.TryGetInt("RetentionPeriod", out intValue))
      {
        RetentionPeriod = intValue;
      }
      if (settings.TryGetString("SamplePage", out text, "sample.htm"))
      {
        SamplePage = text;
      }
      if (settings.TryGetColor("SelectedBackColor", out color))
      {
        SelectedBackColor = color;
      }
      if (settings.TryGetColor("SelectedForeColor", out color))
      {
        SelectedForeColor = color;
      }
      if (settings.TryGetBool("SelectInitialItem", out flag, true))
      {
        SelectInitialItem = flag;
      }
      if (settings.TryGetString("ServerImagePath", out text, null))
      {
        ServerImagePath = text;
      }
      if (settings.TryGetBool("ShowItemExpanders", out flag, true))
      {
        ShowItemExpanders = flag;
      }
      if (settings.TryGetBool("ShowItemIcons", out flag, true))
      {
        ShowItemIcons = flag;
      }
      if (settings.TryGetBool("ShowIndentImages", out flag, true))
      {
        ShowIndentImages = flag;
      }
      if (settings.TryGetString("SnippetsFile", out text, "snippets.txt"))
      {
        SnippetsFile = text;
      }
      if (settings.TryGetString("SpacerImageUrl", out text, null))
      {
        SpacerImageUrl = text;
      }
      if (settings.TryGetString("StudioImagePath", out text, null))
      {
        StudioImagePath = text;
      }
      if (settings.TryGetString("StyleDefinitions", out text, "webobjecttree.css"))
      {
        StyleDefinitions = text;
      }
      // TabIndex is a short here because WebControl.TabIndex is a short. WriteSettings writes it
      // with WriteShort.
      if (settings.TryGetShort("TabIndex", out shortValue))
      {
        this.TabIndex = shortValue;
      }
      if (settings.TryGetString("ToolTip", out text, null))
      {
        ToolTip = text;
      }
      if (settings.TryGetUnit("Width", out unitValue))
      {
        this.Width = unitValue;
      }
    }

    /// <summary>
    /// Mirrors LoadItems. An item with neither a hint nor children is written as a bare string.
    /// Otherwise it is written as an object with "Item", "Hint" and a nested "Items" array. Null
    /// entries are skipped, so they do not survive a save and load.
    /// </summary>
    private void WriteItems(JsonWriter writer, IList<Item> sourceItems)
    {
      writer.BeginArray("Items");
      foreach (Item sourceItem in sourceItems)
      {
        if (sourceItem != null)
        {
          string text = sourceItem.Text;
          // A null text is written as a single space, so the item is not lost on reload; it comes
          // back as " " rather than null.
          if (text == null)
          {
            text = " ";
          }
          string hint = sourceItem.Hint;
          IList<Item> childItems = sourceItem.Items;
          bool hasChildren = childItems.Count > 0;
          // For example, an item "A" with no hint and no children becomes the string "A". An item
          // "B" with hint "h" becomes an object with Item "B" and Hint "h". An item with children
          // but a null hint is also written as an object, with null passed for Hint.
          if (hint != null || hasChildren)
          {
            JsonWriter itemWriter = writer.CreateChild();
            itemWriter.WriteString("Item", text, null);
            itemWriter.WriteString("Hint", hint, null);
            if (hasChildren)
            {
              // The child writer receives its own "Items" array. That is the nested list LoadItems
              // later finds with TryGetList when it recurses.
              WriteItems(itemWriter, childItems);
            }
            writer.AddArrayObject(itemWriter);
          }
          else
          {
            writer.AddArrayString(text);
          }
        }
      }
      writer.EndArray();
    }

    private void WriteFont(JsonWriter writer)
    {
      JsonWriter fontWriter = writer.CreateChild();
      fontWriter.WriteBool("Bold", this.Font.Bold, false);
      fontWriter.WriteBool("Italic", this.Font.Italic, false);
      // Names are stored as one comma-joined string. For example, {"Arial","Verdana"} is written
      // as "Arial,Verdana". LoadFont reads them back through TryGetStringArray.
      fontWriter.WriteString("Names", String.Join(",", this.Font.Names), null);
      fontWriter.WriteBool("Overline", this.Font.Overline, false);
      fontWriter.WriteFontUnit("Size", this.Font.Size);
      fontWriter.WriteBool("Strikeout", this.Font.Strikeout, false);
      fontWriter.WriteBool("Underline", this.Font.Underline, false);
      // Unlike ItemsCollection, the Font object is written every time. With no names set,
      // String.Join produces an empty string for Names.
      writer.WriteObject("Font", fontWriter);
    }

    /// <summary>
    /// Callers choose the sections. ControlSettings omits ControlData and resolved URLs. WriteState
    /// omits resolved URLs. The client render (RenderSettings) omits the studio-only keys but adds
    /// the Resolved* URLs. Keep LoadSettings in step when adding a key here.
    /// </summary>
    private void WriteSettings(JsonWriter writer, bool includeControlData, bool includeResolvedUrls, bool includeStudioSettings)
    {
      writer.WriteString("AccessKey", this.AccessKey, null);
      writer.WriteColor("BackColor", this.BackColor);
      writer.WriteColor("BorderColor", this.BorderColor);
      // Written as the enum's name, for example BorderStyle.Dashed becomes "Dashed", with "NotSet"
      // passed as the default.
      writer.WriteString("BorderStyle", this.BorderStyle.ToString(), "NotSet");
      writer.WriteUnit("BorderWidth", this.BorderWidth);
      writer.WriteString("ClosedIconImageUrl", ClosedIconImageUrl, null);
      writer.WriteString("CollapsedImageUrl", CollapsedImageUrl, null);
      if (includeControlData)
      {
        writer.WriteString("ControlData", ControlData, null);
      }
      if (includeStudioSettings)
      {
        writer.WriteString("CoreLibrary", CoreLibrary, "webobjecttree.js");
      }
      writer.WriteString("CustomClassPrefix", CustomClassPrefix, "cwot");
      writer.WriteString("CustomData", customData, null);
      writer.WriteString("DataRetrievalUrl", DataRetrievalUrl, null);
      writer.WriteBool("Enabled", Enabled, true);
      writer.WriteBool("EnableOutline", EnableOutline, false);
      writer.WriteString("ExpandedImageUrl", ExpandedImageUrl, null);
      WriteFont(writer);
      writer.WriteColor("ForeColor", this.ForeColor);
      // Uses the backing field, not the virtual FullPath property, as it does for customData
      // above.
      writer.WriteString("FullPath", fullPath, null);
      writer.WriteUnit("Height", this.Height);
      writer.WriteString("InnerIndentImageUrl", InnerIndentImageUrl, null);
      // ItemsCollection is omitted entirely when there are no items. LoadItems then finds no
      // "Items" list and adds nothing.
      if (items.Count > 0)
      {
        JsonWriter itemsWriter = writer.CreateChild();
        WriteItems(itemsWriter, items);
        writer.WriteObject("ItemsCollection", itemsWriter);
      }
      writer.WriteString("ItemIndentImageUrl", ItemIndentImageUrl, null);
      writer.WriteString("LastIndentImageUrl", LastIndentImageUrl, null);
      writer.WriteString("LeafIconImageUrl", LeafIconImageUrl, null);
      if (includeStudioSettings)
      {
        writer.WriteString("LoaderFile", LoaderFile, "loader.js");
        writer.WriteString("LoaderPrefix", LoaderPrefix, "WebObjectTree");
      }
      writer.WriteString("LoadingImageUrl", LoadingImageUrl, null);
      writer.WriteString("LoadingText", LoadingText, "Loading...");
      if (includeStudioSettings)
      {
        writer.WriteString("Name", Name, "WebObjectTree1");
      }
      writer.WriteString("OpenedIconImageUrl", OpenedIconImageUrl, null);
      // Only these Resolved* values are turned into client URLs. Image URLs get ServerImagePath as
      // a prefix, but DataRetrievalUrl is resolved on its own, without that prefix.
      if (includeResolvedUrls)
      {
        writer.WriteString("ResolvedClosedIconImageUrl", ResolveImageUrl(ClosedIconImageUrl), null);
        writer.WriteString("ResolvedCollapsedImageUrl", ResolveImageUrl(CollapsedImageUrl), null);
        writer.WriteString("ResolvedDataRetrievalUrl", ResolveClientUrl(DataRetrievalUrl), null);
        writer.WriteString("ResolvedInnerIndentImageUrl", ResolveImageUrl(InnerIndentImageUrl), null);
        writer.WriteString("ResolvedItemIndentImageUrl", ResolveImageUrl(ItemIndentImageUrl), null);
        writer.WriteString("ResolvedExpandedImageUrl", ResolveImageUrl(ExpandedImageUrl), null);
        writer.WriteString("ResolvedLastIndentImageUrl", ResolveImageUrl(LastIndentImageUrl), null);
        writer.WriteString("ResolvedLeafIconImageUrl", ResolveImageUrl(LeafIconImageUrl), null);
        writer.WriteString("ResolvedLoadingImageUrl", ResolveImageUrl(LoadingImageUrl), null);
        writer.WriteString("ResolvedOpenedIconImageUrl", ResolveImageUrl(OpenedIconImageUrl), null);
        writer.WriteString("ResolvedSpacerImageUrl", ResolveImageUrl(SpacerImageUrl), null);
      }
      writer.WriteInt("RetentionPeriod", RetentionPeriod, 0);
      if (includeStudioSettings)
      {
        writer.WriteString("SamplePage", SamplePage, "sample.htm");
      }
      writer.WriteColor("SelectedBackColor", SelectedBackColor);
      writer.WriteColor("SelectedForeColor", SelectedForeColor);
      writer.WriteBool("SelectInitialItem", SelectInitialItem, true);
      // Written whatever the flags say. The client therefore receives the raw prefix as well as
      // the Resolved* URLs that already include it.
      writer.WriteString("ServerImagePath", ServerImagePath, null);
      writer.WriteBool("ShowItemExpanders", ShowItemExpanders, true);
      writer.WriteBool("ShowItemIcons", ShowItemIcons, true);
      writer.WriteBool("ShowIndentImages", ShowIndentImages, true);
      writer.WriteString("SpacerImageUrl", SpacerImageUrl, null);
      if (includeStudioSettings)
      {
        writer.WriteString("SnippetsFile", SnippetsFile, "snippets.txt");
      }
      writer.WriteString("StudioImagePath", StudioImagePath, null);
      if (includeStudioSettings)
      {
        writer.WriteString("StyleDefinitions", StyleDefinitions, "webobjecttree.css");
      }
      // Written without a default argument, so TabIndex has no default to compare against here,
      // unlike most keys.
      writer.WriteShort("TabIndex", this.TabIndex);
      writer.WriteString("ToolTip", ToolTip, null);
      writer.WriteUnit("Width", Width);
    }

    /// <summary>
    /// All exceptions (I/O, parse, or a failure inside LoadSettings) are swallowed and reported
    /// only as false. Settings applied before the failure stay applied, so a failed load can leave
    /// the control partly updated. The StreamReader is not disposed, so the caller's stream is left
    /// open.
    /// </summary>
    private bool ReadState(Stream stream)
    {
      bool succeeded = false;
      try
      {
        // Passing true makes the reader detect and skip a byte order mark, such as the one
        // WriteState writes. Without a mark it decodes the text as UTF-8.
        StreamReader reader = new StreamReader(stream, true);
        string json = reader.ReadToEnd();
        // The parsed root must be an object. Its keys are the ones WriteSettings writes, and
        // LoadSettings looks up each one by name.
        Dictionary<string, object> values = JsonParser.Parse(json);
        JsonObject settings = new JsonObject(values);
        LoadSettings(settings);
        succeeded = true;
      }
      catch
      {
      }
      return succeeded;
    }

    /// <summary>
    /// Errors are swallowed here and reported only as false, which the public SaveState overloads
    /// turn into a generic Exception. The StreamWriter is flushed but never disposed, so the
    /// caller's stream stays open and usable afterwards. Indentation is 1 unless UserData was set
    /// to "flatten", in which case the output is written at level 0.
    /// </summary>
    private bool WriteState(Stream stream)
    {
      bool succeeded = false;
      try
      {
        // Encoding.UTF8 carries a byte order mark. StreamWriter writes it unless the stream is
        // seekable and already past its start, so saving at the beginning of a file produces the
        // mark.
        StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);
        JsonWriter settingsWriter = new JsonWriter(flattenOutput ? 0 : 1);
        // ControlData and the studio-only keys are included, but the Resolved* URLs are not. A
        // saved state therefore stays independent of the current request's paths.
        WriteSettings(settingsWriter, true, false, true);
        string json = settingsWriter.ToJson();
        writer.Write(json);
        writer.Flush();
        succeeded = true;
      }
      catch
      {
      }
      return succeeded;
    }

    /// <summary>
    /// An explicitly supplied form takes priority. Otherwise Request.Form is used, but only on a
    /// postback. The field names are ClientID + "_FullPath" and ClientID + "_CustomData"; for a
    /// ClientID of "tree1" these are "tree1_FullPath" and "tree1_CustomData". The posted values are
    /// HTML-decoded. A field that is absent leaves the current value unchanged.
    /// </summary>
    private void LoadPostedValues()
    {
      NameValueCollection form = postedForm;
      if (form == null)
      {
        bool postBack = IsPagePostBack();
        // Page.Request is only reached when IsPagePostBack returned true, which already requires a
        // Page.
        if (postBack && Page.Request != null)
        {
          form = Page.Request.Form;
        }
      }
      if (form != null)
      {
        // ClientID is evaluated when this runs. Field names read in the constructor and field
        // names read in OnInit can differ if the control's naming container changes in between.
        string fieldName = String.Format("{0}_{1}", this.ClientID, "FullPath");
        string postedFullPath = form[fieldName];
        if (postedFullPath != null)
        {
          // HTML decoding turns a posted "a &amp; b" into "a & b". This undoes the encoding that
          // RenderSettings applied to the JSON.
          fullPath = HttpUtility.HtmlDecode(postedFullPath);
        }
        fieldName = String.Format("{0}_{1}", this.ClientID, "CustomData");
        string postedCustomData = form[fieldName];
        if (postedCustomData != null)
        {
          customData = HttpUtility.HtmlDecode(postedCustomData);
        }
      }
    }

    /// <summary>
    /// On a postback this picks up the client's FullPath and CustomData before later stages read
    /// them.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
      base.OnInit(e);
      // This runs after base.OnInit, so handlers of the control's Init event still see the values
      // from before the posted ones are read.
      LoadPostedValues();
    }

    /// <summary>
    /// The script is registered on every PreRender; each style sheet only when its flag is set.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
      base.OnPreRender(e);
      // Registration follows base.OnPreRender. PreRender handlers that change
      // RenderResetStyleSheet or RenderDefaultStyleSheet therefore still take effect.
      RegisterClientScript();
      if (RenderResetStyleSheet)
      {
        RegisterResetStyleSheet();
      }
      if (RenderDefaultStyleSheet)
      {
        RegisterDefaultStyleSheet();
      }
    }

    /// <summary>
    /// Writes the about text and any notice, then opens the wrapper div whose id is ClientID.
    /// Outside design mode the div is rendered with display:none.
    /// </summary>
    private void RenderOpening(ScriptWriter writer)
    {
      writer.Write("\r\n");
      // The about text is written unencoded and ahead of everything else in the control's markup.
      string aboutText = license.GetAboutText(true);
      writer.Write(aboutText);
      writer.Write("\r\n");

      bool designMode = IsDesignMode();
      if (!designMode)
      {
        RenderLicenseNotice(writer);
      }

      writer.Write("<div");
      writer.Write(" class=\"cwotReset\"");
      writer.Write(" data-iwotaa=\"true\"");
      if (!designMode)
      {
        // The settings JSON becomes the text content of this div, so hiding it keeps the raw JSON
        // from being displayed in the page.
        writer.Write(" style=\"display:none;\"");
      }
      writer.Write(" id=\"");
      // ClientID is written unencoded as the id. It is the same value used to build the posted
      // field names in LoadPostedValues.
      writer.Write(this.ClientID);
      writer.Write("\">");
    }

    /// <summary>
    /// The base tag is emitted only in design mode. At runtime the wrapper div written by
    /// RenderOpening is the only outer element.
    /// </summary>
    public override void RenderBeginTag(HtmlTextWriter output)
    {
      // This writer wraps the page's output, so the opening markup is written into the normal
      // render stream before the base tag.
      ScriptWriter buffer = new ScriptWriter(output, null);
      RenderOpening(buffer);
      bool designMode = IsDesignMode();
      if (designMode)
      {
        base.RenderBeginTag(output);
      }
    }

    /// <summary>
    /// The JSON is HTML-encoded because it is written as the text content of the wrapper div.
    /// </summary>
    private void RenderSettings(ScriptWriter writer)
    {
      JsonWriter settingsWriter = new JsonWriter(0);
      // ControlData and the Resolved* URLs are included, but the studio-only keys are not. Level 0
      // indentation is used regardless of flattenOutput.
      WriteSettings(settingsWriter, true, true, false);
      string settingsJson = settingsWriter.ToJson();
      // For example, a "<b>" inside a value becomes "&lt;b&gt;", and double quotes become
      // "&quot;". The JSON therefore cannot close the div or inject markup.
      settingsJson = HttpUtility.HtmlEncode(settingsJson);
      writer.Write(settingsJson);
    }

    /// <summary>
    /// In design mode a design view is drawn instead of the settings JSON.
    /// </summary>
    protected override void RenderContents(HtmlTextWriter output)
    {
      bool designMode = IsDesignMode();
      if (designMode)
      {
        Assistant.RenderDesignPlaceholder(this, output);
        return;
      }
      // The same path that RenderControl() uses, here writing into the page output instead of an
      // in-memory buffer.
      ScriptWriter buffer = new ScriptWriter(output, null);
      RenderSettings(buffer);
    }

    private void RenderClosing(ScriptWriter writer)
    {
      writer.Write("</div>");
      writer.Write("\r\n");
      // An HTML comment that marks the end of the control's markup in the page source.
      writer.Write("<!-- End WebObjectTree -->");
      writer.Write("\r\n");
    }

    /// <summary>
    /// In design mode the base end tag is written first, so it closes inside the wrapper div that
    /// RenderClosing then closes.
    /// </summary>
    public override void RenderEndTag(HtmlTextWriter output)
    {
      bool designMode = IsDesignMode();
      if (designMode)
      {
        base.RenderEndTag(output);
      }
      // Runs in both modes, so the wrapper div opened by RenderOpening is always closed.
      ScriptWriter buffer = new ScriptWriter(output, null);
      RenderClosing(buffer);
    }

    /// <summary>
    /// Produces the same markup as a normal runtime render into a string, using a buffer with no
    /// underlying writer.
    /// </summary>
    [Description("Renders the required code for this control instance.")]
    public string RenderControl()
    {
      ScriptWriter buffer = new ScriptWriter(null, null);
      // OnPreRender is not involved here, so no script include, startup call or style sheet link
      // is registered. The caller must supply those for the string to work on its own.
      RenderOpening(buffer);
      RenderSettings(buffer);
      RenderClosing(buffer);
      return buffer.GetText();
    }

    /// <summary>
    /// Runs only outside design mode and only when a DataSource or DataSourceID is set. When data
    /// is found, it replaces any ControlData set earlier.
    /// </summary>
    protected override void PerformDataBinding()
    {
      bool designMode = IsDesignMode();
      if (!designMode)
      {
        if (DataSource != null ||
          IsBoundUsingDataSourceID)
        {
          // The empty view path asks the data source for its root-level view. If that view is
          // null, ControlData keeps its current value.
          HierarchicalDataSourceView dataView = GetData("");
          if (dataView != null)
          {
            ControlData = HierarchyConverter.ToControlData(dataView);
          }
        }
      }
    }

    [Description("Extracts the key portion(s) of a string that contains key/value pair(s).")]
    public static string ExtractKeys(string sourcePath)
    {
      // Passes 0 to select the key parts. ExtractValues passes 1 to the same helper to select the
      // value parts.
      return TreeBuilder.ReturnKeyValueParam(sourcePath, 0);
    }

    [Description("Extracts the value portion(s) of a string that contains key/value pair(s).")]
    public static string ExtractValues(string sourcePath)
    {
      return TreeBuilder.ReturnKeyValueParam(sourcePath, 1);
    }

    [Description("Appends a new key/value pair to the end of the path string.")]
    public static string AppendKeyValue(string sourcePath, string keyString, string valueString)
    {
      // The arguments are passed through unchanged. The result is the new path string, and
      // sourcePath itself is not modified.
      return TreeBuilder.BuildKeyValueKeyPath(sourcePath, keyString, valueString);
    }
  }
}
