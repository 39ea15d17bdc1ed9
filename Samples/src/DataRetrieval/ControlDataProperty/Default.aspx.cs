/*
 * Feeds a drill-down control a hierarchy held as a JSON string and echoes the selected path back
 * after a postback. The sampleServers field gets its JSON text when the page object is built,
 * which happens before Page_Load runs. Page_Load then hands that text to
 * WebDrillDown1.ControlData, but only if the property is still null or empty, so data already on
 * the control is kept. Within the same call the data is assigned before FullPath is read. On a
 * postback the control's FullPath is HTML-encoded into Literal1; on the first request Literal1 is
 * not touched.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Samples.DataRetrieval.ControlDataProperty
{
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on every request. Both steps read or write WebDrillDown1, the control instance
        /// declared in the designer file, so the control must exist before this handler runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // IsNullOrEmpty treats null and "" alike, so either one leads to the assignment below.
            // Any non-empty value is left as it stands, even one that is not valid JSON, and
            // sampleServers then goes unused.
            if (string.IsNullOrEmpty(this.WebDrillDown1.ControlData))
            {
                // Hands the whole JSON string to the control. Strings are immutable, so the
                // control cannot change sampleServers through this reference. Each request builds
                // a new page instance, and the field is set up again before this line runs.
                this.WebDrillDown1.ControlData = this.sampleServers;
            }

            // IsPostBack is false on the first request for the page and true when the form posts
            // back, for example from Button1. The selected path is therefore shown only after the
            // user submits.
            if (this.IsPostBack)
            {
                // HtmlEncode turns characters such as <, > and & into entities, so a path
                // containing "A & B" is written as "A &amp; B" and shows as text rather than being
                // read as markup.
                this.Literal1.Text = HttpUtility.HtmlEncode(this.WebDrillDown1.FullPath);
            }
        }
        /// <summary>
        /// JSON hierarchy with four levels. The root object holds an Items array of three regions:
        /// Americas, Asia and Europe. Each region holds an Items array of countries or states. Each
        /// of those holds exactly three role objects, Database Server, Monitoring Server and Web
        /// Server, and each role's Items array is a flat list of server name strings. Every object
        /// except the role objects also carries a Next string: "[location]" on the root, "[role]"
        /// on each region and "[server]" on each country or state. When adding an entry, keep the
        /// escaped quotes, commas and brackets balanced across the concatenated pieces, or the text
        /// stops being valid JSON.
        /// </summary>
        private string sampleServers =
                        "{\"Items\": [" +
                        "{\"Item\": \"Americas\"," +
                        "\"Items\": [{\"Item\": \"Chile\",\"Items\": [" +
                            "{\"Item\": \"Database Server\",\"Items\": [\"CL1003SQL\", \"CL1004SQL\", \"CL1005SQL\", \"CL1006SQL\", \"CL1007SQL\"]}," +
                            "{\"Item\": \"Monitoring Server\",\"Items\": [\"CL1005MON\", \"CL1007MON\", \"CL1008MON\"]}," +
                            "{\"Item\": \"Web Server\",\"Items\": [\"CL1003WEB\", \"CL1005WEB\", \"CL1006WEB\", \"CL1008WEB\", \"CL1010WEB\"]}],\"Next\": \"[server]\"}," +
                        "{\"Item\": \"Georgia\",\"Items\": [" +
                            "{\"Item\": \"Database Server\",\"Items\": [\"GA1002SQL\", \"GA1003SQL\", \"GA1005SQL\", \"GA1006SQL\"]}," +
                            "{\"Item\": \"Monitoring Server\",\"Items\": [\"GA1005MON\", \"GA1007MON\", \"GA1009MON\", \"GA1011MON\"]}," +
                            "{\"Item\": \"Web Server\",\"Items\": [\"GA1003WEB\", \"GA1005WEB\", \"GA1006WEB\", \"GA1008WEB\", \"GA1009WEB\", " +
                                    "\"GA1010WEB\", \"GA1011WEB\", \"GA1013WEB\", \"GA1015WEB\", \"GA1017WEB\", \"GA1018WEB\"]}],\"Next\": \"[server]\"}," +
                        "{\"Item\": \"Iowa\",\"Items\": [" +
                            "{\"Item\": \"Database Server\",\"Items\": [\"IW1002SQL\", \"IW1003SQL\", \"IW1004SQL\", \"IW1006SQL\", \"IW1007SQL\", " +
                                    "\"IW1009SQL\", \"IW1010SQL\", \"IW1011SQL\", \"IW1013SQL\"]}," +
                            "{\"Item\": \"Monitoring Server\",\"Items\": [\"IW1002MON\", \"IW1004MON\", \"IW1006MON\", \"IW1008MON\"]}," +
                            "{\"Item\": \"Web Server\",\"Items\": [\"IW1002WEB\", \"IW1003WEB\", \"IW1005WEB\"]}],\"Next\": \"[server]\"}," +
                        "{\"Item\": \"North Carolina\",\"Items\": [" +
                            "{\"Item\": \"Database Server\",\"Items\": [\"NC1005SQL\", \"NC1007SQL\", \"NC1008SQL\", \"NC1010SQL\", \"NC1011SQL\", " +
                                    "\"NC1012SQL\", \"NC1014SQL\", \"NC1016SQL\", \"NC1018SQL\", \"NC1020SQL\"]}," +
                            "{\"Item\": \"Monitoring Server\",\"Items\": [\"NC1001MON\", \"NC1002MON\", \"NC1004MON\", \"NC1005MON\"]}," +
                            "{\"Item\": \"Web Server\",\"Items\": [\"NC1004WEB\", \"NC1005WEB\", \"NC1006WEB\", \"NC1007WEB\", \"NC1009WEB\", " +
                                    "\"NC1011WEB\", \"NC1012WEB\", \"NC1014WEB\", \"NC1016WEB\", \"NC1017WEB\", \"NC1019WEB\", \"NC1020WEB\"]}],\"Next\": \"[server]\"}," +
                        "{\"Item\": \"Oklahoma\",\"Items\": [" +
                            "{\"Item\": \"Database Server\",\"Items\": [\"OK1004SQL\", \"OK1006SQL\", \"OK1007SQL\", \"OK1008SQL\", \"OK1010SQL\"," +
                                    " \"OK1011SQL\", \"OK1012SQL\", \"OK1014SQL\", \"OK1016SQL\"]}," +
                            "{\"Item\": \"Monitoring Server\",\"Items\": [\"OK1004MON\", \"OK1005MON\", \"OK1007MON\"]}," +
                            "{\"Item\": \"Web Server\",\"Items\": [\"OK1004WEB\", \"OK1005WEB\", \"OK1006WEB\", \"OK1008WEB\", \"OK1010WEB\", \"OK1012WEB\"]}],\"Next\": \"[server]\"}," +
                        "{\"Item\": \"Oregon\",\"Items\": [{\"Item\": \"Database Server\",\"Items\": [\"OR1004SQL\", \"OR1005SQL\", \"OR1006SQL\", \"OR1007SQL\", \"OR1009SQL\", \"OR1010SQL\", \"OR1012SQL\"]}," +
                            "{\"Item\": \"Monitoring Server\",\"Items\": [\"OR1003MON\", \"OR1004MON\", \"OR1006MON\", \"OR1008MON\", \"OR1010MON\", \"OR1011MON\"]}," +
                            "{\"Item\": \"Web Server\",\"Items\": [\"OR1005WEB\", \"OR1007WEB\", \"OR1008WEB\", \"OR1010WEB\", \"OR1011WEB\", \"OR1012WEB\", " +
                                "\"OR1013WEB\", \"OR1014WEB\", \"OR1015WEB\", \"OR1017WEB\", \"OR1018WEB\", \"OR1019WEB\"]}],\"Next\": \"[server]\"}," +
                        "{\"Item\": \"South Carolina\",\"Items\": [{\"Item\": \"Database Server\",\"Items\": [\"SC1004SQL\", \"SC1006SQL\", \"SC1007SQL\", \"SC1008SQL\", \"SC1010SQL\"," +
                                    " \"SC1011SQL\", \"SC1012SQL\", \"SC1013SQL\", \"SC1014SQL\"]}," +
                            "{\"Item\": \"Monitoring Server\",\"Items\": [\"SC1003MON\", \"SC1005MON\", \"SC1006MON\"]}," +
                            "{\"Item\": \"Web Server\",\"Items\": [\"SC1002WEB\", \"SC1003WEB\", \"SC1004WEB\", \"SC1006WEB\", \"SC1008WEB\"]}],\"Next\": \"[server]\"}" +
                        "],\"Next\": \"[role]\"}," +
                    "{\"Item\": \"Asia\"," +
                            "\"Items\": [{\"Item\": \"Taiwan\",\"Items\": [" +
                            "{\"Item\": \"Database Server\",\"Items\": [\"TW1003SQL\", \"TW1004SQL\", \"TW1006SQL\", \"TW1008SQL\", \"TW1010SQL\"]}," +
                            "{\"Item\": \"Monitoring Server\",\"Items\": [\"TW1004MON\", \"TW1006MON\", \"TW1007MON\", \"TW1008MON\", \"TW1010MON\", \"TW1012MON\"]}," +
                            "{\"Item\": \"Web Server\",\"Items\": [\"TW1005WEB\", \"TW1007WEB\", \"TW1009WEB\", \"TW1011WEB\", \"TW1012WEB\", \"TW1013WEB\", \"TW1014WEB\", \"TW1015WEB\", \"TW1017WEB\", \"TW1019WEB\"]}],\"Next\": \"[server]\"}," +
                            "{\"Item\": \"Singapore\",\"Items\": [" +
                            "{\"Item\": \"Database Server\",\"Items\": [\"SG1004SQL\", \"SG1005SQL\", \"SG1006SQL\", \"SG1007SQL\", \"SG1008SQL\", \"SG1010SQL\", \"SG1011SQL\", \"SG1013SQL\"]}," +
                            "{\"Item\": \"Monitoring Server\",\"Items\": [\"SG1003MON\", \"SG1005MON\", \"SG1007MON\", \"SG1009MON\"]}," +
                            "{\"Item\": \"Web Server\",\"Items\": [\"SG1004WEB\", \"SG1005WEB\", \"SG1007WEB\", \"SG1008WEB\", \"SG1010WEB\", \"SG1011WEB\", \"SG1013WEB\", \"SG1014WEB\", \"SG1015WEB\"]}],\"Next\": \"[server]\"}" +
                        "],\"Next\": \"[role]\"}," +
                    "{\"Item\": \"Europe\",\"Items\": [{\"Item\": \"Belgium\",\"Items\": [" +
                            "{\"Item\": \"Database Server\",\"Items\": [\"BE1001SQL\", \"BE1003SQL\", \"BE1005SQL\", \"BE1007SQL\", \"BE1008SQL\", \"BE1010SQL\", \"BE1012SQL\", \"BE1013SQL\"]}," +
                            "{\"Item\": \"Monitoring Server\",\"Items\": [\"BE1004MON\", \"BE1005MON\", \"BE1006MON\", \"BE1008MON\", \"BE1010MON\"]}," +
                            "{\"Item\": \"Web Server\",\"Items\": [\"BE1004WEB\", \"BE1005WEB\", \"BE1006WEB\", \"BE1007WEB\", \"BE1008WEB\", \"BE1010WEB\"]}],\"Next\": \"[server]\"}," +
                            "{\"Item\": \"Finland\",\"Items\": [" +
                            "{\"Item\": \"Database Server\",\"Items\": [\"FI1002SQL\", \"FI1004SQL\", \"FI1006SQL\", \"FI1008SQL\", \"FI1010SQL\", \"FI1012SQL\"]}," +
                            "{\"Item\": \"Monitoring Server\",\"Items\": [\"FI1004MON\", \"FI1005MON\", \"FI1006MON\", \"FI1007MON\"]}," +
                            "{\"Item\": \"Web Server\",\"Items\": [\"FI1004WEB\", \"FI1006WEB\", \"FI1008WEB\", \"FI1010WEB\", \"FI1011WEB\", \"FI1013WEB\", \"FI1015WEB\"]}],\"Next\": \"[server]\"}," +
                            "{\"Item\": \"Ireland\",\"Items\": [{\"Item\": \"Database Server\",\"Items\": [\"IE1005SQL\", \"IE1007SQL\", \"IE1009SQL\", \"IE1011SQL\", \"IE1013SQL\", \"IE1014SQL\", \"IE1015SQL\", \"IE1017SQL\", \"IE1018SQL\"]}," +
                            "{\"Item\": \"Monitoring Server\",\"Items\": [\"IE1001MON\", \"IE1002MON\", \"IE1003MON\", \"IE1005MON\", \"IE1006MON\"]}," +
                            "{\"Item\": \"Web Server\",\"Items\": [\"IE1004WEB\", \"IE1006WEB\", \"IE1007WEB\", \"IE1009WEB\", \"IE1011WEB\", \"IE1012WEB\", \"IE1014WEB\"]}],\"Next\": \"[server]\"}" +
                        "],\"Next\": \"[role]\"}" +
                        "],\"Next\": \"[location]\"}";
    }
}
