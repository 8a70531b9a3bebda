/*
 * Pushes employee and guest records to a device by writing them as fixed-width text records into a
 * file under dataDirectory and passing that folder to the link library's upload call. SetUserInfo
 * and SetGuestsInfo each build one string of concatenated records, replace any earlier file, and
 * call the link with linkParams. When the link returns a positive code, that code is mapped
 * through GetOperationResult into one shared status for every input record; a code below 1 yields
 * an empty list. SetPersonnelInfo instead delegates to SendUserFingerprints.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ServiceShared.DeviceConcepts;
using ServiceShared.ServiceLayerShared;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.ServiceShared;
using MD.PersianDateTime;
using xLink;
using xLink.NetTypes;

namespace SelleZo.Devices.Driver
{
    public partial class DriverPwSelf : BaseDriver
    {
        #region IDriver

        public override List<DtoDeviceEmployeeOperationResult> SetUserInfo(List<DtoDeviceUserInfo> userInfos, byte oper)
        {
            var context = new OperationStatusContext();
            var res = new List<DtoDeviceEmployeeOperationResult>();
            // Null or empty input returns an empty list before any file is written.
            if (userInfos.IsCollectionNullOrEmpty())
            {
                return res;
            }

            var sb = new StringBuilder();
            foreach (var userInfo in userInfos)
            {
                var vm = (int)ToDeviceVerifyMode((ClockVerifyModeEnumeration)userInfo.VerifyMode);
                var verifyType = 1;

                // Records are appended with no separator between them. Fields are zero-padded, so
                // EmployeeId 42 becomes 0000000042 and verify mode 5 becomes 005. The password is
                // padded to five digits, verifyType is always 1, and twelve 255 fields follow.
                sb.Append($"{userInfo.EmployeeId:D10} {vm:D3} {verifyType:D3} {ConvertTo.Int32(userInfo.Password):D5} 255 255 255 255 255 255 255 255 255 255 255 255");
            }

            var tmpDir = Path.Combine(dataDirectory, "users\\");
            if (!Directory.Exists(tmpDir))
            {
                var x = Directory.CreateDirectory(tmpDir);
            }
            var tmpFilePath = Path.Combine(tmpDir, "users.txt");
            if (File.Exists(tmpFilePath))
            {
                File.Delete(tmpFilePath);
            }
            File.WriteAllText(tmpFilePath, sb.ToString());
            if (!File.Exists(tmpFilePath))
            {
                var notFound = new InputParameterValidationException(OperationResultStatus.FurtherReferenceNotFound, "File users.txt not Found.");
            }
            var verifyMode = 42u;
            // The link receives the directory rather than the file path, and verifyMode is passed
            // by ref.
            var r = link.SetUserFile(linkParams, tmpDir, ref verifyMode, oper);
            // On a code below 1, callers get no per-employee results at all.
            if (r < 1)
            {
                return res;
            }

            context.Status = GetOperationResult(r, DeviceInfo.DeviceId, DeviceInfo.DeviceName);
            // Every user receives the same status, derived from the single link result.
            res.AddRange(userInfos.Select(context.ToEmployeeResult));
            return res;
        }

        public override bool SetPersonnelInfo(DtoDeviceUserInfo userInfo)
        {
            return SendUserFingerprints(userInfo);
        }

        public override List<DtoDeviceEmployeeOperationResult> SetGuestsInfo(List<DtoDeviceGuestInfo> guestUserInfos)
        {
            var batch = new GuestInfoBatch();
            var res = new List<DtoDeviceEmployeeOperationResult>();

            var sb = new StringBuilder();
            // Guest records are written sorted by GuestOrder, while the returned results follow
            // the original input order.
            foreach (var guestInfo in guestUserInfos.OrderBy(x => x.GuestOrder))
            {
                var expDateValidation = new PersianDateTime(guestInfo.ExpirationDate).ToString("yyMMdd", CultureInfo.InvariantCulture);
                // Style falls back to 2 when VerifyStyle is not a defined PwVerifyStyle value.
                var st = 2;
                if (Enum.IsDefined(typeof(PwVerifyStyle), (object)guestInfo.VerifyStyle))
                {
                    st = guestInfo.VerifyStyle;
                }
                var sb2 = new StringBuilder();
                // Each guest record opens with the access modes wrapped in asterisks, directly
                // followed by the space-separated fields.
                sb2.Append($"*{guestInfo.DeviceAndDisplayAccessModes}*");
                // The expiration date uses the Persian calendar as yyMMdd, so year 1402, month 7,
                // day 3 gives 020703.
                var g = string.Format("{0:D10} {1:D3} {2:D5} {3:D5} {4} {5:D3} {6:D3} {7:D4}"
                    , guestInfo.ReceiverNumber, st, 1, ConvertTo.Int32(guestInfo.Password), expDateValidation.PadLeft(6, '0'), (byte) guestInfo.ArgumentForPortalAction, (byte) guestInfo.ArgumentForPortalAction2, guestInfo.DescriptionAccessModes);
                sb2.Append(g);
                sb.Append(sb2.ToString());
            }

            var tmpDir = Path.Combine(dataDirectory, "misc\\");
            if (!Directory.Exists(tmpDir))
            {
                var x = Directory.CreateDirectory(tmpDir);
            }
            var tmpFilePath = Path.Combine(tmpDir, "guests.txt");
            if (File.Exists(tmpFilePath))
            {
                File.Delete(tmpFilePath);
            }
            File.WriteAllText(tmpFilePath, sb.ToString());
            if (!File.Exists(tmpFilePath))
            {
                var notFound = new InputParameterValidationException(OperationResultStatus.FurtherReferenceNotFound, "File guests.txt not Found.");
            }

            var verifyMode = (short)1;
            // The guest upload passes a verify mode of 1 by ref and 0 as its last argument.
            var r = link.SetGuestFile(linkParams, tmpDir, ref verifyMode, 0);

            if (r < 1)
            {
                return res;
            }

            batch.Status = GetOperationResult(r, DeviceInfo.DeviceId, DeviceInfo.DeviceName);
            // Each guest gets a result built from the one shared batch status.
            res.AddRange(guestUserInfos.Select(batch.BuildGuestInfoResult));
            return res;
        }

        #endregion IDriver
    }
}
