/*
 * Writes a printer layout file and uploads its folder to the device, and manages user records on
 * the device through `link` with the shared `linkParams`: deleting one user, wiping all users and
 * re-adding a default super user, and reading one or all users with their fingerprint templates.
 * Numeric arguments, loop bounds, tolerated status codes and return values come from
 * `ResourceReader` keys rather than literals. `ResolveUserSlot` fetches a per-user byte from the
 * device; deletion uses it as the last finger index, while reading uses it as the entry count and
 * as a cut-off for users with nothing stored. `GetAllUserInfos` lists IDs and calls
 * `GetUserInfoByUserId` once per distinct ID. Most device failures become
 * `InputParameterValidationException`.
 */
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ServiceShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.DeviceConcepts;
using SelleZo.ServiceShared;
using xLink;
using ServiceShared.ServiceLayerShared;
using Singletons;

namespace SelleZo.Devices.Driver
{
    public partial class DriverPwSelf : BaseDriver
    {
        #region Specified Functions
        /// <summary>
        /// Send printer format
        /// </summary>
        public void SendPrinterFormat()
        {
            // Groups are appended in a fixed sequence and turned into bytes in one step at the
            // write, so editing or reordering any group changes the file the device receives.
            var printerCommand = new StringBuilder();
            printerCommand.Append("#96#02#");
            printerCommand.Append("#1#3#29#33#0#");
            printerCommand.Append("#1#19#32#32#32#32#32#32#32#32#32#32#32#32#32#32#32#32#32#32#32#");
            printerCommand.Append("#53#7#");
            printerCommand.Append("#1#2#13#10#");
            printerCommand.Append("#1#3#29#33#0#");
            printerCommand.Append("#24#0#");
            printerCommand.Append("#18#6#32#162#144#162#228#151#1#32#");
            printerCommand.Append("#1#2#13#10#");
            printerCommand.Append("#6#10#");
            printerCommand.Append("#1#1#32#");
            printerCommand.Append("#1#5#32#150#164#145#238#");
            printerCommand.Append("#1#3#32#32#32#");
            printerCommand.Append("#3#0#");
            printerCommand.Append("#1#3#32#32#32#");
            printerCommand.Append("#9#0#");
            printerCommand.Append("#1#1#47#");
            printerCommand.Append("#10#0#");
            printerCommand.Append("#1#3#32#32#32#");
            printerCommand.Append("#5#0#");
            printerCommand.Append("#1#2#13#10#");
            printerCommand.Append("#1#3#29#33#1#");
            printerCommand.Append("#27#0#22#0#");
            printerCommand.Append("#1#2#13#10#");
            printerCommand.Append("#1#3#29#33#0#");
            printerCommand.Append("#27#1#8#0#");
            printerCommand.Append("#1#2#32#32#");
            printerCommand.Append("#27#2#8#0#");
            printerCommand.Append("#1#2#32#32#");
            printerCommand.Append("#27#3#8#0#");
            printerCommand.Append("#1#2#32#32#");
            printerCommand.Append("#27#4#8#0#");
            printerCommand.Append("#1#2#13#10#");
            printerCommand.Append("#2#4#");
            printerCommand.Append("#1#10#32#32#32#32#32#32#32#32#32#32#");
            printerCommand.Append("#16#16#");
            printerCommand.Append("#1#2#13#10#");
            printerCommand.Append("#1#3#32#32#32#");
            printerCommand.Append("#57#0#");
            printerCommand.Append("#1#6#13#10#13#10#13#10#");
            printerCommand.Append("#1#6#13#10#13#10#13#10#");
            printerCommand.Append("#1#2#27#105#");
            printerCommand.Append("#255#0#");
            // The folder path, not the file path, is what the upload call below receives.
            var syncPath = Path.Combine(dataDirectory, @"misc\");

            if (!Directory.Exists(syncPath))
            {
                Directory.CreateDirectory(syncPath);
            }
            // Deleting any earlier copy first means the existence check after the write only
            // passes because this write produced the file.
            var pwxPath = (Path.Combine(syncPath, "ticket.txt"));
            if (File.Exists(pwxPath))
            {
                File.Delete(pwxPath);
            }
            File.WriteAllBytes(pwxPath, printerCommand.ConvertToByteArray());
            if (!File.Exists(pwxPath))
            {
                throw new InputParameterValidationException(OperationResultStatus.FileNotFound, "File pwx.txt not Found.");
            }

            // Waits a configured delay before uploading.
            System.Threading.Thread.Sleep(ResourceReader.ReadInt32(3568));
            var status = link.SetDeviceFactoryFile(linkParams, syncPath, (byte)ResourceReader.ReadInt32(3572));
            // A status counts as failure only when it exceeds the configured threshold and differs
            // from the one tolerated code; even then it is only logged and the method returns
            // normally.
            if (status > ResourceReader.ReadInt32(3576) && status != ResourceReader.ReadInt32(3580))
                SelleZo.IntegratedLogAndNotification.LogHelper.AddNewErrorLog("Send printer format failed...");

        }
        #endregion
        #region IDeviceServie Members
        public override bool DeleteUserInfoByUserId(int userId)
        {
            // `dwLen` starts from configuration and is passed by ref to the explore call, which
            // may overwrite it.
            ushort dwLen = (ushort)ResourceReader.ReadInt32(3584);
            // The device's per-user byte is the inclusive upper bound of the finger loop; if that
            // lookup fails it throws before anything is deleted.
            var END = ResolveUserSlot((uint)userId);
            for (int finger = ResourceReader.ReadInt32(3588); finger <= END; finger += ResourceReader.ReadInt32(3600))
            {
                var sta = link.BiodeleteFingerprint(linkParams, (uint)userId, (byte)finger, ResourceReader.ReadInt32(3592) != 0);
                // Zero or one configured code is accepted; any other status throws mid-loop,
                // leaving earlier fingers deleted and the employee record still present.
                if (sta != ResourceReader.ReadInt32(3596) && sta != 0)
                {
                    throw new InputParameterValidationException(sta, this.GetType().ToString(), this.GetType().Name, "");
                }
            }
            // This status is replaced by the next call's, so only the explore call's status is
            // tested below.
            int result = link.BiodeleteEmployee(linkParams, userId.ToString(), (byte)ResourceReader.ReadInt32(3604));
            uint[] userIds = new uint[ResourceReader.ReadInt32(3608)];
            // The user ID is placed at a configured index of a configured-size array before the
            // explore call.
            userIds[ResourceReader.ReadInt32(3612)] = (uint)userId;

            result = link.BioexploreEmployee(linkParams, (byte)ResourceReader.ReadInt32(3616), userIds, ref dwLen);
            if ((result != ResourceReader.ReadInt32(3620)) && (result != 0))
            {
                throw new InputParameterValidationException((short)result, this.GetType().ToString(), this.GetType().Name, "");
            }

            // The returned flag comes from configuration, not from any device status.
            return ResourceReader.ReadInt32(3624) != 0;

        }
        public override bool ClearAllUserInfoByMachineNumber()
        {
            ushort dwLen = (ushort)ResourceReader.ReadInt32(3628);
            var dwMachineNumber = (byte)ResourceReader.ReadInt32(3632);
            // The three calls run in order: enable the device, initialize user data, then explore
            // employees.
            var enableDevice = link.EnableDevice(linkParams, dwMachineNumber, ref dwLen);
            var clearUserInfo = link.ELearnUserDataInitialize(linkParams);
            uint[] privilege = new uint[ResourceReader.ReadInt32(3636)];
            byte userCount = (byte)ResourceReader.ReadInt32(3640);
            ushort covert = (ushort)ResourceReader.ReadInt32(3644);
            var result = link.BioexploreEmployee(linkParams, userCount, privilege, ref covert);

            // With `||`, the default user is re-added when any one of the three calls returned 0;
            // the exception below is raised only when all three are nonzero, and it carries only
            // the explore call's code.
            if ((enableDevice == 0) || (clearUserInfo == 0 || result == 0))
            {
                DriverPwSelf gmk = this;
                List<DtoDeviceUserInfo> userInfo = new List<DtoDeviceUserInfo>();
                List<DtoDeviceUserInfo> resultt1=userInfo;
                // Builds one super-privileged user whose access expiry is the current
                // Persian-calendar date plus a configured number of years, converted to
                // `DateTime`.
                DtoDeviceUserInfo dtoww = new DtoDeviceUserInfo();
                dtoww.Ticket = (uint)ResourceReader.ReadInt32(3648);
                DtoDeviceUserInfo dto = dtoww;
                var pd = PersianDateTime.Now;
                pd = pd.AddYears(ResourceReader.ReadInt32(3652));
                dto.AccessExpireDateTime = pd.ToDateTime();
                dto.UserId = (uint)ResourceReader.ReadInt32(3656);
                dto.Privilege = ClockPrivilegeEnumeration.Super;
                dto.Name = "مدیر پیشفرض";
                dto.Password = "12345";
                resultt1.Add(dto);
                // `OperateMultiData`'s result is not examined; the boolean returned comes from
                // configuration.
                var result1 = gmk.OperateMultiData(userInfo, ResourceReader.ReadInt32(3664) != 0);
                return ResourceReader.ReadInt32(3668) != 0;
            }

            throw new  InputParameterValidationException(result, this.GetType().ToString(), this.GetType().Name, "");
        }
        public override DtoDeviceUserInfo GetUserInfoByUserId(uint userId, EnrollTypeEnumeration enrollType)
        {
            // Files under `deviceAddress` are cleared before each read.
            DeleteFilesInDirectory(deviceAddress);
            DtoDeviceUserInfo data = new DtoDeviceUserInfo();
            data.UserId = userId;
            var dto = data;
            var packet = new byte[ResourceReader.ReadInt32(3676)];
            byte privilege = ResolveUserSlot(userId);
            // A slot value below the configured minimum returns a DTO carrying only `UserId`,
            // without a device read.
            if (privilege < ResourceReader.ReadInt32(3680))
            {
                return dto;
            }
            // `privilege` is passed by ref and may be updated by the device; the loop below uses
            // the updated value as the number of entries.
            var result = link.BioexploreEmployee(linkParams, userId, ref privilege, ref packet, ResourceReader.ReadInt32(3684) != 0);
            if (result == 0)
            {
                try
                {
                    int index = ResourceReader.ReadInt32(3688);
                    // Each entry starts with a 16-bit length. Its template bytes are copied from
                    // just after that prefix, so the prefix is not part of the template.
                    for (int i = ResourceReader.ReadInt32(3692); i < privilege; i += ResourceReader.ReadInt32(3716))
                    {
                        // Example: index 0 with len 500 copies bytes 2 through 501 as the
                        // template, and the next index becomes 500 plus the configured gap, so
                        // that gap has to account for the two prefix bytes.
                        short len = BitConverter.ToInt16(packet, index);
                        // Entries shorter than the configured minimum produce no finger.
                        if (len >= ResourceReader.ReadInt32(3696))
                        {
                            byte[] template = new byte[len];
                            Buffer.BlockCopy(packet, index + sizeof(short), template, ResourceReader.ReadInt32(3700), len);
                            // `FingerId` is the entry position plus a configured offset.
                            dto.Fingers.Add(new DtoDeviceFingerData
                            {
                                FingerId = i + ResourceReader.ReadInt32(3704),
                                Flag = (uint)ResourceReader.ReadInt32(3708),
                                Template = template,
                                UserId = userId
                            });
                        }

                        // Every entry, kept or not, advances past the template plus a configured
                        // gap to reach the next entry.
                        index += len + ResourceReader.ReadInt32(3712);
                    }
                }
                catch (Exception xe)
                {
                    // A malformed packet (negative length, or reading past the buffer) throws
                    // inside the loop and is logged here; the DTO is returned with whatever
                    // fingers were parsed before the failure.
                    SelleZo.IntegratedLogAndNotification.LogHelper.AddFreeFormatErrorLog(xe, "Error on get finger prints");
                }
            }
            else
            {
                // Any nonzero read status throws instead of returning an empty DTO.
                throw new InputParameterValidationException(result, this.GetType().ToString(), this.GetType().Name, "");
            }

            return dto;
        }
        /// <summary>
        /// Returns the device's per-user byte for `userId`, throwing on any nonzero status.
        /// </summary>
        private byte ResolveUserSlot(uint userId)
        {
            // The configured seed is passed by ref and replaced by the device's value for this
            // user.
            var supplierCode = (byte)ResourceReader.ReadInt32(3720);
            var result = link.GetOneEmployeePrivilege(linkParams, userId, ref supplierCode);
            if (result != 0)
            {
                throw new InputParameterValidationException(result, this.GetType().ToString(), this.GetType().Name, "");
            }
            return supplierCode;
        }
        public override List<DtoDeviceUserInfo> GetAllUserInfos(EnrollTypeEnumeration enrollType)
        {
            List<uint> userIds = new List<uint>();
            ushort len = (ushort)ResourceReader.ReadInt32(3724);
            var tempBuffer = new uint[ResourceReader.ReadInt32(3728)];
            // `len` is an in/out count; `ret` is not consulted, and the loop reads entries up to
            // `len` as set by the call.
            var ret = link.BioexploreEmployee(linkParams, ref len, ref tempBuffer);
            for (int i = ResourceReader.ReadInt32(3732); i < len; i += ResourceReader.ReadInt32(3736))
            {
                uint id = tempBuffer[i];
                userIds.Add(id);
            }
            // `Distinct` ensures each ID is queried once; each lookup clears `deviceAddress` files
            // and may throw, and one throw aborts the whole list.
            return userIds.Distinct().ToList().Select(u => GetUserInfoByUserId(u, EnrollTypeEnumeration.None)).ToList();
        }
        #endregion
    }
}
