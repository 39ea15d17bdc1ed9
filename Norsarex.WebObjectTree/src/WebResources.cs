using System.Web.UI;

[assembly: WebResource("Norsarex.WebObjectTree.WebObjectTree.js", "text/javascript")]
[assembly: WebResource("Norsarex.WebObjectTree.Reset.css", "text/css")]
[assembly: WebResource("Norsarex.WebObjectTree.WebObjectTree.css", "text/css")]
