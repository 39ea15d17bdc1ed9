/*
 * Ordered collection of Group objects backed by an ArrayList, addressed by position or by a text
 * key that FindGroup resolves. The public Add and Remove methods check positions and throw a plain
 * Exception, and the string overloads translate the key through FindGroup and then call the int
 * versions.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Norsarex.PanelBar
{
	// ===================================
	// Group collection class
	// ===================================	
	public class Groups : IEnumerable
	{
		/// <summary>
		/// Appends at the end without the bounds check that Add performs.
		/// </summary>
		internal void AddGroup(Group obj) { groups.Insert(groups.Count, obj); }
		
		/// <summary>
		/// Returns the first index whose Caption equals the key, then the first whose ID does, then
		/// the index whose decimal text equals it, or -1 if none does. Captions take precedence
		/// over positions: with captions "1" and "Home", the key "1" gives 0, not 1. A null key
		/// matches the first group with a null caption.
		/// </summary>
		internal int FindGroup(string identifier)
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

		public Groups()
		{
			groups = new ArrayList();
		}

		// === PUBLIC PROPERTIES ===

		[DescriptionAttribute("Returns/sets the user data of the groups collection.")]
		[BrowsableAttribute(false)]
		public virtual object UserData
		{
			get { return userData; }
			set { userData = value; }
		}

		[DescriptionAttribute("Returns the group object at the specified index.")]
		public virtual Group this[int index]
		{
			get
			{
				if (index < 0 || index >= Count) throw new Exception("Index out of bounds");
				return groups[index] as Group;
			}			
		}

		[DescriptionAttribute("Returns the group object at the specified index.")]
		public virtual Group this[string index]
		{
			get
			{
				int findex = FindGroup(index);
				if (findex==-1)	throw new Exception("Element not found");
				return this[findex];
			}			
		}
		
		[DescriptionAttribute("Returns the number of group objects in the collection.")]
		[BrowsableAttribute(false)]
		public virtual int Count
		{
			get { return groups.Count; }
		}

		// === PUBLIC METHODS ===

		[DescriptionAttribute("Returns the enumerator object for the groups collection.")]
		public virtual System.Collections.IEnumerator GetEnumerator()
		{
			return groups.GetEnumerator();
		}

		[DescriptionAttribute("Adds a group object at the specified index.")]
		public virtual Group Add(int index)
		{
			// An index equal to Count is allowed and appends; Add() relies on this.
			if (index<0 || index>Count) throw new Exception("Index out of bounds");
			Group group = new Group();
			groups.Insert(index, group);
			return group;
		}
		
		[DescriptionAttribute("Adds a group object at the last index.")]
		public virtual Group Add()
		{
			return Add(Count);
		}
		
		[DescriptionAttribute("Removes a group object at the specified index.")]
		public virtual void Remove(int index)
		{
			// Unlike Add, an index equal to Count is out of range here.
			if (index<0 || index>=Count) throw new Exception("Index out of bounds");
			groups.RemoveAt(index);
		}

		[DescriptionAttribute("Removes a group object at the specified index.")]
		public virtual void Remove(string index)
		{
			int findex = FindGroup(index);
			if (findex==-1)	throw new Exception("Element not found");
			Remove(findex);
		}

		[DescriptionAttribute("Removes all group objects from the collection.")]
		public virtual void Clear()
		{
			groups.Clear();
		}

		// === PRIVATE DATA ===

		object userData;
		ArrayList groups;
	}
}
