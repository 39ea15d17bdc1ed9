/*
 * Renders an image whose URL selects a clickable map of Canadian provinces or US states, and
 * raises a server event for the area that was clicked. On render, Render checks the lowercased
 * ImageUrl and may call RenderCanada or RenderUnitedStates. Either one writes a map element whose
 * areas each post back a short region code, and queues a usemap attribute before the base Image
 * writes its img tag. On postback, the page calls RaisePostBackEvent with that code. That method
 * wraps the code in ServerClickEventArgs and invokes the ServerClick handlers stored in the
 * control's Events list under the control itself as key.
 */
namespace Norsarex.Region 
{
  using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.ComponentModel;

	/// <summary>
	/// Signature for ServerClick subscribers; e.Item holds the code of the area that was clicked.
	/// </summary>
	public delegate void ServerClickEventHandler(object sender, ServerClickEventArgs e);

	/// <summary>
	/// DefaultEvent makes ServerClick the event a designer wires up by default; ToolboxData is the
	/// markup dropped onto a page, with {0} replaced by the registered tag prefix.
	/// </summary>
	[DefaultEvent("ServerClick")]
	[ToolboxData("<{0}:Region runat=server></{0}:Region>")]
	public class Region : Image, IPostBackEventHandler
	{
		#region Image Maps

		/// <summary>
		/// Writes the Canada map markup straight to the output, ahead of the img tag, then queues
		/// usemap so the img tag Image.Render opens next is bound to it. Being virtual, a subclass
		/// can replace the areas or coordinates. The coords are pixel offsets from the image's
		/// top-left corner, so they only line up when the picture is shown at the size the polygons
		/// were drawn for.
		/// </summary>
		protected virtual  void RenderCanada (HtmlTextWriter writer)
		{
			writer.Write( "\r\n" );
			writer.Write( "<!-- Begin Image Map for Canada -->\r\n" );
			writer.Write( "<!-- Copyright (c) 2000-2004 Norsarex, Inc. -->\r\n" );
			writer.Write( "<!-- http://www.norsarex.example -->\r\n" );
			// The name here must match the fragment in the usemap value added at the end
			// ("#Canada"); if they differ, the browser shows the image with no clickable areas.
			writer.Write( "<map name=\"Canada\">\r\n" );
			// GetPostBackEventReference returns client script that submits the form with this
			// control's UniqueID as the event target and "YT" as the argument, so clicking this
			// polygon ends up as RaisePostBackEvent("YT"). The title attribute gives the hover
			// tooltip. Each poly lists x,y pairs and repeats its first point at the end.
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "YT" ) + "\" title=\"Yukon Territory\" shape=\"poly\" coords=\"5,96,42,55,47,66,40,74,44,77,43,86,40,88,42,99,39,105,42,114,41,118,47,121,46,127,8,102,9,100,5,96\">\r\n" );
			// Neighbouring polygons reuse border vertices: 47,66 and 46,127 appear in both this
			// list and the Yukon one. Adjacent areas therefore meet edge to edge, with no dead
			// strip between them.
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "NT" ) + "\" title=\"Northwest Territories and Nunavut\" shape=\"poly\" coords=\"47,66,83,49,90,39,147,2,157,2,153,56,206,87,208,114,175,114,173,131,141,126,133,136,130,146,107,145,85,141,57,131,46,127,47,121,41,118,42,114,39,105,42,99,40,88,43,86,44,77,40,74,47,66\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "BC" ) + "\" title=\"British Columbia\" shape=\"poly\" coords=\"8,102,46,127,57,131,42,168,46,173,54,192,53,196,21,189,16,191,5,170,14,162,1,154,2,142,10,148,18,138,15,133,16,111,8,110,8,102\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "AB" ) + "\" title=\"Alberta\" shape=\"poly\" coords=\"57,131,85,141,72,199,53,196,54,192,46,173,42,168,57,131\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "SK" ) + "\" title=\"Saskatchewan\" shape=\"poly\" coords=\"85,141,107,145,105,202,72,199,85,141\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "MB" ) + "\" title=\"Manitoba\" shape=\"poly\" coords=\"107,145,130,146,130,153,135,153,138,162,145,162,148,165,132,185,133,203,105,202,107,145\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "ON" ) + "\" title=\"Ontario\" shape=\"poly\" coords=\"148,165,174,165,183,178,183,183,188,181,191,184,196,205,200,209,221,213,222,215,202,227,204,230,197,234,189,240,187,238,192,222,178,213,176,206,163,202,155,207,146,207,133,203,132,185,148,165\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "QC" ) + "\" title=\"Quebec\" shape=\"poly\" coords=\"188,181,195,179,183,157,193,148,185,142,187,134,181,123,192,120,206,124,213,131,220,130,220,118,231,131,236,141,239,146,229,147,227,154,237,164,245,164,245,161,266,149,269,149,265,158,263,173,251,186,242,190,240,196,237,199,237,206,234,212,222,215,221,213,200,209,196,205,191,184,188,181\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "NF" ) + "\" title=\"Newfoundland\" shape=\"poly\" coords=\"220,118,221,117,227,123,238,130,239,135,258,136,266,138,275,147,276,156,288,153,299,160,300,165,275,175,272,151,269,149,266,149,245,161,245,164,237,164,227,154,229,147,239,146,236,141,231,131,220,118\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "NB" ) + "\" title=\"New Brunswick\" shape=\"poly\" coords=\"251,186,254,185,260,193,263,193,258,202,250,206,244,195,240,196,242,190,251,186\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "PE" ) + "\" title=\"Prince Edward Island\" shape=\"poly\" coords=\"262,192,259,189,261,177,269,177,270,187,269,191,262,192\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "NS" ) + "\" title=\"Nova Scotia\" shape=\"poly\" coords=\"263,193,272,191,273,181,279,185,271,199,281,202,281,207,261,210,259,205,263,193\">\r\n" );
			// The catch-all default area has no href or onclick. A click that falls outside every
			// polygon does nothing instead of posting back.
			writer.Write( "	<area nohref shape=\"default\">\r\n" );
			writer.Write( "</map>\r\n" );
			writer.Write( "<!-- End Image Map -->\r\n" );

			// AddAttribute only queues the attribute on the writer; it is emitted by the next
			// RenderBeginTag, which is the img tag opened by base.Render. That is why Render must
			// call this method before base.Render.
			writer.AddAttribute( "usemap", "#Canada" );
		}

		/// <summary>
		/// Same pattern as RenderCanada, for the US image: the map markup is written first, then
		/// usemap is queued for the img tag that follows. The argument passed back is the
		/// two-letter code given to each area, for example "TX" for the Texas polygon.
		/// </summary>
		protected virtual void RenderUnitedStates (HtmlTextWriter writer)
		{
			writer.Write( "\r\n" );
			writer.Write( "<!-- Begin Image Map for United States -->\r\n" );
			writer.Write( "<!-- Copyright (c) 2000-2004 Norsarex, Inc. -->\r\n" );
			writer.Write( "<!-- http://www.norsarex.example -->\r\n" );
			// Must match "#UnitedStates" in the usemap attribute queued at the end of this method.
			writer.Write( "<map name=\"UnitedStates\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "WA" ) + "\" title=\"Washington\" shape=\"poly\" coords=\"17,20,17,3,29,10,28,1,58,8,54,32,22,27,22,24,17,20\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "OR" ) + "\" title=\"Oregon\" shape=\"poly\" coords=\"17,20,22,24,22,27,54,32,56,35,50,44,51,46,47,64,5,53,5,46,9,42,17,20\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "CA" ) + "\" title=\"California\" shape=\"poly\" coords=\"5,53,30,60,24,84,51,123,53,129,50,132,48,137,49,141,31,139,30,136,29,131,15,119,12,118,11,110,7,102,9,97,6,96,6,89,2,78,2,64,5,59,5,53\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "ID" ) + "\" title=\"Idaho\" shape=\"poly\" coords=\"58,8,64,9,62,17,65,25,69,30,67,38,70,38,75,49,85,48,82,70,47,64,51,46,50,44,56,35,54,32,58,8\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "NV" ) + "\" title=\"Nevada\" shape=\"poly\" coords=\"30,60,47,64,65,67,56,114,52,114,52,120,51,123,24,84,30,60\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "MT" ) + "\" title=\"Montana\" shape=\"poly\" coords=\"64,9,85,13,128,18,126,50,87,46,85,48,75,49,70,38,67,38,69,30,65,25,62,17,64,9\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "WY" ) + "\" title=\"Wyoming\" shape=\"poly\" coords=\"85,48,87,46,126,50,124,83,81,79,82,70,85,48\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "UT" ) + "\" title=\"Utah\" shape=\"poly\" coords=\"65,67,82,70,81,79,93,80,89,112,57,108,65,67\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "CO" ) + "\" title=\"Colorado\" shape=\"poly\" coords=\"93,80,124,83,136,84,134,116,99,114,89,112,93,80\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "AZ" ) + "\" title=\"Arizona\" shape=\"poly\" coords=\"57,108,89,112,83,158,70,156,46,142,49,141,48,137,50,132,53,129,51,123,52,120,52,114,56,114,57,108\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "NM" ) + "\" title=\"New Mexico\" shape=\"poly\" coords=\"89,112,99,114,128,116,125,157,90,155,89,159,83,158,89,112\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "ND" ) + "\" title=\"North Dakota\" shape=\"poly\" coords=\"128,18,165,19,169,44,126,43,128,18\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "SD" ) + "\" title=\"South Dakota\" shape=\"poly\" coords=\"126,43,169,44,167,47,169,49,170,64,169,71,156,68,125,66,126,50,126,43\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "NE" ) + "\" title=\"Nebraska\" shape=\"poly\" coords=\"125,66,156,68,169,71,176,92,136,92,136,84,124,83,125,66\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "KS" ) + "\" title=\"Kansas\" shape=\"poly\" coords=\"136,92,176,92,180,94,178,96,181,99,182,117,152,117,134,116,136,92\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "OK" ) + "\" title=\"Oklahoma\" shape=\"poly\" coords=\"128,116,134,116,152,117,182,117,183,144,152,140,152,138,149,138,147,136,147,121,128,120,128,116\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "TX" ) + "\" title=\"Texas\" shape=\"poly\" coords=\"101,156,125,157,128,120,147,121,147,136,149,138,152,138,152,140,183,144,186,146,188,161,190,164,189,171,190,173,176,184,164,192,163,202,165,207,151,203,140,180,135,175,127,175,123,181,115,176,112,168,101,156\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "MN" ) + "\" title=\"Minnesota\" shape=\"poly\" coords=\"165,19,176,19,176,16,181,22,189,22,194,25,207,26,198,32,193,38,193,42,190,44,192,54,200,60,200,63,170,64,169,49,167,47,169,44,165,19\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "IA" ) + "\" title=\"Iowa\" shape=\"poly\" coords=\"170,64,200,63,202,69,207,74,205,80,202,80,202,87,175,88,169,71,170,64\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "MO" ) + "\" title=\"Missouri\" shape=\"poly\" coords=\"175,88,202,87,200,89,202,95,209,100,208,105,215,112,216,119,213,124,210,124,211,120,182,121,182,117,181,99,178,96,180,94,176,92,175,88\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "AR" ) + "\" title=\"Arkansas\" shape=\"poly\" coords=\"182,121,211,120,210,124,213,124,212,132,209,133,205,144,206,149,186,149,186,146,183,144,182,121\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "LA" ) + "\" title=\"Louisiana\" shape=\"poly\" coords=\"186,149,206,149,207,154,204,161,204,165,217,164,216,167,223,180,209,180,204,177,186,176,190,173,189,171,190,164,188,161,186,149\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "WI" ) + "\" title=\"Wisconsin\" shape=\"poly\" coords=\"193,38,199,35,208,41,216,42,220,47,223,46,220,59,221,69,204,71,202,69,200,63,200,60,192,54,190,44,193,42,193,38\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "IL" ) + "\" title=\"Illinois\" shape=\"poly\" coords=\"204,71,221,69,224,83,225,95,226,100,223,104,223,110,216,116,215,112,208,105,209,100,202,95,200,89,202,87,202,80,205,80,207,74,204,71\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "MS" ) + "\" title=\"Mississippi\" shape=\"poly\" coords=\"212,132,225,131,225,157,227,168,217,169,216,167,217,164,204,165,204,161,207,154,206,149,205,144,209,133,212,132\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "MI" ) + "\" title=\"Michigan\" shape=\"poly\" coords=\"199,35,209,35,215,29,219,36,233,33,240,38,252,59,248,73,229,75,230,64,227,59,230,40,223,41,220,47,216,42,208,41,199,35\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "IN" ) + "\" title=\"Indiana\" shape=\"poly\" coords=\"222,76,229,75,240,74,243,98,232,106,223,107,223,104,226,100,225,95,224,83,222,76\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "OH" ) + "\" title=\"Ohio\" shape=\"poly\" coords=\"240,74,248,73,258,73,264,68,267,78,266,87,259,94,257,100,254,97,246,97,242,93,240,74\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "KY" ) + "\" title=\"Kentucky\" shape=\"poly\" coords=\"216,119,216,116,223,110,223,107,230,106,243,98,242,93,246,97,254,97,257,100,261,106,254,114,216,119\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "TN" ) + "\" title=\"Tennessee\" shape=\"poly\" coords=\"216,119,254,114,265,112,263,117,251,124,250,128,225,131,212,132,213,124,216,119\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "AL" ) + "\" title=\"Alabama\" shape=\"poly\" coords=\"225,131,241,129,249,151,250,161,232,163,234,168,230,169,227,168,225,157,225,131\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "WV" ) + "\" title=\"West Virginia\" shape=\"poly\" coords=\"267,80,268,86,274,85,275,88,283,83,285,86,281,87,281,90,274,97,271,104,264,107,261,106,257,100,259,94,266,87,267,80\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "VA" ) + "\" title=\"Virginia\" shape=\"poly\" coords=\"285,86,290,89,292,94,297,95,301,106,282,110,265,112,254,114,261,106,264,107,271,104,274,97,281,90,281,87,285,86\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "NC" ) + "\" title=\"North Carolina\" shape=\"poly\" coords=\"265,112,282,110,301,106,304,113,302,119,293,126,291,131,278,125,275,126,269,123,262,124,258,127,250,128,251,124,263,117,265,112\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "SC" ) + "\" title=\"South Carolina\" shape=\"poly\" coords=\"258,127,262,124,269,123,275,126,278,125,291,131,287,133,285,139,276,148,264,135,255,129,258,127\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "GA" ) + "\" title=\"Georgia\" shape=\"poly\" coords=\"241,129,250,128,258,127,255,129,264,135,276,148,273,159,269,162,251,163,250,161,249,151,241,129\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "FL" ) + "\" title=\"Florida\" shape=\"poly\" coords=\"232,163,250,161,251,163,269,162,273,159,289,189,290,195,289,203,284,204,280,198,269,187,267,174,257,167,249,172,245,167,234,168,232,163\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "NY" ) + "\" title=\"New York\" shape=\"poly\" coords=\"268,66,273,59,272,56,274,54,283,53,287,50,286,44,292,37,301,35,307,67,316,64,308,70,295,62,270,67,268,66\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "PA" ) + "\" title=\"Pennsylvania\" shape=\"poly\" coords=\"264,68,268,66,270,67,295,62,300,65,298,70,300,76,299,79,283,83,274,85,268,86,267,80,267,78,264,68\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "NJ" ) + "\" title=\"New Jersey\" shape=\"poly\" coords=\"300,65,308,70,306,74,319,74,319,79,306,79,304,85,298,82,299,79,300,76,298,70,300,65\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "MD" ) + "\" title=\"Maryland\" shape=\"poly\" coords=\"274,85,283,83,296,80,299,90,303,89,302,94,319,94,319,99,301,99,300,102,297,95,292,94,290,90,285,86,283,84,275,88,274,85\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "DE" ) + "\" title=\"Delaware\" shape=\"poly\" coords=\"296,80,299,79,298,82,302,86,306,86,306,84,318,84,318,89,303,89,299,90,296,80\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "VT" ) + "\" title=\"Vermont\" shape=\"poly\" coords=\"301,35,295,29,291,29,291,24,300,24,300,29,305,34,309,33,311,35,311,37,309,39,309,47,310,49,304,53,301,35\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "NH" ) + "\" title=\"New Hampshire\" shape=\"poly\" coords=\"309,33,304,24,303,24,303,19,312,19,312,24,309,24,313,33,319,48,316,50,309,51,310,49,309,47,309,39,311,37,311,35,309,33\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "MA" ) + "\" title=\"Massachusetts\" shape=\"poly\" coords=\"304,53,309,51,316,50,319,48,321,50,327,46,339,46,339,51,327,51,327,56,305,58,304,53\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "CT" ) + "\" title=\"Connecticut\" shape=\"poly\" coords=\"305,58,316,57,322,66,330,66,330,71,321,71,321,69,315,62,307,67,305,58\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "RI" ) + "\" title=\"Rhode Island\" shape=\"poly\" coords=\"316,57,332,58,332,63,326,63,318,60,316,57\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "ME" ) + "\" title=\"Maine\" shape=\"poly\" coords=\"312,30,315,25,315,15,319,9,325,9,331,21,337,26,330,33,326,33,326,37,321,39,319,48,313,33,312,30\">\r\n" );
			// Hawaii and Alaska are drawn away from the contiguous states. Their coordinates fall
			// in the lower-left part of the image (x up to about 103, y from 159 to 203), so these
			// areas only work if the image places those insets there.
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "HI" ) + "\" title=\"Hawaii\" shape=\"poly\" coords=\"79,177,83,177,89,179,96,183,103,189,103,203,98,203,98,189,87,180,78,179,79,177\">\r\n" );
			writer.Write( "	<area onclick=\"" + Page.GetPostBackEventReference( this, "AK" ) + "\" title=\"Alaska\" shape=\"poly\" coords=\"28,159,43,160,49,181,56,181,66,187,64,190,51,183,41,183,37,191,35,193,15,202,30,191,18,185,15,176,21,165,28,159\">\r\n" );
			// The default area again swallows clicks outside every state polygon, so no postback
			// happens for them.
			writer.Write( "	<area nohref shape=\"default\">\r\n" );
			writer.Write( "</map>\r\n" );
			writer.Write( "<!-- End Image Map -->\r\n" );
			// Queued for the img tag that base.Render opens next, binding it to the map named
			// UnitedStates written above.
			writer.AddAttribute( "usemap", "#UnitedStates" );
		}

		#endregion

		#region Render

		/// <summary>
		/// Picks at most one map from the image URL, then lets Image render the img tag. Any usemap
		/// attribute queued by the map method lands on that tag.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			// Lowercasing makes the check case-insensitive. For example, "images/UnitedStates.gif"
			// becomes "images/unitedstates.gif" and matches the second test.
			string url = ImageUrl.ToLower();
			// This is a plain substring test on the whole URL, and Canada is checked first. A URL
			// containing both words gets the Canada map. A URL containing neither renders a plain
			// image with no map and no postback areas.
			if (url.IndexOf("canada") != -1)
				RenderCanada (writer);
			else if (url.IndexOf("unitedstates") != -1)
				RenderUnitedStates (writer);

			// This must come after the map method, because the queued usemap attribute is only
			// applied to the next tag the writer opens.
			base.Render(writer);
		}

		#endregion

		#region RaisePostBackEvent

		/// <summary>
		/// Called by the page when the posted event target is this control's UniqueID.
		/// eventArgument is the region code baked into the clicked area's onclick, such as "ON" or
		/// "CA".
		/// </summary>
		public virtual void RaisePostBackEvent(string eventArgument)
		{
			// A postback with no argument raises no event.
			if (eventArgument == null)
			{
				return;
			}

			// The argument object is built before the handler lookup, so it is created even when
			// no one is subscribed.
			ServerClickEventArgs e = new ServerClickEventArgs(eventArgument);

			// Handlers are stored under the control instance itself as the key, the same key used
			// by the ServerClick add and remove accessors. EventHandlerList combines delegates
			// added under one key, so every subscriber runs in the order it was added.
			ServerClickEventHandler handler = Events[this] as ServerClickEventHandler;
			// With no subscribers the click is dropped silently.
			if (handler == null)
			{
				return;
			}

			// Handlers run synchronously during the page's postback-event phase. An exception
			// thrown by a handler propagates out of this method.
			handler(this, e);
		}

		#endregion

		#region ServerClick

		/// <summary>
		/// Stores subscribers in the control's shared Events list rather than in a delegate field.
		/// A subclass overriding this accessor must keep using the same key that RaisePostBackEvent
		/// looks up.
		/// </summary>
		public virtual event ServerClickEventHandler ServerClick
		{
			add
			{
				// Adding the same delegate twice makes it run twice per click; RemoveHandler
				// removes one occurrence.
				Events.AddHandler(this, value);
			}
			remove
			{
				Events.RemoveHandler(this, value);
			}
		}

		#endregion
	}
}
