/*
 * Compile-time settings for the trading client: web page addresses, feature switches, updater and
 * encryption keys, timer intervals, the default gateway endpoint, XML element names for the config
 * and setting files, and three default workspace layouts. Nearly everything is const, so values
 * are fixed at build time. Two members are exceptions: ENC_LOCAL_MAIN_APP_PRIVATE_ARGS_KEY, which
 * is recomputed from the clock on each read, and DEFAULT_FONT, a Font object created once when the
 * class is first used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TraderVersion.Code.Utililty;

namespace TraderVersion.Code.Consts
{
    /// <summary>
    /// These type codes are strings rather than numbers, so comparisons against them must be text
    /// comparisons, for example "1" and not 1.
    /// </summary>
    public class DataNotificationDataType
    {
        public const string MarketReview = "0";
        public const string RenbevexNews = "1";
        public const string Announcement = "2";
    }

    /// <summary>
    /// Each entry is a complete absolute address, so moving to another host means editing every
    /// constant here.
    /// </summary>
    public class AppWebLinkConst
    {
        public const string WEB_CODE_PIN = "http://trade.example/front/codepin.php";
        public const string WEB_LOGIN_FRONT = "http://trade.example/front/loginfront.php";
        public const string WEB_REGISTER = "http://trade.example/front/register.php";
        public const string WEB_FORGET_PASSWORD = "http://trade.example/front/forgetpassword.php";
        public const string WEB_T3B = "http://www.trade.example/front/t3b.php";
    }

    public class AppConst
    {
        //Set this const with true if want to use ITMV2021-LITE
        public const Boolean APP_VERSION_2021 = true;

		//Set this const to true if need to use optimize market data pre-closing (to reduce market data on closing)
        public const Boolean APP_OPTIMIZE_MARKET_DATA_PRE_CLOSING = true;

        //updater
        public const string LOCAL_UPDATER_APP_PRIVATE_ARGS_KEY = "<UPDATER_ARGS_KEY>";
        public const string LOCAL_MAIN_APP_PRIVATE_ARGS_KEY = "<MAIN_APP_ARGS_KEY>";

        public const string LOCAL_UPDATER_APP_NAME = "GaldaVan.exe";
        public const string LOCAL_UNINSTALLER_APP_NAME = "QUALEFENUninstall.exe";
        public const string APP_SERVER_VERSION = "1.0.0";
        public const string APP_TYPE_FULL = "FULL";
        public const string APP_TYPE_LITE = "LITE";

        public const string PASSW_ENC_SECRET_KEY = "<PASSWORD_ENCRYPTION_KEY>";

        public const int HIGHLIGHT_INTERVAL_TIMER = 700;
        
        public const int INTERVAL_TIMER_FRAMEVIEW = 1000;
        public const int INTERVAL_TIMER_RUNNINGTRADE = 10;

        public const int MAX_GATEWAY_RELOGIN_TRY = 10000;

        /// <summary>
        /// Recomputed on every read. The main-app key is joined with the local time formatted as
        /// date plus hour, then passed to KeyUtil.GetMD5, so two sides computing it must do so
        /// within the same hour; reads at 10:59 and 11:00 give different values. The "hh" pattern
        /// is the 12-hour hour with no AM/PM marker, so 09:15 and 21:15 on the same date hash the
        /// same input.
        /// </summary>
        public static string ENC_LOCAL_MAIN_APP_PRIVATE_ARGS_KEY
        {
            get { return KeyUtil.GetMD5(LOCAL_MAIN_APP_PRIVATE_ARGS_KEY + DateTime.Now.ToString("yyyy-MM-dd hh")); }
            
         }

        /// <summary>
        /// Built once, from literals that repeat DEFAULT_FONT_NAME, DEFAULT_FONT_SIZE and
        /// DEFAULT_FONT_STYLE. Editing those constants does not change this Font, so keep both in
        /// step.
        /// </summary>
        public static readonly Font DEFAULT_FONT = new Font("Arial", 8, FontStyle.Regular);
        public const string DEFAULT_FONT_NAME = "Arial";
        public const float DEFAULT_FONT_SIZE = 8;
        public const FontStyle DEFAULT_FONT_STYLE = FontStyle.Regular;

        /// <summary>
        /// Element names looked up in the configuration XML. IP/PORT, IP2/PORT2 and IP3/PORT3 each
        /// name one host-and-port pair. DEFAULT_LOGIN_PORT is a string, so it must be parsed before
        /// it can be used as the int ServerPort of TransactionConnection.
        /// </summary>
        public const string ACCOUNT_XML_NAME_CONFIG = "Default_Account";
        public const string LOGIN_XML_NAME_CONFIG = "Default_Login";
        public const string IP_XML_NAME_CONFIG = "IP";
        public const string PORT_XML_NAME_CONFIG = "PORT";

        public const string IP2_XML_NAME_CONFIG = "IP2";
        public const string PORT2_XML_NAME_CONFIG = "PORT2";

        public const string IP3_XML_NAME_CONFIG = "IP3";
        public const string PORT3_XML_NAME_CONFIG = "PORT3";
        public const string DEFAULT_LOGIN_IP = "192.168.0.2";
        public const string DEFAULT_LOGIN_PORT = "11000";

        /// <summary>
        /// These strings are XML element names, not setting values. Changing one means existing
        /// files that use the old name no longer match it.
        /// </summary>
        public const string SETTING_XML_NAME = "setting";
        public const string SETTING_ORDER_XML_NAME = "order";
        public const string SETTING_ORDER_AUTOSCROLL_XML_NAME = "autoscroll";
        public const string SETTING_ORDER_EXPAND_ORDER_XML_NAME = "expandorder";
        public const string SETTING_ORDER_ORDER_CONFIRM_NAME = "orderconfirm";
        public const string SETTING_FORM_MAGNIFY = "formmagnify";
        public const string SETTING_ORDER_SAVE_LOTS_XML_NAME = "savelot";
        public const string SETTING_ORDER_SINGLE_CLICK_XML_NAME = "singleclick";
        public const string SETTING_EXIT_FORM_ORDER_AFTER_ENTRY = "exitformorderafterentry";
        
        public const string SETTING_GRIDLAYOUT = "gridlayout";
        public const string SETTING_GRIDLAYOUT_ORDER_LIST = "orderlist";
        public const string SETTING_IGRIDLAYOUT_ELEMENT_NAME = "iGridLayout";

        public const string SETTING_SKIN_FILE = "skinfile"; 
        public const string SETTING_SKIN_FILE_NAME = "filename";


        public const string DEFAULT_CONFIG_XML = "config.xml";
        public const string DEFAULT_SETTING_XML = "setting.xml";

        public const string USER_GUIDE_FILE = "manualasetdesktop.pdf";

        public const bool IS_MARKET_USE_LIDY = true;

        /// <summary>
        /// A workspace as XML: each Form gives a form type, position, size and an optional Filter.
        /// Four bid/offer forms tile a 2x2 grid of 367x223 at (0,0), (367,0), (0,223) and
        /// (367,223). The favorite-stock form sits below them at Y=446 = 2*223, with width 734 =
        /// 2*367. The running-trade form fills the right column from X=735, 601 high. Form IDs run
        /// 0 to 5 and are unique within the workspace.
        /// </summary>
        public const string DEFAULT_WORKSPACE_1 = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n        <Workspace>\r\n          <Form ID=\"0\" Type=\"TraderVersion.GUI.Order.BidOffer.FrmBidOffer\" X=\"0\" Y=\"0\" Width=\"367\" Height=\"223\">\r\n            <Filter>\r\n              <Stock />\r\n              <Board>RG</Board>\r\n            </Filter>\r\n          </Form>\r\n          <Form ID=\"1\" Type=\"TraderVersion.GUI.Order.BidOffer.FrmBidOffer\" X=\"367\" Y=\"0\" Width=\"367\" Height=\"223\">\r\n            <Filter>\r\n              <Stock />\r\n              <Board>RG</Board>\r\n            </Filter>\r\n          </Form>\r\n          <Form ID=\"2\" Type=\"TraderVersion.GUI.Quotes.FavoriteStock.FrmFavoriteStock\" X=\"0\" Y=\"446\" Width=\"734\" Height=\"154\" />\r\n          <Form ID=\"3\" Type=\"TraderVersion.GUI.Trade.RunningTrade.FrmRunningTrade2\" X=\"735\" Y=\"0\" Width=\"626\" Height=\"601\">\r\n            <Filter>\r\n              <Stock>(ALL)</Stock>\r\n              <Buyer></Buyer>\r\n              <Seller></Seller>\r\n            </Filter>\r\n          </Form>\r\n          <Form ID=\"4\" Type=\"TraderVersion.GUI.Order.BidOffer.FrmBidOffer\" X=\"0\" Y=\"223\" Width=\"367\" Height=\"223\">\r\n            <Filter>\r\n              <Stock />\r\n              <Board>RG</Board>\r\n            </Filter>\r\n          </Form>\r\n          <Form ID=\"5\" Type=\"TraderVersion.GUI.Order.BidOffer.FrmBidOffer\" X=\"367\" Y=\"223\" Width=\"367\" Height=\"223\">\r\n            <Filter>\r\n              <Stock />\r\n              <Board>RG</Board>\r\n            </Filter>\r\n          </Form>\r\n        </Workspace>";
        /// <summary>
        /// The running trade sits on the right from X=860. The order list takes the top left at
        /// 861x348, and the trade list sits directly beneath it from Y=349.
        /// </summary>
        public const string DEFAULT_WORKSPACE_2 = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Workspace>\r\n  <Form ID=\"0\" Type=\"TraderVersion.GUI.Trade.RunningTrade.FrmRunningTrade2\" X=\"860\" Y=\"1\" Width=\"500\" Height=\"602\">\r\n    <Filter>\r\n      <Stock>(ALL)</Stock>\r\n      <Buyer></Buyer>\r\n      <Seller></Seller>\r\n    </Filter>\r\n  </Form>\r\n  <Form ID=\"1\" Type=\"TraderVersion.GUI.Transaction.Order.FrmOrderList\" X=\"1\" Y=\"1\" Width=\"861\" Height=\"348\" />\r\n  <Form ID=\"2\" Type=\"TraderVersion.GUI.Transaction.Trade.FrmTradeList\" X=\"1\" Y=\"349\" Width=\"861\" Height=\"255\" />\r\n</Workspace>";
        /// <summary>
        /// A single dual running-trade form covering 1361x604 from the origin, with the stock
        /// filter set to (ALL) and buyer and seller left empty.
        /// </summary>
        public const string DEFAULT_WORKSPACE_3 = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Workspace>\r\n  <Form ID=\"0\" Type=\"TraderVersion.GUI.Trade.FrmDualRunningTrade\" X=\"0\" Y=\"0\" Width=\"1361\" Height=\"604\">\r\n    <Filter>\r\n      <Stock>(ALL)</Stock>\r\n      <Buyer></Buyer>\r\n      <Seller></Seller>\r\n    </Filter>\r\n  </Form>\r\n</Workspace>";


    }
}
