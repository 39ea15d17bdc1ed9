namespace Norsarex.WebDrillDown
{
	using System.Collections;
	using System.Web.UI;

	/// <summary>
	/// Turns the data of a hierarchical data source into ControlData: {"Items":[...]}, where a leaf
	/// is its text and a node with children or a description is {"Item", "Hint", "Items"}.
	/// </summary>
	internal static class HierarchyConverter
	{
		internal static string ToControlData(HierarchicalDataSourceView view)
		{
			JsonWriter writer=new JsonWriter(0);
			WriteItems(writer,view.Select());
			return writer.ToJson();
		}

		/// <summary>
		/// The text is the node's navigation name where it has one (site map titles, XML element
		/// names), else the node's own text.
		/// </summary>
		private static void WriteItems(JsonWriter writer,IHierarchicalEnumerable data)
		{
			writer.BeginArray("Items");
			foreach (object entry in data)
			{
				IHierarchyData node=data.GetHierarchyData(entry);
				INavigateUIData navigation=node as INavigateUIData;
				string text=navigation!=null ? navigation.Name : node.ToString();
				string hint=navigation!=null ? navigation.Description : null;
				if (node.HasChildren || !string.IsNullOrEmpty(hint))
				{
					JsonWriter item=writer.CreateChild();
					item.WriteString("Item",text);
					item.WriteString("Hint",hint);
					if (node.HasChildren)
					{
						WriteItems(item,node.GetChildren());
					}
					writer.AddArrayObject(item);
				}
				else
				{
					writer.AddArrayString(text);
				}
			}
			writer.EndArray();
		}
	}
}
