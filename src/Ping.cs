/*
 * Declares the callback signature that carries PingEventArgs when a computer is found.
 */
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace JalriVo 
{ //Namespace Start

 public delegate void EventHandlerFoundComputer(object sender, PingEventArgs e);

}
