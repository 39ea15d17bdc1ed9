using System.Web.UI;

[assembly: WebResource("Norsarex.WebTabSet.WebTabSet.js", "text/javascript")]
[assembly: WebResource("Norsarex.WebTabSet.Reset.css", "text/css")]
[assembly: WebResource("Norsarex.WebTabSet.WebTabSet.css", "text/css")]
