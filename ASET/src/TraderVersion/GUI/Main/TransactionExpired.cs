/*
 * Detects user inactivity by counting calls during which the mouse cursor has not moved. Any
 * cursor movement resets the count. Expiry is reported once the count reaches SessionInMinute ×
 * 60, so each call stands for one second.
 */
using System.Windows.Forms;
using TraderVersion.Code.Data.User;

namespace TraderVersion.GUI.Main
{
    internal class TransactionExpired
    {
        public static int LastPosX;
        public static int LastPosY;
        public static int SecondTicker;

        public static bool IsTransactionSessionExpired()
        {
            // A session length of zero or less turns off the check.
            if(UserData.Instance.SessionInMinute <= 0)
                return false;

            if (LastPosX != Cursor.Position.X || LastPosY != Cursor.Position.Y)
            {
                LastPosX = Cursor.Position.X;
                LastPosY = Cursor.Position.Y;
                SecondTicker = 0;
                return false;
            }

            SecondTicker++;

            // For example, with SessionInMinute 5, the check reports expiry after 300 calls with
            // no cursor movement.
            if(SecondTicker >= UserData.Instance.SessionInMinute * 60)
            {
                // The counter is reset so that the next expiry needs another full period.
                SecondTicker = 0;                
                return true;
            }

            return false;            
        }
    }
}
