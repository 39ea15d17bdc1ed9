/*
 * Keeps an ordered collection of Item objects in an ArrayList and lets callers reach them by
 * position or by a string key. String lookups go through IndexOf, and the string indexer and
 * Remove(string) throw when it finds nothing. The public Add overloads create the new Item
 * themselves, while the internal Add appends an existing one.
 */
using System;
using System.ComponentModel;
using System.Collections;

namespace Norsarex.WebMenu
{
	public class Items : IEnumerable
	{
		private object userData;
		private ArrayList items;
    

		internal void Add(Item item)
		{
			// Inserting at Count appends the item to the end.
			items.Insert(items.Count, item);
		}

		/// <summary>
		/// Makes up to three passes and returns the first hit: Caption, then ID, then the index as
		/// decimal text. With captions "A", "2", "C", the key "2" gives 1, not 2. Returns -1 when
		/// all passes fail.
		/// </summary>
		internal int IndexOf(string key)
		{
			int count = Count;
			for (int i = 0; (i < count); i++)
			{
				if (key == this[i].Caption)
				{
					return i;
				}
			}

			for (int i = 0; (i < count); i++)
			{
				if (key == this[i].ID)
				{
					return i;
				}
			}
			// Only exact text matches here, so "1" gives 1 when Count > 1, but "01" matches
			// nothing.
			for (int i = 0; (i < count); i++)
			{
				if (key == i.ToString())
				{
					return i;
				}
			}

        
			return - 1;
		}

		public Items()
		{
			items = new ArrayList();
		}

		[Browsable(false), Description("Returns/sets the user data of the items collection.")]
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

		[Description("Returns the item object at the specified index.")]
		public virtual Item this[int index]
		{
			get
			{
				if ((index < 0) || (index >= Count))
				{
					throw new Exception("Index out of bounds");
				}
				return (Item) items[index];
			}
		}

		[Description("Returns the item object at the specified index.")]
		public virtual Item this[string index]
		{
			get
			{
				int position = IndexOf(index);
				if (position ==  - 1)
				{
					throw new Exception("Element not found");
				}

				return this[position];
			}
		}

		[Browsable(false), Description("Returns the number of item objects in the collection.")]
		public virtual int Count
		{
			get
			{
				return items.Count;
			}
		}

		[Description("Returns the enumerator object for the items collection.")]
		public virtual IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		[Description("Adds an item object at the specified index.")]
		public virtual Item Add(int index)
		{
			// index may equal Count, which appends; Add() relies on this.
			if ((index < 0) || (index > Count))
			{
				throw new Exception("Index out of bounds");
			}
			Item item = new Item();
			items.Insert(index, item);

			return item;

		}

		[Description("Adds an item object at the last index.")]
		public virtual Item Add()
		{
			return Add(Count);
		}

		[Description("Removes an item object at the specified index.")]
		public virtual void Remove(int index)
		{
			if ((index < 0) || (index >= Count))
			{
				throw new Exception("Index out of bounds");
			}
			items.RemoveAt(index);
		}

		[Description("Removes an item object at the specified index.")]
		public virtual void Remove(string index)
		{
			int position = IndexOf(index);
			if (position ==  - 1)
			{
				throw new Exception("Element not found");
			}
        
			// Remove(int) checks the bounds again, which IndexOf's result always passes.
			Remove(position);
		}

		[Description("Removes all item objects from the collection.")]
		public virtual void Clear()
		{
			items.Clear();
		}
	}
}
