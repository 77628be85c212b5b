/*
 * Callback contract for socket lifecycle events. Each call passes an untyped payload and a
 * SocketConnType that names the connection that raised it.
 */
using System;
using TraderVersion.Connectivity.Socket.Management.Event;

namespace TraderVersion.Connectivity.Socket.Management.Interface
{
    public interface IGeneralSocket
    {
        void OnConnected(Object data, SocketConnType sockType);
        void OnMessage(Object data, SocketConnType sockType);
        void OnDisconnected(Object data, SocketConnType sockType);
        void OnError(Object data, SocketConnType sockType);
    }
}
