/*
 * Carries the clicked area's postback argument, such as a region code, to ServerClick handlers.
 */
namespace Norsarex.Region 
{
	using System;

	public class ServerClickEventArgs : EventArgs
	{
		string item;

		public ServerClickEventArgs(string eventArgument)
		{
			item = eventArgument;
		}

		public virtual string Item { 
			get {
				return item; 
			}
		}
	}
}
