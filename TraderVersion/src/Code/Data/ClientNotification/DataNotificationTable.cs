/*
 * Holds the most recent data notification for each data type in one map, reached through a single
 * instance created on first access. AddNotification replaces any earlier response with the same
 * DataType, and ClearNotification empties the map. GetListNotification copies the current values
 * into a new list, so later changes to the map do not alter that list.
 */
using System.Collections.Generic;
using TraderVersion.Code.Message.Trans.Response.Object;

namespace TraderVersion.Code.Data.ClientNotification
{
   public class DataNotificationTable
    {

       private Dictionary<string, DataNotificationRespond> dictDataNotification = new Dictionary<string, DataNotificationRespond>();


       private static DataNotificationTable cls;

       public static DataNotificationTable Instance
       {
           get
           {
               if (cls == null)
               {
                   cls = new DataNotificationTable();
               }
               return DataNotificationTable.cls;
           }
       }

       public void AddNotification(DataNotificationRespond respond)
       {
           dictDataNotification[respond.GetFieldData().DataType] = respond ;
       }

       public void ClearNotification() { 
           dictDataNotification.Clear();
       }

       public List<DataNotificationRespond> GetListNotification()
       {
           List<DataNotificationRespond> li =new List<DataNotificationRespond>();
           li.AddRange(dictDataNotification.Values);
           return li;
       }

    }
}
