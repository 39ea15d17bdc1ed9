// Item and its collection are compiled into each of the three hierarchical controls, in the
// control's own namespace, since each control hands them out as its own public types.
#if WEBOBJECTTREE
namespace Norsarex.WebObjectTree
#elif WEBTABSET
namespace Norsarex.WebTabSet
#else
namespace Norsarex.WebDrillDown
#endif
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Xml;
	using Microsoft.Win32;

	#region "Item class"

	/// <summary>
	/// The item class for output; defines the attributes for an element on the final
	/// drill diagram.
	/// </summary>
	public class Item
	{
		#region "Local variables"

		// ===================================================================
		// Local vars
		// ===================================================================

		/// <summary>the user visible text of an item</summary>
		private string				text;
		/// <summary>the user-defined hint text of an item</summary>
		private string				hint;
		/// <summary>the properties shared with the sibling items</summary>
		private SharedProperties		shared;
		/// <summary>the collection of child items</summary>
		private ItemCollection			items;

		#endregion

		#region "Constructors"

		// ===================================================================
		// Constructors
		// ===================================================================

		/// <summary>
		/// Instantiate the object.
		/// </summary>
		public Item()
		{
			// Each new item starts with its own shared properties until a collection replaces
			// them.
			shared=new SharedProperties();
			items=new ItemCollection();
		}

		#endregion

		#region "Properties"

		// ===================================================================
		// Properties
		// ===================================================================

		/// <summary>
		/// Gets or sets the display text.
		/// </summary>
		[
			Category("Appearance"),
			DefaultValue(""),
			Description("The text string displayed for the item.")
		]
		public virtual string Text
		{
			get
			{
				return this.text;
			}

			set
			{
				this.text=value;
			}
		}

		/// <summary>
		/// Gets or sets the hint string.
		/// </summary>
		[
			Category("Behavior"),
			DefaultValue(""),
			Description("The user-defined hint for applying custom styles.")
		]
		public virtual string Hint
		{
			get
			{
				return this.hint;
			}

			set
			{
				this.hint=value;
			}
		}

		/// <summary>
		/// Gets or sets the shared properties structure.
		/// </summary>
		internal SharedProperties Shared
		{
			get
			{
				return this.shared;
			}

			set
			{
				this.shared=value;
			}
		}

		/// <summary>
		/// Gets or sets the next button's display name.
		/// </summary>
		[
			Category("Appearance"),
			DefaultValue(""),
			Description("The text string displayed on the next button (this value is shared in the current collection).")
		]
		public virtual string Next
		{
			get
			{
				return this.shared.Next;
			}

			set
			{
				// This writes to the object shared by every item in the same collection, so one
				// assignment changes Next for all siblings.
				this.shared.Next=value;
			}
		}

		/// <summary>
		/// Gets the collection of child items.
		/// </summary>
		[
			Browsable(false)
		]
		public virtual IList<Item> Items
		{
			get
			{
				return this.items;
			}
		}

		#endregion

		#region "Methods"

		// ===================================================================
		// Methods
		// ===================================================================

		/// <summary>
		/// Adds an item to the collection.
		/// </summary>
		/// <returns>the added item</returns>
		public Item AddItem()
		{
			// Text and hint stay null, not the empty string that the DefaultValue attributes name.
			return AddItem(null,null);
		}

		/// <summary>
		/// Adds an item to the collection.
		/// </summary>
		/// <param name="text">the display text</param>
		/// <returns>the added item</returns>
		public Item AddItem(string text)
		{
			return AddItem(text,null);
		}

		/// <summary>
		/// Adds an item to the collection.
		/// </summary>
		/// <param name="text">the display text</param>
		/// <param name="hint">the hint value</param>
		/// <returns>the added item</returns>
		public Item AddItem(string text,string hint)
		{
			Item item=new Item();
			item.text=text;
			item.hint=hint;
			// Adding through the collection attaches the item, so it takes up the sibling shared
			// properties.
			items.Add(item);
			return item;
		}

		#endregion
	}

	#endregion

	#region "HierarchyLink class"

	/// <summary>
	/// Links hierarchical data with its key field and next text.
	/// </summary>
	internal class HierarchyLink
	{
		#region "Local variables"

		// ===================================================================
		// Local vars
		// ===================================================================

		/// <summary>the hierarchy data</summary>
		private IHierarchyData				data;
		/// <summary>the key field (relative to the above)</summary>
		private string				keyField;
		/// <summary>the next content (relative to the above)</summary>
		private string				next;

		#endregion

		#region "Properties"

		// ===================================================================
		// Properties
		// ===================================================================

		/// <summary>
		/// Gets or sets the IHierarchyData.
		/// </summary>
		internal IHierarchyData Data
		{
			get
			{
				return this.data;
			}

			set
			{
				this.data=value;
			}
		}

		/// <summary>
		/// Gets or sets the key field.
		/// </summary>
		internal string KeyField
		{
			get
			{
				return this.keyField;
			}

			set
			{
				this.keyField=value;
			}
		}

		/// <summary>
		/// Gets or sets the next content.
		/// </summary>
		internal string Next
		{
			get
			{
				return this.next;
			}

			set
			{
				this.next=value;
			}
		}

		#endregion
	}

	#endregion

	#region "Items collection"

	/// <summary>
	/// This is a strongly typed collection used internal for the collection
	/// of items at a drill-down level.
	/// </summary>
	internal class ItemCollection:System.Collections.ObjectModel.Collection<Item>
	{
		#region "Local variables"

		// ===================================================================
		// Local vars
		// ===================================================================

		/// <summary>the shared properties</summary>
		private SharedProperties			shared;

		#endregion

		#region "Private methods"

		// ===================================================================
		// Private methods
		// ===================================================================

		/// <summary>
		/// Sets up an item after adding it to the collection.
		/// </summary>
		/// <param name="item">the item to setup</param>
		private void AttachItem(Item item)
		{
			if (item!=null)
			{
				// The first item added with a Next value sets it for the collection only if none
				// is set yet; after that, an incoming item's Next is dropped.
				if (String.IsNullOrEmpty(this.shared.Next))
				{
					this.shared.Next=item.Next;
				}
				// Every attached item shares one object, so Next stays the same across siblings.
				item.Shared=this.shared;
			}
		}

		/// <summary>
		/// Sets up an item before removing it from the collection.
		/// </summary>
		/// <param name="index">the index of the item</param>
		private void DetachItem(int index)
		{
			if (index>=0 && index<Items.Count)
			{
				Item item=Items[index];
				if (item!=null)
				{
					// A removed item gets its own copy made from the shared Next, so later changes
					// to either side no longer affect the other.
					item.Shared=new SharedProperties(item.Next);
				}
			}
		}

		#endregion

		#region "Internal methods"

		// ===================================================================
		// Internal methods
		// ===================================================================

		/// <summary>
		/// Instantiate the object.
		/// </summary>
		internal ItemCollection():base()
		{
			this.shared=new SharedProperties();
		}

		#endregion

        /// <summary>
        /// Clears the collection.
        /// </summary>
        protected override void ClearItems()
        {
            // Every item is detached before the base class clears the list, because DetachItem
            // reads items by index.
            int count=Items.Count;
            for (int i=0; i<count; i++)
            {
                DetachItem(i);
            }

            base.ClearItems();
        }

		/// <summary>
		/// Performs insertion in collection.
		/// </summary>
		/// <param name="index">the to item at</param>
		/// <param name="item">the item to insert</param>
		protected override void InsertItem(int index,Item item)
		{
			base.InsertItem(index,item);
			// Attach runs after insertion, so the item is already in the list when it takes the
			// shared properties.
			AttachItem(item);
		}

		/// <summary>
		/// Removes an item from the collection.
		/// </summary>
		/// <param name="index">the index of the item</param>
		protected override void RemoveItem(int index)
		{
			// Detach must come before removal, while the index still refers to the outgoing item.
			DetachItem(index);
			base.RemoveItem(index);
		}

		/// <summary>
		/// Sets an item in the collection.
		/// </summary>
		/// <param name="index">the index of the item to set</param>
		/// <param name="item">the corresponding item</param>
		protected override void SetItem(int index,Item item)
		{
			// The old item is detached and the new one attached; setting the same item detaches it
			// and then attaches it again.
			DetachItem(index);
			base.SetItem(index,item);
			AttachItem(item);
		}
	}

	#endregion

	/// <summary>
	/// The properties that the items of one collection share: the next button's display name.
	/// </summary>
	internal class SharedProperties
	{
		/// <summary>the next button's display name</summary>
		private string next;

		internal SharedProperties()
		{
		}

		internal SharedProperties(string next)
		{
			this.next=next;
		}

		internal string Next
		{
			get
			{
				return this.next;
			}

			set
			{
				this.next=value;
			}
		}
	}
}
