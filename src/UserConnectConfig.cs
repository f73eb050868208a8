/*
 * Holds one account's saved connection settings, as returned by IUserAccount.DcGetSetting; every
 * value is fixed by the constructor.
 */
namespace Aurelia.Interface
{
    /// <summary>
    /// The same ConnectType is also passed to IConnect.ClConnect.
    /// </summary>
    public enum ConnectType { CAMPUS, DOMESTIC, NO_LIMITATION }

    public class UserConnectConfig
    {
        /// <summary>
        /// Arguments map by position onto the properties without any check, so Password and
        /// IconPath may be null.
        /// </summary>
        public UserConnectConfig(string passWord, string iconPath, bool isRememberPassword, bool isAutoLogon,
            bool isConnect, ConnectType type)
        {
            Password = passWord;
            IconPath = iconPath;
            IsRemeberPassword = isRememberPassword;
            IsAutoLogon = isAutoLogon;
            IsConnect = isConnect;
            ConnectType = type;
        }

        public string Password { get; private set; }
        public string IconPath { get; private set; }
        public bool IsRemeberPassword { get; private set; }
        public bool IsAutoLogon { get; private set; }
        public bool IsConnect { get; private set; }
        public ConnectType ConnectType { get; private set; }
    }
}
