/*
 * Item hover text style: type code 3 gives white, 11px text like the item style but starts
 * underlined, and the overrides forward to Font while hiding padding and alignment from the
 * property grid and editor completion.
 */
using System;
using System.ComponentModel;

namespace Norsarex.PanelBar
{
	[TypeConverter(typeof(Converter))]
	public class ItemHoverFont : Font
	{
		/// <summary>
		/// Type code 3 is the only one for which Font starts with "underline" and passes it as the
		/// XML default; it also selects the "ItemHoverFont-" prefix.
		/// </summary>
		public ItemHoverFont() : base(3)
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

		/// <summary>
		/// Hidden padding and alignment still live in Font and are still copied and saved.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override int PaddingLeft
		{
			get {return base.PaddingLeft;}
			set {base.PaddingLeft = value;}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override int PaddingRight
		{
			get {return base.PaddingRight;}
			set {base.PaddingRight = value;}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string Alignment
		{
			get {return base.Alignment;}
			set {base.Alignment = value;}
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

		[DefaultValue("underline")]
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
