/*
 * Passes the clicked group to server-side group click handlers; the group is set once in the
 * constructor and exposed through a read-only property.
 */
namespace Norsarex.PanelBar
{
using System.ComponentModel;
using System;
using System.Web.UI;




public
class ServerGroupClickEventArgs : EventArgs
 {

private Group group;


public ServerGroupClickEventArgs
 (
    Group groupArg
 )
{
   group = groupArg;
}


[Description("Returns the group object that was clicked.")]
public
virtual
Group
Group
 {
   get
    {
      return group;
    }
 }
 }
}
