/*
 * Stores broker bank responses by bank ID in a Hashtable behind a single instance created on first
 * access. The responses can be read one at a time or as a DataTable sorted for display. Entries
 * are only added; nothing here removes or replaces them.
 */
using System;
using System.Collections;
using System.Data;
using TraderVersion.Code.Message.Trans.Response.Object;

namespace TraderVersion.Code.Data.Company
{
   public class BrokerBankTable
    {
       private static BrokerBankTable cls;
       private Hashtable mapBrokerBankTable = new Hashtable();

        
       public static BrokerBankTable Instance
       {
           get
           {
               if (cls == null)
               {
                   cls = new BrokerBankTable();
               }
               return BrokerBankTable.cls;
           }
       }

       /// <summary>
       /// Hashtable.Add throws ArgumentException when the bank ID is already present, so each ID
       /// can be inserted only once.
       /// </summary>
       public void InsertData(string bankID , BrokerBankRespond objData)
       {
           mapBrokerBankTable.Add(bankID,objData);
       }

       /// <summary>
       /// Returns null when the bank ID is absent, since the Hashtable indexer yields null for a
       /// missing key.
       /// </summary>
       public BrokerBankRespond GetData(string bankID)
       {
           return (BrokerBankRespond)mapBrokerBankTable[bankID]; 
       }

       /// <summary>
       /// Never returns null: a missing or null entry yields a new empty field object, so callers
       /// can only tell absence from a blank record by its values.
       /// </summary>
       public BrokerBankRespondField GetBrokerBankByBankID(string bankID)
       {

           BrokerBankRespondField objRes = new BrokerBankRespondField();
           if (mapBrokerBankTable.ContainsKey(bankID) && mapBrokerBankTable[bankID] != null)
           {
               objRes = ((BrokerBankRespond) mapBrokerBankTable[bankID]).GetFieldData();
           }
           return objRes;
       }

       public DataTable GetDataTableBrokerBank()
       {
           DataTable dtBrokerBank = new DataTable();
           dtBrokerBank.Columns.Add("BankID", typeof(string));
           dtBrokerBank.Columns.Add("BankCode", typeof(string));
           dtBrokerBank.Columns.Add("BankName", typeof(string));
           dtBrokerBank.Columns.Add("AccountNo", typeof(string));
           dtBrokerBank.Columns.Add("AccountName", typeof(string));
           dtBrokerBank.Columns.Add("BankNameAndAccNo", typeof(string));

           try
           {
               // Iterates a shallow copy so an insert during the loop cannot break the
               // enumeration; the response objects themselves are shared with the table.
               Hashtable tmpMapBrokerBank = (Hashtable)mapBrokerBankTable.Clone();
               foreach (var item in tmpMapBrokerBank.Values)
               {
                   BrokerBankRespond objRes = (BrokerBankRespond)item;
                   if (objRes != null)
                   {
                       var newRow = dtBrokerBank.NewRow();
                       newRow["BankID"] = objRes.GetFieldData().GetBankID();
                       newRow["BankCode"] = objRes.GetFieldData().GetBankCode();
                       newRow["BankName"] = objRes.GetFieldData().GetBankName();
                       newRow["AccountNo"] = objRes.GetFieldData().GetAccountNo();
                       newRow["AccountName"] = objRes.GetFieldData().GetAccountName();
                       // Holds the bank code, not the bank name, joined to the account number:
                       // code "ABC" and account "123" give "ABC - 123".
                       newRow["BankNameAndAccNo"] = objRes.GetFieldData().GetBankCode() + " - " + objRes.GetFieldData().GetAccountNo();
                       dtBrokerBank.Rows.Add(newRow);
                   }
               }

               //sort
               DataView dv = dtBrokerBank.DefaultView;
               // BankID is a string column, so the order is textual: "10" sorts before "9".
               dv.Sort = "BankID ASC";
               // ToTable builds a new table in the view's order, and that table replaces the
               // unsorted one.
               dtBrokerBank = dv.ToTable();


           }
           catch (Exception)
           { }
           // If anything throws, the rows added so far are returned unsorted.
           return dtBrokerBank;
       }

    }
}
