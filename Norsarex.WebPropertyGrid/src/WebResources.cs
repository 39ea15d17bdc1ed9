using System.Web.UI;

[assembly: WebResource("Norsarex.WebPropertyGrid.WebPropertyGrid.js", "text/javascript")]
[assembly: WebResource("Norsarex.WebPropertyGrid.WebPropertyGrid.css", "text/css")]
