/*
 * Holds a font's text settings: four integer paddings plus color, size, family, weight, style and
 * text-decoration strings. The settings can be copied to and from a binary stream (Load and Save),
 * written as XML attributes (WriteXml), or set one by one from name/value pairs (SetProperty). The
 * integer passed to the constructor picks the default paddings and the XML attribute prefix.
 * ItemFont passes 1 and ButtonFont passes 2, and each restates those defaults as designer
 * DefaultValue attributes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Drawing.Design;
using System.Web.UI.Design;
using System.Web.UI;
using System.Web;
using System.Xml;
using System.Drawing;
using Norsarex.PanelBar;

namespace Norsarex.WebMenu
{
	/// <summary>
	/// Base class for both font kinds; fontType is fixed at construction and read again by
	/// WriteXml, so one class serves both kinds.
	/// </summary>
	[TypeConverterAttribute(typeof(Converter)),]
	public class Font
	{
		#region Serialization
		/// <summary>
		/// Returns false as soon as any read fails, and fields read before the failure keep their
		/// new values, so a failed load can leave the object half updated.
		/// </summary>
		internal bool Load(System.IO.Stream stream)
		{
			uint signature = 0;
			ushort major=0;
			ushort minor=0;
			ushort build=0;
            // The major, minor and build numbers are read but never checked; only the signature
            // decides whether the stream is accepted.
            bool  res=Ox2C5.ReadHeader(stream, ref  signature, ref  major, ref  minor, ref  build);
			if(res==false)
				return false;
			// Any of these five signatures is accepted, while Save only ever writes the second
			// one.
			switch(signature)
			{
				case 0x12cc8c47:
				case 0x12d38c48:
				case 0x12de8c48:
				case 0x12e48c48:
				case 0x12ea8c48:
				break;
                default: return false;
			}
			// Fields are read in exactly the order Save writes them: four paddings (left, right,
			// top, bottom), then six strings. Changing one order without the other breaks
			// round-tripping. Strings go straight into the fields, so the property setters'
			// SpaceToEmpty step is skipped here.
			res=Ox2C5.ReadInt32(stream,ref  paddingLeft);
			if(res==false)
				return false;
			res=Ox2C5.ReadInt32(stream, ref  paddingRight);
			if(res==false)
				return false;
			res=Ox2C5.ReadInt32(stream, ref  paddingTop);
			if(res==false)
				return false;
			res=Ox2C5.ReadInt32(stream, ref  paddingBottom);
			if(res==false)
				return false;
			res=Ox2C5.ReadString(stream,  ref  color);
			if(res==false)
				return false;
			res=Ox2C5.ReadString(stream, ref  size);
			if(res==false)
				return false;
			res=Ox2C5.ReadString(stream,ref  family);
			if(res==false)
				return false;
			res=Ox2C5.ReadString(stream, ref weight);
			if(res==false)
				return false;
			res=Ox2C5.ReadString(stream,ref  style);
			if(res==false)
				return false;
			res=Ox2C5.ReadString(stream, ref  textDecoration);
			if(res==false)
				return false;

			return true;
		}
		/// <summary>
		/// Writes the header and then the same ten values in the order Load reads them, stopping
		/// with false at the first failed write.
		/// </summary>
		internal bool Save(System.IO.Stream stream)
		{
			
			bool res=Ox2C5.WriteHeader(stream, 0x12d38c48,Ox2C5.MajorVersion,0);
			if(res==false)
				return false;
			res=Ox2C5.WriteInt32(stream,  paddingLeft);
			if(res==false)
				return false;
			res=Ox2C5.WriteInt32(stream,  paddingRight);
			if(res==false)
				return false;
			res=Ox2C5.WriteInt32(stream, paddingTop);
			if(res==false)
				return false;
			res=Ox2C5.WriteInt32(stream, paddingBottom);
			if(res==false)
				return false;
			res=Ox2C5.WriteString(stream, color);
			if(res==false)
				return false;
			res=Ox2C5.WriteString(stream,size);
			if(res==false)
				return false;
			res=Ox2C5.WriteString(stream,  family);
			if(res==false)
				return false;
			res=Ox2C5.WriteString(stream, weight);
			if(res==false)
				return false;
			res=Ox2C5.WriteString(stream,style);
			if(res==false)
				return false;
			res=Ox2C5.WriteString(stream,textDecoration);
			if(res==false)
				return false;
			return true;
		}
		/// <summary>
		/// A null name or value is silently ignored, as is any unknown name. Matching is exact and
		/// case-sensitive, and all assignments go through the properties, so string values pass
		/// through SpaceToEmpty.
		/// </summary>
		internal void SetProperty(string name, string val)
		{
			if(name == null || val == null)
				return;
			// Switching on the first character narrows each name to at most four string
			// comparisons; e.g. "Style" reaches case 'S', fails the "Size" test, then matches
			// "Style".
			switch(name[0])
			{   
				default:
					break;
				case 'C':
					if(name == "Color")
						Color = val;
					break;
				case 'F':
					if(name == "Family")
						Family = val;
					break;
				case 'P':

					// Convert.ToInt32 throws on text that is not a valid integer, so a bad padding
					// value raises an exception instead of being ignored.
					if(name == "PaddingBottom")
						PaddingBottom = Convert.ToInt32(val);
					else if(name == "PaddingLeft")
						PaddingLeft = Convert.ToInt32(val);
					else if(name == "PaddingRight")
						PaddingRight = Convert.ToInt32(val);
					else if(name == "PaddingTop")
						PaddingTop = Convert.ToInt32(val);
					break;
				case 'S':
					if(name == "Size")
						Size = val;
					else if(name == "Style")
						Style = val;
					break;
				case 'T':
					if(name == "TextDecoration")
						TextDecoration = val;
					break;
				case 'W':
					if(name == "Weight")
						Weight = val;
					break;

			}
		}
		/// <summary>
		/// Writes one attribute per setting in alphabetical order by setting name, passing each
		/// attribute name together with the default value the constructor would give.
		/// </summary>
		internal bool WriteXml(XmlTextWriter writer)
		{
			
			// For example, a ButtonFont writes "ButtonFont-Color", an ItemFont writes
			// "ItemFont-Color", and any other type value writes a bare "Color".
			string typeName = "";
			if(this.fontType == 1)
				typeName = "ItemFont-";
			else if(this.fontType == 2)
				typeName = "ButtonFont-";

			// The string defaults here match the values assigned in the constructor.
			bool res=Ox2C5.WriteStringAttribute(writer,  color, typeName+"Color", "#000000");
			if(res==false)
				return false;
			res=Ox2C5.WriteStringAttribute(writer,  family, typeName+"Family", "arial,helvetica,sans-serif");
			if(res==false)
				return false;
			// Padding defaults follow the constructor's split: type 2 uses 4 for bottom and top
			// and 6 for left and right, and every other type uses 3 and 10.
			if(fontType == 2)
				res=Ox2C5.WriteInt32Attribute(writer, paddingBottom, typeName+"PaddingBottom", 4);
			else
				res=Ox2C5.WriteInt32Attribute(writer, paddingBottom, typeName+"PaddingBottom", 3);
			if(res==false)
				return false;
			if(fontType == 2)
				res=Ox2C5.WriteInt32Attribute(writer, paddingLeft, typeName+"PaddingLeft", 6);
			else
				res=Ox2C5.WriteInt32Attribute(writer, paddingLeft, typeName+"PaddingLeft", 10);
			if(res==false)
				return false;
			if(fontType == 2)
				res=Ox2C5.WriteInt32Attribute(writer, paddingRight, typeName+"PaddingRight", 6);
			else
				res=Ox2C5.WriteInt32Attribute(writer, paddingRight, typeName+"PaddingRight", 10);

			if(res==false)
				return false;
			if(fontType == 2)
				res=Ox2C5.WriteInt32Attribute(writer, paddingTop, typeName+"PaddingTop", 4);
			else
				res=Ox2C5.WriteInt32Attribute(writer, paddingTop, typeName+"PaddingTop", 3);

			if(res==false)
				return false;
			res=Ox2C5.WriteStringAttribute(writer,  size, typeName+"Size", "11px");
			if(res==false)
				return false;
			res=Ox2C5.WriteStringAttribute(writer,  style, typeName+"Style", "normal");
			if(res==false)
				return false;
			res=Ox2C5.WriteStringAttribute(writer,  textDecoration, typeName+"TextDecoration", "none");
			if(res==false)
				return false;
			res=Ox2C5.WriteStringAttribute(writer,  weight, typeName+"Weight", "normal");
			if(res==false)
				return false;
			return true;
		}
		#endregion
		/// <summary>
		/// Only type 2 gets the smaller side paddings (6, 6) and larger vertical ones (4, 4); every
		/// other value, including 1, gets 10, 10, 3, 3. The string settings start the same for
		/// every type.
		/// </summary>
		public Font(int type)
		{
			this.fontType = type;

			if(fontType == 2)
				paddingLeft = 6;
			else
				paddingLeft = 10;
			if(fontType == 2)
				paddingRight = 6;
			else paddingRight = 10;
			if(fontType == 2) 
				paddingTop= 4;
			else paddingTop = 3;
			if(fontType == 2)
				paddingBottom = 4;
			else
				paddingBottom = 3;
			this.color = "#000000";
			this.size="11px";
			this.family="arial,helvetica,sans-serif";
			this.weight="normal";
			this.style="normal";
			this.textDecoration="none";
		}
		
		
		


		/// <summary>
		/// Chooses both the default paddings and the XML attribute prefix; nothing after
		/// construction changes it.
		/// </summary>
		private int  fontType;

		/// <summary>
		/// Carried only in memory; Load, Save and WriteXml never read or write it.
		/// </summary>
		private object userData = null;
		private int paddingLeft;
		private int paddingRight;
		private int paddingTop;
		private int paddingBottom;
		private string color;
		private string size;
		private string family;
		private string weight;
		private string style;
		private string textDecoration;
		[Description("Returns/sets the user data of the font object."),Browsable(false)]
		public virtual object UserData
		{
			get { return  userData;} 
			set { userData = value ;}
		}
		
		/// <summary>
		/// The base padding properties carry no DefaultValue because their default depends on
		/// fontType; each subclass overrides them only to attach the right one.
		/// </summary>
		[Category("Layout"),Description("Returns/sets the left padding of the font object."),NotifyParentProperty(true)]
		public virtual int PaddingLeft
		{
			get { return paddingLeft;} 
			set { paddingLeft = value;}
		}
		[Category("Layout"),Description("Returns/sets the right padding of the font object."),NotifyParentProperty(true)]
		public virtual int PaddingRight
		{
			get { return paddingRight;} 
			set { paddingRight = value;}
		}
		[Category("Layout"),Description("Returns/sets the top padding of the font object."),NotifyParentProperty(true)]
		public virtual int PaddingTop
		{
			get { return paddingTop;} 
			set { paddingTop = value;}
		}
		[Category("Layout"),Description("Returns/sets the bottom padding of the font object."),NotifyParentProperty(true)]
		public virtual int PaddingBottom
		{
			get { return paddingBottom;} 
			set { paddingBottom = value;}
		}
		[Category("Appearance"),Description("Returns/sets the color of the font object."),DefaultValue("#000000"),NotifyParentProperty(true)]
		public virtual string Color
		{
			get { return color;} 
			// Every string setter passes the value through Ox2C5.SpaceToEmpty, so the stored
			// value may differ from the one assigned.
			set { color = Ox2C5.SpaceToEmpty(value);}
		}
		[Category("Appearance"),Description("Returns/sets the size of the font object."),DefaultValue("11px"),NotifyParentProperty(true)]
		public virtual string Size
		{
			get { return size;} 
			set { size = Ox2C5.SpaceToEmpty(value);}
		}
		[Category("Appearance"),Description("Returns/sets the family of the font object."),DefaultValue("arial,helvetica,sans-serif"),NotifyParentProperty(true)]
		public virtual string Family
		{
			get { return family;} 
			set { family = Ox2C5.SpaceToEmpty(value);}
		}
		[Category("Appearance"),Description("Returns/sets the weight of the font object."),DefaultValue("normal"),NotifyParentProperty(true)]
		public virtual string Weight
		{
			get { return weight;} 
			set { weight = Ox2C5.SpaceToEmpty(value);}
		}
		[Category("Appearance"),Description("Returns/sets the style of the font object."),DefaultValue("normal"),NotifyParentProperty(true)]
		public virtual string Style
		{
			get { return style;} 
			set { style = Ox2C5.SpaceToEmpty(value);}
		}
		[Category("Appearance"),Description("Returns/sets the text decoration of the font object."),DefaultValue("none"),NotifyParentProperty(true)]
		public virtual string TextDecoration
		{
			get { return textDecoration;} 
			set { textDecoration = Ox2C5.SpaceToEmpty(value);}
		}
	}

	/// <summary>
	/// Font kind 1: defaults of 10 for left and right padding and 3 for top and bottom, with XML
	/// attributes prefixed "ItemFont-".
	/// </summary>
	[TypeConverterAttribute(typeof(Converter)),]
	
		public class ItemFont:Font
	{
		public ItemFont():base(1)
		{
			

		}
		/// <summary>
		/// These DefaultValue numbers must match the type-1 branch of the Font constructor and
		/// WriteXml, or the designer will treat the starting paddings as changed.
		/// </summary>
		[Category("Layout"),Description("Returns/sets the left padding of the font object."),DefaultValue(10),NotifyParentProperty(true)]
		public override int PaddingLeft {get { return base.PaddingLeft; } set { base.PaddingLeft = value;} }
		[Category("Layout"),Description("Returns/sets the right padding of the font object."),DefaultValue(10),NotifyParentProperty(true)]
		public override int PaddingRight {get { return base.PaddingRight; } set { base.PaddingRight = value;} }
		[Category("Layout"),Description("Returns/sets the top padding of the font object."),DefaultValue(3),NotifyParentProperty(true)]
		public override int PaddingTop {get { return base.PaddingTop; } set { base.PaddingTop = value;} }
		[Category("Layout"),Description("Returns/sets the bottom padding of the font object."),DefaultValue(3),NotifyParentProperty(true)]
		public override int PaddingBottom {get { return base.PaddingBottom; } set { base.PaddingBottom = value;} }
		
	}
	/// <summary>
	/// Font kind 2: defaults of 6 for left and right padding and 4 for top and bottom, with XML
	/// attributes prefixed "ButtonFont-".
	/// </summary>
	[TypeConverterAttribute(typeof(Converter)),]
	public class ButtonFont:Font
	{
		public ButtonFont():base(2)
		{

		}
		/// <summary>
		/// These DefaultValue numbers must stay in step with the type-2 branch of the Font
		/// constructor and WriteXml.
		/// </summary>
		[Category("Layout"),Description("Returns/sets the left padding of the font object."),DefaultValue(6),NotifyParentProperty(true)]
		public override int PaddingLeft {get { return base.PaddingLeft; } set { base.PaddingLeft = value;} }
		[Category("Layout"),Description("Returns/sets the right padding of the font object."),DefaultValue(6),NotifyParentProperty(true)]
		public override int PaddingRight {get { return base.PaddingRight; } set { base.PaddingRight = value;} }
		[Category("Layout"),Description("Returns/sets the top padding of the font object."),DefaultValue(4),NotifyParentProperty(true)]
		public override int PaddingTop {get { return base.PaddingTop; } set { base.PaddingTop = value;} }
		[Category("Layout"),Description("Returns/sets the bottom padding of the font object."),DefaultValue(4),NotifyParentProperty(true)]
		public override int PaddingBottom {get { return base.PaddingBottom; } set { base.PaddingBottom = value;} }
		
	}

}
