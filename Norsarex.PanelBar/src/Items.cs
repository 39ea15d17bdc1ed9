/*
 * Ordered collection of Item objects backed by an ArrayList, reached by position or by a text key
 * that FindItem resolves. Add and Remove check positions and throw a plain Exception, and the
 * string overloads resolve the key with FindItem and then reuse the int versions.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Norsarex.PanelBar
{
	// ===================================
	// Item collection class
	// ===================================	
	public class Items : IEnumerable
	{
		/// <summary>
		/// Appends without the bounds check; Group.AddParsedSubObject uses it for parsed children.
		/// </summary>
		internal void AddItem(Item obj) { items.Insert(items.Count, obj); }

		/// <summary>
		/// Tries captions first, then IDs, then the index's decimal text, and returns -1 if all
		/// three fail. With captions "0" and "Next", the key "1" finds no caption or ID and returns
		/// 1 by position, while "0" returns 0 by caption. A null key matches the first item with a
		/// null caption.
		/// </summary>
		internal int FindItem(string identifier)
		{
			int count = Count;
			int n;
			for (n=0; n<count; n++) {
				if (identifier == this[n].Caption) return n;
			}
			for (n=0; n<count; n++) {
				if (identifier == this[n].ID) return n;
			}
			for (n=0; n<count; n++) {
				if (identifier == n.ToString()) return n;
			}
			return -1;
		}
		
		// === PUBLIC METHODS ===

		public Items()
		{
			items = new ArrayList();
		}

		// === PUBLIC PROPERTIES ===

		[DescriptionAttribute("Returns/sets the user data of the items collection.")]
		[BrowsableAttribute(false)]
		public virtual object UserData
		{
			get { return userData; }
			set { userData = value; }
		}

		[DescriptionAttribute("Returns the item object at the specified index.")]
		public virtual Item this[int index]
		{
			get
			{
				if (index < 0 || index >= Count) throw new Exception("Index out of bounds");
				return items[index] as Item;
			}			
		}

		[DescriptionAttribute("Returns the item object at the specified index.")]
		public virtual Item this[string index]
		{
			get
			{
				int findex = FindItem(index);
				if (findex==-1)	throw new Exception("Element not found");
				return this[findex];
			}			
		}

		[DescriptionAttribute("Returns the number of item objects in the collection.")]
		[BrowsableAttribute(false)]
		public virtual int Count
		{
			get { return items.Count; }
		}

		// === PUBLIC METHODS ===

		[DescriptionAttribute("Returns the enumerator object for the items collection.")]
		public virtual System.Collections.IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		[DescriptionAttribute("Adds an item object at the specified index.")]
		public virtual Item Add(int index)
		{
			// An index equal to Count appends, which Add() depends on.
			if (index<0 || index>Count) throw new Exception("Index out of bounds");
			Item tmpItem = new Item();
			items.Insert(index, tmpItem);
			return tmpItem;
		}
		
		[DescriptionAttribute("Adds an item object at the last index.")]
		public virtual Item Add()
		{
			return Add(Count);
		}
		
		[DescriptionAttribute("Removes an item object at the specified index.")]
		public virtual void Remove(int index)
		{
			// Here an index equal to Count is rejected, because no item sits there.
			if (index<0 || index>=Count) throw new Exception("Index out of bounds");
			items.RemoveAt(index);
		}

		[DescriptionAttribute("Removes an item object at the specified index.")]
		public virtual void Remove(string index)
		{
			int findex = FindItem(index);
			if (findex==-1)	throw new Exception("Element not found");
			Remove(findex);
		}
		
		[DescriptionAttribute("Removes all item objects from the collection.")]
		public virtual void Clear()
		{
			items.Clear();
		}
		
		// === PRIVATE DATA ===
		
		object userData;
		ArrayList items;
	}
}
