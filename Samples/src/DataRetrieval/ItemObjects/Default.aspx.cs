/*
 * Builds a fixed three-level tree of sample servers inside WebDrillDown1 and, after a postback,
 * shows the control's selected path. Page_Load runs on every request: on a postback it first
 * writes the HTML-encoded FullPath of WebDrillDown1 into Literal1, and then, postback or not, it
 * calls AddSampleServers, so on a postback FullPath is read before that request's items are added.
 * AddSampleServers puts regions directly under the control, locations under each region, the roles
 * "Database Server", "Monitoring Server" and "Web Server" under each location, and server names as
 * leaves. It also sets Next on some region, location and role items, and on no leaf.
 */
using System;
using Norsarex.WebDrillDown;

namespace Samples.DataRetrieval.ItemObjects
{
    /// <summary>
    /// Main page.
    /// </summary>
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// Adds sample server directories to WebDrillDown1.
        /// </summary>
        private void AddSampleServers()
        {
            // item is the current region, a direct child of WebDrillDown1; it is reassigned at
            // each of the three region blocks, Americas, Asia and Europe, and every location call
            // below goes under whichever region it last held.
            Item item;
            // item2 is the current location under item; the Next assignments for South Carolina,
            // Singapore and Ireland go through it, so each must run right after that location's
            // own AddItem and before item2 is reassigned.
            Item item2;
            // item3 is the current role under item2 and the parent of every leaf call; because it
            // is reused, a block of server calls moved below the next item3 assignment would end
            // up under a different role or location.
            Item item3;

            // Americas
            item = WebDrillDown1.AddItem("Americas");

            //// Chile
            item2 = item.AddItem("Chile");

            //// Chile Database
            item3 = item2.AddItem("Database Server");

            ////// Servers
            item3.AddItem("CL1003SQL");
            // Leaf names are added directly on item3 and the items returned are discarded, so
            // nothing is ever added below a leaf; every leaf under a Database Server item ends in
            // SQL.
            item3.AddItem("CL1004SQL");
            item3.AddItem("CL1005SQL");
            item3.AddItem("CL1006SQL");
            item3.AddItem("CL1007SQL");

            //// Chile Monitoring
            item3 = item2.AddItem("Monitoring Server");

            ////// Servers
            item3.AddItem("CL1005MON");
            // Leaves under each Monitoring Server end in MON; the role labels repeat under every
            // location, so a label alone does not tell two such items apart, only their chain of
            // parents does.
            item3.AddItem("CL1007MON");
            item3.AddItem("CL1008MON");

            //// Chile Web
            item3 = item2.AddItem("Web Server");
            // Every location's Web Server item gets this same "[server]" value, set right after
            // the item is created and before its leaves; no Database Server or Monitoring Server
            // item is given a Next value.
            item3.Next = "[server]";

            ////// Servers
            item3.AddItem("CL1003WEB");
            // Worked trace: when this call runs, item is "Americas", item2 is "Chile" and item3 is
            // this "Web Server", so CL1005WEB sits four levels deep under WebDrillDown1.
            item3.AddItem("CL1005WEB");
            item3.AddItem("CL1006WEB");
            item3.AddItem("CL1008WEB");
            item3.AddItem("CL1010WEB");

            //// Georgia
            item2 = item.AddItem("Georgia");

            //// Georgia Database
            item3 = item2.AddItem("Database Server");

            ////// Servers
            item3.AddItem("GA1002SQL");
            // Each location's leaves share one two-letter prefix, here GA for Georgia, and differ
            // by number and role suffix.
            item3.AddItem("GA1003SQL");
            item3.AddItem("GA1005SQL");
            item3.AddItem("GA1006SQL");

            //// Georgia Monitoring
            item3 = item2.AddItem("Monitoring Server");

            ////// Servers
            item3.AddItem("GA1005MON");
            // GA1005MON shares its number with GA1005SQL and GA1005WEB, but the suffixes differ,
            // so each name is distinct within the tree.
            item3.AddItem("GA1007MON");
            item3.AddItem("GA1009MON");
            item3.AddItem("GA1011MON");

            //// Georgia Web
            item3 = item2.AddItem("Web Server");
            // Same "[server]" assignment as for Chile's Web Server; it is repeated for each of the
            // twelve locations in the tree.
            item3.Next = "[server]";

            ////// Servers
            item3.AddItem("GA1003WEB");
            // Georgia's Web Server holds 11 leaves, from GA1003WEB up to GA1018WEB.
            item3.AddItem("GA1005WEB");
            item3.AddItem("GA1006WEB");
            item3.AddItem("GA1008WEB");
            item3.AddItem("GA1009WEB");
            item3.AddItem("GA1010WEB");
            item3.AddItem("GA1011WEB");
            item3.AddItem("GA1013WEB");
            item3.AddItem("GA1015WEB");
            item3.AddItem("GA1017WEB");
            item3.AddItem("GA1018WEB");

            //// Iowa
            item2 = item.AddItem("Iowa");

            //// Iowa Database
            item3 = item2.AddItem("Database Server");

            ////// Servers
            item3.AddItem("IW1002SQL");
            // Iowa's leaves use the prefix IW; its Database Server holds 9 leaves, IW1002SQL
            // through IW1013SQL.
            item3.AddItem("IW1003SQL");
            item3.AddItem("IW1004SQL");
            item3.AddItem("IW1006SQL");
            item3.AddItem("IW1007SQL");
            item3.AddItem("IW1009SQL");
            item3.AddItem("IW1010SQL");
            item3.AddItem("IW1011SQL");
            item3.AddItem("IW1013SQL");

            //// Iowa Monitoring
            item3 = item2.AddItem("Monitoring Server");

            ////// Servers
            item3.AddItem("IW1002MON");
            item3.AddItem("IW1004MON");
            item3.AddItem("IW1006MON");
            item3.AddItem("IW1008MON");

            //// Iowa Web
            item3 = item2.AddItem("Web Server");
            item3.Next = "[server]";

            ////// Servers
            item3.AddItem("IW1002WEB");
            // Iowa's Web Server has three leaves, the fewest of any Web Server item here.
            item3.AddItem("IW1003WEB");
            item3.AddItem("IW1005WEB");

            //// North Carolina
            item2 = item.AddItem("North Carolina");

            //// North Carolina Database
            item3 = item2.AddItem("Database Server");

            ////// Servers
            item3.AddItem("NC1005SQL");
            // North Carolina's Database Server holds 10 leaves, NC1005SQL through NC1020SQL.
            item3.AddItem("NC1007SQL");
            item3.AddItem("NC1008SQL");
            item3.AddItem("NC1010SQL");
            item3.AddItem("NC1011SQL");
            item3.AddItem("NC1012SQL");
            item3.AddItem("NC1014SQL");
            item3.AddItem("NC1016SQL");
            item3.AddItem("NC1018SQL");
            item3.AddItem("NC1020SQL");

            //// North Carolina Monitoring
            item3 = item2.AddItem("Monitoring Server");

            ////// Servers
            item3.AddItem("NC1001MON");
            item3.AddItem("NC1002MON");
            item3.AddItem("NC1004MON");
            item3.AddItem("NC1005MON");

            //// North Carolina Web
            item3 = item2.AddItem("Web Server");
            item3.Next = "[server]";

            ////// Servers
            item3.AddItem("NC1004WEB");
            // North Carolina's Web Server holds 12 leaves, as does Oregon's, the most of any Web
            // Server item.
            item3.AddItem("NC1005WEB");
            item3.AddItem("NC1006WEB");
            item3.AddItem("NC1007WEB");
            item3.AddItem("NC1009WEB");
            item3.AddItem("NC1011WEB");
            item3.AddItem("NC1012WEB");
            item3.AddItem("NC1014WEB");
            item3.AddItem("NC1016WEB");
            item3.AddItem("NC1017WEB");
            item3.AddItem("NC1019WEB");
            item3.AddItem("NC1020WEB");

            //// Oklahoma
            item2 = item.AddItem("Oklahoma");

            //// Oklahoma Database
            item3 = item2.AddItem("Database Server");

            ////// Servers
            item3.AddItem("OK1004SQL");
            // Oklahoma follows the same role order as every other location: Database Server, then
            // Monitoring Server, then Web Server.
            item3.AddItem("OK1006SQL");
            item3.AddItem("OK1007SQL");
            item3.AddItem("OK1008SQL");
            item3.AddItem("OK1010SQL");
            item3.AddItem("OK1011SQL");
            item3.AddItem("OK1012SQL");
            item3.AddItem("OK1014SQL");
            item3.AddItem("OK1016SQL");

            //// Oklahoma Monitoring
            item3 = item2.AddItem("Monitoring Server");

            ////// Servers
            item3.AddItem("OK1004MON");
            item3.AddItem("OK1005MON");
            item3.AddItem("OK1007MON");

            //// Oklahoma Web
            item3 = item2.AddItem("Web Server");
            item3.Next = "[server]";

            ////// Servers
            item3.AddItem("OK1004WEB");
            item3.AddItem("OK1005WEB");
            item3.AddItem("OK1006WEB");
            item3.AddItem("OK1008WEB");
            item3.AddItem("OK1010WEB");
            item3.AddItem("OK1012WEB");

            //// Oregon
            item2 = item.AddItem("Oregon");

            //// Oregon Database
            item3 = item2.AddItem("Database Server");

            ////// Servers
            item3.AddItem("OR1004SQL");
            // Oregon's Database Server holds 7 leaves, OR1004SQL through OR1012SQL.
            item3.AddItem("OR1005SQL");
            item3.AddItem("OR1006SQL");
            item3.AddItem("OR1007SQL");
            item3.AddItem("OR1009SQL");
            item3.AddItem("OR1010SQL");
            item3.AddItem("OR1012SQL");

            //// Oregon Monitoring
            item3 = item2.AddItem("Monitoring Server");

            ////// Servers
            item3.AddItem("OR1003MON");
            item3.AddItem("OR1004MON");
            item3.AddItem("OR1006MON");
            item3.AddItem("OR1008MON");
            item3.AddItem("OR1010MON");
            item3.AddItem("OR1011MON");

            //// Oregon Web
            item3 = item2.AddItem("Web Server");
            item3.Next = "[server]";

            ////// Servers
            item3.AddItem("OR1005WEB");
            // Oregon's Web Server holds 12 leaves, OR1005WEB through OR1019WEB.
            item3.AddItem("OR1007WEB");
            item3.AddItem("OR1008WEB");
            item3.AddItem("OR1010WEB");
            item3.AddItem("OR1011WEB");
            item3.AddItem("OR1012WEB");
            item3.AddItem("OR1013WEB");
            item3.AddItem("OR1014WEB");
            item3.AddItem("OR1015WEB");
            item3.AddItem("OR1017WEB");
            item3.AddItem("OR1018WEB");
            item3.AddItem("OR1019WEB");

            //// South Carolina
            item2 = item.AddItem("South Carolina");
            // South Carolina is the only Americas location given a Next value, "[role]", set on
            // item2 before its roles are added; across the tree only South Carolina, Singapore and
            // Ireland get one.
            item2.Next = "[role]";

            //// South Carolina Database
            item3 = item2.AddItem("Database Server");

            ////// Servers
            item3.AddItem("SC1004SQL");
            // South Carolina's Database Server holds 9 leaves, SC1004SQL through SC1014SQL.
            item3.AddItem("SC1006SQL");
            item3.AddItem("SC1007SQL");
            item3.AddItem("SC1008SQL");
            item3.AddItem("SC1010SQL");
            item3.AddItem("SC1011SQL");
            item3.AddItem("SC1012SQL");
            item3.AddItem("SC1013SQL");
            item3.AddItem("SC1014SQL");

            //// South Carolina Monitoring
            item3 = item2.AddItem("Monitoring Server");

            ////// Servers
            item3.AddItem("SC1003MON");
            item3.AddItem("SC1005MON");
            item3.AddItem("SC1006MON");

            //// South Carolina Web
            item3 = item2.AddItem("Web Server");
            item3.Next = "[server]";

            ////// Servers
            item3.AddItem("SC1002WEB");
            // South Carolina's Web Server holds 5 leaves, SC1002WEB through SC1008WEB.
            item3.AddItem("SC1003WEB");
            item3.AddItem("SC1004WEB");
            item3.AddItem("SC1006WEB");
            item3.AddItem("SC1008WEB");

            // Asia
            item = WebDrillDown1.AddItem("Asia");

            //// Taiwan
            item2 = item.AddItem("Taiwan");

            //// Taiwan Database
            item3 = item2.AddItem("Database Server");

            ////// Servers
            item3.AddItem("TW1003SQL");
            // item was reassigned to "Asia" just above, so Taiwan and Singapore go under Asia
            // rather than under Americas.
            item3.AddItem("TW1004SQL");
            item3.AddItem("TW1006SQL");
            item3.AddItem("TW1008SQL");
            item3.AddItem("TW1010SQL");

            //// Taiwan Monitoring
            item3 = item2.AddItem("Monitoring Server");

            ////// Servers
            item3.AddItem("TW1004MON");
            item3.AddItem("TW1006MON");
            item3.AddItem("TW1007MON");
            item3.AddItem("TW1008MON");
            item3.AddItem("TW1010MON");
            item3.AddItem("TW1012MON");

            //// Taiwan Web
            item3 = item2.AddItem("Web Server");
            // Taiwan's Web Server also gets "[server]", though its location has no Next value of
            // its own.
            item3.Next = "[server]";

            ////// Servers
            item3.AddItem("TW1005WEB");
            item3.AddItem("TW1007WEB");
            item3.AddItem("TW1009WEB");
            item3.AddItem("TW1011WEB");
            item3.AddItem("TW1012WEB");
            item3.AddItem("TW1013WEB");
            item3.AddItem("TW1014WEB");
            item3.AddItem("TW1015WEB");
            item3.AddItem("TW1017WEB");
            item3.AddItem("TW1019WEB");

            //// Singapore
            item2 = item.AddItem("Singapore");
            // Singapore is the only Asia location with "[role]"; as for South Carolina, it is set
            // before any role is added under item2.
            item2.Next = "[role]";

            //// Singapore Database
            item3 = item2.AddItem("Database Server");

            ////// Servers
            item3.AddItem("SG1004SQL");
            item3.AddItem("SG1005SQL");
            item3.AddItem("SG1006SQL");
            item3.AddItem("SG1007SQL");
            item3.AddItem("SG1008SQL");
            item3.AddItem("SG1010SQL");
            item3.AddItem("SG1011SQL");
            item3.AddItem("SG1013SQL");

            //// Singapore Monitoring
            item3 = item2.AddItem("Monitoring Server");

            ////// Servers
            item3.AddItem("SG1003MON");
            item3.AddItem("SG1005MON");
            item3.AddItem("SG1007MON");
            item3.AddItem("SG1009MON");

            //// Singapore Web
            item3 = item2.AddItem("Web Server");
            item3.Next = "[server]";

            ////// Servers
            item3.AddItem("SG1004WEB");
            // Singapore's Web Server holds 9 leaves, SG1004WEB through SG1015WEB.
            item3.AddItem("SG1005WEB");
            item3.AddItem("SG1007WEB");
            item3.AddItem("SG1008WEB");
            item3.AddItem("SG1010WEB");
            item3.AddItem("SG1011WEB");
            item3.AddItem("SG1013WEB");
            item3.AddItem("SG1014WEB");
            item3.AddItem("SG1015WEB");

            // Europe
            item = WebDrillDown1.AddItem("Europe");
            // Europe is the only region given a Next value; across the tree Next appears at three
            // levels with three strings, "[location]" on this region, "[role]" on three locations
            // and "[server]" on every Web Server role.
            item.Next = "[location]";

            //// Belgium
            item2 = item.AddItem("Belgium");

            //// Belgium Database
            item3 = item2.AddItem("Database Server");

            ////// Servers
            item3.AddItem("BE1001SQL");
            // Belgium's Database Server holds 8 leaves, BE1001SQL through BE1013SQL.
            item3.AddItem("BE1003SQL");
            item3.AddItem("BE1005SQL");
            item3.AddItem("BE1007SQL");
            item3.AddItem("BE1008SQL");
            item3.AddItem("BE1010SQL");
            item3.AddItem("BE1012SQL");
            item3.AddItem("BE1013SQL");

            //// Belgium Monitoring
            item3 = item2.AddItem("Monitoring Server");

            ////// Servers
            item3.AddItem("BE1004MON");
            item3.AddItem("BE1005MON");
            item3.AddItem("BE1006MON");
            item3.AddItem("BE1008MON");
            item3.AddItem("BE1010MON");

            //// Belgium Web
            item3 = item2.AddItem("Web Server");
            // Belgium's Web Server gets "[server]" while Belgium itself has no Next value.
            item3.Next = "[server]";

            ////// Servers
            item3.AddItem("BE1004WEB");
            item3.AddItem("BE1005WEB");
            item3.AddItem("BE1006WEB");
            item3.AddItem("BE1007WEB");
            item3.AddItem("BE1008WEB");
            item3.AddItem("BE1010WEB");

            //// Finland
            item2 = item.AddItem("Finland");

            //// Finland Database
            item3 = item2.AddItem("Database Server");

            ////// Servers
            item3.AddItem("FI1002SQL");
            // Finland's leaves use the prefix FI, with 6 database leaves from FI1002SQL to
            // FI1012SQL.
            item3.AddItem("FI1004SQL");
            item3.AddItem("FI1006SQL");
            item3.AddItem("FI1008SQL");
            item3.AddItem("FI1010SQL");
            item3.AddItem("FI1012SQL");

            //// Finland Monitoring
            item3 = item2.AddItem("Monitoring Server");

            ////// Servers
            item3.AddItem("FI1004MON");
            item3.AddItem("FI1005MON");
            item3.AddItem("FI1006MON");
            item3.AddItem("FI1007MON");

            //// Finland Web
            item3 = item2.AddItem("Web Server");
            item3.Next = "[server]";

            ////// Servers
            item3.AddItem("FI1004WEB");
            item3.AddItem("FI1006WEB");
            item3.AddItem("FI1008WEB");
            item3.AddItem("FI1010WEB");
            item3.AddItem("FI1011WEB");
            item3.AddItem("FI1013WEB");
            item3.AddItem("FI1015WEB");

            //// Ireland
            item2 = item.AddItem("Ireland");
            // Ireland is the third and last location with "[role]", set through item2 right after
            // it is created.
            item2.Next = "[role]";

            //// Ireland Database
            item3 = item2.AddItem("Database Server");

            ////// Servers
            item3.AddItem("IE1005SQL");
            // Ireland's Database Server holds 9 leaves, IE1005SQL through IE1018SQL.
            item3.AddItem("IE1007SQL");
            item3.AddItem("IE1009SQL");
            item3.AddItem("IE1011SQL");
            item3.AddItem("IE1013SQL");
            item3.AddItem("IE1014SQL");
            item3.AddItem("IE1015SQL");
            item3.AddItem("IE1017SQL");
            item3.AddItem("IE1018SQL");

            //// Ireland Monitoring
            item3 = item2.AddItem("Monitoring Server");

            ////// Servers
            item3.AddItem("IE1001MON");
            item3.AddItem("IE1002MON");
            item3.AddItem("IE1003MON");
            item3.AddItem("IE1005MON");
            item3.AddItem("IE1006MON");

            //// Ireland Web
            item3 = item2.AddItem("Web Server");
            // Last "[server]" assignment, on Ireland's Web Server, making twelve in all.
            item3.Next = "[server]";

            ////// Servers
            item3.AddItem("IE1004WEB");
            item3.AddItem("IE1006WEB");
            item3.AddItem("IE1007WEB");
            item3.AddItem("IE1009WEB");
            item3.AddItem("IE1011WEB");
            item3.AddItem("IE1012WEB");
            // Last leaf of the tree; item, item2 and item3 are locals, so only the items added to
            // WebDrillDown1 outlive this call.
            item3.AddItem("IE1014WEB");
        }

        /// <summary>
        /// Runs when the page is loaded.
        /// </summary>
        /// <param name="sender">The object that generates the event.</param>
        /// <param name="e">The event arguments.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Determine if the page is a postback
            if (IsPostBack)
            {
                // Display the path when the button is clicked
                Literal1.Text = Server.HtmlEncode(WebDrillDown1.FullPath);
            }

            // Generate items
            AddSampleServers();
        }
    }
}
