/*
 * Wraps one WebMenu created in the constructor and passes each load or save request, with its file
 * path, straight to it, so state and XML reads and writes all go through that single instance.
 */
using System;
using System.Web;
using System.Web.UI;
using System.ComponentModel;

namespace Norsarex.WebMenu
{
	public class Persister
	{
		/// <summary>
		/// Set only in the constructor and never replaced, so all four methods act on the same menu
		/// object.
		/// </summary>
		private WebMenu webmenu;

		public Persister()
		{
			webmenu = new WebMenu();
		}

		[Description("Loads the webmenu state from the specified file.")]
		public virtual void LoadState(String file)
		{
			webmenu.LoadState(file);
		}

		[Description("Saves the webmenu state to the specified file.")]
		public virtual void SaveState(String file)
		{
			webmenu.SaveState(file);
		}

		[Description("Loads the webmenu xml from the specified file.")]
		public virtual void LoadXml(String file)
		{
			webmenu.LoadXml(file);
		}

		[Description("Saves the webmenu xml to the specified file.")]
		public virtual void SaveXml(String file)
		{
			webmenu.SaveXml(file);
		}
	}
}
