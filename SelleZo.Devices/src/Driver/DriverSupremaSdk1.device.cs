/*
 * Builds a user record for Suprema SDK 1 devices from a DtoDeviceUserInfo and enrolls it on the
 * connected device through BSSDK native calls. WriteUserToDevice switches on DeviceType and fills
 * the header structure that device family takes. It copies name, password, card and fingerprint or
 * face data into fixed arrays whose lengths come from ResourceReader. It then marshals the header
 * into unmanaged memory, calls the matching enrollment function with deviceHandle, frees the
 * memory and throws InputParameterValidationException on any nonzero result. The DStation and
 * FaceStation paths also store face bytes in the instance fields faceTemplateBuffer and
 * imageBuffer, which persist between calls.
 */
namespace SelleZo.Devices.Driver
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Runtime.InteropServices;
    using System.Globalization;

    using Dalnoro.Common;
    using Dalnoro.SharedConcepts;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    using ServiceShared.DeviceConcepts;
    using ServiceShared.DeviceConcepts.Superma.v1_8;
    using ServiceShared.ServiceLayerShared;

    using Singletons;

    /// <summary>
    /// SUPREMA 1
    /// </summary>
    public sealed partial class DriverSupremaSdk1
    {
        /// <summary>
        /// Returns true once the chosen branch has enrolled the user. Every failing SDK result
        /// throws instead, so callers never receive false. asAddOperation matters only on the
        /// FaceStation path for newer firmware, where it decides whether face template bytes from
        /// DeviceFaceItems are copied at all.
        /// </summary>
        private bool WriteUserToDevice(DtoDeviceUserInfo model, bool asAddOperation)
        {
            // DeviceType is cast to the SDK 1 enumeration. A value matching none of the cases
            // skips enrollment entirely and still reaches return true.
            switch ((DeviceTypeSDK1)this.DeviceType)
            {
                // These six models share the BioEntry Plus header layout and the
                // BS_EnrollUserBEPlus call.
                case DeviceTypeSDK1.BioEntryPlus:
                case DeviceTypeSDK1.BioLite:
                case DeviceTypeSDK1.Xpass:
                case DeviceTypeSDK1.XpassSlim:
                case DeviceTypeSDK1.BioEntryW:
                case DeviceTypeSDK1.XpassSlim2:
                    {
                        // Info: BEUserHeader
                        var locuser = new BSSDK.BEUserHdr
                        {
                            fingerChecksum = new ushort[ResourceReader.ReadInt32(7540)],

                            isDuress = new byte[ResourceReader.ReadInt32(7544)],

                            numOfFinger = (ushort)model.DeviceFingerprints.Count,
                        };

                        // Set Checksum
                        if (locuser.numOfFinger > 0)
                        {
                            // Only the first two fingerprints get a checksum slot. The model's
                            // Checksum is cast to ushort, keeping its low 16 bits, so 70000 would
                            // be stored as 4464.
                            locuser.fingerChecksum[0] =
                                (ushort)model.DeviceFingerprints[0].Checksum;
                        }

                        // A second checksum is written only when at least two fingerprints exist,
                        // so the slot stays zero for a single-finger user.
                        if (locuser.numOfFinger > 1)
                        {
                            locuser.fingerChecksum[1] =
                                (ushort)model.DeviceFingerprints[1].Checksum;
                        }

                        string pass = model.FingerPassword;

                        // Generate password
                        locuser.password = new byte[ResourceReader.ReadInt32(7572)];

                        // Encoding.UTF8.GetBytes throws ArgumentNullException for a null string,
                        // so FingerPassword must be set before this branch runs.
                        var tmp = Encoding.UTF8.GetBytes(s: pass);

                        // Copies only the encoded bytes and leaves the rest of the password array
                        // zero. A password whose UTF-8 form is longer than the array makes
                        // Array.Copy throw before anything reaches the device.
                        Array.Copy(
                            sourceArray: tmp,
                            sourceIndex: 0,
                            destinationArray: locuser.password,
                            destinationIndex: 0,
                            length: tmp.Length);

                        // Set User data structure
                        locuser.userID = model.CodeMelliId;

                        // Admin maps to level 1, and every other privilege maps to 0.
                        locuser.adminLevel =
                            model.PrivilegeEnumeration == PrivilegeEnumeration.Admin
                                ? (ushort)1
                                : (ushort)0;

                        // The security level follows the admin flag: a normal user gets 4 and an
                        // admin gets 3.
                        locuser.securityLevel = (ushort)(
                                                    locuser.adminLevel == 0
                                                        ? 4
                                                        : 3);

                        locuser.cardFlag = (byte)1;

                        // Start and expiry moments are assembled from fixed resource entries
                        // rather than from the model, so every user written by this branch gets
                        // the same window.
                        var startTime = new DateTime(
                            year: ResourceReader.ReadInt32(7604),
                            month: ResourceReader.ReadInt32(7608),
                            day: ResourceReader.ReadInt32(7612),
                            hour: ResourceReader.ReadInt32(7616),
                            minute: ResourceReader.ReadInt32(7620),
                            second: ResourceReader.ReadInt32(7624));

                        var expiryTime = new DateTime(
                            year: ResourceReader.ReadInt32(7628),
                            month: ResourceReader.ReadInt32(7632),
                            day: ResourceReader.ReadInt32(7636),
                            hour: ResourceReader.ReadInt32(7640),
                            minute: ResourceReader.ReadInt32(7644),
                            second: ResourceReader.ReadInt32(7648));

                        // Converts the moment to a count since 2000-01-01. Ticks are
                        // 100-nanosecond units, and dividing by 1000 gives 100-microsecond units,
                        // so 2000-01-02 00:00:00 yields 864,000,000,000 / 1000 = 864,000,000
                        // before the cast to int.
                        locuser.startTime = (int)((startTime.Ticks - new DateTime(year: 2000, month: 1, day: 1).Ticks) / 1000);
                        // Expiry uses the same base and scale as startTime. The long quotient is
                        // cast to int, which in the default unchecked context keeps only its low
                        // 32 bits.
                        locuser.expiryTime = (int)((expiryTime.Ticks - new DateTime(year: 2000, month: 1, day: 1).Ticks) / 1000);

                        // Only the first two isDuress entries are set explicitly, and both are
                        // zero.
                        locuser.isDuress[0] = (byte)0;
                        locuser.isDuress[1] = (byte)0;

                        // opMode takes the value ConvertToVerifyMethod returns for the model's
                        // ClockVerifyMode, widened to int. The other branches store the same
                        // result cast to ushort.
                        locuser.opMode = (int)this.ConvertToVerifyMethod(
                            clockVerifyMode: (ClockVerifyModeEnumeration)model.ClockVerifyMode);


                        // The card number goes through two conversions. CardPassword becomes a
                        // uint, and its decimal digits are then parsed as hexadecimal, so 1234
                        // becomes the string "1234" and then 0x1234, which is 4660.
                        var cardIdHex = Convert.ToUInt32(value: model.CardPassword);
                        // int.Parse with HexNumber reads up to eight hex digits as a 32-bit
                        // pattern. This means 90000000 yields a negative int, while a value with
                        // nine or more digits throws OverflowException.
                        locuser.cardID = int.Parse(
                                                    s: cardIdHex.ToString(),
                                                    style: NumberStyles.HexNumber);
                        // Custom ID and card version are both 0xff (255) here, while the other
                        // branches set their custom ID to 0.
                        locuser.cardCustomID = 0xff;
                        locuser.cardVersion = 0xff;

                        // disabled becomes 1 when IsChangedDeviceUserIdList converts to the byte
                        // 0, and 0 otherwise. The flag becomes a byte, is compared with zero, and
                        // the comparison result becomes the stored byte.
                        locuser.disabled =
                            Convert.ToByte(value: Convert.ToByte(value: model.IsChangedDeviceUserIdList) == 0x0);

                        locuser.dualMode = 0x0;

                        // Parsing "FFFFFFFE" as hex yields the int -2, whose bit pattern has every
                        // bit set except bit 0. The other branches leave their accessGroupMask at
                        // 0.
                        locuser.accessGroupMask = int.Parse(
                                                    s: "FFFFFFFE", // 0xFFFFFFFE
                                                    style: NumberStyles.HexNumber);

                        // The header is copied into a freshly allocated unmanaged block of exactly
                        // the marshaled size, which the native enrollment call reads through
                        // hUserData.
                        var hUserData = Marshal.AllocHGlobal(cb: Marshal.SizeOf(t: typeof(BSSDK.BEUserHdr)));
                        // fDeleteOld is false because the block is new and holds no earlier
                        // structure whose references would need releasing.
                        Marshal.StructureToPtr(structure: locuser, ptr: hUserData, fDeleteOld: false);

                        // The template buffer has a fixed resource length. With zero fingerprints,
                        // or more than two, it stays all zero and is sent as is.
                        byte[] bArr = new byte[ResourceReader.ReadInt32(7728)];

                        var fpNumber = model.DeviceFingerprints.Count;

                        // A single template is copied into the start of the fixed buffer, leaving
                        // the tail zero. A template longer than the buffer makes Array.Copy throw.
                        if (fpNumber == 1)
                        {
                            var byteArr1 = model.DeviceFingerprints[0].TemplateData;
                            Array.Copy(
                                sourceArray: byteArr1,
                                sourceIndex: 0,
                                destinationArray: bArr,
                                destinationIndex: 0,
                                length: byteArr1.Length);
                        }
                        else if (fpNumber == 2)
                        {
                            var byteArr1 = model.DeviceFingerprints[0].TemplateData;
                            var byteArr2 = model.DeviceFingerprints[1].TemplateData;
                            // Two templates are joined end to end into a new array that replaces
                            // the fixed buffer. Its length is therefore the sum of both template
                            // lengths rather than the resource size; for example, two 100-byte
                            // templates give a 200-byte array.
                            bArr = System.Linq.Enumerable.ToArray(source: System.Linq.Enumerable.Concat(first: byteArr1, second: byteArr2));
                        }

                        // Enrolls the header and templates on the device at deviceHandle. A result
                        // of 0 is the only one treated as success.
                        int ret = BSSDK.BS_EnrollUserBEPlus(
                            this.deviceHandle,
                            hUserData,
                            bArr);

                        // The unmanaged header is released right after the call and before ret is
                        // checked, so a failed enrollment does not keep the block.
                        Marshal.FreeHGlobal(hglobal: hUserData);

                        // Any nonzero code is reported as FailedDeviceOperation with an empty
                        // property name. The SDK code itself is not passed on.
                        if (ret != 0)
                        {
                            throw new InputParameterValidationException(
                                value: OperationResultStatus.FailedDeviceOperation,
                                propertyName: string.Empty);
                        }
                    }

                    break;

                // BioStation uses the extended header, UTF-16 name and password bytes, and
                // BS_EnrollUserEx.
                case DeviceTypeSDK1.BioStation:
                    {
                        // Info: BSUserHeaderEX
                        var locuser = new BSSDK.BSUserHdrEx
                        {
                            checksum = new ushort[ResourceReader.ReadInt32(7764)],

                            name = new byte[ResourceReader.ReadInt32(7768)],

                            department = new byte[ResourceReader.ReadInt32(7772)],

                            password = new byte[ResourceReader.ReadInt32(7776)],

                            authLimitCount = 0x0,
                            timedAntiPassback = 0x0,
                            disabled = Convert.ToByte(value: false),
                            numOfFinger = (ushort)model.DeviceFingerprints.Count
                        };

                        // Set Checksum
                        if (locuser.numOfFinger > 0)
                        {
                            // Same rule as the BioEntry branch: at most two checksums, each cut to
                            // 16 bits.
                            locuser.checksum[0] =
                                (ushort)model.DeviceFingerprints[0].Checksum;
                        }

                        if (locuser.numOfFinger > 1)
                        {
                            locuser.checksum[1] =
                                (ushort)model.DeviceFingerprints[1].Checksum;
                        }

                        // Generate Name on Device
                        string userName = model.UserName;

                        // Encoding.Unicode writes UTF-16 little-endian, so "Ali" becomes the six
                        // bytes 41 00 6C 00 69 00. A name whose byte count exceeds the name array
                        // makes Array.Copy throw.
                        var tmp1 = Encoding.Unicode.GetBytes(
                                                       s: userName);

                        Array.Copy(
                            sourceArray: tmp1,
                            sourceIndex: 0,
                            destinationArray: locuser.name,
                            destinationIndex: 0,
                            length: tmp1.Length);

                        // Generate Password on Device
                        var pass = model.FingerPassword;
                        // Replaces the password array created in the initializer with a new zeroed
                        // one whose length comes from a different resource entry. Only this length
                        // bounds the copy below.
                        locuser.password = new byte[ResourceReader.ReadInt32(7824)];

                        // The password is UTF-16 as well, so "1234" takes eight bytes of the
                        // array.
                        var tmp2 = Encoding.Unicode.GetBytes(
                                                       s: pass);

                        Array.Copy(
                            sourceArray: tmp2,
                            sourceIndex: 0,
                            destinationArray: locuser.password,
                            destinationIndex: 0,
                            length: tmp2.Length);

                        // Set user data
                        locuser.ID = model.CodeMelliId;

                        // adminLevel is a byte in this header, but the mapping (admin 1, other 0)
                        // and the security level (3 or 4) match the BioEntry branch.
                        locuser.adminLevel = (byte)(model.PrivilegeEnumeration == PrivilegeEnumeration.Admin ? 1 : 0);
                        locuser.securityLevel = locuser.adminLevel == 0
                                                        ? (ushort)4
                                                        : (ushort)3;

                        locuser.bypassCard = (byte)0x0;

                        // As in the other branches, the validity window comes from resource
                        // entries, not from the model.
                        var startTime = new DateTime(
                            year: ResourceReader.ReadInt32(7852),
                            month: ResourceReader.ReadInt32(7856),
                            day: ResourceReader.ReadInt32(7860),
                            hour: ResourceReader.ReadInt32(7864),
                            minute: ResourceReader.ReadInt32(7868),
                            second: ResourceReader.ReadInt32(7872));

                        var expiryTime = new DateTime(
                            year: ResourceReader.ReadInt32(7876),
                            month: ResourceReader.ReadInt32(7880),
                            day: ResourceReader.ReadInt32(7884),
                            hour: ResourceReader.ReadInt32(7888),
                            minute: ResourceReader.ReadInt32(7892),
                            second: ResourceReader.ReadInt32(7896));

                        // Uses the same count of 100-microsecond steps since 2000-01-01, stored as
                        // uint. A moment before 2000 gives a negative quotient, which the
                        // unchecked cast wraps to a large value.
                        locuser.startDateTime = (uint)((startTime.Ticks - new DateTime(year: 2000, month: 1, day: 1).Ticks) / 1000);
                        locuser.expireDateTime = (uint)((expiryTime.Ticks - new DateTime(year: 2000, month: 1, day: 1).Ticks) / 1000);

                        locuser.duressMask = 0x0;

                        locuser.authMode = (ushort)this.ConvertToVerifyMethod(
                            clockVerifyMode: (ClockVerifyModeEnumeration)model.ClockVerifyMode);


                        // The card number uses the same conversion: the uint's decimal digits are
                        // reread as hex, so 99 becomes 0x99, which is 153.
                        var cardIdHex = Convert.ToUInt32(value: model.CardPassword);
                        locuser.cardID = int.Parse(
                                                    s: cardIdHex.ToString(),
                                                    style: NumberStyles.HexNumber);
                        // customID and version are 0 here, unlike the 0xff values the BioEntry
                        // header gets.
                        locuser.customID = 0;
                        locuser.version = 0;

                        // accessGroupMask is 0, in contrast to the -2 mask written for the
                        // BioEntry family.
                        locuser.accessGroupMask = 0x0;

                        var fpNumber = model.DeviceFingerprints.Count;

                        // The template buffer is fixed-size and zero-filled, and is replaced only
                        // when exactly two fingerprints are present.
                        byte[] bArr = new byte[ResourceReader.ReadInt32(7952)];

                        if (fpNumber == 1)
                        {
                            var byteArr1 = model.DeviceFingerprints[0].TemplateData;
                            Array.Copy(
                                sourceArray: byteArr1,
                                sourceIndex: 0,
                                destinationArray: bArr,
                                destinationIndex: 0,
                                length: byteArr1.Length);
                        }
                        else if (fpNumber == 2)
                        {
                            var byteArr1 = model.DeviceFingerprints[0].TemplateData;
                            var byteArr2 = model.DeviceFingerprints[1].TemplateData;
                            bArr = System.Linq.Enumerable.ToArray(source: System.Linq.Enumerable.Concat(first: byteArr1, second: byteArr2));
                        }

                        // Marshal Data To Unmanaged Memory
                        var hUserData = Marshal.AllocHGlobal(cb: Marshal.SizeOf(t: typeof(BSSDK.BSUserHdrEx)));
                        // The block is allocated only after the template buffer is built, so a
                        // throwing template copy above leaves no unmanaged memory behind.
                        // fDeleteOld is false since the block is new.
                        Marshal.StructureToPtr(structure: locuser, ptr: hUserData, fDeleteOld: false);

                        // BS_EnrollUserEx receives the unmanaged header and the template bytes.
                        // Any nonzero result is a failure.
                        int ret = BSSDK.BS_EnrollUserEx(
                                            this.deviceHandle,
                                            hUserData,
                                            bArr);

                        Marshal.FreeHGlobal(hglobal: hUserData);

                        if (ret != 0)
                        {
                            throw new InputParameterValidationException(
                                value: OperationResultStatus.FailedDeviceOperation,
                                propertyName: string.Empty);
                        }
                    }

                    break;

                // DStation carries fingers and an optional face in one header and passes both
                // template buffers to BS_EnrollUserDStation.
                case DeviceTypeSDK1.DStation:
                    {
                        // Info: DSUserHeader
                        var locuser = new BSSDK.DSUserHdr
                        {
                            name = new ushort[ResourceReader.ReadInt32(7992)],
                            department = new ushort[ResourceReader.ReadInt32(7996)],
                            password = new ushort[ResourceReader.ReadInt32(8000)],
                            duress = new byte[ResourceReader.ReadInt32(8004)],
                            reserved = new byte[ResourceReader.ReadInt32(8008)],
                            fingerType = new byte[ResourceReader.ReadInt32(8012)],
                            reserved1 = new byte[ResourceReader.ReadInt32(8016)],
                            fingerChecksum = new uint[ResourceReader.ReadInt32(8020)],
                            faceChecksum = new uint[ResourceReader.ReadInt32(8024)],
                            reserved2 = new uint[ResourceReader.ReadInt32(8028)],
                            disabled = Convert.ToByte(value: false),
                            numOfFinger = (ushort)model.DeviceFingerprints.Count
                        };

                        // Set Checksum
                        if (locuser.numOfFinger > 0)
                        {
                            // fingerChecksum is uint here, yet the value is cut to ushort first,
                            // so only its low 16 bits survive before being widened back.
                            locuser.fingerChecksum[0] =
                                (ushort)model.DeviceFingerprints[0].Checksum;
                        }

                        if (locuser.numOfFinger > 1)
                        {
                            locuser.fingerChecksum[1] =
                                (ushort)model.DeviceFingerprints[1].Checksum;
                        }

                        // The finger buffer is fixed-size and zero-filled. One template is copied
                        // into its start, two are concatenated into a replacement array, and any
                        // other count leaves it zeroed.
                        byte[] bArr = new byte[ResourceReader.ReadInt32(8060)];

                        var fpNumber = model.DeviceFingerprints.Count;

                        if (fpNumber == 1)
                        {
                            var byteArr1 = model.DeviceFingerprints[0].TemplateData;
                            Array.Copy(
                                sourceArray: byteArr1,
                                sourceIndex: 0,
                                destinationArray: bArr,
                                destinationIndex: 0,
                                length: byteArr1.Length);
                        }
                        else if (fpNumber == 2)
                        {
                            var byteArr1 = model.DeviceFingerprints[0].TemplateData;
                            var byteArr2 = model.DeviceFingerprints[1].TemplateData;
                            bArr = System.Linq.Enumerable.ToArray(source: System.Linq.Enumerable.Concat(first: byteArr1, second: byteArr2));
                        }

                        // Set face template and its checksum
                        if (CollectionHelper.IsCollectionNotNullOrEmpty(enumerable: model.DeviceFaceItems))
                        {
                            // Face data is taken only when DeviceFaceItems has entries. The start
                            // offset, the face count, the checksum slot and the checksum's
                            // starting value all come from resource entries.
                            int faceOffset = ResourceReader.ReadInt32(8092);
                            locuser.numOfFace = (ushort)ResourceReader.ReadInt32(8096);
                            // The checksum slot is seeded with a resource value, and the loop
                            // below adds face bytes onto it.
                            locuser.faceChecksum[ResourceReader.ReadInt32(8100)] = (uint)ResourceReader.ReadInt32(8104);

                            byte[] faceData = new byte[ResourceReader.ReadInt32(8108)];
                            // The chosen face item's template is stored in the instance field
                            // faceTemplateBuffer. The whole array is later passed to the
                            // enrollment call, while only a slice of it goes into faceData.
                            this.faceTemplateBuffer = model.DeviceFaceItems[ResourceReader.ReadInt32(8112)].TemplateData;

                            // Copies a resource-defined slice starting at faceOffset. A template
                            // shorter than the offset plus the length makes Array.Copy throw.
                            Array.Copy(
                                sourceArray: this.faceTemplateBuffer,
                                sourceIndex: faceOffset,
                                destinationArray: faceData,
                                destinationIndex: ResourceReader.ReadInt32(8116),
                                length: ResourceReader.ReadInt32(8120));

                            // Sums the bytes of faceData between resource-defined bounds, using a
                            // resource-defined step, into one checksum slot; for example, bytes
                            // 10, 20 and 30 at the visited indices add 60. The bounds are reread
                            // from the resource on every pass.
                            for (int k = ResourceReader.ReadInt32(8124); k < ResourceReader.ReadInt32(8136); k += ResourceReader.ReadInt32(8132))
                            {
                                // The slot index here is read from a different resource entry than
                                // the one used when seeding the checksum above.
                                locuser.faceChecksum[ResourceReader.ReadInt32(8128)] += faceData[k];
                            }
                        }
                        else
                        {
                            // Without face items only numOfFace is set. faceTemplateBuffer is left
                            // as it was, so the enrollment call receives whatever array this field
                            // held before this call.
                            locuser.numOfFace = (ushort)ResourceReader.ReadInt32(8140);
                        }

                        string userName = model.UserName;
                        // UTF-8 bytes go into a ushort array, and Array.Copy widens each byte into
                        // one element. So "Ali" fills name[0..2] with 0x41, 0x6C and 0x69, while a
                        // non-ASCII letter takes two or more elements.
                        byte[] strName = Encoding.UTF8.GetBytes(s: userName);

                        Array.Copy(
                            sourceArray: strName,
                            sourceIndex: 0,
                            destinationArray: locuser.name,
                            destinationIndex: 0,
                            length: strName.Length);

                        string password = model.FingerPassword;
                        // The password is widened the same way, one byte per ushort element. An
                        // encoded length above the array length makes Array.Copy throw.
                        byte[] strPass = Encoding.UTF8.GetBytes(s: password);

                        Array.Copy(
                            sourceArray: strPass,
                            sourceIndex: 0,
                            destinationArray: locuser.password,
                            destinationIndex: 0,
                            length: strPass.Length);

                        // Set user data
                        locuser.ID = model.CodeMelliId;

                        // Same privilege mapping: admin gives level 1 with security 3, and
                        // anything else gives level 0 with security 4.
                        locuser.adminLevel = (byte)(model.PrivilegeEnumeration == PrivilegeEnumeration.Admin ? 1 : 0);
                        locuser.securityLevel = locuser.adminLevel == 0
                                                        ? (ushort)4
                                                        : (ushort)3;

                        locuser.bypassCard = (byte)0x0;

                        var startTime = new DateTime(
                            year: ResourceReader.ReadInt32(8176),
                            month: ResourceReader.ReadInt32(8180),
                            day: ResourceReader.ReadInt32(8184),
                            hour: ResourceReader.ReadInt32(8188),
                            minute: ResourceReader.ReadInt32(8192),
                            second: ResourceReader.ReadInt32(8196));

                        var expiryTime = new DateTime(
                            year: ResourceReader.ReadInt32(8200),
                            month: ResourceReader.ReadInt32(8204),
                            day: ResourceReader.ReadInt32(8208),
                            hour: ResourceReader.ReadInt32(8212),
                            minute: ResourceReader.ReadInt32(8216),
                            second: ResourceReader.ReadInt32(8220));

                        // Both moments use the uint count of 100-microsecond steps since
                        // 2000-01-01 that every branch shares.
                        locuser.startDateTime = (uint)((startTime.Ticks - new DateTime(year: 2000, month: 1, day: 1).Ticks) / 1000);
                        locuser.expireDateTime = (uint)((expiryTime.Ticks - new DateTime(year: 2000, month: 1, day: 1).Ticks) / 1000);

                        // Only the first two duress bytes are set, and both are zero.
                        locuser.duress[0] = (byte)0;
                        locuser.duress[1] = (byte)0;

                        locuser.authMode = (ushort)this.ConvertToVerifyMethod(
                            clockVerifyMode: (ClockVerifyModeEnumeration)model.ClockVerifyMode);


                        // Same decimal-digits-as-hex card conversion, so 500 becomes 0x500, which
                        // is 1280.
                        var cardIdHex = Convert.ToUInt32(value: model.CardPassword);
                        locuser.cardID = int.Parse(
                                                    s: cardIdHex.ToString(),
                                                    style: NumberStyles.HexNumber);
                        locuser.customID = 0;

                        locuser.accessGroupMask = 0x0;

                        // Marshal Data To Unmanaged Memory
                        IntPtr hUserData = Marshal.AllocHGlobal(cb: Marshal.SizeOf(t: typeof(BSSDK.DSUserHdr)));
                        // The block is taken after all the managed copies above, so a throwing
                        // copy cannot leave it unfreed. fDeleteOld stays false because the block
                        // was just allocated.
                        Marshal.StructureToPtr(structure: locuser, ptr: hUserData, fDeleteOld: false);

                        // The call receives the header, the finger buffer and the face buffer held
                        // in faceTemplateBuffer.
                        int ret = BSSDK.BS_EnrollUserDStation(
                                            this.deviceHandle,
                                            hUserData,
                                            bArr,
                                            this.faceTemplateBuffer);

                        // The block is released before ret is checked, so the error path holds no
                        // unmanaged memory.
                        Marshal.FreeHGlobal(hglobal: hUserData);

                        if (ret != 0)
                        {
                            throw new InputParameterValidationException(
                                value: OperationResultStatus.FailedDeviceOperation,
                                propertyName: string.Empty);
                        }
                    }

                    break;

                // XStation enrollment sends only the header, and no finger or face buffer is
                // built. Fields that neither the initializer nor the later lines set keep their
                // default values, and the checksum arrays stay zero.
                case DeviceTypeSDK1.XStation:
                    {
                        // Info: XSUserHeader
                        var locuser = new BSSDK.XSUserHdr
                        {
                            name = new ushort[ResourceReader.ReadInt32(8292)],
                            department = new ushort[ResourceReader.ReadInt32(8296)],
                            password = new ushort[ResourceReader.ReadInt32(8300)],
                            duress = new byte[ResourceReader.ReadInt32(8304)],
                            reserved = new byte[ResourceReader.ReadInt32(8308)],
                            fingerType = new byte[ResourceReader.ReadInt32(8312)],
                            reserved1 = new byte[ResourceReader.ReadInt32(8316)],
                            fingerChecksum = new uint[ResourceReader.ReadInt32(8320)],
                            faceChecksum = new uint[ResourceReader.ReadInt32(8324)],
                            reserved2 = new uint[ResourceReader.ReadInt32(8328)]
                        };

                        string userName = model.UserName;
                        // Name bytes are widened into the ushort array one element per byte, as in
                        // the DStation branch.
                        byte[] strName = Encoding.UTF8.GetBytes(s: userName);

                        Array.Copy(
                            sourceArray: strName,
                            sourceIndex: 0,
                            destinationArray: locuser.name,
                            destinationIndex: 0,
                            length: strName.Length);

                        string password = model.FingerPassword;
                        byte[] strPass = Encoding.UTF8.GetBytes(s: password);

                        // The password copy follows the same per-byte widening. An encoded length
                        // above the array length throws.
                        Array.Copy(
                            sourceArray: strPass,
                            sourceIndex: 0,
                            destinationArray: locuser.password,
                            destinationIndex: 0,
                            length: strPass.Length);

                        locuser.ID = model.CodeMelliId;

                        // Set User data
                        var startTime = new DateTime(
                            year: ResourceReader.ReadInt32(8348),
                            month: ResourceReader.ReadInt32(8352),
                            day: ResourceReader.ReadInt32(8356),
                            hour: ResourceReader.ReadInt32(8360),
                            minute: ResourceReader.ReadInt32(8364),
                            second: ResourceReader.ReadInt32(8368));

                        var expiryTime = new DateTime(
                            year: ResourceReader.ReadInt32(8372),
                            month: ResourceReader.ReadInt32(8376),
                            day: ResourceReader.ReadInt32(8380),
                            hour: ResourceReader.ReadInt32(8384),
                            minute: ResourceReader.ReadInt32(8388),
                            second: ResourceReader.ReadInt32(8392));

                        // The validity window uses the shared units of 100 microseconds since
                        // 2000-01-01.
                        locuser.startDateTime = (uint)((startTime.Ticks - new DateTime(year: 2000, month: 1, day: 1).Ticks) / 1000);
                        locuser.expireDateTime = (uint)((expiryTime.Ticks - new DateTime(year: 2000, month: 1, day: 1).Ticks) / 1000);
                        locuser.ID = model.CodeMelliId;

                        // Admin gives level 1 and security 3, and other users give 0 and 4.
                        locuser.adminLevel = (byte)(model.PrivilegeEnumeration == PrivilegeEnumeration.Admin ? 1 : 0);
                        locuser.securityLevel = locuser.adminLevel == 0
                                                        ? (ushort)4
                                                        : (ushort)3;

                        locuser.bypassCard = 0x0;

                        locuser.authMode = (ushort)this.ConvertToVerifyMethod(
                            clockVerifyMode: (ClockVerifyModeEnumeration)model.ClockVerifyMode);
                        // The card number is converted the same way, with the decimal digits
                        // reread as hex.
                        var cardIdHex = Convert.ToUInt32(value: model.CardPassword);
                        locuser.cardID = int.Parse(
                                                    s: cardIdHex.ToString(),
                                                    style: NumberStyles.HexNumber);

                        locuser.customID = 0;
                        locuser.accessGroupMask = 0x0;

                        // The block is allocated after every managed copy, so a throwing copy
                        // above leaves no block behind.
                        IntPtr hUserData = Marshal.AllocHGlobal(cb: Marshal.SizeOf(t: typeof(BSSDK.XSUserHdr)));
                        Marshal.StructureToPtr(structure: locuser, ptr: hUserData, fDeleteOld: false);

                        // Only the device handle and the header go to BS_EnrollUserXStation.
                        int ret = BSSDK.BS_EnrollUserXStation(
                                                   this.deviceHandle,
                                                   hUserData);

                        Marshal.FreeHGlobal(hglobal: hUserData);

                        if (ret != 0)
                        {
                            throw new InputParameterValidationException(
                                value: OperationResultStatus.FailedDeviceOperation,
                                propertyName: string.Empty);
                        }
                    }

                    break;

                // BioStation 2 handles fingerprints the way DStation does but sends no face
                // buffer.
                case DeviceTypeSDK1.BioStation2:
                    {
                        // Info: BS2UserHeader
                        var locuser = new BSSDK.BS2UserHdr
                        {
                            name = new ushort[ResourceReader.ReadInt32(8464)],
                            department = new ushort[ResourceReader.ReadInt32(8468)],
                            password = new ushort[ResourceReader.ReadInt32(8472)],
                            duress = new byte[ResourceReader.ReadInt32(8476)],
                            reserved = new byte[ResourceReader.ReadInt32(8480)],
                            fingerType = new byte[ResourceReader.ReadInt32(8484)],
                            reserved1 = new byte[ResourceReader.ReadInt32(8488)],
                            fingerChecksum = new uint[ResourceReader.ReadInt32(8492)],
                            faceChecksum = new uint[ResourceReader.ReadInt32(8496)],
                            reserved2 = new uint[ResourceReader.ReadInt32(8500)],

                            disabled = Convert.ToByte(value: false),

                            numOfFinger = (ushort)model.DeviceFingerprints.Count
                        };

                        if (locuser.numOfFinger > 0)
                        {
                            // Checksums are again cut to 16 bits, with at most two stored.
                            locuser.fingerChecksum[0] =
                                (ushort)model.DeviceFingerprints[0].Checksum;
                        }

                        if (locuser.numOfFinger > 1)
                        {
                            locuser.fingerChecksum[1] =
                                (ushort)model.DeviceFingerprints[1].Checksum;
                        }

                        // Set user data
                        locuser.ID = model.CodeMelliId;

                        locuser.adminLevel = (byte)(model.PrivilegeEnumeration == PrivilegeEnumeration.Admin ? 1 : 0);
                        locuser.securityLevel = locuser.adminLevel == 0
                                                        ? (ushort)4
                                                        : (ushort)3;

                        locuser.bypassCard = (byte)0x0;

                        var startTime = new DateTime(
                            year: ResourceReader.ReadInt32(8548),
                            month: ResourceReader.ReadInt32(8552),
                            day: ResourceReader.ReadInt32(8556),
                            hour: ResourceReader.ReadInt32(8560),
                            minute: ResourceReader.ReadInt32(8564),
                            second: ResourceReader.ReadInt32(8568));

                        var expiryTime = new DateTime(
                            year: ResourceReader.ReadInt32(8572),
                            month: ResourceReader.ReadInt32(8576),
                            day: ResourceReader.ReadInt32(8580),
                            hour: ResourceReader.ReadInt32(8584),
                            minute: ResourceReader.ReadInt32(8588),
                            second: ResourceReader.ReadInt32(8592));

                        // Start and expiry use the same units and base as the other branches.
                        locuser.startDateTime = (uint)((startTime.Ticks - new DateTime(year: 2000, month: 1, day: 1).Ticks) / 1000);
                        locuser.expireDateTime = (uint)((expiryTime.Ticks - new DateTime(year: 2000, month: 1, day: 1).Ticks) / 1000);

                        locuser.duress[0] = (byte)0;
                        locuser.duress[1] = (byte)0;

                        locuser.authMode = (ushort)this.ConvertToVerifyMethod(
                            clockVerifyMode: (ClockVerifyModeEnumeration)model.ClockVerifyMode);


                        // The card number's decimal digits are read as hex here as well.
                        var cardIdHex = Convert.ToUInt32(value: model.CardPassword);
                        locuser.cardID = int.Parse(
                                                    s: cardIdHex.ToString(),
                                                    style: NumberStyles.HexNumber);
                        locuser.customID = 0;

                        locuser.accessGroupMask = 0x0;

                        var fpNumber = model.DeviceFingerprints.Count;

                        // bArr2 follows the same rule as the other finger buffers: it keeps its
                        // fixed zeroed size unless exactly two templates are concatenated.
                        byte[] bArr2 = new byte[ResourceReader.ReadInt32(8656)];

                        if (fpNumber == 1)
                        {
                            var byteArr1 = model.DeviceFingerprints[0].TemplateData;
                            Array.Copy(
                                sourceArray: byteArr1,
                                sourceIndex: 0,
                                destinationArray: bArr2,
                                destinationIndex: 0,
                                length: byteArr1.Length);
                        }
                        else if (fpNumber == 2)
                        {
                            var byteArr1 = model.DeviceFingerprints[0].TemplateData;
                            var byteArr2 = model.DeviceFingerprints[1].TemplateData;
                            bArr2 = System.Linq.Enumerable.ToArray(source: System.Linq.Enumerable.Concat(first: byteArr1, second: byteArr2));
                        }

                        // Marshal Data To Unmanaged Memory
                        IntPtr hUserData = Marshal.AllocHGlobal(cb: Marshal.SizeOf(t: typeof(BSSDK.BS2UserHdr)));
                        // The header block is allocated after the template buffer is ready and is
                        // freed right after BS_EnrollUserBioStation2 returns.
                        Marshal.StructureToPtr(structure: locuser, ptr: hUserData, fDeleteOld: false);

                        int ret = BSSDK.BS_EnrollUserBioStation2(
                                            this.deviceHandle,
                                            hUserData,
                                            bArr2);

                        Marshal.FreeHGlobal(hglobal: hUserData);

                        if (ret != 0)
                        {
                            throw new InputParameterValidationException(
                                value: OperationResultStatus.FailedDeviceOperation,
                                propertyName: string.Empty);
                        }
                    }

                    break;

                // FaceStation splits on firmware. Versions at or above a resource-defined
                // threshold use the extended header with separate still-cut and template buffers,
                // and older ones use a template header read from the face item itself.
                case DeviceTypeSDK1.FaceStation:
                    // GetFirmwareVersion's result is compared with a single-precision value read
                    // from the resource table.
                    if (this.GetFirmwareVersion(this.deviceHandle) >= ResourceReader.ReadSingle(8696))
                    {
                        // Info: FSUserHdrEx
                        IntPtr hUserData = Marshal.AllocHGlobal(cb: Marshal.SizeOf(t: typeof(BSSDK.FSUserHdrEx)));

                        // pFaceData, pTemplate and faceTemplateData are zero-filled work buffers
                        // with resource lengths. The loops below fill pFaceData from pFace and
                        // pTemplate from faceTemplateData.
                        byte[] pFaceData = new byte[ResourceReader.ReadInt32(8700)];

                        byte[] pTemplate = new byte[ResourceReader.ReadInt32(8704)];

                        byte[] faceTemplateData = new byte[ResourceReader.ReadInt32(8708)];

                        // bufferUser has exactly the marshaled size of the extended header.
                        int szUser = Marshal.SizeOf(t: typeof(BSSDK.FSUserHdrEx));

                        byte[] bufferUser = new byte[szUser];

                        // Reads the fresh unmanaged block into bufferUser, clears it from a
                        // resource index and writes it back, so the structure is built from
                        // cleared bytes. AllocHGlobal alone does not zero the memory it returns.
                        Marshal.Copy(
                            source: hUserData,
                            destination: bufferUser,
                            startIndex: ResourceReader.ReadInt32(8712),
                            length: szUser);

                        Array.Clear(
                            array: bufferUser,
                            index: ResourceReader.ReadInt32(8716),
                            length: szUser);

                        Marshal.Copy(
                            source: bufferUser,
                            startIndex: ResourceReader.ReadInt32(8720),
                            destination: hUserData,
                            length: szUser);

                        // The cleared block becomes csharpStruct, which supplies every field and
                        // array that the code below writes into.
                        var csharpStruct = (BSSDK.FSUserHdrEx)Marshal.PtrToStructure(
                                                                   ptr: hUserData,
                                                                   structureType: typeof(BSSDK.FSUserHdrEx));

                        // Admin gives 1 and security 3, and others give 0 and 4; adminLevel is a
                        // ushort in this header.
                        csharpStruct.ID = model.CodeMelliId;
                        csharpStruct.adminLevel = (ushort)(model.PrivilegeEnumeration == PrivilegeEnumeration.Admin ? 1 : 0);
                        csharpStruct.securityLevel = csharpStruct.adminLevel == 0
                                                        ? (ushort)4
                                                        : (ushort)3;
                        csharpStruct.bypassCard = (byte)0x0;

                        var startTime = new DateTime(
                            year: ResourceReader.ReadInt32(8740),
                            month: ResourceReader.ReadInt32(8744),
                            day: ResourceReader.ReadInt32(8748),
                            hour: ResourceReader.ReadInt32(8752),
                            minute: ResourceReader.ReadInt32(8756),
                            second: ResourceReader.ReadInt32(8760));

                        var expiryTime = new DateTime(
                            year: ResourceReader.ReadInt32(8764),
                            month: ResourceReader.ReadInt32(8768),
                            day: ResourceReader.ReadInt32(8772),
                            hour: ResourceReader.ReadInt32(8776),
                            minute: ResourceReader.ReadInt32(8780),
                            second: ResourceReader.ReadInt32(8784));

                        // year2000 is computed once here. The values stored are the same
                        // 100-microsecond counts as in the other branches.
                        var year2000 = new DateTime(year: 2000, month: 1, day: 1);
                        csharpStruct.startDateTime = (uint)((startTime.Ticks - year2000.Ticks) / 1000);
                        csharpStruct.expireDateTime = (uint)((expiryTime.Ticks - year2000.Ticks) / 1000);
                        // authMode is the ConvertToVerifyMethod result cast to ushort.
                        csharpStruct.authMode = (ushort)this.ConvertToVerifyMethod(
                            clockVerifyMode: (ClockVerifyModeEnumeration)model.ClockVerifyMode);


                        // The card number's decimal digits are read as hex, so 500 becomes 1280.
                        var cardIdHex = Convert.ToUInt32(value: model.CardPassword);
                        csharpStruct.cardID = int.Parse(
                                                    s: cardIdHex.ToString(),
                                                    style: NumberStyles.HexNumber);
                        csharpStruct.customID = 0;

                        string strName = model.UserName;
                        byte[] bArrName = Encoding.UTF8.GetBytes(s: strName);
                        // The UTF-8 name bytes are copied into the struct's name array, whose
                        // length bounds the copy.
                        Array.Copy(sourceArray: bArrName, sourceIndex: 0, destinationArray: csharpStruct.name, destinationIndex: 0, length: bArrName.Length);

                        string strPassword = model.FingerPassword;
                        // Encoding.ASCII turns each non-ASCII character into '?', so "pässwort" is
                        // hashed as "p?sswort".
                        byte[] bArrPassword = Encoding.ASCII.GetBytes(s: strPassword);
                        byte[] passwordHash = new byte[ResourceReader.ReadInt32(8836)];
                        // BS_EncryptSHA256 writes the digest of the ASCII bytes into passwordHash.
                        // The whole hash buffer, not the plain password, is stored in the header.
                        BSSDK.BS_EncryptSHA256(bArrPassword, bArrPassword.Length, passwordHash);
                        Array.Copy(sourceArray: passwordHash, sourceIndex: 0, destinationArray: csharpStruct.password, destinationIndex: 0, length: passwordHash.Length);

                        csharpStruct.accessGroupMask = 0x0;

                        // hFaceData is a second block of the extended header's size. It is used
                        // only to reread bytes of bufferFace as an FSUserHdrEx.
                        IntPtr hFaceData = Marshal.AllocHGlobal(cb: Marshal.SizeOf(t: typeof(BSSDK.FSUserHdrEx)));
                        // bufferFace stays all zero when asAddOperation is false.
                        byte[] bufferFace = new byte[ResourceReader.ReadInt32(8852)];

                        // Supporting face template data to be registered with the template data.
                        if (asAddOperation)
                        {
                            // On add, a resource-defined slice of a face item's template is copied
                            // into bufferFace. The item index, the offsets and the length all come
                            // from resource entries.
                            Array.Copy(
                                sourceArray: model.DeviceFaceItems[ResourceReader.ReadInt32(8856)].TemplateData,
                                sourceIndex: ResourceReader.ReadInt32(8860),
                                destinationArray: bufferFace,
                                destinationIndex: ResourceReader.ReadInt32(8864),
                                length: ResourceReader.ReadInt32(8868));
                        }

                        // Copies bufferFace, starting at a resource index, into hFaceData for the
                        // header's full size. bufferFace must hold that many bytes past the start
                        // index, or Marshal.Copy throws.
                        Marshal.Copy(
                            source: bufferFace,
                            startIndex: ResourceReader.ReadInt32(8872),
                            destination: hFaceData,
                            length: Marshal.SizeOf(t: typeof(BSSDK.FSUserHdrEx)));

                        // The face bytes read back as a header supply the face fields below. When
                        // asAddOperation is false they are all zero, so numOfFaceType is 0 and the
                        // still-cut loop does not run.
                        BSSDK.FSUserHdrEx temp_struct = (BSSDK.FSUserHdrEx)Marshal.PtrToStructure(
                                                                      ptr: hFaceData,
                                                                      structureType: typeof(BSSDK.FSUserHdrEx));

                        // Only the face-related fields are taken from temp_struct; the user fields
                        // set above stay as they are.
                        csharpStruct.faceChecksum = temp_struct.faceChecksum;
                        csharpStruct.faceStillcutLen = temp_struct.faceStillcutLen;
                        csharpStruct.faceUpdatedIndex = temp_struct.faceUpdatedIndex;
                        csharpStruct.numOfFace = temp_struct.numOfFace;
                        csharpStruct.numOfUpdatedFace = temp_struct.numOfUpdatedFace;
                        csharpStruct.numOfFaceType = temp_struct.numOfFaceType;
                        csharpStruct.faceLen = temp_struct.faceLen;

                        // pFace holds the model's face image when one is given. A null
                        // FaceImageBuffer leaves it zeroed, and an image longer than pFace makes
                        // Array.Copy throw.
                        byte[] pFace = new byte[ResourceReader.ReadInt32(8876)];

                        if (model.FaceImageBuffer != null)
                        {
                            Array.Copy(
                                sourceArray: model.FaceImageBuffer,
                                sourceIndex: 0,
                                destinationArray: pFace,
                                destinationIndex: 0,
                                length: model.FaceImageBuffer.Length);
                        }

                        if (asAddOperation)
                        {
                            // On add, a second resource-defined slice of a face template fills
                            // faceTemplateData, which the template loop below reads from.
                            Array.Copy(
                                sourceArray: model.DeviceFaceItems[ResourceReader.ReadInt32(8888)].TemplateData,
                                sourceIndex: ResourceReader.ReadInt32(8892),
                                destinationArray: faceTemplateData,
                                destinationIndex: ResourceReader.ReadInt32(8896),
                                length: ResourceReader.ReadInt32(8900));
                        }

                        // Packs still-cut images back to back in pFaceData. For each even index
                        // below numOfFaceType, faceStillcutLen[ii] bytes are copied from the same
                        // resource offset in pFace to nAddr. With lengths of 100 at index 0 and 50
                        // at index 2, they land at 0..99 and 100..149.
                        int nAddr = 0;
                        for (int ii = 0; ii < temp_struct.numOfFaceType; ii += 2)
                        {
                            if (csharpStruct.faceStillcutLen[ii] > 0)
                            {
                                Array.Copy(
                                    sourceArray: pFace,
                                    sourceIndex: ResourceReader.ReadInt32(8920),
                                    destinationArray: pFaceData,
                                    destinationIndex: nAddr,
                                    length: csharpStruct.faceStillcutLen[ii]);
                            }

                            // nAddr advances by every length, and a zero length adds nothing, so
                            // each image starts right after the previous copied one.
                            nAddr += csharpStruct.faceStillcutLen[ii];
                        }

                        // Packs face templates: faceLen[ii] bytes move from faceTemplateData at
                        // nTempAddr to pTemplate at dwAddr, and both cursors advance together.
                        // Starting at offset N with lengths 200 and 300, pTemplate gets bytes
                        // N..N+199 at 0..199 and N+200..N+499 at 200..499. The loop bound is a
                        // resource value, not numOfFaceType.
                        int nTempAddr = ResourceReader.ReadInt32(8928);
                        int dwAddr = 0;
                        for (int ii = 0; ii < ResourceReader.ReadInt32(8940); ii += 2)
                        {
                            Array.Copy(
                                sourceArray: faceTemplateData,
                                sourceIndex: nTempAddr,
                                destinationArray: pTemplate,
                                destinationIndex: dwAddr,
                                length: csharpStruct.faceLen[ii]);

                            dwAddr += csharpStruct.faceLen[ii];
                            nTempAddr += csharpStruct.faceLen[ii];
                        }
                        // csharpStruct is written into hUserData only now, after all face fields
                        // are merged, so the device reads the final header.
                        Marshal.StructureToPtr(structure: csharpStruct, ptr: hUserData, fDeleteOld: false);

                        // The call takes the header plus the packed still-cut and template
                        // buffers.
                        int ret = BSSDK.BS_EnrollFaceUserEx(
                                            this.deviceHandle,
                                            hUserData,
                                            pFaceData,
                                            pTemplate);

                        // Both unmanaged blocks are released before ret is checked.
                        Marshal.FreeHGlobal(hglobal: hUserData);
                        Marshal.FreeHGlobal(hglobal: hFaceData);

                        if (ret != 0)
                        {
                            throw new InputParameterValidationException(
                                value: OperationResultStatus.FailedDeviceOperation,
                                propertyName: string.Empty);
                        }
                    }
                    else
                    {
                        // Info: FSUserTemplateHdr
                        BSSDK.FSUserTemplateHdr fsUserTemplateHdr = new BSSDK.FSUserTemplateHdr
                        {
                            faceLen = new ushort[ResourceReader.ReadInt32(8976)],
                            faceTemp = new byte[ResourceReader.ReadInt32(8980)]
                        };
                        // With no face items, fsUserTemplateHdr keeps zeroed values. numOfFace is then
                        // 0, and imageBuffer keeps whatever a previous call left in it.
                        if (CollectionHelper.IsCollectionNotNullOrEmpty(enumerable: model.DeviceFaceItems))
                        {
                            // Pins the first face template so its address stays fixed while
                            // PtrToStructure reads the template header from its leading bytes. The
                            // handle is freed right after the read.
                            GCHandle handle = GCHandle.Alloc(
                                 value: model.DeviceFaceItems[0].TemplateData,
                                 type: GCHandleType.Pinned);
                            // The instance field imageBuffer keeps the whole first template; the
                            // checksum loop and BS_EnrollFaceUser both read from it.
                            this.imageBuffer = model.DeviceFaceItems[0].TemplateData;

                            fsUserTemplateHdr = (BSSDK.FSUserTemplateHdr)Marshal.PtrToStructure(
                                                                           ptr: handle.AddrOfPinnedObject(),
                                                                           structureType: typeof(BSSDK.FSUserTemplateHdr));
                            handle.Free();
                        }

                        // faceLen and faceTemp are sized from the same resource entries as the
                        // template header's arrays. The face counts come from that header and are
                        // zero when there were no face items.
                        var locuser = new BSSDK.FSUserHdr
                        {
                            name = new ushort[ResourceReader.ReadInt32(8964)],
                            department = new ushort[ResourceReader.ReadInt32(8968)],
                            password = new ushort[ResourceReader.ReadInt32(8972)],
                            faceLen = new ushort[ResourceReader.ReadInt32(8976)],
                            faceTemp = new byte[ResourceReader.ReadInt32(8980)],
                            faceChecksum = new uint[ResourceReader.ReadInt32(8984)],

                            disabled = Convert.ToByte(value: false),
                            numOfFace = fsUserTemplateHdr.numOfFace,
                            numOfUpdatedFace = fsUserTemplateHdr.numOfUpdatedFace
                        };

                        // Copies face lengths at even indices only, so odd entries stay zero.
                        for (int idx = 0; idx < ResourceReader.ReadInt32(9000); idx += 2)
                        {
                            locuser.faceLen[idx] = fsUserTemplateHdr.faceLen[idx];
                        }

                        // Checksums each face: for each even index with a positive length, that
                        // many bytes are summed from imageBuffer starting at faceAddress.
                        // faceAddress starts at 0 and grows only by positive lengths. With
                        // faceLen[0] = 3 over bytes 1, 2 and 3 the checksum is 6, and faceLen[2] =
                        // 2 then reads bytes 3 and 4.
                        int faceAddress = 0;

                        for (int i = 0; i < ResourceReader.ReadInt32(9032); i += 2)
                        {
                            int nFaceLen = fsUserTemplateHdr.faceLen[i];
                            if (nFaceLen > 0)
                            {
                                byte[] faceData = new byte[nFaceLen];

                                Array.Copy(
                                    sourceArray: this.imageBuffer,
                                    sourceIndex: faceAddress,
                                    destinationArray: faceData,
                                    destinationIndex: 0,
                                    length: nFaceLen);

                                // Each byte is added into a uint slot, so it contributes a value
                                // from 0 to 255.
                                for (int k = 0; k < fsUserTemplateHdr.faceLen[i]; k++)
                                {
                                    locuser.faceChecksum[i] += faceData[k];
                                }

                                faceAddress += nFaceLen;
                            }
                        }
                        // faceTemp is copied from the template header for a resource-defined
                        // length, which both arrays must be able to hold.
                        Array.Copy(
                            sourceArray: fsUserTemplateHdr.faceTemp,
                            sourceIndex: 0,
                            destinationArray: locuser.faceTemp,
                            destinationIndex: 0,
                            length: ResourceReader.ReadInt32(9044));

                        string name = model.UserName;

                        // Name bytes are widened one per ushort element, so the byte count and the
                        // element count match.
                        byte[] strName = Encoding.UTF8.GetBytes(
                                                   s: name);

                        Array.Copy(
                            sourceArray: strName,
                            sourceIndex: 0,
                            destinationArray: locuser.name,
                            destinationIndex: 0,
                            length: strName.Length);

                        string password = model.FingerPassword;
                        byte[] strPass = Encoding.UTF8.GetBytes(
                                                   s: password);

                        // The password bytes are widened the same way. An encoded length above the
                        // array length throws.
                        Array.Copy(
                            sourceArray: strPass,
                            sourceIndex: 0,
                            destinationArray: locuser.password,
                            destinationIndex: 0,
                            length: strPass.Length);

                        locuser.ID = model.CodeMelliId;

                        // Admin gives level 1 with security 3, and others give level 0 with
                        // security 4.
                        locuser.adminLevel = (ushort)(model.PrivilegeEnumeration == PrivilegeEnumeration.Admin ? 1 : 0);
                        locuser.securityLevel = locuser.adminLevel == 0
                                                        ? (ushort)4
                                                        : (ushort)3;

                        locuser.bypassCard = (byte)0x0;

                        var startTime = new DateTime(
                            year: ResourceReader.ReadInt32(9080),
                            month: ResourceReader.ReadInt32(9084),
                            day: ResourceReader.ReadInt32(9088),
                            hour: ResourceReader.ReadInt32(9092),
                            minute: ResourceReader.ReadInt32(9096),
                            second: ResourceReader.ReadInt32(9100));

                        var expiryTime = new DateTime(
                            year: ResourceReader.ReadInt32(9104),
                            month: ResourceReader.ReadInt32(9108),
                            day: ResourceReader.ReadInt32(9112),
                            hour: ResourceReader.ReadInt32(9116),
                            minute: ResourceReader.ReadInt32(9120),
                            second: ResourceReader.ReadInt32(9124));

                        // Start and expiry use the shared uint count of 100-microsecond steps
                        // since 2000-01-01.
                        locuser.startDateTime = (uint)((startTime.Ticks - new DateTime(year: 2000, month: 1, day: 1).Ticks) / 1000);
                        locuser.expireDateTime = (uint)((expiryTime.Ticks - new DateTime(year: 2000, month: 1, day: 1).Ticks) / 1000);

                        locuser.authMode = (ushort)this.ConvertToVerifyMethod(
                            clockVerifyMode: (ClockVerifyModeEnumeration)model.ClockVerifyMode);


                        // The card number's decimal digits are reread as hex, as in every branch.
                        var cardIdHex = Convert.ToUInt32(value: model.CardPassword);
                        locuser.cardID = int.Parse(
                                                    s: cardIdHex.ToString(),
                                                    style: NumberStyles.HexNumber);
                        locuser.customID = 0;

                        locuser.accessGroupMask = 0x0;

                        // The header block is allocated after all the managed work above and freed
                        // right after BS_EnrollFaceUser returns.
                        IntPtr hUserData = Marshal.AllocHGlobal(cb: Marshal.SizeOf(t: typeof(BSSDK.FSUserHdr)));
                        Marshal.StructureToPtr(structure: locuser, ptr: hUserData, fDeleteOld: false);

                        // The device receives the header and the whole imageBuffer array.
                        int ret = BSSDK.BS_EnrollFaceUser(
                                            this.deviceHandle,
                                            hUserData,
                                            this.imageBuffer);

                        Marshal.FreeHGlobal(hglobal: hUserData);

                        if (ret != 0)
                        {
                            throw new InputParameterValidationException(
                                value: OperationResultStatus.FailedDeviceOperation,
                                propertyName: string.Empty);
                        }
                    }

                    break;
            }

            // Reached after a successful branch, or for a device type with no case. Each failure
            // above throws instead.
            return true;
        }
    }
}
