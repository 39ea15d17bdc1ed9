/*
 * Holds one set of text style values (padding, alignment, color, size, family, weight, style,
 * decoration) and moves them between the property grid, a binary stream and XML attributes. A
 * numeric type code given to the constructor picks the starting values and the XML attribute
 * prefix, and each subclass only passes its own fixed code. LoadBinary and SaveBinary must read
 * and write the fields in the same order through the Ox2C5 helpers. SetAttribute takes one named
 * value at a time and routes it through the public setters.
 */
using System;
using System.Xml;
using System.IO;
using System.ComponentModel;

namespace Norsarex.PanelBar
{
	[TypeConverter(typeof(Converter))]
	public class Font
	{
		/// <summary>
		/// 1 = ButtonFont
		/// 2 = ItemFont
		/// 3 = ItemHoverFont
		/// 4 = ButtonHoverFont
		/// </summary>
		private int fontType;
		/// <summary>
		/// Free slot for the caller; Copy, the binary methods and WriteXml never touch it, so it is
		/// not persisted.
		/// </summary>
		private object userData;
		private int paddingLeft;
		private int paddingRight;
		private string alignment;
		private string color;
		private string size;
		private string family;
		private string weight;
		private string style;
		private string textDecoration;

		/// <summary>
		/// Overwrites every style field from properties but keeps this object's fontType and
		/// userData, so copying into a different subclass keeps that subclass's XML prefix and its
		/// defaults for Color, Size and TextDecoration. Fields are assigned directly, which skips
		/// the SpaceToEmpty step of the setters.
		/// </summary>
		internal void Copy(Font properties)
		{
			this.paddingLeft = properties.paddingLeft;
			this.paddingRight = properties.paddingRight;
			this.alignment = properties.alignment;
			this.color = properties.color;
			this.size = properties.size;
			this.family = properties.family;
			this.weight = properties.weight;
			this.style = properties.style;
			this.textDecoration = properties.textDecoration;
		}


		/// <summary>
		/// Reads a header and then the fields in the exact order SaveBinary writes them: two Int32
		/// paddings, then seven strings. It returns false at the first failed read or unknown
		/// header code, and any fields read before that point stay overwritten.
		/// </summary>
		internal bool LoadBinary(Stream fpIn)
		{
			bool bRet = false;

			uint fourCC = 0;		
			ushort majorVersion = 0;
			ushort minorVersion = 0;
			ushort buildNumber = 0;

			bRet = Ox2C5.ReadHeader(fpIn, ref fourCC, ref majorVersion, ref minorVersion, ref buildNumber);
			if(bRet == false)
				return false;

			// Six header codes are accepted while SaveBinary writes only the first, so streams
			// tagged with any of the other five still load.
			if((fourCC != 315657287u) && (fourCC != 315264071u) && 
				(fourCC != 315526215u) && (fourCC != 316050503u) &&
				(fourCC != 316378183u) && (fourCC != 317164615u))
				return false;

			bRet = Ox2C5.ReadInt32(fpIn, ref this.paddingLeft);
			if(bRet == false)
				return false;

			bRet = Ox2C5.ReadInt32(fpIn, ref this.paddingRight);
			if(bRet == false)
				return false;

			bRet = Ox2C5.ReadString(fpIn, ref this.alignment);
			if(bRet == false)
				return false;

			bRet = Ox2C5.ReadString(fpIn, ref this.color);
			if(bRet == false)
				return false;

			bRet = Ox2C5.ReadString(fpIn, ref this.size);
			if(bRet == false)
				return false;

			bRet = Ox2C5.ReadString(fpIn, ref this.family);
			if(bRet == false)
				return false;

			bRet = Ox2C5.ReadString(fpIn, ref this.weight);
			if(bRet == false)
				return false;

			bRet = Ox2C5.ReadString(fpIn, ref this.style);
			if(bRet == false)
				return false;

			bRet = Ox2C5.ReadString(fpIn, ref this.textDecoration);
			if(bRet == false)
				return false;

			return true;
		}

		/// <summary>
		/// Writes the header and then the fields in the order LoadBinary expects, so adding or
		/// reordering a field here needs the same change there. It returns false at the first
		/// failed write, leaving whatever was already written in the stream.
		/// </summary>
		internal bool SaveBinary(Stream fpOut)
		{
			bool bRet = false;

			bRet = Ox2C5.WriteHeader(fpOut, 315657287u, Ox2C5.MajorVersion, 0);
			if(bRet == false)
				return false;

			bRet = Ox2C5.WriteInt32(fpOut, this.paddingLeft);
			if(bRet == false)
				return false;

			bRet = Ox2C5.WriteInt32(fpOut, this.paddingRight);
			if(bRet == false)
				return false;

			bRet = Ox2C5.WriteString(fpOut, this.alignment);
			if(bRet == false)
				return false;

			bRet = Ox2C5.WriteString(fpOut, this.color);
			if(bRet == false)
				return false;

			bRet = Ox2C5.WriteString(fpOut, this.size);
			if(bRet == false)
				return false;

			bRet = Ox2C5.WriteString(fpOut, this.family);
			if(bRet == false)
				return false;

			bRet = Ox2C5.WriteString(fpOut, this.weight);
			if(bRet == false)
				return false;

			bRet = Ox2C5.WriteString(fpOut, this.style);
			if(bRet == false)
				return false;

			bRet = Ox2C5.WriteString(fpOut, this.textDecoration);
			if(bRet == false)
				return false;

			return true;
		}

		/// <summary>
		/// Applies one bare attribute name, such as "Color" without the type prefix WriteXml adds,
		/// by switching on its first letter and then matching the whole name. A null key or value
		/// is ignored, as is any unmatched name. Values go through the public setters, so
		/// SpaceToEmpty and any subclass override apply.
		/// </summary>
		internal void SetAttribute(string key, string value)
		{
			if(key == null)
				return;
			if(value == null)
				return;

			switch(key[0])
			{
				case 'A':
					if(key == "Alignment")
						this.Alignment = value;
					break;
				case 'C':
					if(key == "Color")
						this.Color = value;
					break;
				case 'F':
					if(key == "Family")
						this.Family = value;
					break;
				case 'P':
					if(key == "PaddingLeft")
						this.PaddingLeft = System.Convert.ToInt32(value);
					if(key == "PaddingRight")
						this.PaddingRight = System.Convert.ToInt32(value);
					break;
				case 'S':
					if(key == "Size")
						this.Size = value;
					if(key == "Style")
						this.Style = value;
					break;
				case 'T':
					if(key == "TextDecoration")
						this.TextDecoration = value;
					break;
				case 'W':
					if(key == "Weight")
						this.Weight = value;
					break;
			}
		}

		/// <summary>
		/// Writes each field as an attribute named prefix plus field name, so type 3 writes
		/// "ItemHoverFont-Color" and so on, while a code outside 1 to 4 leaves the prefix empty.
		/// Each call also passes the value the constructor gives that type, so the two places must
		/// change together. It returns false at the first failed write.
		/// </summary>
		internal bool WriteXml(XmlTextWriter xmlOut)
		{
			string prefix = "";

			if(this.fontType == 1)
				prefix = "ButtonFont-";
			else if(this.fontType == 2)
				prefix = "ItemFont-";
			else if(this.fontType == 3)
				prefix = "ItemHoverFont-";
			else if(this.fontType == 4)
				prefix = "ButtonHoverFont-";

			bool bRet = Ox2C5.WriteStringAttribute(xmlOut, this.alignment, prefix + "Alignment", "center");
			if(bRet == false)
				return false;

			if((this.fontType == 1) || (this.fontType == 4))
				bRet = Ox2C5.WriteStringAttribute(xmlOut, this.color, prefix + "Color", "#000000");
			else
				bRet = Ox2C5.WriteStringAttribute(xmlOut, this.color, prefix + "Color", "#ffffff");
			if(bRet == false)
				return false;

			bRet = Ox2C5.WriteStringAttribute(xmlOut, this.family, prefix + "Family", "arial,helvetica,sans-serif");
			if(bRet == false) 
				return false;

			bRet = Ox2C5.WriteInt32Attribute(xmlOut, this.paddingLeft, prefix + "PaddingLeft", 0);
			if(bRet == false)
				return false;

			bRet = Ox2C5.WriteInt32Attribute(xmlOut, this.paddingRight, prefix + "PaddingRight", 0);
			if(bRet == false) 
				return false;

			if((this.fontType == 1) || (this.fontType == 4))
				bRet = Ox2C5.WriteStringAttribute(xmlOut, this.size, prefix + "Size", "13px");
			else
				bRet = Ox2C5.WriteStringAttribute(xmlOut, this.size, prefix + "Size", "11px");
			if(bRet == false) 
				return false;

			bRet = Ox2C5.WriteStringAttribute(xmlOut, this.style, prefix + "Style", "normal");
			if(bRet == false) 
				return false;

			if(this.fontType == 3)
				bRet = Ox2C5.WriteStringAttribute(xmlOut, this.textDecoration, prefix + "TextDecoration", "underline");
			else
				bRet = Ox2C5.WriteStringAttribute(xmlOut, this.textDecoration, prefix + "TextDecoration", "none");
			if(bRet == false) 
				return false;

			bRet = Ox2C5.WriteStringAttribute(xmlOut, this.weight, prefix + "Weight", "normal");
			if(bRet == false) 
				return false;

			return true;
		}

		/// <summary>
		/// Seeds every field from the type code: 1 and 4 get black 13px text, any other code white
		/// 11px, and only 3 starts underlined. All types share center alignment, zero padding, the
		/// arial family and normal weight and style, and userData stays null.
		/// </summary>
		public Font(int type)
		{
			this.fontType = type;
			this.paddingLeft = 0;
			this.paddingRight = 0;
			this.alignment = "center";
			if((this.fontType == 1) || (this.fontType == 4))
				this.color = "#000000";
			else
				this.color = "#ffffff";				
			if((this.fontType == 1) || (this.fontType == 4))
				this.size = "13px";
			else
				this.size = "11px";
			this.family = "arial,helvetica,sans-serif";
			this.weight = "normal";
			this.style = "normal";
			if(this.fontType == 3)
				this.textDecoration = "underline";
			else
				this.textDecoration = "none";
		}

		[Browsable(false)]
		[Description("Returns/sets the user data of the font object.")]
		public virtual object UserData
		{
			get {return this.userData;}
			set {this.userData = value;}
		}

		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		[Category("Layout")]
		[Description("Returns/sets the left padding of the font object.")]
		public virtual int PaddingLeft
		{
			get {return this.paddingLeft;}
			set {this.paddingLeft = value;}
		}

		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		[Category("Layout")]
		[Description("Returns/sets the right padding of the font object.")]
		public virtual int PaddingRight
		{
			get {return this.paddingRight;}
			set {this.paddingRight = value;}
		}

		[DefaultValue("center")]
		[NotifyParentProperty(true)]
		[Category("Appearance")]
		[Description("Returns/sets the alignment of the font object.")]
		public virtual string Alignment
		{
			get {return this.alignment;}
			// The value is passed through Ox2C5.SpaceToEmpty before it is stored, as in every string
			// setter here.
			set {this.alignment = Ox2C5.SpaceToEmpty(value);}
		}

		/// <summary>
		/// Color, Size and TextDecoration carry no DefaultValue here because their starting value
		/// depends on the type code; each subclass declares its own.
		/// </summary>
		[NotifyParentProperty(true)]
		[Category("Appearance")]
		[Description("Returns/sets the color of the font object.")]
		public virtual string Color
		{
			get {return this.color;}
			set {this.color = Ox2C5.SpaceToEmpty(value);}
		}

		[NotifyParentProperty(true)]
		[Category("Appearance")]
		[Description("Returns/sets the size of the font object.")]
		public virtual string Size
		{
			get {return this.size;}
			set {this.size = Ox2C5.SpaceToEmpty(value);}
		}

		[DefaultValue("arial,helvetica,sans-serif")]
		[NotifyParentProperty(true)]
		[Category("Appearance")]
		[Description("Returns/sets the family of the font object.")]
		public virtual string Family
		{
			get {return this.family;}
			set {this.family = Ox2C5.SpaceToEmpty(value);}
		}

		[DefaultValue("normal")]
		[NotifyParentProperty(true)]
		[Category("Appearance")]
		[Description("Returns/sets the weight of the font object.")]
		public virtual string Weight
		{
			get {return this.weight;}
			set {this.weight = Ox2C5.SpaceToEmpty(value);}
		}

		[DefaultValue("normal")]
		[NotifyParentProperty(true)]
		[Category("Appearance")]
		[Description("Returns/sets the style of the font object.")]
		public virtual string Style
		{
			get {return this.style;}
			set {this.style = Ox2C5.SpaceToEmpty(value);}
		}

		[NotifyParentProperty(true)]
		[Category("Appearance")]
		[Description("Returns/sets the text decoration of the font object.")]
		public virtual string TextDecoration
		{
			get {return this.textDecoration;}
			set {this.textDecoration = Ox2C5.SpaceToEmpty(value);}
		}
	}
}
