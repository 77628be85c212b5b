/*
 * Caches one detail response per client account ID and turns a cached response into a DataTable of
 * bank rows. InsertData stores responses and GetData fetches them. GetDataTableUserDetailInfo
 * reads through GetData, so an account must be inserted before its table can have any rows. The
 * instance is shared and created on the first access of Instance.
 */
using System;
using TraderVersion.Code.Message.Trans.Response.Object;
using System.Collections;
using System.Data;

namespace TraderVersion.Code.Data.User
{
    public class UserDetailInfoTable
    {
        /// <summary>
        /// Keyed by client account ID; each value is a CurrentUserDetailInfoRespond object.
        /// </summary>
        Hashtable mapCurrentUserDetail = new Hashtable();

        private static UserDetailInfoTable cls;

        public static UserDetailInfoTable Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new UserDetailInfoTable(); 
                }

                return cls; 
            }
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException if the account ID is already present or null, so
        /// a second insert for the same account fails instead of replacing the first.
        /// </summary>
        public void InsertData(string clientAccountID, CurrentUserDetailInfoRespond objData)
        {
            mapCurrentUserDetail.Add(clientAccountID, objData);
        }

        /// <summary>
        /// Returns null when the account ID has not been inserted, because the Hashtable indexer
        /// yields null for a missing key.
        /// </summary>
        public CurrentUserDetailInfoRespond GetData(string clientAccountID)
        {
            return (CurrentUserDetailInfoRespond)mapCurrentUserDetail[clientAccountID];
        }

        /// <summary>
        /// Builds a fresh table on each call with up to two rows, one per bank slot. A missing
        /// account gives an empty table, and an exception gives the table with the rows added so
        /// far.
        /// </summary>
        public DataTable GetDataTableUserDetailInfo(string clientAccountID)
        {
            DataTable dtUserDetailInfo = new DataTable();

            dtUserDetailInfo.Columns.Add("BankInfo", typeof(string));
            dtUserDetailInfo.Columns.Add("BankNameAndNo", typeof(string));
            dtUserDetailInfo.Columns.Add("BankName", typeof(string));
            dtUserDetailInfo.Columns.Add("BankAccNo", typeof(string));
            dtUserDetailInfo.Columns.Add("BeneficiaryName", typeof(string));

            try
            {
                CurrentUserDetailInfoRespond objCurrentUserDetailInfo = GetData(clientAccountID);

                if (objCurrentUserDetailInfo != null)
                {
                    // A slot becomes a row when at least one of name, account number or
                    // beneficiary is non-empty. For name "BankA" and an empty account number,
                    // BankNameAndNo becomes "BankA-".
                    if (!string.IsNullOrEmpty(objCurrentUserDetailInfo.GetFieldData().GetBank1Name()) ||
                        !string.IsNullOrEmpty(objCurrentUserDetailInfo.GetFieldData().GetBank1AccNo()) ||
                        !string.IsNullOrEmpty(objCurrentUserDetailInfo.GetFieldData().GetBank1BeneficiaryName()))
                    {
                        DataRow dr1 = dtUserDetailInfo.NewRow();

                        dr1["BankInfo"] = objCurrentUserDetailInfo.GetFieldData().GetBankInfo1();
                        dr1["BankNameAndNo"] = objCurrentUserDetailInfo.GetFieldData().GetBank1Name() + "-" + objCurrentUserDetailInfo.GetFieldData().GetBank1AccNo();
                        dr1["BankName"] = objCurrentUserDetailInfo.GetFieldData().GetBank1Name();
                        dr1["BankAccNo"] = objCurrentUserDetailInfo.GetFieldData().GetBank1AccNo();
                        dr1["BeneficiaryName"] = objCurrentUserDetailInfo.GetFieldData().GetBank1BeneficiaryName();
                        
                        dtUserDetailInfo.Rows.Add(dr1);
                    }

                    if (!string.IsNullOrEmpty(objCurrentUserDetailInfo.GetFieldData().GetBank2Name()) ||
                        !string.IsNullOrEmpty(objCurrentUserDetailInfo.GetFieldData().GetBank2AccNo()) ||
                        !string.IsNullOrEmpty(objCurrentUserDetailInfo.GetFieldData().GetBank2BeneficiaryName()))
                    {
                        DataRow dr2 = dtUserDetailInfo.NewRow();

                        dr2["BankInfo"] = objCurrentUserDetailInfo.GetFieldData().GetBankInfo2();
                        dr2["BankNameAndNo"] = objCurrentUserDetailInfo.GetFieldData().GetBank2Name() + "-" + objCurrentUserDetailInfo.GetFieldData().GetBank2AccNo();
                        dr2["BankName"] = objCurrentUserDetailInfo.GetFieldData().GetBank2Name();
                        dr2["BankAccNo"] = objCurrentUserDetailInfo.GetFieldData().GetBank2AccNo();
                        dr2["BeneficiaryName"] = objCurrentUserDetailInfo.GetFieldData().GetBank2BeneficiaryName();
                        
                        dtUserDetailInfo.Rows.Add(dr2);
                    }
                }
            }
            catch (Exception)
            {

            }

            return dtUserDetailInfo;
        }
    }
}
