/*
 * Item text style: the constructor hands type code 2 to Font, which seeds white "#ffffff", "11px"
 * text with no decoration, and the overrides only forward to Font while restating those starting
 * values as designer defaults.
 */
using System;
using System.ComponentModel;

namespace Norsarex.PanelBar
{
	[TypeConverter(typeof(Converter))]
	public class ItemFont : Font
	{
		/// <summary>
		/// Type code 2 also selects the "ItemFont-" prefix that Font.WriteXml puts on each
		/// attribute name.
		/// </summary>
		public ItemFont() : base(2)
		{
		}

		[DefaultValue("#ffffff")]
		[NotifyParentProperty(true)]
		[Category("Appearance")]
		[Description("Returns/sets the color of the font object.")]
		public override string Color
		{
			get {return base.Color;}
			set {base.Color = value;}
		}

		[DefaultValue("11px")]
		[NotifyParentProperty(true)]
		[Category("Appearance")]
		[Description("Returns/sets the size of the font object.")]
		public override string Size
		{
			get {return base.Size;}
			set {base.Size = value;}
		}

		[DefaultValue("none")]
		[NotifyParentProperty(true)]
		[Category("Appearance")]
		[Description("Returns/sets the text decoration of the font object.")]
		public override string TextDecoration
		{
			get {return base.TextDecoration;}
			set {base.TextDecoration = value;}
		}
	}
}
