/*
 * Declares a bool-returning callback that takes section and key strings and writes a uint through
 * ref.
 */
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms.VisualStyles;

namespace Norsarex.PanelBar
{
    internal delegate bool LookupCallback(string section, string key, ref uint result);
}
