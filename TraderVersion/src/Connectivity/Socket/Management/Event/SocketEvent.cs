/*
 * Process-wide broadcaster for socket events. Every listener goes into one static list whatever
 * socket type it registers with, and each Fire method calls the matching IGeneralSocket method on
 * a clone of that list, passing the socket type along for listeners to filter on. Cloning lets a
 * listener add or remove itself during a dispatch. Callbacks run on the thread that fired the
 * event, which for SocketClient is its reader or writer thread.
 */
using System;
using System.Collections;

using TraderVersion.Connectivity.Socket.Management.Interface;

namespace TraderVersion.Connectivity.Socket.Management.Event
{
    public class SocketEvent
    {
        public static SocketEvent Instance = new SocketEvent();

        /// <summary>
        /// Shared by all instances; the sockType passed to Add and Remove is ignored. The same
        /// listener can be added twice and will then be called twice, and Remove drops only its
        /// first occurrence.
        /// </summary>
        private static ArrayList _listenersGeneral = new ArrayList();

        public void AddEventListener(SocketConnType sockType, object listener)
        {
            _listenersGeneral.Add(listener);
        }

        public void RemoveEventListener(SocketConnType sockType, object listener)
        {            
            _listenersGeneral.Remove(listener);
        }

        public void FireEventOnDisconnected(SocketConnType sockType, object data)
        {
            ArrayList tempList = (ArrayList)_listenersGeneral.Clone();

            IEnumerator enumerator = tempList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Each entry must implement IGeneralSocket, or the cast throws.
                IGeneralSocket listener = (IGeneralSocket)(enumerator.Current);

                if (listener != null)
                {
                    listener.OnDisconnected(data, sockType);
                }
            }
        }

        public void FireEventOnMessage(SocketConnType sockType, object data)
        {
            // An exception from any listener stops delivery to the remaining listeners and is only
            // written to the console. FireEventOnDisconnected and FireEventOnError have no such
            // catch, so their exceptions reach the caller.
            try
            {
                ArrayList tempList = (ArrayList)_listenersGeneral.Clone();

                IEnumerator enumerator = tempList.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    IGeneralSocket listener = (IGeneralSocket)(enumerator.Current);

                    if (listener != null)
                    {
                        listener.OnMessage(data, sockType);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("ERR-0001 = " + e.Message);
            }
        }

        public void FireEventOnError(SocketConnType sockType, object data)
        {
            ArrayList tempList = (ArrayList)_listenersGeneral.Clone();

            IEnumerator enumerator = tempList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                IGeneralSocket listener = (IGeneralSocket)(enumerator.Current);

                if (listener != null)
                {
                    listener.OnError(data, sockType);
                }
            }
        }
    }
}
