/*
 * Represents one menu entry that holds display and behaviour settings and may own one nested Group
 * whose Items can nest in the same way, to any depth. The entry is saved and restored in two
 * formats: a versioned binary stream (WriteBinary/ReadBinary) and XML (WriteXml, with ReadXml and
 * ReadGroupItems calling each other to walk the tree). Both formats visit nested items
 * depth-first, and each format's writer must emit fields in the exact order its reader consumes
 * them. XML attributes are applied by name through SetAttribute, which goes through the property
 * setters. Internal callers can mark the item and attach a script suffix, which GetClickScript
 * joins onto OnClick.
 */
namespace Norsarex.WebMenu
{
	using System;
	using System.Xml;
	using System.Web.UI;
	using System.ComponentModel;
	using Norsarex.PanelBar;

	/// <summary>
	/// Implementing IParserAccessor lets the ASP.NET page parser hand nested markup objects to
	/// AddParsedSubObject.
	/// </summary>
	public class Item : IParserAccessor
	{
	/// <summary>
	/// Starts false in the constructor and is only ever set to true by Mark; nothing in this class
	/// clears it.
	/// </summary>
	private bool marked;

	internal bool IsMarked()
	{
		return this.marked;
	}

	internal void Mark()
	{
		this.marked = true;
	}

	/// <summary>
	/// Script appended after OnClick by GetClickScript; null means nothing is appended.
	/// </summary>
	private string clickScriptSuffix;

	internal void SetClickScriptSuffix(string script)
	{
		this.clickScriptSuffix = script;
	}

	// READING AND WRITING

	internal bool ReadBinary(System.IO.Stream stream)
	{
		// ReadHeader fills these values; after it, only the signature and versionBuild affect the
		// read, and versionBuild decides which optional field blocks follow.
		uint signature = 0;
		ushort versionMajor = 0;
		ushort versionMinor = 0;
		ushort versionBuild = 0;
		bool result;

		// Every read is checked, and the first failure returns false at once; fields assigned
		// before the failure keep their new values, so a failed read can leave the item partly
		// updated.
		result = Ox2C5.ReadHeader(stream, ref signature, ref versionMajor, ref versionMinor, ref versionBuild);

		if(!result)
			return false;

		// Only the five signature values listed are accepted; any other value reaches the default
		// branch and ends the read with false.
		switch(signature)
		{
			case 315395144:
			case 315853897:
			case 316574793:
			case 316968009:
			case 317361225:
				break;

			default:
				if(signature != 315853897)
					return false;
				break;
		}

		// Style is stored as a 32-bit integer and cast straight into the field, so the 0-1 range
		// check in the Style setter does not run here.
		Int32 styleValue = 0;

		result = Ox2C5.ReadInt32(stream, ref styleValue);

		if(!result)
			return false;

		style = (StyleConstants)styleValue;

		result = Ox2C5.ReadInt32(stream, ref dividerHeight);

		if(!result)
			return false;

		// Strings are assigned directly to the fields and do not pass through the property setters
		// or Ox2C5.SpaceToEmpty.
		result = Ox2C5.ReadString(stream, ref dividerColor);

		if(!result)
			return false;

		result = Ox2C5.ReadString(stream, ref caption);

		if(!result)
			return false;

		result = Ox2C5.ReadString(stream, ref url);

		if(!result)
			return false;

		result = Ox2C5.ReadString(stream, ref onClick);

		if(!result)
			return false;

		// The group flag is stored as a 32-bit boolean, while Enabled further down uses the 16-bit
		// form; WriteBinary uses the same widths.
		bool hasGroup = false;

		result = Ox2C5.ReadInt32Boolean(stream, ref hasGroup);

		if(!result)
			return false;

		// Any existing group is dropped first, so reading into a reused item replaces its subtree
		// instead of merging into it, and a stream with no group leaves the item without one.
		this.RemoveGroup();

		if(hasGroup)
		{
			Group  newGroup;

			// The group was just removed, so AddGroup always creates a new, empty Group here.
			newGroup = this.AddGroup();
			
			if(newGroup == null)
				return false;

			Items  groupItems;

			groupItems = newGroup.Items;

			// The group's own settings come before the item count, the same order WriteBinary
			// uses.
			result = newGroup.ReadFromStream(stream);
			
			if(!result)
				return false;

			Int32 itemCount = 0;
			
			// A count of zero or less skips the loop, so the group stays empty.
			result = Ox2C5.ReadInt32(stream, ref itemCount);

			if(!result)
				return false;

			for(Int32 index = 0; index < itemCount; index ++)
			{
				Item item;

				// Each child is appended and then reads its own full record, header included, so
				// every nested item is checked against its own signature and build number.
				item = groupItems.Add();

				if(item == null)
					return false;

				result = item.ReadBinary(stream);

				if(!result)
					return false;
			}
		}

		// The build thresholds (43, 64, 71, 79) are checked independently, and each one enables
		// one more block of fields. For example, a build of 70 reads this block and the disabled
		// icon, then resets the identifier and user data to null and the selection colours to
		// "Inherited". Older streams get the same defaults the constructor sets.
		if(versionBuild < 43)
		{
			enabled = true;
			iconWidth = 0;
			iconHeight = 0;
			iconPaddingRight = 0;
			iconImage = null;
			selectedIconImage = null;
			backgroundColor = "Inherited";
			selectedColor = "Inherited";
			backgroundImage = "Inherited";
			cssClass = null;
			dividerImage = null;
			dividerImageAlignment = "Left";
			dividerBackgroundImage = null;
			statusBar = null;
			onMouseOver = null;
			onMouseOut = null;
		}
		else
		{
			// Enabled is a 16-bit boolean, unlike the 32-bit group flag above.
			result = Ox2C5.ReadInt16Boolean(stream, ref enabled);

			if(!result)
				return false;

			result = Ox2C5.ReadInt32(stream, ref iconWidth);

			if(!result)
				return false;

			result = Ox2C5.ReadInt32(stream, ref iconHeight);

			if(!result)
				return false;

			result = Ox2C5.ReadInt32(stream, ref iconPaddingRight);

			if(!result)
				return false;
			
			result = Ox2C5.ReadString(stream, ref iconImage);

			if(!result)
				return false;

			result = Ox2C5.ReadString(stream, ref selectedIconImage);

			if(!result)
				return false;

			result = Ox2C5.ReadString(stream, ref backgroundColor);

			if(!result)
				return false;
			
			result = Ox2C5.ReadString(stream, ref selectedColor);

			if(!result)
				return false;
			
			result = Ox2C5.ReadString(stream, ref backgroundImage);

			if(!result)
				return false;

			result = Ox2C5.ReadString(stream, ref cssClass);

			if(!result)
				return false;
			
			result = Ox2C5.ReadString(stream, ref dividerImage);

			if(!result)
				return false;

			result = Ox2C5.ReadString(stream, ref dividerImageAlignment);

			if(!result)
				return false;
			
			result = Ox2C5.ReadString(stream, ref dividerBackgroundImage);

			if(!result)
				return false;

			result = Ox2C5.ReadString(stream, ref statusBar);

			if(!result)
				return false;

			result = Ox2C5.ReadString(stream, ref onMouseOver);

			if(!result)
				return false;
			
			result = Ox2C5.ReadString(stream, ref onMouseOut);

			if(!result)
				return false;
		}

		// The disabled icon image was added at build 64; older streams clear it.
		if(versionBuild < 64)
			disabledIconImage = null;
		else
		{
			result = Ox2C5.ReadString(stream, ref disabledIconImage);

			if(!result)
				return false;
		}

		// The identifier and the user-data text were added at build 71.
		if(versionBuild < 71)
		{
			identifier = null;
			this.userData = null;
		}
		else
		{
			result = Ox2C5.ReadString(stream, ref identifier);

			if(!result)
				return false;

			string userDataText = null;

			result = Ox2C5.ReadString(stream, ref userDataText);

			if(!result)
				return false;
		
			// Empty text becomes null, so no empty string is ever stored as user data; this
			// matches WriteBinary, which writes null for anything other than a non-empty string.
			if(userDataText == null || userDataText.Length == 0)
				this.userData = null;
			else
				this.userData = userDataText;
		}

		// The three selection appearance strings were added at build 79; older streams reset them
		// to "Inherited".
		if(versionBuild < 79)
		{
			selectedHighlightColor = "Inherited";
			selectedShadowColor = "Inherited";
			selectedBackgroundImage = "Inherited";
		}
		else
		{
			result = Ox2C5.ReadString(stream, ref selectedHighlightColor);

			if(!result)
				return false;
			
			result = Ox2C5.ReadString(stream, ref selectedShadowColor);

			if(!result)
				return false;
			
			result = Ox2C5.ReadString(stream, ref selectedBackgroundImage);

			if(!result)
				return false;
		}
		
		return true;
	}

	/// <summary>
	/// Writes every optional block unconditionally, in the order ReadBinary consumes them when the
	/// header build is 79 or higher, recursing into nested items in the same way.
	/// </summary>
	internal bool WriteBinary(System.IO.Stream stream)
	{
		bool result = Ox2C5.WriteHeader(stream, 315853897u, Ox2C5.MajorVersion, 0);

		if(!result)
			return false;

		result = Ox2C5.WriteInt32(stream, (Int32)style);

		if(!result)
			return false;

		result = Ox2C5.WriteInt32(stream, dividerHeight);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, dividerColor);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, caption);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, url);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, onClick);

		if(!result)
			return false;

		// The flag only records whether a group object exists; a group with zero items is still
		// written, followed by a count of 0.
		bool hasGroup = false;

		if(this.group != null)
			hasGroup = true;

		result = Ox2C5.WriteInt32Boolean(stream, hasGroup);

		if(!result)
			return false;

		if(hasGroup)
		{
			// The order here is group settings, then item count, then each child's complete
			// record; ReadBinary expects exactly this order.
			result = this.group.WriteToStream(stream);

			if(!result)
				return false;

			Items groupItems;
			groupItems = this.group.Items;

			Int32 itemCount, index;
			Item  item;
			// The count is taken once, so the group's item collection must not change while it is
			// being written.
			itemCount = groupItems.Count;

			result = Ox2C5.WriteInt32(stream, itemCount);

			if(!result)
				return false;

			for(index = 0; index < itemCount; index ++)
			{
				item = groupItems[index];

				result = item.WriteBinary(stream);

				if(!result)
					return false;
			}
		}
		
		// Enabled is written as a 16-bit boolean to match ReadInt16Boolean in the reader.
		result = Ox2C5.WriteInt16Boolean(stream, this.enabled);

		if(!result)
			return false;

		result = Ox2C5.WriteInt32(stream, this.iconWidth);

		if(!result)
			return false;

		result = Ox2C5.WriteInt32(stream, this.iconHeight);

		if(!result)
			return false;

		result = Ox2C5.WriteInt32(stream, this.iconPaddingRight);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, this.iconImage);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, this.selectedIconImage);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, this.backgroundColor);

		if(!result)
			return false;
		
		result = Ox2C5.WriteString(stream, this.selectedColor);

		if(!result)
			return false;
		
		result = Ox2C5.WriteString(stream, this.backgroundImage);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, this.cssClass);

		if(!result)
			return false;
		
		result = Ox2C5.WriteString(stream, this.dividerImage);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, this.dividerImageAlignment);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, this.dividerBackgroundImage);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, this.statusBar);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, this.onMouseOver);

		if(!result)
			return false;
		
		result = Ox2C5.WriteString(stream, this.onMouseOut);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, this.disabledIconImage);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, this.identifier);

		if(!result)
			return false;

		// Only user data that is a non-empty string survives. For example, UserData = 42 is
		// written as null and reads back as null, and "" also comes back as null.
		string userDataText = null;

		if(this.userData is string && this.userData.ToString().Length > 0)
			userDataText = this.userData.ToString();

		result = Ox2C5.WriteString(stream, userDataText);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, this.selectedHighlightColor);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, this.selectedShadowColor);

		if(!result)
			return false;

		result = Ox2C5.WriteString(stream, this.selectedBackgroundImage);

		if(!result)
			return false;

		return true;
	}

	/// <summary>
	/// Dispatch uses the uppercased first character, then compares the full name exactly and
	/// case-sensitively. So "caption" reaches case 'C' but matches nothing and is silently ignored.
	/// A null name or value is ignored. An empty name throws when indexed, and the XML readers
	/// catch and drop that exception.
	/// </summary>
	internal void SetAttribute(string attributeName, string attributeValue)
	{
		if(attributeName == null || attributeValue == null)
			return;

		switch(char.ToUpper(attributeName[0]))
		{
			case 'B':

				if(attributeName == "BackgroundColor")
					this.BackgroundColor = attributeValue;
				else if(attributeName == "BackgroundImage")
					this.BackgroundImage = attributeValue;
				break;

			case 'C':

				if(attributeName == "Caption")
					this.Caption = attributeValue;
				else if(attributeName == "CssClass")
					this.CssClass = attributeValue;
				break;

			case 'D':

				// DividerHeight uses Convert.ToInt32, which throws on non-numeric text; the XML
				// readers swallow that, so the old value is kept.
				if(attributeName == "DisabledIconImage")
					this.DisabledIconImage = attributeValue;
				else if(attributeName == "DividerBackgroundImage")
					this.DividerBackgroundImage = attributeValue;
				else if(attributeName == "DividerColor")
					this.DividerColor = attributeValue;
				else if(attributeName == "DividerHeight")
					this.DividerHeight = System.Convert.ToInt32(attributeValue);
				else if(attributeName == "DividerImage")
					this.DividerImage = attributeValue;
				else if(attributeName == "DividerImageAlignment")
					this.DividerImageAlignment = attributeValue;
				break;

			case 'E':

				// Convert.ToBoolean accepts "True" or "False" in any letter case and throws on
				// anything else.
				if(attributeName == "Enabled")
					this.Enabled = System.Convert.ToBoolean(attributeValue);
				break;

			case 'I':

				// Among the 'I' names, only ID is matched regardless of case, through ToUpper, so
				// "id" and "Id" also set the identifier.
				if(attributeName == "IconHeight")
					this.IconHeight = System.Convert.ToInt32(attributeValue);
				else if(attributeName == "IconImage")
					this.IconImage = attributeValue;
				else if(attributeName == "IconPaddingRight")
					this.IconPaddingRight = System.Convert.ToInt32(attributeValue);
				else if(attributeName == "IconWidth")
					this.IconWidth = System.Convert.ToInt32(attributeValue);
				else if(attributeName.ToUpper() == "ID")
					this.ID = attributeValue;
				break;

			case 'O':

				if(attributeName == "OnClick")
					this.OnClick = attributeValue;
				else if(attributeName == "OnMouseOut")
					this.OnMouseOut = attributeValue;
				else if(attributeName == "OnMouseOver")
					this.OnMouseOver = attributeValue;
				break;

			case 'S':

				// For Style, Enum.Parse is case-sensitive and also accepts numeric text; the Style
				// setter then throws for any value outside 0 to 1, e.g. "2".
				if(attributeName == "SelectedBackgroundImage")
					this.SelectedBackgroundImage = attributeValue;
				else if(attributeName == "SelectedColor")
					this.SelectedColor = attributeValue;
				else if(attributeName == "SelectedHighlightColor")
					this.SelectedHighlightColor = attributeValue;
				else if(attributeName == "SelectedIconImage")
					this.SelectedIconImage = attributeValue;
				else if(attributeName == "SelectedShadowColor")
					this.SelectedShadowColor = attributeValue;
				else if(attributeName == "Style")
					this.Style = (StyleConstants)Enum.Parse(this.style.GetType(), attributeValue);
				break;

			case 'U':

				if(attributeName == "URL")
					this.URL = attributeValue;
				else if(attributeName == "UserDataString")
					this.UserDataString = attributeValue;
				break;
		}
	}

	/// <summary>
	/// Reads the body of a Group element that ReadXml has just opened. It creates one Item for each
	/// Item start tag, applies that tag's attributes, and hands non-empty items to ReadXml. The two
	/// methods alternate at each nesting level. It returns true if the reader runs out of nodes
	/// before the closing tag.
	/// </summary>
	internal bool ReadGroupItems(XmlTextReader reader, Group parentGroup)
	{
		while(reader.Read())
		{
			if(reader.IsStartElement("Item"))
			{
				bool isEmpty;

				// This must be captured before moving onto the attributes, because afterwards the
				// reader sits on an attribute node and IsEmptyElement no longer describes the
				// element.
				isEmpty = reader.IsEmptyElement;

				Items  groupItems;
				Item   item;
				
				groupItems = parentGroup.Items;
				item = groupItems.Add();

				if(item == null)
					return false;

				// Each attribute is applied on its own, and exceptions are swallowed, so one bad
				// value skips only that attribute and keeps the rest.
				while(reader.MoveToNextAttribute())
				{
					try
					{
						item.SetAttribute(reader.Name, reader.Value);
					}
					catch
					{
					}
				}

				// A self-closing Item has no content or end tag, so calling ReadXml on it would
				// consume the siblings that follow.
				if(!isEmpty)
				{
					bool ok;

					ok = item.ReadXml(reader);

					if(!ok)
						return false;
				}
			}

			// The loop stops at the Group end check, which leaves the reader there for the calling
			// ReadXml to continue.
			if(Ox2C5.IsEndElement(reader, "Group"))
				break;
		}

		return true;
	}

	/// <summary>
	/// Reads the content of an Item element whose attributes have already been applied, until the
	/// Item end check succeeds. Any Group start tag inside gets its attributes through
	/// Group.SetProperty, and its items are read by ReadGroupItems.
	/// </summary>
	internal bool ReadXml(XmlTextReader reader)
	{
		while(reader.Read())
		{
			if(reader.IsStartElement("Group"))
			{
				bool isEmpty;

				isEmpty = reader.IsEmptyElement;

				Group  newGroup;
			
				// AddGroup returns an existing group if there is one, so two Group elements under
				// one Item merge their items into a single group.
				newGroup = this.AddGroup();

				if(newGroup == null)
					return false;

				// Failures from Group.SetProperty are swallowed per attribute, the same way as for
				// items.
				while(reader.MoveToNextAttribute())
				{
					try
					{
						newGroup.SetProperty(reader.Name, reader.Value);
					}
					catch
					{
					}
				}

				// Skipping the items of a self-closing Group keeps ReadGroupItems from reading
				// past it into sibling content.
				if(!isEmpty)
				{
					bool ok;

					ok = ReadGroupItems(reader, newGroup);

					if(!ok)
						return false;
				}
			}

			// The check runs after any nested group has been read, so inner Item end tags are
			// consumed by the recursive calls and only this item's own end tag stops the loop.
			if(Ox2C5.IsEndElement(reader, "Item"))
				break;
		}

		return true;
	}

	/// <summary>
	/// Writes this item's attributes onto an element the caller has already opened, then any nested
	/// group as child elements. Attributes go out in case-insensitive alphabetical order of their
	/// names, with runat placed between OnMouseOver and SelectedBackgroundImage. All attributes
	/// come before the child elements, because an XmlWriter cannot add attributes after it has
	/// written content.
	/// </summary>
	internal bool WriteXml(XmlTextWriter writer, string tagPrefix)
	{
		// Each call passes the attribute's default as its last argument; most of these match the
		// initial values set in the constructor.
		bool result = Ox2C5.WriteStringAttribute(writer, backgroundColor, "BackgroundColor", "Inherited");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, backgroundImage, "BackgroundImage", "Inherited");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, caption, "Caption", "");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, cssClass, "CssClass", "");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, disabledIconImage, "DisabledIconImage", "");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, dividerBackgroundImage, "DividerBackgroundImage", "");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, dividerColor, "DividerColor", "#000000");

		if(!result)
			return false;

		result = Ox2C5.WriteInt32Attribute(writer, dividerHeight, "DividerHeight", 1);

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, dividerImage, "DividerImage", "");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, dividerImageAlignment, "DividerImageAlignment", "Left");

		if(!result)
			return false;

		result = Ox2C5.WriteBooleanAttribute(writer, enabled, "Enabled", true);

		if(!result)
			return false;

		result = Ox2C5.WriteInt32Attribute(writer, iconHeight, "IconHeight", 0);

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, iconImage, "IconImage", "");

		if(!result)
			return false;

		result = Ox2C5.WriteInt32Attribute(writer, iconPaddingRight, "IconPaddingRight", 0);

		if(!result)
			return false;

		result = Ox2C5.WriteInt32Attribute(writer, iconWidth, "IconWidth", 0);

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, identifier, "ID", "");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, onClick, "OnClick", "");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, onMouseOut, "OnMouseOut", "");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, onMouseOver, "OnMouseOver", "");

		if(!result)
			return false;

		// The runat="server" attribute is written only when a tag prefix is given.
		if(!Ox2C5.IsNullOrEmpty(tagPrefix))
		{
			result = Ox2C5.WriteStringAttribute(writer, "server", "runat", "");

			if(!result)
				return false;
		}

		result = Ox2C5.WriteStringAttribute(writer, selectedBackgroundImage, "SelectedBackgroundImage", "Inherited");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, selectedColor, "SelectedColor", "Inherited");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, selectedHighlightColor, "SelectedHighlightColor", "Inherited");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, selectedIconImage, "SelectedIconImage", "");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, selectedShadowColor, "SelectedShadowColor", "Inherited");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, this.style.ToString(), "Style", "Normal");

		if(!result)
			return false;

		result = Ox2C5.WriteStringAttribute(writer, url, "URL", "");

		if(!result)
			return false;

		// Only non-empty string user data is written as an attribute; otherwise no attribute is
		// written, and on reading back userData keeps whatever value it already had.
		if(userData is string && userData.ToString().Length > 0)
		{
			result = Ox2C5.WriteStringAttribute(writer, userData.ToString(), "UserDataString", "");

			if(!result)
				return false;
		}

		bool hasGroup = false;

		if(group != null)
			hasGroup = true;

		if(hasGroup)
		{
			string  groupTag;

			groupTag = "Group";

			// The prefix is joined by plain concatenation; for example, the prefix "wm:" gives the
			// element names "wm:Group" and "wm:Item".
			if(!Ox2C5.IsNullOrEmpty(tagPrefix))
				groupTag = tagPrefix + groupTag;

			string itemTag;

			itemTag = "Item";

			if(!Ox2C5.IsNullOrEmpty(tagPrefix))
				itemTag = tagPrefix + itemTag;
			
			writer.WriteStartElement(groupTag);

			// The group's attributes must be written right after its start element and before any
			// child Item elements.
			result = group.WriteAttributes(writer, tagPrefix);

			if(!result)
				return false;

			Items groupItems;
			groupItems = group.Items;
			
			// Each child gets its own Item element, and its recursive WriteXml writes that child's
			// attributes and its whole subtree before the element is closed.
			for(Int32 itemCount = groupItems.Count, index = 0; index < itemCount; index ++)
			{
				writer.WriteStartElement(itemTag);

				Item item;
				item = groupItems[index];
				
				result = item.WriteXml(writer, tagPrefix);

				if(!result)
					return false;

				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}
			
		return true;
	}

	// SUPPORT

	internal string GetClickScript()
	{
		// With OnClick "a()" and suffix "b()", the result is "a();b()". With OnClick null, the
		// result is just "b()". With no suffix, OnClick is returned unchanged, possibly null.
		if(this.clickScriptSuffix != null)
		{
			if(this.onClick != null)
				return this.onClick + ";" + clickScriptSuffix;

			return clickScriptSuffix;
		}

		return this.onClick;
	}

	// CONSTRUCTOR

	public Item()
	{
		// These initial values are the same defaults ReadBinary restores for older builds. The
		// caption, URL, OnClick, images and identifier start as null.
		this.marked = false;
		this.clickScriptSuffix = null;
		this.style = StyleConstants.Normal;
		this.dividerHeight = 1;
		this.dividerColor = "#000000";
		this.enabled = true;
		this.iconWidth = 0;
		this.iconHeight = 0;
		this.iconPaddingRight = 0;
		this.backgroundColor = "Inherited";
		this.selectedColor = "Inherited";
		this.backgroundImage = "Inherited";
		this.dividerImageAlignment = "Left";
		this.selectedHighlightColor = "Inherited";
		this.selectedShadowColor = "Inherited";
		this.selectedBackgroundImage = "Inherited";
	}

	// METHODS

	[DescriptionAttribute("Inserts an object as the nested group object.")]
	public virtual void AddParsedSubObject(Object obj)
	{
		// Only Group objects are kept, and each one replaces any group already present, so the
		// last parsed Group wins. Any other parsed object, such as literal text, is ignored.
		if(obj is Group)
			this.group = obj as Group;
	}

	// FIELDS

	private object			userData;
	private string			caption;
	private StyleConstants	style;
	private Int32			dividerHeight;
	private string			dividerColor;
	private string			url;
	private string			onClick;
	/// <summary>
	/// This is the single nested group, or null when the item has none; it is managed through
	/// AddGroup, RemoveGroup and AddParsedSubObject.
	/// </summary>
	private Group			group;
	private bool			enabled;
	private Int32			iconWidth;
	private Int32			iconHeight;
	private Int32			iconPaddingRight;
	private string			iconImage;
	private string			selectedIconImage;
	private string			backgroundColor;
	private string			selectedColor;
	private string			backgroundImage;
	private string			cssClass;
	private string			dividerImage;
	private string			dividerImageAlignment;
	private string			dividerBackgroundImage;
	private string			statusBar;
	private string			onMouseOver;
	private string			onMouseOut;
	private string			disabledIconImage;
	private string			identifier;
	private string			selectedHighlightColor;
	private string			selectedShadowColor;
	private string			selectedBackgroundImage;
	private string			name;

	// PROPERTIES

	[DescriptionAttribute("Returns/sets the user data of the item object."), BrowsableAttribute(false)]
	public virtual object UserData
	{
		get
		{
			return this.userData;
		}

		set
		{
			this.userData = value;
		}
	}

	[BrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Never)]
	public virtual string UserDataString
	{
		set
		{
			string text;

			// This property can only be set, which lets the XML attribute UserDataString assign
			// text user data; an empty result after Ox2C5.SpaceToEmpty leaves no user data (null).
			text = Ox2C5.SpaceToEmpty(value);

			if(text == null || text.Length == 0)
				this.userData = null;
			else
				this.userData = text;
		}
	}

	[DescriptionAttribute("Returns/sets the caption text of the item object."), CategoryAttribute("Appearance"), DefaultValueAttribute("")]
	public virtual string Caption
	{
		get
		{
			return this.caption;
		}

		set
		{
			this.caption = Ox2C5.SpaceToEmpty(value);		
		}
	}

	[DescriptionAttribute("Returns/sets the style of the item object."), CategoryAttribute("Behavior"), DefaultValueAttribute(StyleConstants.Normal)]
	public virtual StyleConstants Style
	{
		get
		{
			return this.style;
		}

		set
		{
			// Only enum values whose integer is 0 or 1 are accepted; any other cast value, such as
			// (StyleConstants)2, throws.
			if((int)value < 0 || (int)value > 1)
				throw new Exception("Invalid property value");

			this.style = value;
		}
	}

	[DescriptionAttribute("Returns/sets the height of the divider."), CategoryAttribute("Appearance"), DefaultValueAttribute(1)]
	public virtual Int32 DividerHeight
	{
		get
		{
			return this.dividerHeight;
		}

		set
		{
			this.dividerHeight = value;
		}
	}

	[DescriptionAttribute("Returns/sets the color of the divider."), CategoryAttribute("Appearance"), DefaultValueAttribute("#000000")]
	public virtual string DividerColor
	{
		get
		{
			return this.dividerColor;
		}

		set
		{
			this.dividerColor = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the url of the item object."), CategoryAttribute("Behavior"), DefaultValueAttribute("")]
	public virtual string URL
	{
		get
		{
			return this.url;
		}

		set
		{
			this.url = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the on-click action for the item object."), CategoryAttribute("Browser"), DefaultValueAttribute("")]
	public virtual string OnClick
	{
		get
		{
			return this.onClick;
		}

		set
		{
			this.onClick = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns the nested group object.")]
	public virtual Group Group
	{
		get
		{
			return this.group;
		}
	}

	[DescriptionAttribute("Adds the nested group object.")]
	public virtual Group AddGroup()
	{
		// Calling this more than once returns the same group; it creates a new one only when none
		// exists.
		if(this.group == null)
			this.group = new Group();

		return this.group;
	}

	[DescriptionAttribute("Removes the nested group object.")]
	public virtual void RemoveGroup()
	{
		// Dropping the reference removes the whole nested subtree, so later binary and XML output
		// record no group.
		this.group = null;
	}

	[DescriptionAttribute("Returns/sets the enabled state of the item object."), CategoryAttribute("Behavior"), DefaultValueAttribute(true)]
	public virtual bool Enabled
	{
		get
		{
			return this.enabled;
		}

		set
		{
			this.enabled = value;
		}
	}

	[DescriptionAttribute("Returns/sets the width of the icon image."), CategoryAttribute("Layout"), DefaultValueAttribute(0)]
	public virtual Int32 IconWidth
	{
		get
		{
			return this.iconWidth;
		}

		set
		{
			this.iconWidth = value;
		}
	}

	[DescriptionAttribute("Returns/sets the height of the icon image."), CategoryAttribute("Layout"), DefaultValueAttribute(0)]
	public virtual Int32 IconHeight
	{
		get
		{
			return this.iconHeight;
		}

		set
		{
			this.iconHeight = value;
		}
	}

	[DescriptionAttribute("Returns/sets the right padding for the icon image."), CategoryAttribute("Layout"), DefaultValueAttribute(0)]
	public virtual Int32 IconPaddingRight
	{
		get
		{
			return iconPaddingRight;
		}

		set
		{
			iconPaddingRight = value;
		}
	}

	[DescriptionAttribute("Returns/sets the icon image for the item object."), CategoryAttribute("Appearance"), DefaultValueAttribute("")]
	public virtual string IconImage
	{
		get
		{
			return this.iconImage;
		}

		set
		{
			this.iconImage = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the selected icon image for the item object."), CategoryAttribute("Appearance"), DefaultValueAttribute("")]
	public virtual string SelectedIconImage
	{
		get
		{
			return this.selectedIconImage;
		}

		set
		{
			this.selectedIconImage = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the background color of the item object."), CategoryAttribute("Appearance"), DefaultValueAttribute("Inherited")]
	public virtual string BackgroundColor
	{
		get
		{
			return this.backgroundColor;
		}

		set
		{
			this.backgroundColor = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the selected color of the item object."), CategoryAttribute("Appearance"), DefaultValueAttribute("Inherited")]
	public virtual string SelectedColor
	{
		get
		{
			return this.selectedColor;
		}

		set
		{
			this.selectedColor = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the background image for the item object."), CategoryAttribute("Appearance"), DefaultValueAttribute("Inherited")]
	public virtual string BackgroundImage
	{
		get
		{
			return this.backgroundImage;
		}

		set
		{
			this.backgroundImage = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the css class of the item object."), CategoryAttribute("Appearance"), DefaultValueAttribute("")]
	public virtual string CssClass
	{
		get
		{
			return this.cssClass;
		}

		set
		{
			this.cssClass = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the image for the divider."), CategoryAttribute("Appearance"), DefaultValueAttribute("")]
	public virtual string DividerImage
	{
		get
		{
			return this.dividerImage;
		}

		set
		{
			this.dividerImage = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the image alignment of the divider."), CategoryAttribute("Appearance"), DefaultValueAttribute("Left")]
	public virtual string DividerImageAlignment
	{
		get
		{
			return this.dividerImageAlignment;
		}

		set
		{
			this.dividerImageAlignment = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the background image for the divider."), CategoryAttribute("Appearance"), DefaultValueAttribute("")]
	public virtual string DividerBackgroundImage
	{
		get
		{
			return this.dividerBackgroundImage;
		}

		set
		{
			this.dividerBackgroundImage = Ox2C5.SpaceToEmpty(value);
		}
	}

	/// <summary>
	/// The status bar text is stored only in the binary format; WriteXml and SetAttribute do not
	/// handle it.
	/// </summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
	public virtual string StatusBar
	{
		get
		{
			return this.statusBar;
		}

		set
		{
			this.statusBar = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the on-mouseover action for the item object."), CategoryAttribute("Browser"), DefaultValueAttribute("")]
	public virtual string OnMouseOver
	{
		get
		{
			return this.onMouseOver;
		}

		set
		{
			this.onMouseOver = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the on-mouseout action for the item object."), CategoryAttribute("Browser"), DefaultValueAttribute("")]
	public virtual string OnMouseOut
	{
		get
		{
			return this.onMouseOut;
		}

		set
		{
			this.onMouseOut = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the disabled icon image for the item object."), CategoryAttribute("Appearance"), DefaultValueAttribute("")]
	public virtual string DisabledIconImage
	{
		get
		{
			return this.disabledIconImage;
		}

		set
		{
			this.disabledIconImage = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the identifier for the item object."), CategoryAttribute("Misc"), DefaultValueAttribute("")]
	public virtual string ID
	{
		get
		{
			return this.identifier;
		}

		set
		{
			this.identifier = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the selected highlight color of the item object."), CategoryAttribute("Appearance"), DefaultValueAttribute("Inherited")]
	public virtual string SelectedHighlightColor
	{
		get
		{
			return this.selectedHighlightColor;
		}

		set
		{
			this.selectedHighlightColor = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the selected shadow color of the item object."), CategoryAttribute("Appearance"), DefaultValueAttribute("Inherited")]
	public virtual string SelectedShadowColor
	{
		get
		{
			return this.selectedShadowColor;
		}

		set
		{
			this.selectedShadowColor = Ox2C5.SpaceToEmpty(value);
		}
	}

	[DescriptionAttribute("Returns/sets the selected background image for the item object."), CategoryAttribute("Appearance"), DefaultValueAttribute("Inherited")]
	public virtual string SelectedBackgroundImage
	{
		get
		{
			return this.selectedBackgroundImage;
		}

		set
		{
			this.selectedBackgroundImage = Ox2C5.SpaceToEmpty(value);
		}
	}

	/// <summary>
	/// This name exists only in memory; neither the binary nor the XML routines read or write it.
	/// </summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
	public virtual string Name
	{
		get
		{
			return this.name;
		}

		set
		{
			this.name = Ox2C5.SpaceToEmpty(value);
		}
	}
	}

}
