/*
 * Carries two address-and-port strings from an IP list response. AssignValue reads them from
 * indices 3 and 4 of the split fields and leaves indices 0 to 2 unread, so it needs at least five
 * elements.
 */
namespace TraderVersion.Message.Login.Response
{
    public class IpRespond
    {

        private string tgAddressPort;
        private string migAddressPort;

        public IpRespond()
        {

        }

        public string GetTgAddressPort()
        {
            return tgAddressPort;
        }
        public void SetTgAddressPort(string tgAddressPort)
        {
            this.tgAddressPort = tgAddressPort;
        }

        public string GetMigAddressPort()
        {
            return migAddressPort;
        }
        public void SetMigAddressPort(string migAddressPort)
        {
            this.migAddressPort = migAddressPort;
        }

        public bool AssignValue(string[] arrData)
        {
            SetTgAddressPort(arrData[3]);
            SetMigAddressPort(arrData[4]);

            return true;
        }
    }
}
