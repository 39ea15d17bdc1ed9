/*
 * Passes the group and item of a server-side item click to handlers; both are set once in the
 * constructor and exposed through read-only virtual properties that derived classes may override.
 */
namespace Norsarex.PanelBar
{
using System.ComponentModel;
using System;
using System.Web.UI;



public
class ServerItemClickEventArgs : EventArgs
 {

private Group group;


private Item item;


public ServerItemClickEventArgs
 (
    Group groupArg,
    Item itemArg
 )
{
   group = groupArg;
   item = itemArg;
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

[Description("Returns the item object that was clicked.")]
public
virtual
Item
Item
 {
   get
    {
      return item;
    }
 }
 }
}
