// Stand-in for the data structures of the Suprema BioStar 2 device SDK (its C# wrapper over the
// native library, which is not available here). Only the structures and fields that the code
// names; with no native library behind them they are plain data holders.
using System;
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
        public byte flag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 768)]
        public byte[] data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2UserSettingEx
    {
        public byte faceAuthMode;
        public byte fingerprintAuthMode;
        public byte cardAuthMode;
        public byte idAuthMode;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2UserPhoto
    {
        public uint size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16384)]
        public byte[] data;
    }

    /// <summary>One user as it travels to and from a device: its fixed fields and pointers to its credentials.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2UserBlob
    {
        public BS2User user;
        public BS2UserSetting setting;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 192)]
        public byte[] name;
        public BS2UserPhoto photo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] pin;
        public IntPtr cardObjs;
        public IntPtr fingerObjs;
        public IntPtr faceObjs;
    }

    /// <summary>A user for devices that keep face images (FaceStation F2): the photo and faces travel by pointer.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2UserFaceExBlob
    {
        public BS2User user;
        public BS2UserSetting setting;
        public BS2UserSettingEx settingEx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 192)]
        public byte[] name;
        public IntPtr user_photo_obj;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] pin;
        public IntPtr cardObjs;
        public IntPtr fingerObjs;
        public IntPtr faceObjs;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public uint[] accessGroupId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] phrase;
        public IntPtr faceExObjs;
    }

    /// <summary>Header of a face image sent to a device; the image bytes follow it.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2FaceExUnwarped
    {
        public byte faceIndex;
        public byte flag;
        public ushort reserved;
        public uint imageLen;
    }

    /// <summary>A face image as a device gives it back.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2FaceExWarped
    {
        public byte faceIndex;
        public byte flag;
        public ushort reserved;
        public uint imageLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16384)]
        public byte[] imageData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2AuthOperatorLevel
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] userID;
        public byte level;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] reserved;
    }

    /// <summary>One log entry: its number, time (seconds since 1970, UTC), user and event code.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2Event
    {
        public uint id;
        public uint dateTime;
        public uint deviceID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] userID;
        public ushort code;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2Configs
    {
        public uint configMask;
        public BS2FactoryConfig factoryConfig;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BS2Face
    {
        public byte faceIndex;
        public byte templateIndex;
        public byte[] data;
    }
}
