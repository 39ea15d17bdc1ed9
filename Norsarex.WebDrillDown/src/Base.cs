namespace Norsarex.WebDrillDown
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Web;
	using System.Web.Security.AntiXss;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Defines the basic display properties.  This abstract class is
	/// inherited by all events and drill entities.
	/// </summary>
	public abstract class Base
	{
		#region "Local variables"

		/// <summary>the name</summary>
		protected string					name;

		/// <summary>reference to the owner</summary>
		protected WebDrillDown				owner;

		#endregion

		#region "Internal methods"

		// ===================================================================
		// Internal methods
		// ===================================================================

		/// <summary>
		/// Writes the object's properties into persistent storage.
		/// </summary>
		/// <param name="dict">the dictionary to update</param>
		/// <param name="publish">whether or not to publish the data</param>
		internal abstract void Write(JsonWriter dict,bool publish);

		#endregion

		#region "Constructors"

		// ===================================================================
		// Constructors
		// ===================================================================

		/// <summary>
		/// Instantiate the object.
		/// </summary>
		/// <param name="name">the object name</param>
		/// <param name="owner">the drill-down owner</param>
		internal Base(string name,WebDrillDown owner)
		{
			// The name is the prefix under which every property of this object is stored in the
			// owner, so objects sharing a name share their settings.
			this.name=name;
			// The owner holds all property values; this object keeps no state of its own beyond
			// the name, so a null owner fails on the first property access.
			this.owner=owner;
		}

		#endregion

		#region "Properties"

		// ===================================================================
		// Properties
		// ===================================================================

		/// <summary>
		/// Gets or sets the border color.
		/// </summary>
		[
			Category("Appearance"),
			DefaultValue(typeof(Color),""),
			Description("Color of the border around the object."),
			TypeConverter(typeof(WebColorConverter)),
			NotifyParentProperty(true)
		]
		public virtual Color BorderColor
		{
			get
			{
				// Color.Empty is the unset value and matches the empty-string DefaultValue
				// attribute, so the designer does not persist an unset color.
				return owner.ViewStateGetT<Color>(name,"BorderColor",Color.Empty);
			}

			set
			{
				// The value is stored in the owner under the pair of this object's name and the
				// property name, not in a field here.
				owner.ViewStateSet<Color>(name,"BorderColor",value);
			}
		}

		/// <summary>
		/// Gets or sets the border style.
		/// </summary>
		[
			Category("Appearance"),
			DefaultValue(BorderStyle.NotSet),
			Description("Style of the border around the object."),
			NotifyParentProperty(true)
		]
		public virtual BorderStyle BorderStyle
		{
			get
			{
				// NotSet must match the DefaultValue attribute above and the default that
				// Button.Write passes, or unset styles get persisted.
				return owner.ViewStateGetT<BorderStyle>(name,"BorderStyle",BorderStyle.NotSet);
			}

			set
			{
				owner.ViewStateSet<BorderStyle>(name,"BorderStyle",value);
			}
		}

		/// <summary>
		/// Gets or sets the border width.
		/// </summary>
		[
			Category("Appearance"),
			DefaultValue(typeof(Unit),""),
			Description("Width of the border around the object."),
			NotifyParentProperty(true)
		]
		public virtual Unit BorderWidth
		{
			get
			{
				// Unit.Empty stands for no width and matches the empty-string DefaultValue
				// attribute.
				return owner.ViewStateGetT<Unit>(name,"BorderWidth",Unit.Empty);
			}

			set
			{
				owner.ViewStateSet<Unit>(name,"BorderWidth",value);
			}
		}

		/// <summary>
		/// Gets or sets the back color.
		/// </summary>
		[
			Category("Appearance"),
			DefaultValue(typeof(Color),""),
			Description("Color of the background of the object."),
			TypeConverter(typeof(WebColorConverter)),
			NotifyParentProperty(true)
		]
		public virtual Color BackColor
		{
			get
			{
				// Like the other color properties, Color.Empty means not set.
				return owner.ViewStateGetT<Color>(name,"BackColor",Color.Empty);
			}

			set
			{
				owner.ViewStateSet<Color>(name,"BackColor",value);
			}
		}

		/// <summary>
		/// Gets or sets the fore color.
		/// </summary>
		[
			Category("Appearance"),
			DefaultValue(typeof(Color),""),
			Description("Color of the text within the object."),
			TypeConverter(typeof(WebColorConverter)),
			NotifyParentProperty(true)
		]
		public virtual Color ForeColor
		{
			get
			{
				// Color.Empty means not set; the fore color is then left to whatever styling
				// applies.
				return owner.ViewStateGetT<Color>(name,"ForeColor",Color.Empty);
			}

			set
			{
				owner.ViewStateSet<Color>(name,"ForeColor",value);
			}
		}

		/// <summary>
		/// Gets or sets the selected back color.
		/// </summary>
		[
			Category("Appearance"),
			DefaultValue(typeof(Color),""),
			Description("Color of the background of the selected object."),
			TypeConverter(typeof(WebColorConverter)),
			NotifyParentProperty(true)
		]
		public virtual Color SelectedBackColor
		{
			get
			{
				// The selected colors are stored apart from the normal ones, so setting BackColor
				// does not change SelectedBackColor.
				return owner.ViewStateGetT<Color>(name,"SelectedBackColor",Color.Empty);
			}

			set
			{
				owner.ViewStateSet<Color>(name,"SelectedBackColor",value);
			}
		}

		/// <summary>
		/// Gets or sets the selected fore color.
		/// </summary>
		[
			Category("Appearance"),
			DefaultValue(typeof(Color),""),
			Description("Color of the text within the selected object."),
			TypeConverter(typeof(WebColorConverter)),
			NotifyParentProperty(true)
		]
		public virtual Color SelectedForeColor
		{
			get
			{
				// Color.Empty means not set, as for the other colors.
				return owner.ViewStateGetT<Color>(name,"SelectedForeColor",Color.Empty);
			}

			set
			{
				owner.ViewStateSet<Color>(name,"SelectedForeColor",value);
			}
		}

		#endregion

		/// <summary>
		/// Returns an empty string in every case, so nothing is shown for this object where its
		/// text form is displayed.
		/// </summary>
		public override string ToString()
		{
			return "";
		}
	}
}
