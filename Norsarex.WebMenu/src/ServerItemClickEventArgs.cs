namespace Norsarex.WebMenu
{
using System.ComponentModel;
using System;

/// <summary>
/// Carries the clicked item to the server-side handler.
/// </summary>
public
class ServerItemClickEventArgs : EventArgs
 {

private Item item;

public ServerItemClickEventArgs
 (
    Item itemArg
 )
{
   item = itemArg;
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
