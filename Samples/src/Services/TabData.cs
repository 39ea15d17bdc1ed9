/*
 * Holds a list of strings and a flag as plain read/write properties with no checks, and Items
 * stays null until it is set.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;

namespace Samples.Services {
	public class TabData {
		private List<string> items;
		private bool children;
		public List<string> Items {
			get { return items; }
			set { items = value; }
		}
		public bool Children {
			get { return children; }
			set { children = value; }
		}
	}
}
