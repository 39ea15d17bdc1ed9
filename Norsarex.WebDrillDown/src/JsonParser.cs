namespace Norsarex.WebDrillDown
{
	using System.Collections.Generic;
	using System.Web.Script.Serialization;

	/// <summary>
	/// Parses JSON text into objects as Dictionary&lt;string,object&gt; and arrays as
	/// List&lt;object&gt;, the shapes JsonObject reads.
	/// </summary>
	internal static class JsonParser
	{
		internal static Dictionary<string,object> Parse(string json)
		{
			JavaScriptSerializer serializer=new JavaScriptSerializer();
			serializer.MaxJsonLength=int.MaxValue;
			return (Dictionary<string,object>)ToLists(serializer.DeserializeObject(json));
		}

		/// <summary>
		/// The serializer gives arrays as object[]; they become lists, in nested values too.
		/// </summary>
		private static object ToLists(object value)
		{
			object[] array=value as object[];
			Dictionary<string,object> dictionary=value as Dictionary<string,object>;
			if (array!=null)
			{
				List<object> list=new List<object>();
				foreach (object entry in array)
				{
					list.Add(ToLists(entry));
				}
				return list;
			}
			if (dictionary!=null)
			{
				foreach (string key in new List<string>(dictionary.Keys))
				{
					dictionary[key]=ToLists(dictionary[key]);
				}
			}
			return value;
		}
	}
}
