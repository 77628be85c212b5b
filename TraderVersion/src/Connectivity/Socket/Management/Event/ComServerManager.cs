using System.Collections.Generic;
using TraderVersion.Connectivity.Socket.Management.Interface;

namespace TraderVersion.Connectivity.Socket.Management.Event
{
    public delegate void SetSocketStatusCallback(enumSocketType type, enumSocketStatus status);

    /// <summary>
    /// The status of each connection as the status bar shows it, and its reconnect switch. Forms
    /// that show the connection state listen on OnFormSocketStatus.
    /// </summary>
    public static class ComServerManager
    {
        private static readonly Dictionary<enumSocketType, SocketStatusControl> controls = new Dictionary<enumSocketType, SocketStatusControl>();

        public static event SetSocketStatusCallback OnFormSocketStatus;

        /// <summary>
        /// The connection a socket event came from: the transaction gateway is JATS, the market
        /// gateway PUSH.
        /// </summary>
        public static enumSocketType GetSocketType(SocketConnType sockType)
        {
            return sockType == SocketConnType.Transaction ? enumSocketType.JATS : enumSocketType.PUSH;
        }

        public static ISocketStatusControl GetSocketControl(enumSocketType type)
        {
            lock (controls)
            {
                SocketStatusControl control;
                if (!controls.TryGetValue(type, out control))
                {
                    control = new SocketStatusControl();
                    controls[type] = control;
                }
                return control;
            }
        }

        public static void OnInvokeOnFormSocketStatus(enumSocketType type, enumSocketStatus status)
        {
            SetSocketStatusCallback handler = OnFormSocketStatus;
            if (handler != null)
            {
                handler(type, status);
            }
        }

        private class SocketStatusControl : ISocketStatusControl
        {
            public bool Reconnect { get; private set; }

            public void SetReconnect(bool reconnect)
            {
                this.Reconnect = reconnect;
            }
        }
    }
}
