using System.Web.UI;

[assembly: WebResource("Norsarex.WebDrillDown.WebDrillDown.js", "text/javascript")]
[assembly: WebResource("Norsarex.WebDrillDown.Reset.css", "text/css")]
[assembly: WebResource("Norsarex.WebDrillDown.WebDrillDown.css", "text/css")]
