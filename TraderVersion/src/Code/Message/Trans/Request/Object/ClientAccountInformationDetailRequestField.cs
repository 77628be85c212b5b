/*
 * Holds the client ID and client account ID that ClientAccountInformationDetailRequest.MsgToString
 * sends under keys "0" and "1". Both are free strings and stay null until set.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class ClientAccountInformationDetailRequestField
    {
        private String fClientID;
        private String fClientAccID;

        public ClientAccountInformationDetailRequestField() {
        }

        public String GetClientID() {
            return fClientID;
        }

        public void SetClientID(String fClientID) {
            this.fClientID = fClientID;
        }

        public String GetClientAccID() {
            return fClientAccID;
        }

        public void SetClientAccID(String fClientAccID) {
            this.fClientAccID = fClientAccID;
        }
    }
}
