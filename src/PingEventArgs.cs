using System;

namespace JalriVo
{
	/// <summary>
	/// Arguments of EventHandlerFoundComputer.
	/// </summary>
	public class PingEventArgs : EventArgs
	{
	}
}
