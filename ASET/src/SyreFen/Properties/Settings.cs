using System.Configuration;

namespace SyreFen.Properties
{
    /// <summary>
    /// The login window's remembered user: kept per user in the user.config file that .NET's
    /// settings provider writes.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsRemember
        {
            get { return (bool)this["IsRemember"]; }
            set { this["IsRemember"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string UserName
        {
            get { return (string)this["UserName"]; }
            set { this["UserName"] = value; }
        }

        /// <summary>
        /// Stored protected (FrmLogin.ProtectPassword).
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Password
        {
            get { return (string)this["Password"]; }
            set { this["Password"] = value; }
        }

        /// <summary>
        /// The app type the client last started with (see Program.GetAppType).
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("OL")]
        public string AppType
        {
            get { return (string)this["AppType"]; }
            set { this["AppType"] = value; }
        }
    }
}
