namespace Norsarex.WebDrillDown
{
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.Text;
	using System.Web.Script.Serialization;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Builds a JSON object of settings. Level 0 writes it compact, for the client; level 1 and
	/// above indent it, for state files. A value equal to its default is left out, and so is a
	/// child object left empty.
	/// </summary>
	internal class JsonWriter
	{
		private static readonly JavaScriptSerializer serializer=new JavaScriptSerializer();

		/// <summary>the depth of the outermost object; 0 writes everything on one line</summary>
		private readonly int level;
		/// <summary>the members in the order written: a key and a JSON text or a child writer</summary>
		private readonly List<KeyValuePair<string,object>> members=new List<KeyValuePair<string,object>>();
		/// <summary>the array being built between BeginArray and EndArray</summary>
		private List<object> array;
		private string arrayKey;

		internal JsonWriter(int level)
		{
			this.level=level;
		}

		internal JsonWriter CreateChild()
		{
			return new JsonWriter(level);
		}

		internal string ToJson()
		{
			StringBuilder json=new StringBuilder();
			AppendObject(json,members,level);
			return json.ToString();
		}

		internal void WriteString(string key,string value)
		{
			WriteString(key,value,null);
		}

		/// <summary>
		/// With a null default, an empty string counts as the default too.
		/// </summary>
		internal void WriteString(string key,string value,string defaultValue)
		{
			if (value==defaultValue || (defaultValue==null && value==""))
			{
				return;
			}
			Add(key,serializer.Serialize(value));
		}

		internal void WriteColor(string key,Color value)
		{
			if (!value.IsEmpty)
			{
				WriteString(key,ColorTranslator.ToHtml(value));
			}
		}

		internal void WriteUnit(string key,Unit value)
		{
			if (!value.IsEmpty)
			{
				WriteString(key,value.ToString(CultureInfo.InvariantCulture));
			}
		}

		internal void WriteFontUnit(string key,FontUnit value)
		{
			if (!value.IsEmpty)
			{
				WriteString(key,value.ToString(CultureInfo.InvariantCulture));
			}
		}

		internal void WriteBool(string key,bool value,bool defaultValue)
		{
			if (value!=defaultValue)
			{
				Add(key,value ? "true" : "false");
			}
		}

		internal void WriteInt(string key,int value,int defaultValue)
		{
			if (value!=defaultValue)
			{
				Add(key,value.ToString(CultureInfo.InvariantCulture));
			}
		}

		internal void WriteShort(string key,short value)
		{
			WriteInt(key,value,0);
		}

		internal void WriteObject(string key,JsonWriter child)
		{
			if (child.members.Count>0)
			{
				Add(key,child);
			}
		}

		internal void BeginArray(string key)
		{
			arrayKey=key;
			array=new List<object>();
		}

		internal void AddArrayObject(JsonWriter child)
		{
			array.Add(child);
		}

		internal void AddArrayString(string value)
		{
			array.Add(serializer.Serialize(value));
		}

		internal void EndArray()
		{
			Add(arrayKey,array);
			array=null;
		}

		private void Add(string key,object value)
		{
			members.Add(new KeyValuePair<string,object>(key,value));
		}

		private static void NewLine(StringBuilder json,int depth)
		{
			if (depth>0)
			{
				json.Append("\r\n").Append(' ',2*(depth-1));
			}
		}

		private static void AppendObject(StringBuilder json,List<KeyValuePair<string,object>> members,int depth)
		{
			json.Append('{');
			for (int i=0; i<members.Count; i++)
			{
				json.Append(i==0 ? "" : ",");
				NewLine(json,depth==0 ? 0 : depth+1);
				json.Append(serializer.Serialize(members[i].Key)).Append(depth==0 ? ":" : ": ");
				AppendValue(json,members[i].Value,depth);
			}
			NewLine(json,depth);
			json.Append('}');
		}

		private static void AppendValue(StringBuilder json,object value,int depth)
		{
			JsonWriter child=value as JsonWriter;
			List<object> list=value as List<object>;
			if (child!=null)
			{
				AppendObject(json,child.members,depth==0 ? 0 : depth+1);
			}
			else if (list!=null)
			{
				json.Append('[');
				for (int i=0; i<list.Count; i++)
				{
					json.Append(i==0 ? "" : ",");
					NewLine(json,depth==0 ? 0 : depth+2);
					AppendValue(json,list[i],depth==0 ? 0 : depth+1);
				}
				NewLine(json,depth==0 ? 0 : depth+1);
				json.Append(']');
			}
			else
			{
				json.Append((string)value);
			}
		}
	}
}
