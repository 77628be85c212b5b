/*
 * Keeps the latest client notification for each account in two maps: one for type "mc", the
 * margin-call map, and one for type "fs", the forced-sell map. The single shared instance is
 * created on first access. Incoming responses enter through UpdateClientNotificationTable, which
 * deletes on a DELETE flag and otherwise inserts or replaces. It routes each response by its
 * notification type, compared without regard to case, and ignores any other type. Each map is
 * locked on itself, and each read either copies values into a new list or returns one entry, so no
 * caller keeps holding a lock.
 */
using System;
using System.Collections.Generic;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans;

namespace TraderVersion.Code.Data.ClientNotification
{
   public  class ClientNotificationTable
    {

       /// <summary>
       /// Keyed by client account ID, so it holds at most one "mc" response per account.
       /// </summary>
       private Dictionary<string, ClientNotificationRespond> marginCallTable = new Dictionary<string, ClientNotificationRespond>();
       /// <summary>
       /// Same layout as the margin-call map, for responses of type "fs".
       /// </summary>
       private Dictionary<string, ClientNotificationRespond> forcedSellTable = new Dictionary<string, ClientNotificationRespond>();

       private static ClientNotificationTable cls;

       public static ClientNotificationTable Instance
       {
           get
           {
               if (cls == null)
               {
                   cls = new ClientNotificationTable();
               }
               return ClientNotificationTable.cls;
           }
       }

       #region " MarginCall "

       public List<ClientNotificationRespond> GetListMarginCallNotification()
       {
           List<ClientNotificationRespond> li = new List<ClientNotificationRespond>();
           lock (marginCallTable)
           {
               // The copy is made inside the lock so an update cannot change the map while its
               // values are enumerated, and the caller gets a snapshot that later updates do not
               // affect.
               li = new List<ClientNotificationRespond>(marginCallTable.Values);
           }
           return li;
       }

       public ClientNotificationRespond GetMarginCallNotificationFromAccountID(string accountID)
       {
           ClientNotificationRespond objRes = null;
           lock (marginCallTable)
           {
               // TryGetValue sets objRes to null when the account has no entry, so callers must
               // check the result for null.
               marginCallTable.TryGetValue(accountID,out objRes);
           }
           return objRes;
       }

       #endregion


       /// <summary>
       /// A second notification for the same account and type replaces the first, because the
       /// indexer assigns rather than adds.
       /// </summary>
       private void InsertNotification(ClientNotificationRespond respond)
       {
           if (respond.GetFieldData().NotificationType.Equals("mc", StringComparison.InvariantCultureIgnoreCase))
           {
               lock (marginCallTable)
               {
                   marginCallTable[respond.GetFieldData().ClientAccID] = respond;
               }
           }
           else if (respond.GetFieldData().NotificationType.Equals("fs", StringComparison.InvariantCultureIgnoreCase))
           {
               lock (forcedSellTable)
               {
                   forcedSellTable[respond.GetFieldData().ClientAccID] = respond;
               }
           }
       }

       /// <summary>
       /// Removal matches only on type and account ID; the rest of the response is not compared,
       /// and an account with no entry is left as it is.
       /// </summary>
       private void DeleteNotification(ClientNotificationRespond respond)
       {
           if (respond.GetFieldData().NotificationType.Equals("mc", StringComparison.InvariantCultureIgnoreCase))
           {
               lock (marginCallTable)
               {
                   if (marginCallTable.ContainsKey(respond.GetFieldData().ClientAccID))
                   {
                       marginCallTable.Remove(respond.GetFieldData().ClientAccID);
                   }
               }
           }
           else if (respond.GetFieldData().NotificationType.Equals("fs", StringComparison.InvariantCultureIgnoreCase))
           {
               lock (forcedSellTable)
               {
                   if (forcedSellTable.ContainsKey(respond.GetFieldData().ClientAccID))
                   {
                       forcedSellTable.Remove(respond.GetFieldData().ClientAccID);
                   }
               }
           }
       }



       /// <summary>
       /// Every response type other than DELETE is handled as an insert or update.
       /// </summary>
       public void UpdateClientNotificationTable(ClientNotificationRespond respond)
       {
           if (respond.GetResponseType() == TransactionMessage.ResponseFlagType.DELETE)
           {
               DeleteNotification(respond);
           }
           else
           {
               InsertNotification(respond);
           }
       }

       public List<ClientNotificationRespond> GetListForcedSellNotification()
       {
           List<ClientNotificationRespond> li = new List<ClientNotificationRespond>();
           lock (forcedSellTable)
           {
               li = new List<ClientNotificationRespond>(forcedSellTable.Values);
           }
           return li;
       }

       public ClientNotificationRespond GetForcedSellNotificationFromAccountID(string accountID)
       {
           ClientNotificationRespond objRes = null;
           lock (forcedSellTable)
           {
               forcedSellTable.TryGetValue(accountID, out objRes);
           }
           return objRes;
       }

       /// <summary>
       /// Returns an empty list when the type is neither "mc" nor "fs"; "MC" still returns the
       /// margin-call entries because matching ignores case. A null type throws when Equals is
       /// called on it.
       /// </summary>
       public List<ClientNotificationRespond> GetAllNotificationByType(string notificationType)
       {
           List<ClientNotificationRespond> li = new List<ClientNotificationRespond>();
           if (notificationType.Equals("mc",StringComparison.InvariantCultureIgnoreCase))
           {
               lock (marginCallTable)
               {
                   li = new List<ClientNotificationRespond>(marginCallTable.Values);
               }
           }
           else if (notificationType.Equals("fs", StringComparison.InvariantCultureIgnoreCase))
           {
               lock (forcedSellTable)
               {
                   li = new List<ClientNotificationRespond>(forcedSellTable.Values);
               }
           }
           return li;
       }

    }
}
