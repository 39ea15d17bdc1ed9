/*
 * Builds the script call text for a menu by appending a fixed function name, with its empty
 * argument list, to the menu's generated prefix.
 */
using System.Web;
using System.Web.UI;
using System.Drawing.Design;

namespace Norsarex.WebMenu
{
	internal partial class MenuRenderer
	{
		/// <summary>
		/// For a prefix of "m1_", this returns "m1_MenuBarInit()".
		/// </summary>
		internal static string BuildMenuBarInitScript(WebMenu menu)
		{
			string script = "";
			string prefix = menu.GeneratedPrefix;
			script += prefix;
			script += "MenuBarInit()";
			return script;
		}
		internal static string BuildRefreshScript(WebMenu menu)
		{
			string script = "";
			string prefix = menu.GeneratedPrefix;
			script += prefix;
			script += "Refresh()";
			return script;
		}
	}
	/// <summary>
	/// Reports success through the bool return and passes the found value out through result.
	/// </summary>
	internal delegate bool MenuLookupHandler(string lookupKey, string lookupValue, ref uint result);
}
