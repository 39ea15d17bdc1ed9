using System;
using System.ComponentModel;
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using Norsarex.PanelBar;

namespace Norsarex.WebMenu
{
	/// <summary>
	/// A collection class for storing group items in WebMenu.  This
	/// class provides methods and properties for adding, removing, clearing, 
	/// and so on.
	/// </summary>
	[TypeConverter(typeof(Converter))]
	public class Groups : IEnumerable
	{
		#region Public Methods
		
		/// <summary>
		/// Returns/sets the user data of the groups collection.
		/// </summary>
		[Browsable(false)]
		[Description("Returns/sets the user data of the groups collection.")]
		public virtual object UserData
		{
			get
			{
				return userData;
			}
			set
			{
				userData = value;
			}
		}

		/// <summary>
		/// Returns the group object at the specified index.
		/// </summary>
		/// <param name="index">The index of the group array.</param>
		[Description("Returns the group object at the specified index.")]
		public virtual Group this[int index]
		{
			get
			{
				if (index < 0 || index >= Count)
					throw new Exception("Index out of bounds");
				else
					return groups[index] as Group;
			}
		}

		/// <summary>
		/// Returns the group object at the specified index.
		/// </summary>
		/// <param name="index">The string index of the group array. (caption or ID).</param>
		[Description("Returns the group object at the specified index.")]
		public virtual Group this[string index]
		{
			get
			{
				// Lookup goes through ConvertToIndex, so a caption is tried before an ID or a
				// number.
				int i = ConvertToIndex(index);
				if(i==-1)
					throw(new Exception("Element not found"));
				return this[i];
			}
		}
		
		/// <summary>
		/// Returns the number of group objects in the collection.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Description("Returns the number of group objects in the collection.")]
		public virtual int Count
		{
			get
			{
				return groups.Count;
			}
		}

		/// <summary>
		/// Returns the enumerator object for the groups collection.
		/// </summary>
		[Description("Returns the enumerator object for the groups collection.")]
		public virtual IEnumerator GetEnumerator()
		{
			return groups.GetEnumerator();
		}

		/// <summary>
		/// Adds a group object at the specified index.
		/// </summary>
		/// <param name="index">The index at which to add the group object.</param>
		[Description("Adds a group object at the specified index.")]
		public virtual Group Add(int index)
		{
			// Unlike the indexer and Remove, index may equal Count, which appends at the end.
			if (index < 0 || index > Count)
				throw new Exception("Index out of bounds");
			else
			{
				Group gr = new Group();
				groups.Insert(index, gr);
				// The ID is built from the counter before it is incremented, so the first group
				// gets Root_0. Counter is never lowered on Remove or Clear, so generated IDs are
				// not reused; setting Counter lower can produce duplicate IDs.
				gr.ID = "Root_" + counter.ToString();
				counter++;
				return gr;
			}
		}
		/// <summary>
		/// Adds a group object at the last index.
		/// </summary>
		[Description("Adds a group object at the last index.")]
		public virtual Group Add()
		{
			// Count is always a valid insert position, so this never throws for bounds.
			return Add(Count);
		}

		/// <summary>
		/// Removes a group object at the specified index.
		/// </summary>
		/// <param name="index">The index from which to remove the group object.</param>
		[Description("Removes a group object at the specified index.")]
		public virtual void Remove(int index)
		{
			if (index < 0 || index >= Count)
				throw new Exception("Index out of bounds");
			else
				groups.RemoveAt(index);
		}

		/// <summary>
		/// Removes a group object at the specified index.
		/// </summary>
		/// <param name="index">The string index from which to remove the group object. (caption or ID).</param>
		[Description("Removes a group object at the specified index.")]
		public virtual void Remove(string index)
		{
			int i = ConvertToIndex(index);
			if(i==-1)
				throw(new Exception("Element not found"));
			Remove(i);
		}

		/// <summary>
		/// Removes all group objects from the collection.
		/// </summary>
		[Description("Removes all group objects from the collection.")]
		public virtual void Clear()
		{
			// Counter is not reset, so IDs added after Clear continue from the previous number.
			groups.Clear();
		}


		
		/// <summary>
		/// Returns/sets the counter for the groups object.
		/// </summary>
		[DefaultValue(0)]
		[Category("Misc")]
		[NotifyParentPropertyAttribute(true)]
		[Description("Returns/sets the counter for the groups object.")]
		public virtual int Counter
		{
			set
			{
				counter = value;
			}
			get
			{
				return counter;
			}
		}

		#endregion
		#region Internal Methods
		/// <summary>
		/// Adds a new group object to the list. The group object will have its ID property
		/// set to a default value if it was left empty.
		/// </summary>
		/// <param name="gr">The group object to add to the list.</param>
		internal void AddGroup(Group gr)
		{
			// Appends at the end, the same as Insert at Count. Unlike Add, an ID already set on
			// the group is kept and the counter is left unchanged.
			groups.Insert(groups.Count, gr);

			// if the id wasn't set ttry to generate one.
			if (gr.ID != null) return;
			
			gr.ID = "Root_" + counter.ToString() ;
			counter++;
		}

		/// <summary>
		/// Finds the index of a group caption or ID.	
		/// </summary>
		internal int ConvertToIndex(string idx)
		{
			// search by caption, then by id, then by number
			int count = Count;
			// Caption wins over ID and ID wins over position, so a caption equal to another
			// group's ID or to a number such as "2" hides that match. On duplicate captions or IDs
			// the first, lowest index is returned.
			for(int i=0; i<count; i++)
				if(idx == this[i].Caption)
					return i;
			for(int i=0; i<count; i++)
				if(idx == this[i].ID)
					return i;
			// Only plain decimal text in range matches, so "02" or "-1" fall through to -1.
			for(int i=0; i<count; i++)
				if(idx == i.ToString())
					return i;

			// -1 means no match; both string callers turn it into an "Element not found"
			// exception.
			return -1;
		}
		#endregion
		#region Private Members
	
		private object userData;
		private ArrayList groups;
		private int counter;
		#endregion
		#region Constructor
		/// <summary>
		/// Class Constructor.
		/// </summary>
		public Groups()
		{
			// Holds Group objects only, since the int indexer casts each item with "as Group".
			groups = new ArrayList();
			counter = 0;
		}
		#endregion
	}
}
