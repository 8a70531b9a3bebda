/*
 * Holds per-device state for a connection: a device summary, several configuration structures,
 * connection and config-loaded flags, and the device's users kept in a list, an ID list and a
 * string-keyed dictionary. Each user handle groups a user record and settings with its card,
 * fingerprint and face lists.
 */
using System;
using System.Collections.Generic;

namespace ServiceShared.DeviceConcepts.Suprema.V2
{
    public class BS2DeviceHandle
    {
        public BS2SimpleDeviceInfo info;

        public BS2FactoryConfig factoryConfig;
        public BS2SystemConfig systemConfig;
        public BS2AuthConfig authConfig;
        public BS2DisplayConfig displayConfig;
        public BS2IpConfig ipconfig;
        public BS2TNAConfig tnaConfig;
        public BS2CardConfig cardConfig;
        public BS2FingerprintConfig fingerConfig;

        public List<BS2UserHandle> userHandleList;

        public List<String> userIdList;
        public Dictionary<string, BS2UserHandle> userHandleDictionary;

        public bool isConnected { get; set; } = false;

        public bool isGetConfig { get; set; } = false;
        public BS2DeviceHandle()
        {
            this.userHandleList = new List<BS2UserHandle>();
            this.userIdList = new List<string>();
            this.userHandleDictionary = new Dictionary<string, BS2UserHandle>();
        }

        /// <summary>
        /// Resets both flags and empties the ID list and dictionary, but leaves userHandleList and
        /// the config fields as they are.
        /// </summary>
        public void Initialize()
        {
            this.isConnected = false;
            this.isGetConfig = false;

            this.userIdList.Clear();
            this.userHandleDictionary.Clear();
        }
    }

    public partial class BS2UserHandle
    {
        public BS2User user;
        public BS2UserSetting setting;
        public string userName = String.Empty;
        public byte[] pin = new byte[32];

        public List<BS2Card> cardList = new List<BS2Card>();
        public List<BS2Fingerprint> fingerprintList = new List<BS2Fingerprint>();
        public List<BS2Face> faceList = new List<BS2Face>();

        public BS2UserHandle()
        {
        }

        /// <summary>
        /// Empties only the credential lists; user, setting, userName and pin keep their values.
        /// </summary>
        public void Initialize()
        {
            cardList.Clear();
            fingerprintList.Clear();
            faceList.Clear();
        }

        /// <summary>
        /// Decodes userID with the platform default encoding and strips trailing NULs, so the bytes
        /// for "12" followed by zero padding give "12".
        /// </summary>
        public string GetUidString()
        {
            return System.Text.Encoding.Default.GetString(user.userID).TrimEnd('\0');
        }
    }
}
