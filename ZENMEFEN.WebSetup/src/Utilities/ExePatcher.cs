/*
 * Writes licensing and identity data into a copy of a program file and reads it back, by finding a
 * fixed UTF-16 marker in the file's raw bytes and overwriting a fixed-size region that starts at
 * it. Each Patch method builds one text payload: the marker, then two- or three-digit length
 * fields, then the values themselves. It pads that payload with '-' to StandardPwBufferSize
 * characters and passes it to ReplaceBytes, which returns a patched copy, or null when the marker
 * is absent. Each ReadDataFrom method runs the same marker search, walks the same layout with a
 * running byte index and rebuilds the matching info object. Because every payload begins with the
 * marker, a patched file can be found and read by the same code, so the writer and reader for one
 * program type must always change together.
 */
using MD.PersianDateTime;
using ZENMEFEN.WebSetup.Definitions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Globalization;

namespace ZENMEFEN.WebSetup.Utilities
{
    /// <summary>
    /// All members are static and the class keeps no instance state. The only outside state it
    /// reads is SetupParameters, used by the self-service writer.
    /// </summary>
    public static class ExePatcher
    {
        /// <summary>
        /// Search key for the placeholder region. It is encoded by GetBytes with a count equal to
        /// its own length, so no padding is added and the search bytes are exactly its characters
        /// at two bytes each.
        /// </summary>
        private const string StandardPwPattern = "JG9GJ7EI5CQ3KZ4PR8";
        /// <summary>
        /// The marker followed by the same '-' fill character that GetBytes pads payloads with.
        /// </summary>
        public static string StandardPwPatternFull =    "JG9GJ7EI5CQ3KZ4PR8------------------------------------------------------------------------------------------------------------------------";
        /// <summary>
        /// Measured in characters, not bytes. Every payload is padded to this width, which is 276
        /// bytes once encoded, and that many bytes of the file are overwritten starting at the
        /// marker. A payload longer than this gives PadLeft in GetBytes a negative width, and it
        /// throws.
        /// </summary>
        private const int StandardPwBufferSize = 138;

        /// <summary>
        /// Layout after the marker: a 3-digit name length, then 2-digit lengths for customer
        /// number, serial, software type and valid application. Then come the name, customer
        /// number, serial, software type, the date with no length field, and valid application,
        /// with no separators. Returns false and writes nothing when the marker is not found.
        /// </summary>
        public static bool PatchObriliaShortMessageFileFullInfo(string sourceFilePath, string destinationFilePath,
                                                      ObriliaShortMessageServiceProgramInfo shortMessageInfo)
        {
            // The whole file is read into memory; the source is only read, never modified.
            byte[] sourceExeFileBytes = File.ReadAllBytes(sourceFilePath);
            // Search bytes are the marker alone, so the payload below, which starts with the same
            // marker, overwrites it with identical bytes.
            byte[] searchBytes = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            // The shift keeps one character per input character, so the length written next is
            // also the plain name's length.
            string encryptCustomerName = EncryptCustomerName(shortMessageInfo.CustomerName);
            // Example: a 12-character name gives "012". The reader always takes 6 bytes for this
            // field, so a name longer than 999 characters would push every later field out of
            // place.
            string customerNameByteCount = encryptCustomerName.Length.ToString().PadLeft(3, '0');
            // GetDigitCount gives the number of decimal characters as two digits, for example 57
            // gives "02" and 1203 gives "04".
            string customerNumberByteCount = GetDigitCount(shortMessageInfo.CustomerNumber);
            string serialNumberByteCount = GetDigitCount(shortMessageInfo.SerialNumber);
            string softwareTypeByteCount = GetDigitCount((int)shortMessageInfo.SoftwareType);
            string validApplicationCount = GetDigitCount((int)shortMessageInfo.ValidApplication);

            // The date has no length field. The reader always takes 8 characters for it, so the
            // integer from ToShortDateInt must have exactly eight digits for the fields after it
            // to line up.
            string patchStringSecondPart = encryptCustomerName +
                                           shortMessageInfo.CustomerNumber.ToString() +
                                           shortMessageInfo.SerialNumber.ToString() +
                                           ((int)shortMessageInfo.SoftwareType) +
                                           (new PersianDateTime(shortMessageInfo.CodingDate).ToShortDateInt()) +
                                           ((int)shortMessageInfo.ValidApplication);

            // Trace: name "Ali", customer 57, serial 1203, type 2 and application 3 give the
            // header "003" "02" "04" "01" "01". After it come the shifted name, "57", "1203", "2",
            // the eight date digits and "3", then '-' fill up to 138 characters.
            byte[] replaceBytes = GetBytes(StandardPwPattern + customerNameByteCount + customerNumberByteCount +
                                           serialNumberByteCount + softwareTypeByteCount + validApplicationCount +
                                           patchStringSecondPart, StandardPwBufferSize);

            // Null means the marker was not found anywhere in the file.
            byte[] outputBytes = ReplaceBytes(sourceExeFileBytes, searchBytes, replaceBytes);

            if (outputBytes == null)
            {
                return false;
            }

            // The destination is written only after a successful replacement.
            File.WriteAllBytes(destinationFilePath, outputBytes);

            return true;
        }

        /// <summary>
        /// Reverses the short-message layout. Returns null when there is no marker. With several
        /// markers, each one gets a fresh object and the last one is returned. A length field that
        /// is not a number, such as the '-' fill of an unpatched placeholder, makes Convert.ToInt32
        /// throw out of this method, because there is no try/catch here.
        /// </summary>
        public static ObriliaShortMessageServiceProgramInfo ReadDataFromPatchedObriliaShortMessageFileFullInfo(
            string sourceFilePath)
        {
            ObriliaShortMessageServiceProgramInfo shortMessageInfo = null;

            // Reads the file the Patch method wrote, or any file that contains the marker.
            byte[] sourceBytes = File.ReadAllBytes(sourceFilePath);
            byte[] pattern = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            // Offsets are non-overlapping byte positions and are not forced to be even.
            foreach (var startSearchIndex in SearchBytePattern(pattern, sourceBytes))
            {
                // A new object per match means nothing from an earlier match carries over to a
                // later one.
                shortMessageInfo = new ObriliaShortMessageServiceProgramInfo();

                // The header starts right after the marker. The 3-character name length takes 6
                // bytes and each 2-character length takes 4, giving byte offsets 0, 6, 10, 14 and
                // 18.
                int customerNameByteCount = Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length).Take(6).ToArray()));
                int customerNumberByteCount = Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 6).Take(4).ToArray()));
                int serialNumberByteCount = Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 10).Take(4).ToArray()));
                int softwareTypeByteCount = Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 14).Take(4).ToArray()));
                int validApplicationByteCount = Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 18).Take(4).ToArray()));

                // The header is 6 + 4 × 4 = 22 bytes. From here on, getStringIndex moves forward
                // by each field's byte size, so each read depends on every length read before it.
                int getStringIndex = startSearchIndex + pattern.Length + 22;

                // The length fields count characters, hence the factor of 2 to get bytes.
                shortMessageInfo.CustomerName =
                    GetString(sourceBytes.Skip(getStringIndex).Take(customerNameByteCount * 2).ToArray());
                // Decrypting relies on the whole name field being read from its first character,
                // because the shift depends on each character's position.
                shortMessageInfo.CustomerName = DecryptCustomerName(shortMessageInfo.CustomerName);


                // Advances by the stored length even when the name decodes to unreadable text, so
                // the later fields stay aligned.
                getStringIndex += customerNameByteCount * 2;

                // A number that does not parse becomes 0 instead of failing the whole read.
                shortMessageInfo.CustomerNumber =
                    int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(customerNumberByteCount * 2).ToArray()),
                                  out int customerNumber)
                        ? customerNumber
                        : 0;


                // The index always advances by the declared length, whether or not the parse
                // succeeded.
                getStringIndex += customerNumberByteCount * 2;

                shortMessageInfo.SerialNumber =
                    int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(serialNumberByteCount * 2).ToArray()),
                                  out int serialNumber)
                        ? serialNumber
                        : 0;

                getStringIndex += serialNumberByteCount * 2;

                // When the text does not parse or is not a defined value of the checked enum,
                // SoftwareType keeps the default of the new object.
                if (int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(softwareTypeByteCount*2).ToArray()),
                                 out int softwareTypeEnum)
                    && Enum.IsDefined(typeof (SoftwareTypeEnumeration), softwareTypeEnum))
                {
                    shortMessageInfo.SoftwareType = (ShortMessageSoftwareTypeEnumeration)softwareTypeEnum;
                }

                // Moves past the software type field even when it was rejected.
                getStringIndex += softwareTypeByteCount * 2;

                // The date is a fixed 16 bytes, that is 8 characters. A value that fails either
                // parse leaves CodingDate at its default.
                if (
                    int.TryParse(
                        GetString(sourceBytes.Skip(getStringIndex).Take(16).ToArray()),
                        out int shortDateInt) && PersianDateTime.TryParse(shortDateInt, out PersianDateTime enDate))
                {
                    shortMessageInfo.CodingDate = enDate.ToDateTime();
                }

                // Advances by the fixed date width, matching the writer's eight-digit date.
                getStringIndex += 16;

                // Any number that parses is cast to the enum without a defined-value check. Text
                // that does not parse gives 0.
                shortMessageInfo.ValidApplication =
                    (ObriliaApplicationEnumeration)(
                        int.TryParse(
                            GetString(sourceBytes.Skip(getStringIndex).Take(validApplicationByteCount * 2).ToArray()),
                            out int obriliaApplication)
                            ? obriliaApplication
                            : 0);

                getStringIndex += validApplicationByteCount * 2;
            }

            return shortMessageInfo;
        }

        /// <summary>
        /// Self-service layout: a 3-digit name length, then 2-digit lengths for customer number,
        /// serial, software type, lock type, restaurant count, options and software lock value. The
        /// values follow in that order, with the date and a one-character holding flag at fixed
        /// widths between lock type and restaurant count. A version digit and the employee count
        /// come last.
        /// </summary>
        public static bool PatchSelfServiceFileFullInfo(string sourceFilePath, string destinationFilePath,
                                                     SelfServiceProgramInfo selfInfo)
        {
            // Same read, marker search and replacement flow as the short-message writer, with a
            // longer header.
            byte[] sourceExeFileBytes = File.ReadAllBytes(sourceFilePath);
            byte[] searchBytes = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            string encryptCustomerName = EncryptCustomerName(selfInfo.CustomerName);
            string customerNameByteCount = encryptCustomerName.Length.ToString().PadLeft(3, '0');
            string customerNumberByteCount = GetDigitCount(selfInfo.CustomerNumber);
            string serialNumberByteCount = GetDigitCount(selfInfo.SerialNumber);
            string softwareTypeByteCount = GetDigitCount((int)selfInfo.SoftwareType);
            // Enum values are written as their integer text, so each length is a digit count, for
            // example lock type 2 gives "01".
            string lockTypeByteCount = GetDigitCount((int)selfInfo.LockType);
            string restaurantCountByteCount = GetDigitCount(selfInfo.RestaurantCount);
            // SelfOptions is written as its short value, for example 37 gives "02".
            string selfOptionsByteCount = GetDigitCount((short)selfInfo.SelfOptions);
            // "00" means no lock value follows. It stays "00" for every lock type other than
            // Software.
            string softwareLockByteCount = "00";

            // This branch produces the lock value's length, and the branch below, under the same
            // conditions, produces the value itself. The two must stay in step, or the reader
            // takes the wrong number of characters and misreads everything after the lock value.
            if (selfInfo.LockType == LockTypeEnumeration.Software)
            {
                if (SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.SelfService)
                {
                    // A null SoftwareLockValue gives an empty length string, padded to "00".
                    // Concatenating null later adds nothing, so the length and the value still
                    // agree.
                    softwareLockByteCount = (selfInfo.SoftwareLockValue?.Length.ToString() ?? "").PadLeft(2, '0');
                }
                else
                {
                    // For other applications the value is derived by MakeActivationCode. Its
                    // inputs are a serial string that SetupHelper builds from
                    // SetupParameters.ApplicationSerialNumber, and this record's serial number.
                    string motherBoardSerialNumber = SetupHelper.GetDeviceSerialNumberForShow((uint)SetupParameters.ApplicationSerialNumber);
                    // MakeActivationCode returns an empty string for a zero result, which gives
                    // "00" here.
                    softwareLockByteCount = MakeActivationCode(motherBoardSerialNumber, selfInfo.SerialNumber.ToString()).Length.ToString().PadLeft(2, '0');
                } 
            }

            // Written as one character right after the lock value. The reader treats this
            // character as the number of employee-count characters that follow.
            int versionNo = 1;
            string customerNumber = selfInfo.CustomerNumber.ToString();
            string serialNumber = selfInfo.SerialNumber.ToString();
            string softwareType = ((int)selfInfo.SoftwareType).ToString();
            string lockType = ((int)selfInfo.LockType).ToString();
            // Must be eight digits, because the reader takes a fixed 16 bytes for the date.
            string codingDate = (new PersianDateTime(selfInfo.CodeingDate).ToShortDateInt()).ToString();
            // Fixed at one character, with no length field.
            string isHolding = selfInfo.IsHolding ? "1" : "0";
            string restaurantCount = selfInfo.RestaurantCount.ToString();
            string selfOptions = ((short)selfInfo.SelfOptions).ToString();
            // Stays empty unless the lock type is Software, which matches the "00" length above.
            string softwareLockValue = string.Empty;

            if (selfInfo.LockType == LockTypeEnumeration.Software)
            {
                if (SetupParameters.CurrentInstallingApplication == SupportedAppsEnumeration.SelfService)
                {
                    softwareLockValue = selfInfo.SoftwareLockValue;
                }
                else
                {
                    string motherBoardSerialNumber = SetupHelper.GetDeviceSerialNumberForShow((uint)SetupParameters.ApplicationSerialNumber);
                    // Uses the same inputs as the length computed above, so the value matches its
                    // written length.
                    softwareLockValue = MakeActivationCode(motherBoardSerialNumber, serialNumber);
                } 
            }

            // Written last, with no length field of its own; the reader relies on the preceding
            // version character instead.
            string employeeCount = selfInfo.EmployeeCount.ToString();

            // There are no separators, so only the header lengths and the fixed widths let the
            // reader split this string back into fields.
            string patchStringSecondPart = encryptCustomerName + customerNumber +
                                           serialNumber + softwareType + lockType +
                                           codingDate + isHolding + restaurantCount +
                                           selfOptions + softwareLockValue + versionNo + employeeCount;

            // The header is 3 + 7 × 2 = 17 characters, which is the 34-byte offset the reader
            // skips before the first value.
            byte[] replaceBytes = GetBytes(StandardPwPattern + customerNameByteCount + customerNumberByteCount +
                                           serialNumberByteCount + softwareTypeByteCount + lockTypeByteCount +
                                           restaurantCountByteCount + selfOptionsByteCount + softwareLockByteCount +
                                           patchStringSecondPart, StandardPwBufferSize);

            byte[] outputBytes = ReplaceBytes(sourceExeFileBytes, searchBytes, replaceBytes);

            if (outputBytes == null)
            {
                return false;
            }

            File.WriteAllBytes(destinationFilePath, outputBytes);

            return true;
        }

        /// <summary>
        /// Reverses the self-service layout with the same running-index walk. Like the
        /// short-message reader it has no try/catch, so a non-numeric length field throws. With
        /// several markers, the last one's data is returned.
        /// </summary>
        public static SelfServiceProgramInfo ReadDataFromPatchedSelfServiceFileFullInfo(string sourceFilePath)
        {
            SelfServiceProgramInfo selfInfo = null;

            byte[] sourceBytes = File.ReadAllBytes(sourceFilePath);
            byte[] pattern = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            foreach (var startSearchIndex in SearchBytePattern(pattern, sourceBytes))
            {
                selfInfo = new SelfServiceProgramInfo();

                // Eight length fields, at byte offsets 0, 6, 10, 14, 18, 22, 26 and 30 after the
                // marker.
                int customerNameByteCount = Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length).Take(6).ToArray()));
                int customerNumberByteCount = Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 6).Take(4).ToArray()));
                int serialNumberByteCount = Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 10).Take(4).ToArray()));
                int softwareTypeByteCount = Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 14).Take(4).ToArray()));
                int lockTypeByteCount = Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 18).Take(4).ToArray()));
                int restaurantCountByteCount = Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 22).Take(4).ToArray()));
                int selfOptionsByteCount = Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 26).Take(4).ToArray()));
                int softwareLockByteCount = Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 30).Take(4).ToArray()));

                // 34 = 6 + 7 × 4 bytes of header.
                int getStringIndex = startSearchIndex + pattern.Length + 34;

                selfInfo.CustomerName =
                    GetString(sourceBytes.Skip(getStringIndex).Take(customerNameByteCount * 2).ToArray());
                selfInfo.CustomerName = DecryptCustomerName(selfInfo.CustomerName);

                getStringIndex += customerNameByteCount * 2;

                selfInfo.CustomerNumber =
                    int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(customerNumberByteCount * 2).ToArray()),
                                  out int customerNumber)
                        ? customerNumber
                        : 0;

                getStringIndex += customerNumberByteCount * 2;

                selfInfo.SerialNumber =
                    int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(serialNumberByteCount * 2).ToArray()),
                                  out int serialNumber)
                        ? serialNumber
                        : 0;

                getStringIndex += serialNumberByteCount * 2;

                // A type that does not parse or is not defined keeps the default, and the index
                // still moves past the field.
                if (int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(softwareTypeByteCount * 2).ToArray()),
                                 out int softwareTypeEnum)
                    && Enum.IsDefined(typeof(SoftwareTypeEnumeration), softwareTypeEnum))
                {
                    selfInfo.SoftwareType = (SelfSoftwareTypeEnumeration)softwareTypeEnum;
                }

                getStringIndex += softwareTypeByteCount * 2;

                // Lock type is accepted only when it is a defined LockTypeEnumeration value.
                if (int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(lockTypeByteCount * 2).ToArray()),
                                 out int lockTypeEnum)
                    && Enum.IsDefined(typeof(LockTypeEnumeration), lockTypeEnum))
                {
                    selfInfo.LockType = (LockTypeEnumeration)lockTypeEnum;
                }

                getStringIndex += lockTypeByteCount * 2;

                // Fixed 16-byte date. Failure to parse leaves CodeingDate at its default.
                if (
                    int.TryParse(
                        GetString(sourceBytes.Skip(getStringIndex).Take(16).ToArray()),
                        out int shortDateInt) && PersianDateTime.TryParse(shortDateInt, out PersianDateTime enDate))
                {
                    selfInfo.CodeingDate = enDate.ToDateTime();
                }

                getStringIndex += 16;

                // The holding flag is one character. Any number other than 0 means true, and the
                // index moves past the flag even when the parse fails.
                if (int.TryParse(
                        GetString(sourceBytes.Skip(getStringIndex).Take(2).ToArray()),
                        out int isHolding))
                {
                    selfInfo.IsHolding = isHolding != 0;
                }

                getStringIndex += 2;

                // byte.TryParse fails for text above 255 or for non-digits, which gives 0.
                selfInfo.RestaurantCount =
                    (byte)
                    (
                        byte.TryParse(
                            GetString(sourceBytes.Skip(getStringIndex).Take(restaurantCountByteCount * 2).ToArray()),
                            out byte restaurantCount)
                            ? restaurantCount
                            : 0);

                getStringIndex += restaurantCountByteCount * 2;

                // Parsed as a short with no defined-value check, so combined flag values pass
                // through unchanged.
                selfInfo.SelfOptions =
                    (SelfOptionEnumeration)
                    (
                        short.TryParse(
                            GetString(sourceBytes.Skip(getStringIndex).Take(selfOptionsByteCount * 2).ToArray()),
                            out short selfOption)
                            ? selfOption
                            : 0);

                getStringIndex += selfOptionsByteCount * 2;

                // Taken as raw text. With a length of "00" this is an empty string.
                selfInfo.SoftwareLockValue = GetString(sourceBytes.Skip(getStringIndex).Take(softwareLockByteCount * 2).ToArray());

                getStringIndex += softwareLockByteCount * 2;

                // The character after the lock value gives how many employee-count characters
                // follow; for example "1" then "7" gives an EmployeeCount of 7. If this character
                // does not parse, EmployeeCount keeps its default.
                if (int.TryParse(
                        GetString(sourceBytes.Skip(getStringIndex).Take(2).ToArray()),
                        out int versionNo))
                {
                    getStringIndex += 2;

                    if (int.TryParse(
                            GetString(sourceBytes.Skip(getStringIndex).Take(versionNo * 2).ToArray()),
                            out int employeeCount))
                    {
                        selfInfo.EmployeeCount = employeeCount;
                        getStringIndex += versionNo * 2;
                    }
                }
            }

            return selfInfo;
        }

        

        /// <summary>
        /// Minimal layout: the marker, a 2-digit serial length and the serial digits. For example,
        /// serial 4521 gives "04" then "4521", followed by '-' fill. The dalnoro web, workflow web
        /// and mobile writers build the same layout.
        /// </summary>
        public static bool PatchSelfInterfaceFile(string sourceFilePath, string destinationFilePath,
                                                      SelfInterfaceProgramInfo dalnoroInfo)
        {
            byte[] sourceExeFileBytes = File.ReadAllBytes(sourceFilePath);
            byte[] searchBytes = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            string serialNumberByteCount = GetDigitCount(dalnoroInfo.SerialNumber);
            string serialNumber = dalnoroInfo.SerialNumber.ToString();

            // The length comes before the serial so the reader knows how many characters to take.
            string patchStringSecondPart = serialNumberByteCount + serialNumber;

            byte[] replaceBytes = GetBytes(StandardPwPattern + patchStringSecondPart, StandardPwBufferSize);

            byte[] outputBytes = ReplaceBytes(sourceExeFileBytes, searchBytes, replaceBytes);

            if (outputBytes == null)
            {
                return false;
            }

            File.WriteAllBytes(destinationFilePath, outputBytes);

            return true;
        }

        /// <summary>
        /// Reads the serial and returns at the first marker whose serial is positive. Exceptions
        /// from a malformed region are swallowed and the search moves on to the next marker. When
        /// no marker gives a positive serial, the object built for the last marker is returned,
        /// possibly with a serial of 0. Null is returned only when there is no marker.
        /// </summary>
        public static SelfInterfaceProgramInfo ReadDataFromPatchedSelfInterface(string sourceFilePath)
        {
            SelfInterfaceProgramInfo dalnoroInfo = null;

            byte[] sourceBytes = File.ReadAllBytes(sourceFilePath);
            byte[] pattern = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            foreach (var startSearchIndex in SearchBytePattern(pattern, sourceBytes))
            {
                dalnoroInfo = new SelfInterfaceProgramInfo();
                try
                {
                    // The first 4 bytes after the marker hold the two-digit serial length.
                    int serialNumberByteCount =
                                            Convert.ToInt32(
                                                            GetString(sourceBytes.Skip(startSearchIndex + pattern.Length).Take(4).ToArray()));

                    // Serial digits start right after the 4-byte length.
                    int getStringIndex = startSearchIndex + pattern.Length + 4;

                    dalnoroInfo.SerialNumber =
                        int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(serialNumberByteCount * 2).ToArray()),
                                      out int serialNumber)
                            ? serialNumber
                            : 0;

                    // A serial of 0 or below, including a failed parse, sends the search on to the
                    // next marker.
                    if (dalnoroInfo.SerialNumber > 0)
                    {
                        return dalnoroInfo;
                    }
                }
                catch { }
            }

            return dalnoroInfo;
        }


        /// <summary>
        /// Service layout: a 3-digit name length, then 2-digit lengths for customer number, serial,
        /// software type, lock type, employee-and-mobile-user count, valid application and lock
        /// value. The values follow in that order, with a fixed-width date and holding flag after
        /// lock type. After the lock value come a one-character view flag, then activated services
        /// as a one-character length plus digits, then the ZaltaVel flag as "1" plus one digit.
        /// </summary>
        public static bool PatchDalnoroServiceFileFullInfo(string sourceFilePath, string destinationFilePath,
                                                      DalnoroServiceProgramInfo dalnoroInfo)
        {
            byte[] sourceExeFileBytes = File.ReadAllBytes(sourceFilePath);
            byte[] searchBytes = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            string encryptCustomerName = EncryptCustomerName(dalnoroInfo.CustomerName);
            string customerNameByteCount = encryptCustomerName.Length.ToString().PadLeft(3, '0');
            string customerNumberByteCount = GetDigitCount(dalnoroInfo.CustomerNumber);
            string serialNumberByteCount = GetDigitCount(dalnoroInfo.SerialNumber);
            string softwareTypeByteCount = GetDigitCount((int)dalnoroInfo.SoftwareType);
            string lockTypeByteCount = GetDigitCount((int)dalnoroInfo.LockType);
            string employeeCountByteCount = GetDigitCount(dalnoroInfo.EmployeeAndMobileUserCount);
            string validApplicationByteCount = GetDigitCount((int) dalnoroInfo.ValidApplication);
            string softwareLockByteCount = "00";

            if (dalnoroInfo.LockType == LockTypeEnumeration.Software)
            {
                // A Software lock needs a non-null SoftwareLockValue here, because its Length is
                // read directly.
                softwareLockByteCount = dalnoroInfo.SoftwareLockValue.Length.ToString().PadLeft(2, '0');
            }

            string customerName = encryptCustomerName;
            string customerNumber = dalnoroInfo.CustomerNumber.ToString();
            string serialNumber = dalnoroInfo.SerialNumber.ToString();
            string softwareType = ((int)dalnoroInfo.SoftwareType).ToString();
            string lockType = ((int)dalnoroInfo.LockType).ToString();
            // Eight digits are expected, matching the reader's fixed 16-byte date field.
            string codingDate = (new PersianDateTime(dalnoroInfo.CodeingDate).ToShortDateInt()).ToString();
            string isHolding = dalnoroInfo.IsHolding ? "1" : "0";
            string employeeCount = dalnoroInfo.EmployeeAndMobileUserCount.ToString();
            string validApplication = ((int)dalnoroInfo.ValidApplication).ToString();
            string softwareLockValue = string.Empty;

            if (dalnoroInfo.LockType == LockTypeEnumeration.Software)
            {
                softwareLockValue = dalnoroInfo.SoftwareLockValue;
            }

            // Written without padding as a single character. That holds for any short value, whose
            // text is at most six characters including a minus sign, and the reader takes exactly
            // one character for it. For example, 12 gives "2" then "12".
            string activatedServicesByteCount = ((short)dalnoroInfo.ActivatedServices).ToString().Length.ToString();
            string activatedServices = ((short)dalnoroInfo.ActivatedServices).ToString();
            // Always 1, so the reader takes exactly one character for the flag that follows.
            int isForZaltaVelByteCount = 1;
            string isForZaltaVel = dalnoroInfo.IsForZaltaVel ? "1" : "0";

            // The view flag has no length field; the reader always takes one character for it.
            string patchStringSecondPart = customerName + customerNumber +
                                           serialNumber + softwareType + lockType +
                                           codingDate + isHolding + employeeCount +
                                           validApplication + 
                                           softwareLockValue +
                                           (dalnoroInfo.HasDalnoroView ? "1" : "0") +
                                           activatedServicesByteCount + activatedServices +
                                           isForZaltaVelByteCount + isForZaltaVel;

            // The header is 17 characters again, so the reader starts the values at byte offset
            // 34.
            byte[] replaceBytes = GetBytes(StandardPwPattern + customerNameByteCount + customerNumberByteCount +
                                           serialNumberByteCount + softwareTypeByteCount + lockTypeByteCount +
                                           employeeCountByteCount + validApplicationByteCount + softwareLockByteCount +
                                           patchStringSecondPart, StandardPwBufferSize);

            byte[] outputBytes = ReplaceBytes(sourceExeFileBytes, searchBytes, replaceBytes);

            if (outputBytes == null)
            {
                return false;
            }

            File.WriteAllBytes(destinationFilePath, outputBytes);

            return true;
        }

        /// <summary>
        /// Reverses the service layout. Like the self-interface reader, it swallows exceptions per
        /// marker and returns at the first marker whose serial is positive. Otherwise it returns
        /// the last object built, with whatever fields were read before any failure, or null when
        /// there is no marker.
        /// </summary>
        public static DalnoroServiceProgramInfo ReadDataFromPatchedServiceFileFullInfo(string sourceFilePath)
        {
            DalnoroServiceProgramInfo dalnoroInfo = null;

            byte[] sourceBytes = File.ReadAllBytes(sourceFilePath);
            byte[] pattern = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            foreach (var startSearchIndex in SearchBytePattern(pattern, sourceBytes))
            {
                dalnoroInfo = new DalnoroServiceProgramInfo();
                try
                {
                    // Same eight header offsets as the self-service reader: 0, 6, 10, 14, 18, 22,
                    // 26 and 30 bytes after the marker.
                    int customerNameByteCount = 
                                            Convert.ToInt32(
                                                            GetString(sourceBytes.Skip(startSearchIndex + pattern.Length).Take(6).ToArray()));
                    int customerNumberByteCount =
                                            Convert.ToInt32(
                                                            GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 6).Take(4).ToArray()));
                    int serialNumberByteCount =
                                            Convert.ToInt32(
                                                            GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 10).Take(4).ToArray()));
                    int softwareTypeByteCount =
                                            Convert.ToInt32(
                                                            GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 14).Take(4).ToArray()));
                    int lockTypeByteCount =
                                            Convert.ToInt32(
                                                            GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 18).Take(4).ToArray()));
                    int employeeCountByteCount =
                                            Convert.ToInt32(
                                                            GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 22).Take(4).ToArray()));
                    int validApplicationByteCount =
                                            Convert.ToInt32(
                                                            GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 26).Take(4).ToArray()));
                    int softwareLockByteCount =
                                            Convert.ToInt32(
                                                            GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 30).Take(4).ToArray()));

                    // 6 + 7 × 4 = 34 bytes of header.
                    int getStringIndex = startSearchIndex + pattern.Length + 34;

                    dalnoroInfo.CustomerName =
                        GetString(sourceBytes.Skip(getStringIndex).Take(customerNameByteCount * 2).ToArray());
                    dalnoroInfo.CustomerName = DecryptCustomerName(dalnoroInfo.CustomerName);

                    getStringIndex += customerNameByteCount * 2;

                    dalnoroInfo.CustomerNumber =
                        int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(customerNumberByteCount * 2).ToArray()),
                                      out int customerNumber)
                            ? customerNumber
                            : 0;

                    getStringIndex += customerNumberByteCount * 2;

                    dalnoroInfo.SerialNumber =
                        int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(serialNumberByteCount * 2).ToArray()),
                                      out int serialNumber)
                            ? serialNumber
                            : 0;

                    getStringIndex += serialNumberByteCount * 2;

                    // Type and lock type are kept only when they are defined enum values;
                    // otherwise the defaults remain.
                    if (int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(softwareTypeByteCount * 2).ToArray()),
                                     out int softwareTypeEnum)
                        && Enum.IsDefined(typeof(SoftwareTypeEnumeration), softwareTypeEnum))
                    {
                        dalnoroInfo.SoftwareType = (SoftwareTypeEnumeration)softwareTypeEnum;
                    }

                    getStringIndex += softwareTypeByteCount * 2;

                    if (int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(lockTypeByteCount * 2).ToArray()),
                                     out int lockTypeEnum)
                        && Enum.IsDefined(typeof(LockTypeEnumeration), lockTypeEnum))
                    {
                        dalnoroInfo.LockType = (LockTypeEnumeration)lockTypeEnum;
                    }

                    getStringIndex += lockTypeByteCount * 2;

                    if (
                        int.TryParse(
                            GetString(sourceBytes.Skip(getStringIndex).Take(16).ToArray()),
                            out int shortDateInt) && PersianDateTime.TryParse(shortDateInt, out PersianDateTime enDate))
                    {
                        dalnoroInfo.CodeingDate = enDate.ToDateTime();
                    }

                    getStringIndex += 16;

                    // The holding flag is one fixed character, and the index moves past it whether
                    // or not it parsed.
                    if (int.TryParse(
                            GetString(sourceBytes.Skip(getStringIndex).Take(2).ToArray()),
                            out int isHolding))
                    {
                        dalnoroInfo.IsHolding = isHolding != 0;
                    }

                    getStringIndex += 2;

                    // One combined number is stored in the file for employees and mobile users.
                    dalnoroInfo.EmployeeAndMobileUserCount = 
                        int.TryParse(
                            GetString(sourceBytes.Skip(getStringIndex).Take(employeeCountByteCount * 2).ToArray()),
                            out int employeeCount)
                            ? employeeCount : 0;

                    // Both enum values are derived from that single combined count through
                    // SetupHelper; they are not stored separately.
                    dalnoroInfo.EmployeeCountEnum = (EmployeeCountEnumeration) SetupHelper.GetEmployeeCount(dalnoroInfo.EmployeeAndMobileUserCount);
                    dalnoroInfo.MobileUserCountEnum = (MobileUserCountEnumeration)SetupHelper.GetMobileUserCount(dalnoroInfo.EmployeeAndMobileUserCount);

                    getStringIndex += employeeCountByteCount * 2;

                    // No defined-value check: any integer that parses is cast to the enum, and
                    // text that does not parse gives 0.
                    dalnoroInfo.ValidApplication =
                        (ObriliaApplicationEnumeration)
                        (
                            int.TryParse(
                                GetString(sourceBytes.Skip(getStringIndex).Take(validApplicationByteCount * 2).ToArray()),
                                out int validApplication)
                            ? validApplication
                            : 0);

                    getStringIndex += validApplicationByteCount * 2;

                    // Empty when the lock length was "00".
                    dalnoroInfo.SoftwareLockValue = GetString(sourceBytes.Skip(getStringIndex).Take(softwareLockByteCount * 2).ToArray());

                    getStringIndex += softwareLockByteCount * 2;

                    // The view flag is one character, and any number other than 0 means true.
                    if (int.TryParse(
                        GetString(sourceBytes.Skip(getStringIndex).Take(2).ToArray()),
                        out int hasDalnoroView))
                    {
                        dalnoroInfo.HasDalnoroView = hasDalnoroView != 0;
                    }

                    getStringIndex += 2;

                    // A one-character length, then that many digits, parsed with int.Parse. Bad
                    // digits throw, and the catch below swallows it, leaving the later fields at
                    // their defaults.
                    if (int.TryParse(
                        GetString(sourceBytes.Skip(getStringIndex).Take(2).ToArray()),
                        out int activeCount))
                    {
                        getStringIndex += 2;

                        dalnoroInfo.ActivatedServices =
                            (ExternalServiceTypeEnumeration)int.Parse(
                                GetString(sourceBytes.Skip(getStringIndex).Take(activeCount * 2).ToArray()));

                        getStringIndex += activeCount * 2;
                    }

                    // Same self-describing form: a one-character length, here written as "1", then
                    // the flag digits.
                    if (int.TryParse(
                        GetString(sourceBytes.Skip(getStringIndex).Take(2).ToArray()),
                        out int isForZaltaVelCount))
                    {
                        getStringIndex += 2;

                        string tempStr = GetString(sourceBytes.Skip(getStringIndex).Take(isForZaltaVelCount * 2).ToArray());

                        // Only a value of exactly 1 counts as true.
                        dalnoroInfo.IsForZaltaVel = int.Parse(tempStr) == 1;
                    }

                    // The early return happens only after every field has been read; a failure in
                    // the trailing fields sends control to the catch instead.
                    if (dalnoroInfo.SerialNumber > 0)
                    {
                        return dalnoroInfo;
                    }
                }
                catch { }
            }

            return dalnoroInfo;
        }
        #region Web Interface
        /// <summary>
        /// Same layout as PatchSelfInterfaceFile: the marker, a 2-digit serial length and the
        /// serial.
        /// </summary>
        public static bool PatchDalnoroWebFile(string sourceFilePath, string destinationFilePath,
                                                      DalnoroWebProgramInfo dalnoroInfo)
        {
            byte[] sourceExeFileBytes = File.ReadAllBytes(sourceFilePath);
            byte[] searchBytes = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            string serialNumberByteCount = GetDigitCount(dalnoroInfo.SerialNumber);
            string serialNumber = dalnoroInfo.SerialNumber.ToString();

            string patchStringSecondPart = serialNumberByteCount + serialNumber;

            byte[] replaceBytes = GetBytes(StandardPwPattern + patchStringSecondPart, StandardPwBufferSize);

            byte[] outputBytes = ReplaceBytes(sourceExeFileBytes, searchBytes, replaceBytes);

            if (outputBytes == null)
            {
                return false;
            }

            File.WriteAllBytes(destinationFilePath, outputBytes);

            return true;
        }

        /// <summary>
        /// Same reading and return rules as ReadDataFromPatchedSelfInterface: first positive serial
        /// wins, failures are swallowed, and null means no marker.
        /// </summary>
        public static DalnoroWebProgramInfo ReadDataFromPatchedWebFile(string sourceFilePath)
        {
            DalnoroWebProgramInfo dalnoroInfo = null;

            byte[] sourceBytes = File.ReadAllBytes(sourceFilePath);
            byte[] pattern = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            foreach (var startSearchIndex in SearchBytePattern(pattern, sourceBytes))
            {
                dalnoroInfo = new DalnoroWebProgramInfo();
                try
                {
                    int serialNumberByteCount =
                                            Convert.ToInt32(
                                                            GetString(sourceBytes.Skip(startSearchIndex + pattern.Length).Take(4).ToArray()));

                    int getStringIndex = startSearchIndex + pattern.Length + 4;

                    dalnoroInfo.SerialNumber =
                        int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(serialNumberByteCount * 2).ToArray()),
                                      out int serialNumber)
                            ? serialNumber
                            : 0;

                    if (dalnoroInfo.SerialNumber > 0)
                    {
                        return dalnoroInfo;
                    }
                }
                catch { }
            }

            return dalnoroInfo;
        }


        /// <summary>
        /// Same serial-only layout as the other web and interface writers.
        /// </summary>
        public static bool PatchWorkflowWebFile(string sourceFilePath, string destinationFilePath,
                                                      WorkflowWebProgramInfo dalnoroInfo)
        {
            byte[] sourceExeFileBytes = File.ReadAllBytes(sourceFilePath);
            byte[] searchBytes = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            string serialNumberByteCount = GetDigitCount(dalnoroInfo.SerialNumber);
            string serialNumber = dalnoroInfo.SerialNumber.ToString();

            string patchStringSecondPart = serialNumberByteCount + serialNumber;

            byte[] replaceBytes = GetBytes(StandardPwPattern + patchStringSecondPart, StandardPwBufferSize);

            byte[] outputBytes = ReplaceBytes(sourceExeFileBytes, searchBytes, replaceBytes);

            if (outputBytes == null)
            {
                return false;
            }

            File.WriteAllBytes(destinationFilePath, outputBytes);

            return true;
        }

        /// <summary>
        /// First marker with a positive serial wins. Otherwise the last object built is returned,
        /// or null when there is no marker.
        /// </summary>
        public static WorkflowWebProgramInfo ReadDataFromPatchedWorkflowWebFile(string sourceFilePath)
        {
            WorkflowWebProgramInfo dalnoroInfo = null;

            byte[] sourceBytes = File.ReadAllBytes(sourceFilePath);
            byte[] pattern = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            foreach (var startSearchIndex in SearchBytePattern(pattern, sourceBytes))
            {
                dalnoroInfo = new WorkflowWebProgramInfo();
                try
                {
                    int serialNumberByteCount =
                                            Convert.ToInt32(
                                                            GetString(sourceBytes.Skip(startSearchIndex + pattern.Length).Take(4).ToArray()));

                    int getStringIndex = startSearchIndex + pattern.Length + 4;

                    dalnoroInfo.SerialNumber =
                        int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(serialNumberByteCount * 2).ToArray()),
                                      out int serialNumber)
                            ? serialNumber
                            : 0;

                    if (dalnoroInfo.SerialNumber > 0)
                    {
                        return dalnoroInfo;
                    }
                }
                catch (Exception)
                {
                }
            }

            return dalnoroInfo;
        }
        #endregion

        /// <summary>
        /// Layout: the marker, a 2-digit serial length, a 2-digit active-service length, the serial
        /// digits and the active-service digits. Both lengths come before both values.
        /// </summary>
        public static bool PatchExternalServiceFile(string sourceFilePath, string destinationFilePath,
                                                      ExternalServiceProgramInfo dalnoroInfo)
        {
            byte[] sourceExeFileBytes = File.ReadAllBytes(sourceFilePath);
            byte[] searchBytes = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            string serialNumberByteCount = GetDigitCount(dalnoroInfo.SerialNumber);
            // The service enum is written as its short value, for example 12 gives "02" and then
            // "12".
            string externalActivedServiceValueByteCount = GetDigitCount((short)dalnoroInfo.ActiveService);
            string serialNumber = dalnoroInfo.SerialNumber.ToString();
            string activedService = ((short) dalnoroInfo.ActiveService).ToString();

            string patchStringSecondPart = serialNumberByteCount + externalActivedServiceValueByteCount + serialNumber +
                                           activedService;

            byte[] replaceBytes = GetBytes(StandardPwPattern + patchStringSecondPart, StandardPwBufferSize);

            byte[] outputBytes = ReplaceBytes(sourceExeFileBytes, searchBytes, replaceBytes);

            if (outputBytes == null)
            {
                return false;
            }

            File.WriteAllBytes(destinationFilePath, outputBytes);

            return true;
        }

        /// <summary>
        /// No try/catch and no early return: a non-numeric length throws, and with several markers
        /// the last one's data is returned.
        /// </summary>
        public static ExternalServiceProgramInfo ReadDataFromPatchedExternalService(string sourceFilePath)
        {
            ExternalServiceProgramInfo dalnoroInfo = null;

            byte[] sourceBytes = File.ReadAllBytes(sourceFilePath);
            byte[] pattern = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            foreach (var startSearchIndex in SearchBytePattern(pattern, sourceBytes))
            {
                dalnoroInfo = new ExternalServiceProgramInfo();

                int serialNumberByteCount =
                    Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length).Take(4).ToArray()));
                int externalActivedServiceValueByteCount =
                    Convert.ToInt32(
                        GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 4).Take(4).ToArray()));

                // 8 bytes, for two 4-byte length fields.
                int getStringIndex = startSearchIndex + pattern.Length + 8;

                dalnoroInfo.SerialNumber =
                    int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(serialNumberByteCount*2).ToArray()),
                                  out int serialNumber)
                        ? serialNumber
                        : 0;

                getStringIndex += serialNumberByteCount * 2;

                // A failed parse leaves the out value at 0, so ActiveService becomes 0 without any
                // error.
                short.TryParse(
                                GetString(sourceBytes.Skip(getStringIndex).Take(externalActivedServiceValueByteCount * 2).ToArray()),
                                out short externalActivedServiceEnumValue);

                dalnoroInfo.ActiveService = (ExternalServiceTypeEnumeration)externalActivedServiceEnumValue;
            }

            return dalnoroInfo;
        }


        /// <summary>
        /// Layout: the marker, a 2-digit serial length, the serial digits, then a view flag and a
        /// ZaltaVel flag of one character each.
        /// </summary>
        public static bool PatchSelleZoFile(string sourceFilePath, string destinationFilePath,
                                                      SelleZoServiceProgramInfo dalnoroInfo)
        {
            byte[] sourceExeFileBytes = File.ReadAllBytes(sourceFilePath);
            byte[] searchBytes = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            string serialNumberByteCount = GetDigitCount(dalnoroInfo.SerialNumber);
            string serialNumber = dalnoroInfo.SerialNumber.ToString();
            string hasDalnoroView = dalnoroInfo.HasDalnoroView ? "1" : "0";
            string isForZaltaVel = dalnoroInfo.IsForZaltaVel ? "1" : "0";

            string patchStringSecondPart = serialNumberByteCount + serialNumber + hasDalnoroView + isForZaltaVel;

            byte[] replaceBytes = GetBytes(StandardPwPattern + patchStringSecondPart, StandardPwBufferSize);

            byte[] outputBytes = ReplaceBytes(sourceExeFileBytes, searchBytes, replaceBytes);

            if (outputBytes == null)
            {
                return false;
            }

            File.WriteAllBytes(destinationFilePath, outputBytes);

            return true;
        }

        public static SelleZoServiceProgramInfo ReadDataFromPatchedSelleZo(string sourceFilePath)
        {
            SelleZoServiceProgramInfo dalnoroInfo = null;

            byte[] sourceBytes = File.ReadAllBytes(sourceFilePath);
            byte[] pattern = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            foreach (var startSearchIndex in SearchBytePattern(pattern, sourceBytes))
            {
                dalnoroInfo = new SelleZoServiceProgramInfo();
                try
                {
                    int serialNumberByteCount =
                                            Convert.ToInt32(
                                                            GetString(sourceBytes.Skip(startSearchIndex + pattern.Length).Take(4).ToArray()));

                    int getStringIndex = startSearchIndex + pattern.Length + 4;

                    dalnoroInfo.SerialNumber =
                        int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(serialNumberByteCount * 2).ToArray()),
                                      out int serialNumber)
                            ? serialNumber
                            : 0;

                    getStringIndex += serialNumberByteCount * 2;

                    // The index moves on only when the flag parses, so after a bad view character
                    // the next read starts at that same character.
                    if (int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(2).ToArray()), out int hasDalnoroView))
                    {
                        dalnoroInfo.HasDalnoroView = hasDalnoroView != 0;
                        getStringIndex += 2;
                    }

                    if (int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(2).ToArray()), out int isForZaltaVel))
                    {
                        // Only 1 counts as true here, while the view flag above treats any
                        // non-zero value as true.
                        dalnoroInfo.IsForZaltaVel = isForZaltaVel == 1;
                        getStringIndex += 2;
                    }

                    // The flags are kept even when the serial makes the search continue; a later
                    // marker replaces the whole object.
                    if (dalnoroInfo.SerialNumber > 0)
                    {
                        return dalnoroInfo;
                    }
                }
                catch { }
            }

            return dalnoroInfo;
        }

        /// <summary>
        /// Same serial-only layout as PatchSelfInterfaceFile.
        /// </summary>
        public static bool PatchMobileFile(string sourceFilePath, string destinationFilePath,
                                                      MobileServiceProgramInfo dalnoroInfo)
        {
            byte[] sourceExeFileBytes = File.ReadAllBytes(sourceFilePath);
            byte[] searchBytes = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            string serialNumberByteCount = GetDigitCount(dalnoroInfo.SerialNumber);
            string serialNumber = dalnoroInfo.SerialNumber.ToString();

            string patchStringSecondPart = serialNumberByteCount + serialNumber;

            byte[] replaceBytes = GetBytes(StandardPwPattern + patchStringSecondPart, StandardPwBufferSize);

            byte[] outputBytes = ReplaceBytes(sourceExeFileBytes, searchBytes, replaceBytes);

            if (outputBytes == null)
            {
                return false;
            }

            File.WriteAllBytes(destinationFilePath, outputBytes);

            return true;
        }

        /// <summary>
        /// First marker with a positive serial wins; exceptions are swallowed and null means no
        /// marker.
        /// </summary>
        public static MobileServiceProgramInfo ReadDataFromPatchedMobile(string sourceFilePath)
        {
            MobileServiceProgramInfo dalnoroInfo = null;

            byte[] sourceBytes = File.ReadAllBytes(sourceFilePath);
            byte[] pattern = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            foreach (var startSearchIndex in SearchBytePattern(pattern, sourceBytes))
            {
                dalnoroInfo = new MobileServiceProgramInfo();
                try
                {
                    int serialNumberByteCount =
                                            Convert.ToInt32(
                                                            GetString(sourceBytes.Skip(startSearchIndex + pattern.Length).Take(4).ToArray()));

                    int getStringIndex = startSearchIndex + pattern.Length + 4;

                    dalnoroInfo.SerialNumber =
                        int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(serialNumberByteCount * 2).ToArray()),
                                      out int serialNumber)
                            ? serialNumber
                            : 0;

                    if (dalnoroInfo.SerialNumber > 0)
                    {
                        return dalnoroInfo;
                    }
                }
                catch { }
            }

            return dalnoroInfo;
        }

        /// <summary>
        /// Layout: three 2-digit lengths for serial, ZaltaVel serial and active service, followed
        /// by the three values in the same order.
        /// </summary>
        public static bool PatchZaltaVelExternalServiceFile(string sourceFilePath, string destinationFilePath,
                                                      ZaltaVelExternalServiceProgramInfo dalnoroInfo)
        {
            byte[] sourceExeFileBytes = File.ReadAllBytes(sourceFilePath);
            byte[] searchBytes = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            string serialNumberByteCount = GetDigitCount(dalnoroInfo.SerialNumber);
            string zaltaVelSerialNumberByteCount = GetDigitCount(dalnoroInfo.ZaltaVelSerialNumber);
            string externalActivedServiceValueByteCount = GetDigitCount((short)dalnoroInfo.ActiveService);
            string serialNumber = dalnoroInfo.SerialNumber.ToString();
            string zaltaVelSerialNumber = dalnoroInfo.ZaltaVelSerialNumber.ToString();
            string activedService = ((short)dalnoroInfo.ActiveService).ToString();

            string patchStringSecondPart = serialNumberByteCount + zaltaVelSerialNumberByteCount + externalActivedServiceValueByteCount + serialNumber +
                                           zaltaVelSerialNumber + activedService;

            byte[] replaceBytes = GetBytes(StandardPwPattern + patchStringSecondPart, StandardPwBufferSize);

            byte[] outputBytes = ReplaceBytes(sourceExeFileBytes, searchBytes, replaceBytes);

            if (outputBytes == null)
            {
                return false;
            }

            File.WriteAllBytes(destinationFilePath, outputBytes);

            return true;
        }

        /// <summary>
        /// No try/catch and no early return: a malformed length throws, and with several markers
        /// the last one's data is returned.
        /// </summary>
        public static ZaltaVelExternalServiceProgramInfo ReadDataFromPatchedZaltaVelExternalService(string sourceFilePath)
        {
            ZaltaVelExternalServiceProgramInfo dalnoroInfo = null;

            byte[] sourceBytes = File.ReadAllBytes(sourceFilePath);
            byte[] pattern = GetBytes(StandardPwPattern, StandardPwPattern.Length);

            foreach (var startSearchIndex in SearchBytePattern(pattern, sourceBytes))
            {
                dalnoroInfo = new ZaltaVelExternalServiceProgramInfo();

                int serialNumberByteCount =
                    Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length).Take(4).ToArray()));

                int zaltaVelSerialNumberbyteCount =
                   Convert.ToInt32(GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 4).Take(4).ToArray()));

                int externalActivedServiceValueByteCount =
                    Convert.ToInt32(
                        GetString(sourceBytes.Skip(startSearchIndex + pattern.Length + 8).Take(4).ToArray()));

                // 12 bytes, for three 4-byte length fields.
                int getStringIndex = startSearchIndex + pattern.Length + 12;

                dalnoroInfo.SerialNumber =
                    int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(serialNumberByteCount * 2).ToArray()),
                                  out int serialNumber)
                        ? serialNumber
                        : 0;

                getStringIndex += serialNumberByteCount * 2;

                dalnoroInfo.ZaltaVelSerialNumber =
                    int.TryParse(GetString(sourceBytes.Skip(getStringIndex).Take(zaltaVelSerialNumberbyteCount * 2).ToArray()),
                                  out int zaltaVelSerialNumber)
                        ? zaltaVelSerialNumber
                        : 0;

                getStringIndex += zaltaVelSerialNumberbyteCount * 2;

                // A failed parse leaves 0, which is then cast to the enum.
                short.TryParse(
                                GetString(sourceBytes.Skip(getStringIndex).Take(externalActivedServiceValueByteCount * 2).ToArray()),
                                out short externalActivedServiceEnumValue);

                dalnoroInfo.ActiveService = (ZaltaVelExternalServiceTypeEnumeration)externalActivedServiceEnumValue;
            }

            return dalnoroInfo;
        }

        #region Utilities

        /// <summary>
        /// Reinterprets raw bytes as UTF-16 code units, two bytes per character in memory order,
        /// which makes it the inverse of GetBytes. The readers always pass an even number of bytes;
        /// a Take that runs past the end of the file gives fewer characters.
        /// </summary>
        private static string GetString(byte[] bytes)
        {
            var chars = new char[bytes.Length / 2];
            Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        /// <summary>
        /// Copies the string's UTF-16 code units into bytes. When count is positive, it first pads
        /// the string on the right with '-' up to count characters; for example "AB" with count 4
        /// becomes "AB--", which is 8 bytes. A string already longer than count makes PadLeft throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static byte[] GetBytes(string str, int count)
        {
            if (count > 0)
            {
                str += string.Empty.PadLeft(count - str.Length, '-');
            }
            
            var bytes = new byte[str.Length*2];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Returns the number of characters in the value's decimal text, as two digits: 7 gives
        /// "01" and 12345 gives "05". A minus sign counts, so -5 gives "02". Any int fits, because
        /// its longest text is 11 characters.
        /// </summary>
        private static string GetDigitCount(int value)
        {
            return (value.ToString().Length.ToString().PadLeft(2, '0'));
        }

        /// <summary>
        /// For every match, starts a fresh full copy of src and writes replaceBytes at that offset.
        /// Because each pass starts over from src, the returned array carries only the last match's
        /// replacement. The file length never changes, since the bytes after the replaced region
        /// are copied unchanged. A match closer to the end than replaceBytes.Length makes the final
        /// copy throw.
        /// </summary>
        private static byte[] ReplaceBytes(byte[] src, byte[] search, byte[] replaceBytes)
        {
            byte[] outputBytes = null;

            foreach (int index in SearchBytePattern(search, src))
            {
                outputBytes = new byte[src.Length];
                // Copies the bytes before the match unchanged.
                Buffer.BlockCopy(src, 0, outputBytes, 0, index);
                // Overwrites the marker and the bytes after it, for the full padded payload
                // length.
                Buffer.BlockCopy(replaceBytes, 0, outputBytes, index, replaceBytes.Length);
                Buffer.BlockCopy(src, index + replaceBytes.Length, outputBytes, index + replaceBytes.Length,
                                 src.Length - (index + replaceBytes.Length));
            }

            return outputBytes;
        }


        /// <summary>
        /// Returns every start offset of pattern in src, scanning one byte at a time, so offsets
        /// can be odd even though the data is UTF-16. The first-byte test and the remaining-length
        /// test avoid a copy and compare at most positions. An empty pattern throws at pattern[0].
        /// </summary>
        private static List<int> SearchBytePattern(byte[] pattern, byte[] src)
        {
            List<int> positions = new List<int> { };

            int patternLength = pattern.Length;
            int totalLength = src.Length;
            byte firstMatchByte = pattern[0];

            for (int i = 0; i < totalLength; i++)
            {
                // The length check keeps Array.Copy from reading past the end of src.
                if (firstMatchByte == src[i] && totalLength - i >= patternLength)
                {
                    byte[] match = new byte[patternLength];
                    Array.Copy(src, i, match, 0, patternLength);

                    if (match.SequenceEqual(pattern))
                    {
                        positions.Add(i);
                        // Together with the loop's own increment, this moves i to just past the
                        // match, so matches never overlap.
                        i += patternLength - 1;
                    }
                }
            }
            return positions;
        }

        /// <summary>
        /// Shifts the character at position i up by 10 + i, so "AB" becomes 'K' then 'M'. The
        /// result has the same length, which the writers record as the name length. The char cast
        /// keeps only the low 16 bits in the default unchecked context, and a null name throws.
        /// </summary>
        private static string EncryptCustomerName(string customerName)
        {
            StringBuilder output = new StringBuilder();

            for (int i = 0; i < customerName.Length; i++)
            {
                output.Append((char)(customerName[i] + 10 + i));
            }

            return output.ToString();
        }

        /// <summary>
        /// Inverse of EncryptCustomerName: shifts the character at position i down by 10 + i, so
        /// "KM" becomes "AB". It must receive the encrypted text starting from its first character,
        /// which is why the readers pass the whole name field.
        /// </summary>
        private static string DecryptCustomerName(string customerNameEncrypted)
        {
            StringBuilder output = new StringBuilder();

            for (int i = 0; i < customerNameEncrypted.Length; i++)
            {
                output.Append((char)(customerNameEncrypted[i] - 10 - i));
            }

            return output.ToString();
        }

        /// <summary>
        /// Keeps only the digits of serialTemp and parses both inputs as long; input with no
        /// digits, or with more digits than fit in a long, throws. The two xors with the same
        /// constant cancel, and so do the minus and plus sNo, leaving sTemp - (sNo ^ 131131131) +
        /// sNo. For example, sNo 0 and sTemp 200000000 give 68868869. The absolute value is
        /// returned as invariant digits, and a result of exactly 0 gives an empty string.
        /// </summary>
        private static string MakeActivationCode(string serialTemp, string serialNo)
        {
            long sTemp = long.Parse(RemoveCharacter(serialTemp));
            long sNo = long.Parse(serialNo);
            var w = sNo ^ 131131131L;
            long withX = ((((sTemp - w) ^ 131131131L) - sNo + sNo) ^ 131131131L) + sNo;

            string output = string.Empty;

            if (withX < 0)
            {
                output = (withX * (-1)).ToString(
                                                 CultureInfo.InvariantCulture);
            }
            else if (withX > 0)
            {
                output = withX.ToString(CultureInfo.InvariantCulture);
            }

            return output;
        }

        /// <summary>
        /// Keeps only the ASCII digits '0' to '9' (codes 48 to 57) and drops every other character,
        /// including non-ASCII digits.
        /// </summary>
        private static string RemoveCharacter(string stringToRemoveCharacter)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in stringToRemoveCharacter)
            {
                if ((int)c >= 48 && (int)c <= 57)
                    sb.Append(c);
            }

            return sb.ToString();
        }
        #endregion
    }
}
