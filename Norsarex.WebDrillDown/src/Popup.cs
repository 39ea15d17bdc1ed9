namespace Norsarex.WebDrillDown
{
	using System.Drawing;
	using System.Web.UI.WebControls;

	/// <summary>
	/// The popup list of a level's items: its colours and border, kept in the owner like the
	/// button's.
	/// </summary>
	public class Popup:Base
	{
		internal Popup(WebDrillDown owner):base("Popup",owner)
		{
		}

		/// <summary>
		/// Loads the persistent data from the child named Popup; missing values are left as they
		/// are.
		/// </summary>
		internal void Read(JsonObject dict)
		{
			JsonObject popupDict=dict.GetObject(name);
			Color color;
			Unit unit;
			BorderStyle bstyle;
			if (popupDict.TryGetColor("BackColor",out color))
			{
				BackColor=color;
			}
			if (popupDict.TryGetColor("BorderColor",out color))
			{
				BorderColor=color;
			}
			if (popupDict.TryGetEnum<BorderStyle>("BorderStyle",out bstyle,BorderStyle.NotSet))
			{
				BorderStyle=bstyle;
			}
			if (popupDict.TryGetUnit("BorderWidth",out unit))
			{
				BorderWidth=unit;
			}
			if (popupDict.TryGetColor("ForeColor",out color))
			{
				ForeColor=color;
			}
			if (popupDict.TryGetColor("SelectedBackColor",out color))
			{
				SelectedBackColor=color;
			}
			if (popupDict.TryGetColor("SelectedForeColor",out color))
			{
				SelectedForeColor=color;
			}
		}

		internal override void Write(JsonWriter dict,bool publish)
		{
			JsonWriter popupDict=dict.CreateChild();
			popupDict.WriteColor("BackColor",BackColor);
			popupDict.WriteColor("BorderColor",BorderColor);
			popupDict.WriteString("BorderStyle",BorderStyle.ToString(),"NotSet");
			popupDict.WriteUnit("BorderWidth",BorderWidth);
			popupDict.WriteColor("ForeColor",ForeColor);
			popupDict.WriteColor("SelectedBackColor",SelectedBackColor);
			popupDict.WriteColor("SelectedForeColor",SelectedForeColor);
			dict.WriteObject(name,popupDict);
		}
	}
}
