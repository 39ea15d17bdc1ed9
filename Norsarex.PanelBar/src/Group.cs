/*
 * Holds one panel-bar group: its caption, button image, click script, expanded flag, identifier,
 * caption css class, html placed around its items, user data and an Items collection. These fields
 * move along three paths. readFromStream and writeToStream pass them through a versioned binary
 * record using Ox2C5 helpers, setProperty fills them from name/value text pairs, and writeToXml
 * emits them as attributes. The public string setters pass values through Ox2C5.SpaceToEmpty, but
 * readFromStream writes the fields directly. getInvocation joins the click script with any script
 * stored by SubscribeEvent.
 */
using System;
using System.Web.UI;
using System.IO;
using System.Text;
using System.Xml;
using System.ComponentModel;

namespace Norsarex.PanelBar {
	// ===================================
	// Group class
	// ===================================	
	public class Group : IParserAccessor {
		/// <summary>
		/// Set only by MarkChanges and read only by HasChanges; nothing in this class clears it, so
		/// once true it stays true for the object's life.
		/// </summary>
		private bool varHasChanges = false;
		/// <summary>
		/// Script stored by SubscribeEvent and appended by getInvocation after the click script;
		/// null means none has been subscribed.
		/// </summary>
		private string varSubscribeEvent = null;
	
		internal bool HasChanges () { return varHasChanges; }
		internal void MarkChanges () { varHasChanges = true; }		
		internal void SubscribeEvent (string script) { varSubscribeEvent = script; }
	
		/// <summary>
		/// Returns the caption with newline, carriage return and tab turned into backslash-n,
		/// backslash-r and backslash-t, and with each quote mark and backslash preceded by a
		/// backslash; other characters are copied. For example, A, a line break, then B comes back
		/// as the four characters A \ n B. A null caption gives null.
		/// </summary>
		internal string getCaptionWithEscapes()
		{
			if (caption == null)
				return null;		
			StringBuilder sb = new StringBuilder("");
			for (int i = 0, n=caption.Length; i < n ; i++)
			{
				char c = caption[i];
				switch (c)
				{
					case '\n':
						sb.Append('\\');
						sb.Append('n');
						break;
					case '\r':
						sb.Append('\\');
						sb.Append('r');
						break;
					case '\t':
						sb.Append('\\');
						sb.Append('t');
						break;
					case '"':
						sb.Append('\\');
						sb.Append('"');
						break;
					case '\'':
						sb.Append('\\');
						sb.Append('\'');
						break;
					// The backslash is doubled as well, or an existing backslash followed by a
					// letter would read as a new escape sequence.
					case '\\':
						sb.Append('\\');
						sb.Append('\\');
						break;
					default:
						sb.Append(c);
						break;
				}
			}
			return sb.ToString();		
		}
		
		/// <summary>
		/// Reads one group record. Any short read or unknown object id returns false and may leave
		/// some fields already overwritten. Older records are told apart by the header's build number: a
		/// field missing from the older format is reset to its default instead of being read.
		/// </summary>
		internal bool readFromStream(System.IO.Stream stm)
		{
			uint	ObjID = 0;
			ushort	majorVersion = 0, minorVersion = 0, buildNumber = 0;
			bool	HasData;
			
			HasData = Ox2C5.ReadHeader(stm, ref ObjID, ref majorVersion, ref minorVersion, ref buildNumber);
			if (!HasData)
				return false;
			
			// Only these six object ids are accepted, and writeToStream emits the last of them. An
			// unknown id returns false before any field is touched, unlike a short read further
			// on.
			if (ObjID != 315264074 &&
				ObjID != 315526218 &&
				ObjID != 316050506 &&
				ObjID != 316378186 &&
				ObjID != 317164618 &&
				ObjID != 315657290)
				return false;
				
			HasData = Ox2C5.ReadString(stm, ref caption);
			if (!HasData)
				return false;
			// Below build 49 the record has no button image field.
			if (buildNumber < 49)
			{
				buttonImage = null;
			}
			else
			{
				// Builds 49 to 70 carry a number and a string ahead of the button image that no
				// property keeps; they are read and dropped so the stream stays aligned.
				if (buildNumber < 71) {
					int iGarbage = 0;
					HasData = Ox2C5.ReadInt32(stm, ref iGarbage);
					if (!HasData)
						return false;
					string sGarbage = "";
					HasData = Ox2C5.ReadString(stm, ref sGarbage);
					if (!HasData)
						return false;
				}
				// Trace for a build 60 record: caption, the dropped number and string, then the
				// button image. A build 48 record holds only the caption, and every later field is
				// reset by the branches below.
				HasData = Ox2C5.ReadString(stm, ref buttonImage);
				if (!HasData)
					return false;
			}
			// The click script exists from build 54; older records get null, so getInvocation
			// falls back to the subscribed script or null.
			if (buildNumber < 54)
			{
				onClick = null;
			}
			else
			{
				HasData = Ox2C5.ReadString(stm, ref onClick);
				if (!HasData)
					return false;
			}
			// Expanded only exists from build 68; older records load collapsed.
			if (buildNumber < 68)
			{
				expanded = false;
			}
			else
			{
				HasData = Ox2C5.ReadInt16Boolean(stm, ref expanded);
				if (!HasData)
					return false;
			}
			// The identifier, css class, html and user data fields only exist from build 71, and
			// must be read in this exact order.
			if (buildNumber < 71)
			{
				identifier = null;
				captionCssClass = null;
				htmlAboveItems = null;
				htmlBelowItems = null;
				userData = null;
			}
			else
			{
				HasData = Ox2C5.ReadString(stm, ref identifier);
				if (!HasData)
					return false;
				HasData = Ox2C5.ReadString(stm, ref captionCssClass);
				if (!HasData)
					return false;
				HasData = Ox2C5.ReadString(stm, ref htmlAboveItems);
				if (!HasData)
					return false;
				HasData = Ox2C5.ReadString(stm, ref htmlBelowItems);
				if (!HasData)
					return false;
				// Read into a local so that an empty stored string becomes null; a non-empty one
				// becomes the string value of UserData.
				string udString = null;
				HasData = Ox2C5.ReadString(stm, ref udString);
				if (!HasData)
					return false;
				if (udString == null || udString.Length == 0)
				{
					userData = null;
				}
				else
				{
					userData = udString;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Always writes the newest layout, so the field order here must match the build 71 and up
		/// branch of readFromStream.
		/// </summary>
		internal bool writeToStream(System.IO.Stream stm)
		{
			// A failure at any step returns false at once, with the fields before it already
			// written to the stream.
			bool Success = Ox2C5.WriteHeader(stm, 315657290, Ox2C5.MajorVersion, 0);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, caption);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, buttonImage);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, onClick);
			if (!Success)
				return false;
			Success = Ox2C5.WriteInt16Boolean(stm, expanded);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, identifier);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, captionCssClass);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, htmlAboveItems);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, htmlBelowItems);
			if (!Success)
				return false;
			// Only non-empty string user data is persisted; null, an empty string or any
			// non-string object is written as a null string and reads back as null.
			string udString = null;
			if (userData is string && userData.ToString().Length>0)
			{
				udString = userData.ToString();
			}
			Success = Ox2C5.WriteString(stm, udString);
			if (!Success)
				return false;
			return true;
		}
		
		/// <summary>
		/// Assigns one property by name through its public setter. The first-letter switch only
		/// narrows the candidates, and the name must then match exactly, except ID, which matches
		/// in any letter case. A null name or value, or any unmatched name, leaves the group
		/// unchanged.
		/// </summary>
		internal void setProperty (string Property, string Value)
		{
	      if (Property == null || Value == null) return;
    	  switch (Char.ToUpper (Property [0])) {
    	    case 'B':
	          if (Property == "ButtonImage") {
	            ButtonImage = Value;
	            break;
	          } else {
	            break;
	          }
    	    case 'C':
	          if (Property == "Caption") {
	            Caption = Value;
	            break;
	          } else if (Property == "CaptionCssClass") {
	            CaptionCssClass = Value;
	            break;
	          } else {
	            break;
	          }
    	    case 'E':
	          if (Property == "Expanded") {
	            // Convert.ToBoolean accepts true or false in any letter case; any other text
	            // throws a FormatException out of setProperty.
	            Expanded = Convert.ToBoolean (Value);
	            break;
	          } else {
	            break;
	          }
    	    case 'H':
    	      if (Property == "HtmlAboveItems") {
    	        HtmlAboveItems = Value;
    	        break;
    	      } else if (Property == "HtmlBelowItems") {
    	        HtmlBelowItems = Value;
    	        break;
    	      } else {
	            break;
	          }
    	    case 'I':
	          if (Property.ToUpper () == "ID") {
	            ID = Value;
	            break;
	          } else {
	            break;
	          }
    	    case 'O':
    	      if (Property == "OnClick") {
    	        OnClick = Value;
    	        break;
    	      } else {
	            break;
	          }
    	    case 'U':
	          if (Property == "UserDataString") {
	            UserDataString = Value;
	            break;
	          } else {
	            break;
	          }
    	    case 'D':
    	    case 'F':
    	    case 'G':
    	    default:
    	      break;
    	  }
		}		
	
		/// <summary>
		/// Writes the group's own fields as attributes in alphabetical order, each with an empty or
		/// false default handed to the helper, and returns false at the first failed write. Child
		/// items are not written here.
		/// </summary>
		internal bool writeToXml(XmlTextWriter XmlOut, string tag)
		{
			bool success;
			success = Ox2C5.WriteStringAttribute(XmlOut, buttonImage, "ButtonImage", "");
			if (!success)
				return false;
			success = Ox2C5.WriteStringAttribute(XmlOut, caption, "Caption", "");
			if (!success)
				return false;
			success = Ox2C5.WriteStringAttribute(XmlOut, captionCssClass, "CaptionCssClass", "");
			if (!success)
				return false;
			success = Ox2C5.WriteBooleanAttribute(XmlOut, expanded, "Expanded", false);
			if (!success)
				return false;
			success = Ox2C5.WriteStringAttribute(XmlOut, htmlAboveItems, "HtmlAboveItems", "");
			if (!success)
				return false;
			success = Ox2C5.WriteStringAttribute(XmlOut, htmlBelowItems, "HtmlBelowItems", "");
			if (!success)
				return false;
			success = Ox2C5.WriteStringAttribute(XmlOut, identifier, "ID", "");
			if (!success)
				return false;
			success = Ox2C5.WriteStringAttribute(XmlOut, onClick, "OnClick", "");
			if (!success)
				return false;
			// A non-empty tag adds runat="server"; the tag text itself is not written.
			if (!Ox2C5.IsNullOrEmpty (tag)) {
				success = Ox2C5.WriteStringAttribute(XmlOut, "server", "runat", "");
				if (!success)
					return false;
			}
			if (userData is string && userData.ToString().Length>0)
			{
				success = Ox2C5.WriteStringAttribute(XmlOut, userData.ToString(), "UserDataString", "");
				if (!success)
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Example: click script a() with subscribed script b() gives a();b();return false, and
		/// with no click script it gives b();return false. With nothing subscribed, the click
		/// script is returned as it is, possibly null.
		/// </summary>
		internal string getInvocation () {
		  /* if the control has a user-supplied onclick event handler and a server-side event handler, */
		  /* then the user event happens first (within the invocation), followed by the server event  */
		  if (varSubscribeEvent != null) {
		    if (onClick != null) {
		      return onClick + ";" + varSubscribeEvent + ";return false";
		    } else {
		      return varSubscribeEvent + ";return false";
		    }
		  } else {
		    return onClick;
		  }
		}		
		
		// === PUBLIC METHODS ===

		public Group()
		{
			// The items collection is created here and never reassigned in this class, so Items
			// does not return null.
			varHasChanges = false;
			varSubscribeEvent = null;
			items = new Items ();
			expanded = false;
		}

		/// <summary>
		/// Called for each child parsed from markup. Item objects are appended in parse order, and
		/// any other object, such as literal text, is dropped.
		/// </summary>
		[DescriptionAttribute("Inserts an object into the items collection.")]
		public virtual void AddParsedSubObject(object obj)
		{
			if (obj is Item)
			{
				items.AddItem((Item)obj);
			}
		}
		
		// === PUBLIC PROPERTIES ===

		[BrowsableAttribute(false)]
		[DescriptionAttribute("Returns/sets the user data of the group object.")]
		public virtual object UserData
		{
			get { return userData; }
			set { userData = value; }
		}
		
		[BrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual string UserDataString
		{
			// Write-only counterpart of UserData for markup and setProperty; a value that
			// SpaceToEmpty leaves null or empty clears the user data instead of storing it.
			set {
				string val = Ox2C5.SpaceToEmpty (value);
				if (val==null || val.Length==0)
					userData = null;
				else
					userData = val;
			}
		}
		
		[DescriptionAttribute("Returns the items collection object.")]
		public virtual Items Items
		{
			get { return items; }
		}

		[CategoryAttribute("Appearance"), DescriptionAttribute("Returns/sets the caption text of the group object."), DefaultValueAttribute("")]
		public virtual string Caption
		{
			get { return caption; }
			// Getters return the raw field, which can still be null after the constructor or after
			// readFromStream loads an older record.
			set { caption = Ox2C5.SpaceToEmpty (value); }
		}

		[CategoryAttribute("Appearance"), DescriptionAttribute("Returns/sets the button image for the group object."), DefaultValueAttribute("")]
		public virtual string ButtonImage
		{
			get { return buttonImage; }
			set { buttonImage = Ox2C5.SpaceToEmpty (value); }
		}
		
		[CategoryAttribute("Browser"), DescriptionAttribute("Returns/sets the on-click action for the group object."), DefaultValueAttribute("")]
		public virtual string OnClick
		{
			get { return onClick; }
			set { onClick = Ox2C5.SpaceToEmpty (value); }
		}
		
		[CategoryAttribute("Appearance"), DescriptionAttribute("Returns/sets the expanded state of the group object."), DefaultValueAttribute(false)]
		public virtual bool Expanded
		{
			get { return expanded; }
			set { expanded = value; }
		}

		[CategoryAttribute("Misc"), DescriptionAttribute("Returns/sets the identifier for the group object."), DefaultValueAttribute("")]
		public virtual string ID
		{
			get { return identifier; }
			set { identifier = Ox2C5.SpaceToEmpty (value); }
		}

		[CategoryAttribute("Appearance"), DescriptionAttribute("Returns/sets the css class of the group caption."), DefaultValueAttribute("")]
		public virtual string CaptionCssClass
		{
			get { return captionCssClass; }
			set { captionCssClass = Ox2C5.SpaceToEmpty (value); }
		}
		
		[CategoryAttribute("Appearance"), DescriptionAttribute("Returns/sets the html inserted above the item objects."), DefaultValueAttribute("")]
		public virtual string HtmlAboveItems
		{
			get { return htmlAboveItems; }
			set { htmlAboveItems = Ox2C5.SpaceToEmpty (value); }
		}
		
		[CategoryAttribute("Appearance"), DescriptionAttribute("Returns/sets the html inserted below the item objects."), DefaultValueAttribute("")]
		public virtual string HtmlBelowItems
		{
			get { return htmlBelowItems; }
			set { htmlBelowItems = Ox2C5.SpaceToEmpty (value); }
		}
		
		[BrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual string Name
		{
			// Name is not part of the binary record, the XML attributes or setProperty.
			get { return name; }
			set { name = Ox2C5.SpaceToEmpty (value); }
		}
		
		// === PRIVATE DATA ===

		object userData;
		Items items;
		string caption, buttonImage;
		string onClick;
		bool expanded;
		string identifier, captionCssClass, htmlAboveItems, htmlBelowItems, name;
	}
}
