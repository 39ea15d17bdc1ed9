namespace Norsarex.WebDrillDown
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Reads typed settings from a parsed JSON object. Each TryGet method reports whether the key
	/// held a value of its kind; where it takes a default, the default is handed out otherwise.
	/// </summary>
	internal class JsonObject
	{
		/// <summary>the parsed object, or null when there was none</summary>
		private readonly Dictionary<string,object> values;

		internal JsonObject(Dictionary<string,object> values)
		{
			this.values=values;
		}

		/// <summary>
		/// Whether there is an object to read; a child read from a missing key has none.
		/// </summary>
		internal bool Exists
		{
			get
			{
				return values!=null;
			}
		}

		internal JsonObject GetObject(string key)
		{
			return new JsonObject(Get(key) as Dictionary<string,object>);
		}

		internal bool TryGetString(string key,out string value,string defaultValue)
		{
			value=Get(key) as string;
			if (value==null)
			{
				value=defaultValue;
				return false;
			}
			return true;
		}

		internal bool TryGetColor(string key,out Color value)
		{
			string text;
			value=Color.Empty;
			if (!TryGetString(key,out text,null))
			{
				return false;
			}
			value=ColorTranslator.FromHtml(text);
			return true;
		}

		internal bool TryGetUnit(string key,out Unit value)
		{
			string text;
			value=Unit.Empty;
			if (!TryGetString(key,out text,null))
			{
				return false;
			}
			value=Unit.Parse(text,CultureInfo.InvariantCulture);
			return true;
		}

		internal bool TryGetFontUnit(string key,out FontUnit value)
		{
			string text;
			value=FontUnit.Empty;
			if (!TryGetString(key,out text,null))
			{
				return false;
			}
			value=FontUnit.Parse(text,CultureInfo.InvariantCulture);
			return true;
		}

		internal bool TryGetEnum<T>(string key,out T value,T defaultValue)
		{
			string text;
			value=defaultValue;
			if (!TryGetString(key,out text,null))
			{
				return false;
			}
			value=(T)Enum.Parse(typeof(T),text);
			return true;
		}

		internal bool TryGetBool(string key,out bool value,bool defaultValue)
		{
			object entry=Get(key);
			value=entry is bool ? (bool)entry : defaultValue;
			return entry is bool;
		}

		internal bool TryGetInt(string key,out int value)
		{
			object entry=Get(key);
			bool isNumber=entry is int || entry is long || entry is decimal || entry is double;
			value=isNumber ? Convert.ToInt32(entry,CultureInfo.InvariantCulture) : 0;
			return isNumber;
		}

		internal bool TryGetShort(string key,out short value)
		{
			int number;
			bool found=TryGetInt(key,out number);
			value=(short)number;
			return found;
		}

		/// <summary>
		/// The array is kept as one comma-separated string: "Arial,Verdana".
		/// </summary>
		internal bool TryGetStringArray(string key,out string[] value)
		{
			string text;
			bool found=TryGetString(key,out text,null);
			value=found ? text.Split(',') : null;
			return found;
		}

		internal bool TryGetList(string key,out List<object> value)
		{
			value=Get(key) as List<object>;
			return value!=null;
		}

		private object Get(string key)
		{
			object value=null;
			if (values!=null)
			{
				values.TryGetValue(key,out value);
			}
			return value;
		}
	}
}
