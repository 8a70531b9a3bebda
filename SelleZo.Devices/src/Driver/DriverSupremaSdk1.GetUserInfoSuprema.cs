/*
 * Reads one user record by user ID from a device driven through the BSSDK calls and maps it to a
 * DtoDeviceUserInfo. The device type picks which native header struct and SDK call to use. Each
 * branch allocates unmanaged memory for the header and calls the SDK. A non-zero return code frees
 * the memory and throws InputParameterValidationException carrying that code; otherwise the header
 * is copied into a managed struct, the memory is freed and its fields are mapped. Finger and face
 * templates pass through the class fields templateBuffer, faceTemplateBuffer and imageBuffer,
 * which the SDK fills and which later calls overwrite or replace.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.ServiceShared;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using ServiceShared.DeviceConcepts;
using ServiceShared.ServiceLayerShared;
using System.Text;
using ServiceShared.DeviceConcepts.Superma.v1_8;

namespace SelleZo.Devices.Driver
{
    public sealed partial class DriverSupremaSdk1 : BaseDriver
    {
        /// <summary>
        /// getFingerData decides whether finger and face templates are copied into the result.
        /// Header fields such as ID, card and privilege are mapped in every branch that reads a
        /// header, whatever the flag says.
        /// </summary>
        private DtoDeviceUserInfo GetUserInfoSuprema(uint userId, bool getFingerData)
        {
            // A new zeroed buffer is assigned on every call, so templates left from an earlier
            // user are not read back. GetFingerTemplate later reads from this same field.
            templateBuffer = new byte[BSSDK.BS_TEMPLATE_BUFFER_SIZE];
            var da = new DtoDeviceUserInfo();
            // There is no default case, so for any other device type nothing is read and the empty
            // DTO is returned.
            switch ((DeviceTypeSDK1)DeviceType)
            {
                // These six models share the BEUserHdr layout and the BS_GetUserBEPlus call.
                case DeviceTypeSDK1.SmartStation:
                case DeviceTypeSDK1.FingerSecurity:
                case DeviceTypeSDK1.FacePass:
                case DeviceTypeSDK1.MiniStationPlus:
                case DeviceTypeSDK1.SFR300:
                case DeviceTypeSDK1.SFR400:
                    {
                        // The unmanaged block is sized to the managed definition of the header so
                        // that the SDK can write the whole struct into it.
                        int size = Marshal.SizeOf(typeof(BSSDK.BEUserHdr));
                        IntPtr ptr = Marshal.AllocHGlobal(size);
                        // The SDK writes the header into ptr and the finger templates into
                        // templateBuffer. A return of 0 is the only value treated as success.
                        int ret = BSSDK.BS_GetUserBEPlus(deviceHandle, userId, ptr, templateBuffer);
                        if (ret != 0)
                        {
                            // The block is freed before throwing, since nothing else holds ptr.
                            Marshal.FreeHGlobal(ptr);
                            throw new InputParameterValidationException(ret, GetType().Namespace, GetType().Name, "Cannot get user info");
                        }
                        // PtrToStructure copies the native bytes into a managed struct value,
                        // which is why the block can be freed on the next line.
                        BSSDK.BEUserHdr bsuser = (BSSDK.BEUserHdr)Marshal.PtrToStructure(ptr, typeof(BSSDK.BEUserHdr));
                        Marshal.FreeHGlobal(ptr);
                        da.DeviceUserId = bsuser.userID;
                        da.DeviceCardId = bsuser.cardID;
                        // Only the exact BE_USER_ADMINLEVEL_NORMAL value maps to the normal
                        // privilege, and any other adminLevel becomes admin. The chosen
                        // UserHdr_AdminLevel member is then cast to ClockPrivilegeEnumeration by
                        // its numeric value.
                        da.Privilege = (ClockPrivilegeEnumeration)((bsuser.adminLevel == (uint)UserHdr_AdminLevel.BE_USER_ADMINLEVEL_NORMAL) ? UserHdr_AdminLevel.BE_USER_ADMINLEVEL_NORMAL_ : UserHdr_AdminLevel.BE_USER_ADMINLEVEL_ADMIN);
                        da.Enabled = ((bsuser.disabled == (ushort)UserHdr_Disabled.BE_USER_CLEAR) ? 1 : 0) == (int)UserHdr_Disabled.BE_USER_CLEAR;
                        // Password bytes are decoded as UTF-16 little-endian, and unused trailing
                        // zero bytes stay in the string as '\0' characters.
                        da.Password = Encoding.Unicode.GetString(bsuser.password);
                        if (getFingerData)
                        {
                            // numOfFinger sets how many entries are read. With 0 none are added,
                            // and a count above the length of fingerChecksum would make the
                            // indexer throw.
                            for (int i = 0; i < bsuser.numOfFinger; i += 1)
                            {
                                // Each entry pairs finger index i with the template
                                // GetFingerTemplate takes for it from templateBuffer and with the
                                // matching header checksum.
                                da.FingerData.Add(new DtoDeviceFingerData()
                                {
                                    DeviceId = bsuser.userID,
                                    FingerIndex = i,
                                    Template = GetFingerTemplate(i, templateBuffer),
                                    Checksum = bsuser.fingerChecksum[i]
                                });
                            }
                        }
                        break;
                    }

                // SmartStationEx uses the extended header read by BS_GetUser. Unlike the other
                // branches, it maps privilege by raw numbers: 0 stays 0 and anything else becomes
                // 1.
                case DeviceTypeSDK1.SmartStationEx:
                    {
                        int size = Marshal.SizeOf(typeof(BSSDK.BSUserHdrEx));
                        IntPtr ptr = Marshal.AllocHGlobal(size);
                        int ret = BSSDK.BS_GetUser(deviceHandle, userId, ptr, templateBuffer);
                        if (ret != 0)
                        {
                            Marshal.FreeHGlobal(ptr);
                            throw new InputParameterValidationException(ret, GetType().Namespace, GetType().Name, "Cannot get user info");
                        }
                        BSSDK.BSUserHdrEx ssbsuser = (BSSDK.BSUserHdrEx)Marshal.PtrToStructure(ptr, typeof(BSSDK.BSUserHdrEx));
                        Marshal.FreeHGlobal(ptr);
                        da.DeviceUserId = ssbsuser.ID;
                        da.DeviceCardId = ssbsuser.cardID;
                        da.Privilege = (ClockPrivilegeEnumeration)((ssbsuser.adminLevel == 0) ? 0 : 1);
                        da.Enabled = ((ssbsuser.disabled == (ushort)UserHdr_Disabled.BE_USER_CLEAR) ? 1 : 0) == (int)UserHdr_Disabled.BE_USER_CLEAR;
                        // The name is decoded as UTF-8, while the password in the same header is
                        // decoded as UTF-16.
                        da.Name = Encoding.UTF8.GetString(ssbsuser.name);
                        da.Password = Encoding.Unicode.GetString(ssbsuser.password);
                        if (getFingerData)
                        {
                            for (int i = 0; i < ssbsuser.numOfFinger; i += 1)
                            {
                                da.FingerData.Add(new DtoDeviceFingerData()
                                {
                                    DeviceId = ssbsuser.ID,
                                    FingerIndex = i,
                                    Template = GetFingerTemplate(i, templateBuffer),
                                    Checksum = ssbsuser.checksum[i]
                                });
                            }
                        }
                        break;
                    }

                // DualCamSmartStation reads finger templates into templateBuffer and a face
                // template into the faceTemplateBuffer field in one call. This method does not
                // allocate faceTemplateBuffer.
                case DeviceTypeSDK1.DualCamSmartStation:
                    {
                        int size = Marshal.SizeOf(typeof(BSSDK.DSUserHdr));
                        IntPtr ptr = Marshal.AllocHGlobal(size);
                        int ret = BSSDK.BS_GetUserDStation(deviceHandle, userId, ptr, templateBuffer, faceTemplateBuffer);
                        if (ret != 0)
                        {
                            Marshal.FreeHGlobal(ptr);
                            throw new InputParameterValidationException(ret, GetType().Namespace, GetType().Name, "Cannot get user info");
                        }
                        BSSDK.DSUserHdr dssbsuser = (BSSDK.DSUserHdr)Marshal.PtrToStructure(ptr, typeof(BSSDK.DSUserHdr));
                        Marshal.FreeHGlobal(ptr);
                        da.DeviceUserId = dssbsuser.ID;
                        da.DeviceCardId = dssbsuser.cardID;
                        da.Privilege = (ClockPrivilegeEnumeration)((dssbsuser.adminLevel == (uint)UserHdr_AdminLevel.BE_USER_ADMINLEVEL_NORMAL) ? UserHdr_AdminLevel.BE_USER_ADMINLEVEL_NORMAL_ : UserHdr_AdminLevel.BE_USER_ADMINLEVEL_ADMIN);
                        da.Enabled = ((dssbsuser.disabled == (ushort)UserHdr_Disabled.BE_USER_CLEAR) ? 1 : 0) == (int)UserHdr_Disabled.BE_USER_CLEAR;
                        if (getFingerData)
                        {
                            for (int i = 0; i < dssbsuser.numOfFinger; i += 1)
                            {
                                da.FingerData.Add(new DtoDeviceFingerData()
                                {
                                    DeviceId = dssbsuser.ID,
                                    FingerIndex = i,
                                    Template = GetFingerTemplate(i, templateBuffer),
                                    Checksum = dssbsuser.fingerChecksum[i]
                                });
                            }
                            // Only one face entry is added, at index 0 with the first face
                            // checksum. Its template is a copy of faceTemplateBuffer, so a later
                            // read into that buffer does not change this DTO.
                            da.FaceData.Add(new DtoDeviceFaceData()
                            {
                                DeviceId = dssbsuser.ID,
                                FaceIndex = 0,
                                Template = (byte[])faceTemplateBuffer.Clone(),
                                Checksum = dssbsuser.faceChecksum[0]
                            });
                        }
                        // The name array is copied byte for byte into a buffer twice its element
                        // count, so each element must be two bytes wide or BlockCopy throws. For
                        // example, 32 elements would give 64 bytes, which decode to 32 UTF-16
                        // characters.
                        var namebuf = new byte[dssbsuser.name.Length * 2];
                        Buffer.BlockCopy(dssbsuser.name, 0, namebuf, 0, namebuf.Length);
                        da.Name = Encoding.Unicode.GetString(namebuf);
                        var passwd = new byte[dssbsuser.password.Length * 2];
                        Buffer.BlockCopy(dssbsuser.password, 0, passwd, 0, passwd.Length);
                        da.Password = Encoding.Unicode.GetString(passwd);
                        break;
                    }

                // The XPass SDK call takes no template buffer, so no finger or face data is
                // returned even when getFingerData is true.
                case DeviceTypeSDK1.XPass:
                    {
                        int size = Marshal.SizeOf(typeof(BSSDK.XSUserHdr));
                        IntPtr ptr = Marshal.AllocHGlobal(size);
                        int ret = BSSDK.BS_GetUserXStation(deviceHandle, userId, ptr);
                        if (ret != 0)
                        {
                            Marshal.FreeHGlobal(ptr);
                            throw new InputParameterValidationException(ret, GetType().Namespace, GetType().Name, "Cannot get user info");
                        }
                        BSSDK.XSUserHdr xssuser = (BSSDK.XSUserHdr)Marshal.PtrToStructure(ptr, typeof(BSSDK.XSUserHdr));
                        Marshal.FreeHGlobal(ptr);
                        da.DeviceUserId = xssuser.ID;
                        da.DeviceCardId = xssuser.cardID;
                        da.Privilege = (ClockPrivilegeEnumeration)((xssuser.adminLevel == (uint)UserHdr_AdminLevel.BE_USER_ADMINLEVEL_NORMAL) ? UserHdr_AdminLevel.BE_USER_ADMINLEVEL_NORMAL_ : UserHdr_AdminLevel.BE_USER_ADMINLEVEL_ADMIN);
                        da.Enabled = ((xssuser.disabled == (ushort)UserHdr_Disabled.BE_USER_CLEAR) ? 1 : 0) == (int)UserHdr_Disabled.BE_USER_CLEAR;
                        // sizeof(char) is 2, the same doubling used for the name in the other
                        // branches.
                        var _strName = new byte[xssuser.name.Length * sizeof(char)];
                        Buffer.BlockCopy(xssuser.name, 0, _strName, 0, _strName.Length);
                        da.Name = Encoding.Unicode.GetString(_strName);
                        var _strPassword = new byte[xssuser.password.Length * sizeof(char)];
                        Buffer.BlockCopy(xssuser.password, 0, _strPassword, 0, _strPassword.Length);
                        da.Password = Encoding.Unicode.GetString(_strPassword);
                        break;
                    }

                // BioStation2 reads finger templates into templateBuffer alongside a BS2UserHdr
                // header.
                case DeviceTypeSDK1.BioStaion2:
                    {
                        int size = Marshal.SizeOf(typeof(BSSDK.BS2UserHdr));
                        IntPtr ptr = Marshal.AllocHGlobal(size);
                        int ret = BSSDK.BS_GetUserBioStation2(deviceHandle, userId, ptr, templateBuffer);
                        if (ret != 0)
                        {
                            Marshal.FreeHGlobal(ptr);
                            throw new InputParameterValidationException(ret, GetType().Namespace, GetType().Name, "Cannot get user info");
                        }
                        BSSDK.BS2UserHdr b2suser = (BSSDK.BS2UserHdr)Marshal.PtrToStructure(ptr, typeof(BSSDK.BS2UserHdr));
                        Marshal.FreeHGlobal(ptr);
                        da.DeviceUserId = b2suser.ID;
                        da.DeviceCardId = b2suser.cardID;
                        da.Privilege = (ClockPrivilegeEnumeration)((b2suser.adminLevel == (uint)UserHdr_AdminLevel.BE_USER_ADMINLEVEL_NORMAL) ? UserHdr_AdminLevel.BE_USER_ADMINLEVEL_NORMAL_ : UserHdr_AdminLevel.BE_USER_ADMINLEVEL_ADMIN);

                        var _strName = new byte[b2suser.name.Length * sizeof(char)];
                        Buffer.BlockCopy(b2suser.name, 0, _strName, 0, _strName.Length);
                        da.Name = Encoding.Unicode.GetString(_strName);
                        var _strPassword = new byte[b2suser.password.Length * sizeof(char)];
                        Buffer.BlockCopy(b2suser.password, 0, _strPassword, 0, _strPassword.Length);
                        da.Password = Encoding.Unicode.GetString(_strPassword);

                        if (getFingerData)
                        {
                            for (int i = 0; i < b2suser.numOfFinger; i += 1)
                            {
                                da.FingerData.Add(new DtoDeviceFingerData()
                                {
                                    DeviceId = b2suser.ID,
                                    FingerIndex = i,
                                    Template = GetFingerTemplate(i, templateBuffer),
                                    Checksum = b2suser.fingerChecksum[i]
                                });
                            }
                        }
                        break;
                    }

                // FaceStation picks between two SDK calls by the version GetFirmwareVersion
                // reports. Version 2 and above use the extended header plus separate name and
                // password buffers.
                case DeviceTypeSDK1.FaceStation:
                    if (GetFirmwareVersion(deviceHandle) >= 2)
                    {
                        // These buffers are sized from the SDK's name and password length
                        // constants and are filled by the call below.
                        byte[] strName = new byte[BSSDK.BS_USER_NAME_LEN];
                        byte[] strPassword = new byte[BSSDK.BS_USER_PASSWORD_LEN];

                        int ptrsizeex = Marshal.SizeOf(typeof(BSSDK.FSUserHdrEx));
                        IntPtr ptrBiometricEx = Marshal.AllocHGlobal(ptrsizeex);

                        int retex = BSSDK.BS_GetUserFStationEx(deviceHandle, userId, ptrBiometricEx, strName, strPassword);
                        if (retex != 0)
                        {
                            Marshal.FreeHGlobal(ptrBiometricEx);
                            throw new InputParameterValidationException(retex, GetType().Namespace, GetType().Name, "Cannot get user info");
                        }

                        // The raw header bytes are kept in buffer as well as parsed, because they
                        // become part of the face template below.
                        int structSize = Marshal.SizeOf(typeof(BSSDK.FSUserHdrEx));
                        byte[] buffer = new byte[structSize];
                        Marshal.Copy(ptrBiometricEx, buffer, 0, structSize);

                        // The block is read twice, once raw and once as a struct, and is freed
                        // only at the end of this branch, after both reads.
                        BSSDK.FSUserHdrEx userHdrEx = (BSSDK.FSUserHdrEx)Marshal.PtrToStructure(ptrBiometricEx, typeof(BSSDK.FSUserHdrEx));

                        da.DeviceUserId = userHdrEx.ID;
                        da.DeviceCardId = userHdrEx.cardID;
                        da.Privilege = (ClockPrivilegeEnumeration)((userHdrEx.adminLevel == (uint)UserHdr_AdminLevel.BE_USER_ADMINLEVEL_NORMAL) ? UserHdr_AdminLevel.BE_USER_ADMINLEVEL_NORMAL_ : UserHdr_AdminLevel.BE_USER_ADMINLEVEL_ADMIN);

                        var namebuf = new byte[userHdrEx.name.Length * 2];
                        Buffer.BlockCopy(userHdrEx.name, 0, namebuf, 0, namebuf.Length);
                        // The name comes from the header's own name field; the strName buffer is
                        // used only in the template.
                        da.Name = Encoding.Unicode.GetString(namebuf);

                        // A face entry is built only when getFingerData is set and the password
                        // buffer holds at least one non-zero byte. Its template is the password
                        // bytes followed by the raw header bytes.
                        if (strPassword.All(p => p == 0) != true && getFingerData)
                        {
                            da.FaceData.Add(new DtoDeviceFaceData()
                            {
                                DeviceId = userHdrEx.ID,
                                FaceIndex = 0,
                                Template = strPassword.Concat(buffer).ToArray(),
                            });
                        }

                        // The name buffer is appended only to an entry that already exists, so an
                        // all-zero password buffer also drops the name bytes. The final layout is
                        // the password buffer, then the header, then the name buffer, for example
                        // P + H + N bytes.
                        if (strName.All(p => p == 0) != true && da.FaceData.Count > 0)
                        {
                            da.FaceData[0].Template = da.FaceData[0].Template.Concat(strName).ToArray();
                        }
                        Marshal.FreeHGlobal(ptrBiometricEx);
                    }
                    else
                    {
                        // Older firmware fills a fresh imageBuffer of BS_SDK_V1_EX_DATA_SIZE bytes
                        // with the face data.
                        imageBuffer = new byte[BSSDK.BS_SDK_V1_EX_DATA_SIZE];

                        int makePtr = Marshal.SizeOf(typeof(BSSDK.FSUserHdr));
                        IntPtr BiometricFs = Marshal.AllocHGlobal(makePtr);

                        int ret2 = BSSDK.BS_GetUserFStation(deviceHandle, userId, BiometricFs, imageBuffer);
                        if (ret2 != 0)
                        {
                            Marshal.FreeHGlobal(BiometricFs);
                            throw new InputParameterValidationException(ret2, GetType().Namespace, GetType().Name, "Cannot get user info");
                        }

                        BSSDK.FSUserHdr BiometricUser = (BSSDK.FSUserHdr)Marshal.PtrToStructure(BiometricFs, typeof(BSSDK.FSUserHdr));

                        Marshal.FreeHGlobal(BiometricFs);

                        da.DeviceUserId = BiometricUser.ID;
                        da.DeviceCardId = BiometricUser.cardID;
                        da.Privilege = (ClockPrivilegeEnumeration)((BiometricUser.adminLevel == (uint)UserHdr_AdminLevel.BE_USER_ADMINLEVEL_NORMAL) ? UserHdr_AdminLevel.BE_USER_ADMINLEVEL_NORMAL_ : UserHdr_AdminLevel.BE_USER_ADMINLEVEL_ADMIN);

                        var _strName = new byte[BiometricUser.name.Length * sizeof(char)];
                        Buffer.BlockCopy(BiometricUser.name, 0, _strName, 0, _strName.Length);
                        // Trim removes leading and trailing white space from the decoded name; the
                        // password is not trimmed.
                        da.Name = Encoding.Unicode.GetString(_strName).Trim();
                        var _strPassword = new byte[BiometricUser.password.Length * sizeof(char)];
                        Buffer.BlockCopy(BiometricUser.password, 0, _strPassword, 0, _strPassword.Length);
                        da.Password = Encoding.Unicode.GetString(_strPassword);

                        if (getFingerData)
                        {
                            // The template is the imageBuffer array itself, not a copy. The next
                            // call replaces the field with a new array, so this entry keeps the
                            // old one.
                            da.FaceData.Add(new DtoDeviceFaceData()
                            {
                                DeviceId = BiometricUser.ID,
                                FaceIndex = 0,
                                Template = imageBuffer,
                            });
                        }
                    }
                    break;
            }

            // The DTO holds whatever the chosen branch mapped, and fields a branch does not set
            // keep their defaults.
            return da;
        }
    }
}
