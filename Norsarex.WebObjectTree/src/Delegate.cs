/*
 * Declares a validator delegate that returns success and writes a uint result by ref.
 */
using System.Web;

namespace Norsarex.WebDrillDown
{
    internal delegate bool LicenseValidator(string inputText, string queryType, ref uint result);
}
