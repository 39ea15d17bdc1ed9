using System.Web;

namespace Norsarex.WebObjectTree
{
    /// <summary>
    /// Checks an entered text against a query type; the outcome is returned through result.
    /// </summary>
    internal delegate bool d_CheckItemValue(string inputText, string queryType, ref uint result);
}
