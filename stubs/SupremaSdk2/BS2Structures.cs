// Stand-in for the data structures of the Suprema BioStar 2 device SDK (its C# wrapper over the
// native library, which is not available here). Only the structures and fields that the code
// names; with no native library behind them they are plain data holders.
using System.Runtime.InteropServices;

namespace ServiceShared.DeviceConcepts.Suprema.V2
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2Version
    {
        public byte major;
        public byte minor;
        public byte ext;
        public byte reserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2SimpleDeviceInfo { }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2FactoryConfig
    {
        public BS2Version firmwareVer;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2SystemConfig { }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2AuthConfig { }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2DisplayConfig { }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2IpConfig { }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2TNAConfig { }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2CardConfig { }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2FingerprintConfig { }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2User
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] userID;
        public byte flag;
        public byte numCards;
        public byte numFingers;
        public byte numFaces;
        public uint authGroupID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2UserSetting
    {
        public uint startTime;
        public uint endTime;
        public byte fingerAuthMode;
        public byte cardAuthMode;
        public byte idAuthMode;
        public byte securityLevel;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2Card { }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2Fingerprint
    {
        public byte index;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 768)]
        public byte[] data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2Face
    {
        public byte faceIndex;
        public byte templateIndex;
        public byte[] data;
    }
}
