/*
 * Serves a fixed, in-memory tree of server names through a web method that client script can call.
 * The static constructor turns a jagged table of rows into a dictionary keyed by slash path. Each
 * value holds the names shown at that path and the closing value kept in its Next field.
 * GetPopupData answers only when the control id matches targetId, looks the requested path up in
 * that shared dictionary, and returns null when either check fails. The dictionary is filled once
 * and afterwards only read.
 */
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Collections.Generic;
namespace Samples.Services
{
    /// <summary>
    /// ScriptService lets client script call GetPopupData through ASP.NET AJAX as well as over
    /// SOAP.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [System.ComponentModel.ToolboxItem(false)]
    public class DemoService : System.Web.Services.WebService
    {
        /// <summary>
        /// Keyed by slash path, with the root written as a single slash; shared by every instance
        /// and request, and only read once the static constructor has filled it.
        /// </summary>
        private static Dictionary<string, PopupData> sampleServers;
        /// <summary>
        /// Runs once, before the class is first used, so the table is built a single time per
        /// application domain and every request sees the complete dictionary.
        /// </summary>
        static DemoService()
        {
            // Each row is the path, then the names shown under it, then one closing value stored
            // as Next. Rows with children close with a bracketed label; rows of server names close
            // with null. A child's path is its parent's path plus a slash and its name, as in
            // /Americas then /Americas/Chile, and row lengths differ from row to row, so the table
            // is jagged.
            string[][] data = 
            {
                new string[] {"/", "Americas", "Asia", "Europe", "[location]"},
                    new string[] {"/Americas", "Chile", "Georgia", "Iowa", "North Carolina", 
                                  "Oklahoma", "Oregon", "South Carolina", "[role]"},
                        new string[] {"/Americas/Chile", "Database Server", "Monitoring Server", 
                                      "Web Server", "[server]"},
                            new string[] {"/Americas/Chile/Database Server", "CL1003SQL", "CL1004SQL", 
                                          "CL1005SQL", "CL1006SQL", "CL1007SQL", null},
                            new string[] {"/Americas/Chile/Monitoring Server", "CL1005MON", "CL1007MON", 
                                          "CL1008MON", null},
                            new string[] {"/Americas/Chile/Web Server", "CL1003WEB", "CL1005WEB", 
                                          "CL1006WEB", "CL1008WEB", "CL1010WEB", null},
                        new string[] {"/Americas/Georgia", "Database Server", "Monitoring Server", 
                                      "Web Server", "[server]"},
                            new string[] {"/Americas/Georgia/Database Server", "GA1002SQL", "GA1003SQL", 
                                          "GA1005SQL", "GA1006SQL", null},
                            new string[] {"/Americas/Georgia/Monitoring Server", "GA1005MON", "GA1007MON", 
                                          "GA1009MON", "GA1011MON", null},
                            new string[] {"/Americas/Georgia/Web Server", "GA1003WEB", "GA1005WEB", 
                                          "GA1006WEB", "GA1008WEB", "GA1009WEB", "GA1010WEB", 
                                          "GA1011WEB", "GA1013WEB", "GA1015WEB", "GA1017WEB", "GA1018WEB", null},
                        new string[] {"/Americas/Iowa", "Database Server", "Monitoring Server", 
                                      "Web Server", "[server]"},
                            new string[] {"/Americas/Iowa/Database Server", "IW1002SQL", "IW1003SQL", 
                                          "IW1004SQL", "IW1006SQL", "IW1007SQL", "IW1009SQL", 
                                          "IW1010SQL", "IW1011SQL", "IW1013SQL", null},
                            new string[] {"/Americas/Iowa/Monitoring Server", "IW1002MON", "IW1004MON", 
                                          "IW1006MON", "IW1008MON", null},
                            new string[] {"/Americas/Iowa/Web Server", "IW1002WEB", "IW1003WEB", "IW1005WEB", null},
                        new string[] {"/Americas/North Carolina", "Database Server", "Monitoring Server", 
                                      "Web Server", "[server]"},
                            new string[] {"/Americas/North Carolina/Database Server", "NC1005SQL", 
                                          "NC1007SQL", "NC1008SQL", "NC1010SQL", "NC1011SQL", 
                                          "NC1012SQL", "NC1014SQL", "NC1016SQL", "NC1018SQL", 
                                          "NC1020SQL", null},
                            new string[] {"/Americas/North Carolina/Monitoring Server", "NC1001MON", 
                                          "NC1002MON", "NC1004MON", "NC1005MON", null},
                            new string[] {"/Americas/North Carolina/Web Server", "NC1004WEB", "NC1005WEB", 
                                          "NC1006WEB", "NC1007WEB", "NC1009WEB", "NC1011WEB", 
                                          "NC1012WEB", "NC1014WEB", "NC1016WEB", "NC1017WEB", 
                                          "NC1019WEB", "NC1020WEB", null},
                        new string[] {"/Americas/Oklahoma", "Database Server", "Monitoring Server", 
                                      "Web Server", "[server]"},
                            new string[] {"/Americas/Oklahoma/Database Server", "OK1004SQL", "OK1006SQL", 
                                          "OK1007SQL", "OK1008SQL", "OK1010SQL", "OK1011SQL", 
                                          "OK1012SQL", "OK1014SQL", "OK1016SQL", null},
                            new string[] {"/Americas/Oklahoma/Monitoring Server", "OK1004MON", "OK1005MON", 
                                          "OK1007MON", null},
                            new string[] {"/Americas/Oklahoma/Web Server", "OK1004WEB", "OK1005WEB", 
                                          "OK1006WEB", "OK1008WEB", "OK1010WEB", "OK1012WEB", null},
                        new string[] {"/Americas/Oregon", "Database Server", "Monitoring Server", 
                                      "Web Server", "[server]"},
                            new string[] {"/Americas/Oregon/Database Server", "OR1004SQL", "OR1005SQL", 
                                          "OR1006SQL", "OR1007SQL", "OR1009SQL", "OR1010SQL", "OR1012SQL", null},
                            new string[] {"/Americas/Oregon/Monitoring Server", "OR1003MON", "OR1004MON", 
                                          "OR1006MON", "OR1008MON", "OR1010MON", "OR1011MON", null},
                            new string[] {"/Americas/Oregon/Web Server", "OR1005WEB", "OR1007WEB", 
                                          "OR1008WEB", "OR1010WEB", "OR1011WEB", "OR1012WEB", 
                                          "OR1013WEB", "OR1014WEB", "OR1015WEB", "OR1017WEB", 
                                          "OR1018WEB", "OR1019WEB", null},
                        new string[] {"/Americas/South Carolina", "Database Server", "Monitoring Server", 
                                      "Web Server", "[server]"},
                            new string[] {"/Americas/South Carolina/Database Server", "SC1004SQL", 
                                          "SC1006SQL", "SC1007SQL", "SC1008SQL", "SC1010SQL", 
                                          "SC1011SQL", "SC1012SQL", "SC1013SQL", "SC1014SQL", null},
                            new string[] {"/Americas/South Carolina/Monitoring Server", "SC1003MON", 
                                          "SC1005MON", "SC1006MON", null},
                            new string[] {"/Americas/South Carolina/Web Server", "SC1002WEB", "SC1003WEB", 
                                          "SC1004WEB", "SC1006WEB", "SC1008WEB", null},
                    new string[] {"/Asia", "Taiwan", "Singapore", "[role]"},
                        new string[] {"/Asia/Taiwan", "Database Server", "Monitoring Server", 
                                      "Web Server", "[server]"},
                            new string[] {"/Asia/Taiwan/Database Server", "TW1003SQL", "TW1004SQL", 
                                          "TW1006SQL", "TW1008SQL", "TW1010SQL", null},
                            new string[] {"/Asia/Taiwan/Monitoring Server", "TW1004MON", "TW1006MON", 
                                          "TW1007MON", "TW1008MON", "TW1010MON", "TW1012MON", null},
                            new string[] {"/Asia/Taiwan/Web Server", "TW1005WEB", "TW1007WEB", "TW1009WEB", 
                                          "TW1011WEB", "TW1012WEB", "TW1013WEB", "TW1014WEB", 
                                          "TW1015WEB", "TW1017WEB", "TW1019WEB", null},
                        new string[] {"/Asia/Singapore", "Database Server", "Monitoring Server", 
                                      "Web Server", "[server]"},
                            new string[] {"/Asia/Singapore/Database Server", "SG1004SQL", "SG1005SQL", 
                                          "SG1006SQL", "SG1007SQL", "SG1008SQL", "SG1010SQL", 
                                          "SG1011SQL", "SG1013SQL", null},
                            new string[] {"/Asia/Singapore/Monitoring Server", "SG1003MON", "SG1005MON", 
                                          "SG1007MON", "SG1009MON", null},
                            new string[] {"/Asia/Singapore/Web Server", "SG1004WEB", "SG1005WEB", 
                                          "SG1007WEB", "SG1008WEB", "SG1010WEB", "SG1011WEB", 
                                          "SG1013WEB", "SG1014WEB", "SG1015WEB", null},
                    new string[] {"/Europe", "Belgium", "Finland", "Ireland", "[role]"},
                        new string[] {"/Europe/Belgium", "Database Server", "Monitoring Server", 
                                      "Web Server", "[server]"},
                            new string[] {"/Europe/Belgium/Database Server", "BE1001SQL", "BE1003SQL", 
                                          "BE1005SQL", "BE1007SQL", "BE1008SQL", "BE1010SQL", 
                                          "BE1012SQL", "BE1013SQL", null},
                            new string[] {"/Europe/Belgium/Monitoring Server", "BE1004MON", "BE1005MON", 
                                          "BE1006MON", "BE1008MON", "BE1010MON", null},
                            new string[] {"/Europe/Belgium/Web Server", "BE1004WEB", "BE1005WEB", 
                                          "BE1006WEB", "BE1007WEB", "BE1008WEB", "BE1010WEB", null},
                        new string[] {"/Europe/Finland", "Database Server", "Monitoring Server", 
                                      "Web Server", "[server]"},
                            new string[] {"/Europe/Finland/Database Server", "FI1002SQL", "FI1004SQL", 
                                          "FI1006SQL", "FI1008SQL", "FI1010SQL", "FI1012SQL", null},
                            new string[] {"/Europe/Finland/Monitoring Server", "FI1004MON", "FI1005MON", 
                                          "FI1006MON", "FI1007MON", null},
                            new string[] {"/Europe/Finland/Web Server", "FI1004WEB", "FI1006WEB", "FI1008WEB", 
                                          "FI1010WEB", "FI1011WEB", "FI1013WEB", "FI1015WEB", null},
                        new string[] {"/Europe/Ireland", "Database Server", "Monitoring Server", 
                                      "Web Server", "[server]"},
                            new string[] {"/Europe/Ireland/Database Server", "IE1005SQL", "IE1007SQL", 
                                          "IE1009SQL", "IE1011SQL", "IE1013SQL", "IE1014SQL", 
                                          "IE1015SQL", "IE1017SQL", "IE1018SQL", null},
                            new string[] {"/Europe/Ireland/Monitoring Server", "IE1001MON", "IE1002MON", 
                                          "IE1003MON", "IE1005MON", "IE1006MON", null},
                            new string[] {"/Europe/Ireland/Web Server", "IE1004WEB", "IE1006WEB", 
                                          "IE1007WEB", "IE1009WEB", "IE1011WEB", "IE1012WEB", 
                                          "IE1014WEB", null}
            };
            // A new dictionary uses the default case-sensitive string comparer, so lookups must
            // match a path's spelling and capitals exactly.
            sampleServers = new Dictionary<string, PopupData>();
            foreach (string[] datum in data)
            {
                // A fresh entry and list are made for each row, so no two paths share an Items
                // list.
                PopupData entry = new PopupData();
                int size = datum.Length;
                // Element 0 is the key and is never copied into Items.
                string path = datum[0];
                entry.Items = new List<string>();
                // Indices 1 to size - 2 are the names; the last element is left out because it
                // becomes Next. For the five-element root row, i runs from 1 to 3 and picks
                // Americas, Asia and Europe.
                for (int i = 1; i < size - 1; i++)
                {
                    entry.Items.Add(datum[i]);
                }
                // For the root row this is [location]; for a leaf row such as /Americas/Chile/Web
                // Server it is the trailing null. A one-element row would make Next the path
                // itself, and an empty row would throw at datum[0], so each row needs at least a
                // path and a closing value.
                entry.Next = datum[size - 1];
                // Indexer assignment rather than Add means a repeated path replaces the earlier
                // row instead of throwing.
                sampleServers[path] = entry;
            }
        }
        /// <summary>
        /// Exposed as a web method; it returns null for any other control id or for a path absent
        /// from the table, so callers must handle a null reply.
        /// </summary>
        [WebMethod]
        public PopupData GetPopupData(string controlId, string requestPath)
        {
            // Starts as null, so a mismatched control id returns null without touching the
            // dictionary.
            PopupData result = null;
            // Plain string equality against the fixed id: case-sensitive, and a null controlId
            // simply fails the test.
            if (controlId == targetId)
            {
                // TryGetValue sets result to null when the path is missing, so no further check is
                // needed; a null requestPath reaching this call makes the dictionary throw
                // ArgumentNullException.
                sampleServers.TryGetValue(requestPath, out result);
            }
            return result;
        }
        /// <summary>
        /// Instance field initializers run before the constructor body, so declaring it after
        /// GetPopupData does not matter; it fixes the one control id this service answers.
        /// </summary>
        private string targetId = "WebDrillDown1";
    }
}
