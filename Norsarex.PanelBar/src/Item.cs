/*
 * Holds one panel-bar item: caption, link URL and target, icon image and alt text, click script,
 * identifier, caption css class and user data. The fields pass through a versioned binary record
 * in readFromStream and writeToStream using Ox2C5 helpers, are assigned from name/value pairs in
 * setProperty, and are emitted as XML attributes by writeToXml. The public string setters route
 * values through Ox2C5.SpaceToEmpty, while readFromStream fills the fields directly. getInvocation
 * joins the click script with any script stored by SubscribeEvent.
 */
using System;
using System.Web.UI;
using System.IO;
using System.Xml;
using System.ComponentModel;

namespace Norsarex.PanelBar {
	// ===================================
	// Item class
	// ===================================	
	public class Item
	{
		/// <summary>
		/// Set only by MarkChanges and never cleared in this class; HasChanges reports it.
		/// </summary>
		private bool varHasChanges = false;
		/// <summary>
		/// Script stored by SubscribeEvent and placed after the click script by getInvocation; null
		/// when nothing is subscribed.
		/// </summary>
		private string varSubscribeEvent = null;
	
		internal bool HasChanges () { return varHasChanges; }
		internal void MarkChanges () { varHasChanges = true; }		
		internal void SubscribeEvent (string script) { varSubscribeEvent = script; }
	
		/// <summary>
		/// Reads one item record. Any short read or unknown id returns false, possibly with some
		/// fields already overwritten. Caption, URL, target, icon image and alt text exist in every
		/// format; later fields depend on the header's build number.
		/// </summary>
		internal bool readFromStream(System.IO.Stream stm)
		{
			uint	ObjID = 0;
			ushort	majorVersion = 0, minorVersion = 0, buildNumber = 0;
			bool	HasData;
			
			HasData = Ox2C5.ReadHeader(stm, ref ObjID, ref majorVersion, ref minorVersion, ref buildNumber);
			if (!HasData)
				return false;
			
			// Six object ids are accepted, the last being the one writeToStream emits. An unknown
			// id returns false before any field has been overwritten.
			if (ObjID != 315264072 &&
				ObjID != 315526216 &&
				ObjID != 316050504 &&
				ObjID != 316378184 &&
				ObjID != 317164616 &&
				ObjID != 315657288)
				return false;
				
			// Trace: a build 60 record holds these five strings followed by the click script, and
			// identifier, css class and user data are reset to null. A build 71 record holds those
			// three after the click script.
			HasData = Ox2C5.ReadString(stm, ref caption);
			if (!HasData)
				return false;
			HasData = Ox2C5.ReadString(stm, ref url);
			if (!HasData)
				return false;
			HasData = Ox2C5.ReadString(stm, ref target);
			if (!HasData)
				return false;
			HasData = Ox2C5.ReadString(stm, ref iconImage);
			if (!HasData)
				return false;
			HasData = Ox2C5.ReadString(stm, ref iconALT);
			if (!HasData)
				return false;
			// OnClick only exists from build 54; older records get null.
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
			// The identifier, css class and user data fields only exist from build 71.
			if (buildNumber < 71)
			{
				identifier = null;
				captionCssClass = null;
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
				// Read into a local so that an empty stored string maps to null user data rather
				// than an empty string.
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
		/// Always writes the newest layout; the field order must match the build 71 and up path in
		/// readFromStream.
		/// </summary>
		internal bool writeToStream(System.IO.Stream stm)
		{
			// Each write is checked in turn, and a failure returns false with the earlier fields
			// already in the stream.
			bool Success = Ox2C5.WriteHeader(stm, 315657288, Ox2C5.MajorVersion, 0);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, caption);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, url);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, target);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, iconImage);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, iconALT);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, onClick);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, identifier);
			if (!Success)
				return false;
			Success = Ox2C5.WriteString(stm, captionCssClass);
			if (!Success)
				return false;
			// Only non-empty string user data survives; any other object, or an empty string, is
			// written as null and reads back as null.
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
		/// Assigns one property by name through its public setter. The uppercased first letter
		/// picks a branch, and the names in it must match exactly. A null name or value, or a name
		/// no branch recognizes, leaves the item unchanged.
		/// </summary>
		internal void setProperty (string Property, string Value)
		{
	      if (Property == null || Value == null) return;
    	  switch (Char.ToUpper (Property [0])) {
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
    	    case 'I':
	          if (Property == "IconALT") {
	            IconALT = Value;
	            break;
	          } else if (Property == "IconImage") {
	            IconImage = Value;
	            break;
	          } else if (Property.ToUpper () == "ID") {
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
    	    case 'T':
    	      if (Property == "Target") {
    	        Target = Value;
    	        break;
    	      } else {
	            break;
	          }	          
    	    case 'U':
    	      // The U branch serves both URL and UserDataString, so both names must be checked
    	      // here.
    	      if (Property == "URL") {
    	        URL = Value;
    	        break;
    	      } else if (Property == "UserDataString") {
    	        UserDataString = Value;
    	        break;
    	      } else {
	            break;
	          }
    	    case 'D':
    	    case 'E':
    	    case 'F':
    	    case 'G':
    	    case 'H':
    	    default:
    	      break;
    	  }
		}		
		
		/// <summary>
		/// Writes the item's fields as attributes in alphabetical order, each with an empty default
		/// passed to the helper, and returns false at the first failed write.
		/// </summary>
		internal bool writeToXml(XmlTextWriter XmlOut, string tag)
		{
			bool success;
			success = Ox2C5.WriteStringAttribute(XmlOut, caption, "Caption", "");
			if (!success)
				return false;
			success = Ox2C5.WriteStringAttribute(XmlOut, captionCssClass, "CaptionCssClass", "");
			if (!success)
				return false;
			success = Ox2C5.WriteStringAttribute(XmlOut, iconALT, "IconALT", "");
			if (!success)
				return false;
			success = Ox2C5.WriteStringAttribute(XmlOut, iconImage, "IconImage", "");
			if (!success)
				return false;
			success = Ox2C5.WriteStringAttribute(XmlOut, identifier, "ID", "");
			if (!success)
				return false;
			success = Ox2C5.WriteStringAttribute(XmlOut, onClick, "OnClick", "");
			if (!success)
				return false;
			// A non-empty tag adds runat="server" between OnClick and Target; the tag's text is
			// not written.
			if (!Ox2C5.IsNullOrEmpty (tag)) {
				success = Ox2C5.WriteStringAttribute(XmlOut, "server", "runat", "");
				if (!success)
					return false;
			}
			success = Ox2C5.WriteStringAttribute(XmlOut, target, "Target", "");
			if (!success)
				return false;
			success = Ox2C5.WriteStringAttribute(XmlOut, url, "URL", "");
			if (!success)
				return false;
			// Non-string or empty user data produces no UserDataString attribute.
			if (userData is string && userData.ToString().Length>0)
			{
				success = Ox2C5.WriteStringAttribute(XmlOut, userData.ToString(), "UserDataString", "");
				if (!success)
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Example: click script go() with subscribed script post() gives go();post();return false,
		/// and with no click script it gives post();return false. With nothing subscribed, the
		/// click script is returned unchanged, possibly null.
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

		public Item()
		{
			// All string fields and user data start null.
			varHasChanges = false;
			varSubscribeEvent = null;
		}

		// === PUBLIC PROPERTIES ===

		[BrowsableAttribute(false)]
		[DescriptionAttribute("Returns/sets the user data of the item object.")]
		public virtual object UserData
		{
			get { return userData; }
			set { userData = value; }
		}
		
		[BrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual string UserDataString
		{
			// Write-only path used by setProperty; a value that SpaceToEmpty leaves null or empty
			// clears user data.
			set {
				string val = Ox2C5.SpaceToEmpty (value);
				if (val==null || val.Length==0)
					userData = null;
				else
					userData = val;
			}
		}
		
		[CategoryAttribute("Appearance"), DescriptionAttribute("Returns/sets the caption text of the item object."), DefaultValueAttribute("")]
		public virtual string Caption
		{
			get { return caption; }
			// Getters hand back the stored field, which stays null until set or after an older
			// record leaves it null.
			set { caption = Ox2C5.SpaceToEmpty (value); }
		}

		[CategoryAttribute("Behavior"), DescriptionAttribute("Returns/sets the url of the item object."), DefaultValueAttribute("")]
		public virtual string URL
		{
			get { return url; }
			set { url = Ox2C5.SpaceToEmpty (value); }
		}

		[CategoryAttribute("Behavior"), DescriptionAttribute("Returns/sets the target of the item object."), DefaultValueAttribute("")]
		public virtual string Target
		{
			get { return target; }
			set { target = Ox2C5.SpaceToEmpty (value); }
		}
		
		[CategoryAttribute("Appearance"), DescriptionAttribute("Returns/sets the image name for the item object."), DefaultValueAttribute("")]
		public virtual string IconImage
		{
			get { return iconImage; }
			set { iconImage = Ox2C5.SpaceToEmpty (value); }
		}

		[CategoryAttribute("Appearance"), DescriptionAttribute("Returns/sets the alternate text for the item object."), DefaultValueAttribute("")]
		public virtual string IconALT
		{
			get { return iconALT; }
			set { iconALT = Ox2C5.SpaceToEmpty (value); }
		}
		
		[CategoryAttribute("Browser"), DescriptionAttribute("Returns/sets the on-click action for the item object."), DefaultValueAttribute("")]
		public virtual string OnClick
		{
			get { return onClick; }
			set { onClick = Ox2C5.SpaceToEmpty (value); }
		}
		
		[CategoryAttribute("Misc"), DescriptionAttribute("Returns/sets the identifier for the item object."), DefaultValueAttribute("")]
		public virtual string ID
		{
			get { return identifier; }
			set { identifier = Ox2C5.SpaceToEmpty (value); }
		}

		[CategoryAttribute("Appearance"), DescriptionAttribute("Returns/sets the css class of the item caption."), DefaultValueAttribute("")]
		public virtual string CaptionCssClass
		{
			get { return captionCssClass; }
			set { captionCssClass = Ox2C5.SpaceToEmpty (value); }
		}
		
		[BrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual string Name
		{
			// Name is not written to the binary record or the XML, and setProperty does not assign
			// it.
			get { return name; }
			set { name = Ox2C5.SpaceToEmpty (value); }
		}
		
		// === PRIVATE DATA ===

		object userData;
		string caption, url, target, iconImage, iconALT;
		string onClick;		
		string identifier, captionCssClass, name;		
	}
}
