/*
 * Carries the look of the drill-down's button and moves it between the owner's view state and
 * JSON. Each property reads and writes view state through the owner, keyed by the name "Button"
 * that the constructor passes to Base. Read takes values from the "Button" child of a JSON object
 * and sets only those it finds. Write fills a child writer with every property and stores it under
 * that same name. When Write is called with publish set, it also adds client-resolved forms of
 * both drop-down image URLs.
 */
namespace Norsarex.WebDrillDown
{
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.Design;

	/// <summary>
	/// Defines an item on the drill-down.
	/// </summary>
	[
		TypeConverter(typeof(ExpandableObjectConverter))
	]
	public class Button : Base
	{
		#region "Constructors"

		// ===================================================================
		// Constructors
		// ===================================================================

		/// <summary>
		/// Instantiate the object.
		/// </summary>
		/// <param name="owner">the drill-down owner</param>
		internal Button(WebDrillDown owner):base("Button",owner)
		{
		}

		#endregion

		#region "Internal methods"

		// ===================================================================
		// Internal methods
		// ===================================================================

		/// <summary>
		/// Loads any persistent data
		/// </summary>
		/// <param name="dict">the dictionary to load</param>
		internal void Read(JsonObject dict)
		{
			// The key here is a literal, while Write stores under name; the two agree only because
			// the constructor passes "Button" as the name.
			JsonObject buttonDict=dict.GetObject("Button");
			// If the object has no "Button" entry, nothing is set and every property keeps its
			// current view-state value.
			if (buttonDict.Exists)
			{
				Unit unit;
				BorderStyle bstyle;
				Color color;

				// Each assignment runs only when its TryGet call returns true, so a property
				// missing from the data leaves its view-state entry untouched.
				if (buttonDict.TryGetColor("BackColor",out color))
				{
					BackColor=color;
				}
				if (buttonDict.TryGetColor("BorderColor",out color))
				{
					BorderColor=color;
				}
				// The enum is parsed from text, which matches Write storing BorderStyle through
				// ToString.
				if (buttonDict.TryGetEnum<BorderStyle>("BorderStyle",out bstyle,BorderStyle.NotSet))
				{
					BorderStyle=bstyle;
				}
				if (buttonDict.TryGetUnit("BorderWidth",out unit))
				{
					BorderWidth=unit;
				}
				// One string variable is reused for the three string properties, as color is
				// reused for the four colors.
				string str;
				if (buttonDict.TryGetString("DefaultText",out str,"(select item)"))
				{
					DefaultText=str;
				}
				if (buttonDict.TryGetString("DropdownImageUrl",out str,null))
				{
					DropdownImageUrl=str;
				}
				if (buttonDict.TryGetColor("ForeColor",out color))
				{
					ForeColor=color;
				}
				if (buttonDict.TryGetColor("SelectedBackColor",out color))
				{
					SelectedBackColor=color;
				}
				if (buttonDict.TryGetString("SelectedDropdownImageUrl",out str,null))
				{
					SelectedDropdownImageUrl=str;
				}
				if (buttonDict.TryGetColor("SelectedForeColor",out color))
				{
					SelectedForeColor=color;
				}
			}
		}

		/// <summary>
		/// Sets the persistent data.
		/// </summary>
		/// <param name="dict">the dictionary to update</param>
		/// <param name="publish">publish the data</param>
		internal override void Write(JsonWriter dict,bool publish)
		{
			// All properties are gathered in a child writer first and attached to dict at the end,
			// under this object's name.
			JsonWriter buttonDict=dict.CreateChild();

			buttonDict.WriteColor("BackColor",BackColor);
			buttonDict.WriteColor("BorderColor",BorderColor);
			// The enum is written as its name, such as "Solid", which Read turns back into the
			// enum through TryGetEnum.
			buttonDict.WriteString("BorderStyle",BorderStyle.ToString(),"NotSet");
			buttonDict.WriteUnit("BorderWidth",BorderWidth);
			buttonDict.WriteString("DefaultText",DefaultText,"(select item)");
			buttonDict.WriteString("DropdownImageUrl",DropdownImageUrl,null);
			buttonDict.WriteColor("ForeColor",ForeColor);
			// Publishing adds the owner-resolved image URLs next to the stored ones, so the raw
			// URLs still round-trip through Read, which never reads the resolved keys.
			if (publish)
			{
				buttonDict.WriteString("ResolvedDropdownImageUrl",owner.ResolveClientImageUrl(DropdownImageUrl),null);
				buttonDict.WriteString("ResolvedSelectedDropdownImageUrl",owner.ResolveClientImageUrl(SelectedDropdownImageUrl),null);
			}
			buttonDict.WriteColor("SelectedBackColor",SelectedBackColor);
			buttonDict.WriteString("SelectedDropdownImageUrl",SelectedDropdownImageUrl,null);
			buttonDict.WriteColor("SelectedForeColor",SelectedForeColor);
			// If the owner reports the same name for two children, the later child may replace the
			// earlier one, depending on how WriteObject handles duplicates.
			dict.WriteObject(name,buttonDict);
		}

		#endregion

		#region "Properties"

		// ===================================================================
		// Properties
		// ===================================================================

		/// <summary>
		/// Gets or sets the default text.
		/// </summary>
		[
			Category("Appearance"),
			DefaultValue("(select item)"),
			Description("The default string displayed on the buttons."),
			NotifyParentProperty(true)
		]
		public virtual string DefaultText
		{
			get
			{
				// "(select item)" here matches the DefaultValue attribute and the values passed in
				// Read and Write, so changing the default means changing all four places.
				return owner.ViewStateGetT<string>(name,"DefaultText","(select item)");
			}

			set
			{
				owner.ViewStateSet<string>(name,"DefaultText",value);
			}
		}

		/// <summary>
		/// Gets or sets the image url.
		/// </summary>
		[
			Category("Appearance"),
			DefaultValue(""),
			Editor(typeof(ImageUrlEditor),typeof(UITypeEditor)),
			Description("The image used to indicate the button has drop-down options."),
			NotifyParentProperty(true)
		]
		public virtual string DropdownImageUrl
		{
			get
			{
				// The getter falls back to the empty string, while Read and Write pass null for
				// this key.
				return owner.ViewStateGetT<string>(name,"DropdownImageUrl","");
			}

			set
			{
				owner.ViewStateSet<string>(name,"DropdownImageUrl",value);
			}
		}

		/// <summary>
		/// Gets or sets the selected image url.
		/// </summary>
		[
			Category("Appearance"),
			DefaultValue(""),
			Editor(typeof(ImageUrlEditor),typeof(UITypeEditor)),
			Description("The image used to indicate the button has drop-down options when selected."),
			NotifyParentProperty(true)
		]
		public virtual string SelectedDropdownImageUrl
		{
			get
			{
				return owner.ViewStateGetT<string>(name,"SelectedDropdownImageUrl","");
			}

			set
			{
				owner.ViewStateSet<string>(name,"SelectedDropdownImageUrl",value);
			}
		}

		#endregion
	}
}
