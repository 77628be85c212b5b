/*
 * Declares, inside the main form's partial class, two structs laid out for native interop and the
 * private delegate types whose signatures match the form's UI callbacks, such as showing a form by
 * type or updating signal strength.
 */
#region

using DevExpress.XtraEditors;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Code.Message.Market.Response.Object;

#endregion

namespace TraderVersion.GUI.Main
{
    public partial class FrmMain : XtraForm, IGeneralSocket
    {
        #region BatteryTate

        /// <summary>
        /// Field order and types mirror the Win32 COPYDATASTRUCT sent with WM_COPYDATA, so
        /// reordering or retyping fields would break marshaling.
        /// </summary>
        internal struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        #endregion

        private delegate void ControlVisibleConsumer(Control control, bool visible);

        private delegate void DelConfirmRelogin(string message, string caption);

        private delegate void DelHandleNewDataNotificationRespond();

        private delegate void DelIndexTickerRespond(IndexTickerRespond itr);

        private delegate void DelShowFormByType(Type formType);

        private delegate void DelShowFormByType2(Type formType, object param);

        private delegate void DelUpdateSignalStrength(int signalStrength);

        #region MarshalAsAttribute

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct MyStruct
        {
            public int Number;

            /// <summary>
            /// With the Unicode charset this marshals as an inline buffer of 256 two-byte
            /// characters, giving the record a fixed size.
            /// </summary>
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
            public string Message;
        }
        
        #endregion

    }
}
