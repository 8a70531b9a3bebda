/*
 * Parses four encrypted bin file formats and builds the setup wizard's pages. The formats share an
 * 11-byte header and differ in record size and layout; each parser returns the first record whose
 * 3-byte serial equals the given serial, or null. Each parser decrypts the file text with the
 * shared key and turns each character into one byte. It checks that the data after the header
 * splits into whole records whose number matches the header count, then scans the records in
 * order. A null result comes with a message in the shared _errorMessage field, unless the file
 * does not exist. The page methods each replace the form's content with one new user control that
 * fills the form, is given the previous and next setup levels, and has its cancel and move events
 * wired to the form's shared handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Net.Sockets;
using Microsoft.Web.Administration;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Utilities;
using RestaurantWeb.Library;
using ZENMEFEN.WebSetup.Properties;

namespace ZENMEFEN.WebSetup
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Returns the Dalnoro record for serialNumber, or null. Each record is 15 bytes: offset 0
        /// flags, 1–3 serial, 4–5 date, 6 packed user counts, 7–10 application, 11–12 options,
        /// 13–14 activation code. A matching record whose user counts, lock type or software type
        /// fall outside their enums also yields null.
        /// </summary>
        private DalnoroBinFileInfo GetDalnoroBinInfo(string filePath, int serialNumber)
        {
            // Stays null unless a record matches and passes every check; the single return at the
            // end hands back whatever it holds.
            DalnoroBinFileInfo result = null;
            // Any exception inside is caught below and reported as an invalid bin file, for
            // example a decryption failure or a header too short for BitConverter.
            try
            {
                // A missing file is not treated as an error here: the method returns null and
                // leaves _errorMessage as it was.
                if (File.Exists(filePath))
                {
                    // The whole file is read as text and decrypted with the key from the shared
                    // settings; the plain text carries one byte per character.
                    var binText = Cryptography.DecryptStringAes(File.ReadAllText(filePath), SetupSharedSettings.Default.DecryptionKey);
                    
                    // Casting a char to a byte keeps only its low 8 bits, so any character above
                    // 0xFF loses its high bits.
                    Byte[] bin = new List<Byte>(binText.Select(c => (Byte)c)).ToArray();

                    // Header bytes 0–4 hold a 5-byte size, and three zero bytes are appended to
                    // make the 8 bytes ToInt64 needs. In the little-endian order BitConverter uses
                    // on usual Windows hardware, 10 27 00 00 00 becomes 0x2710 = 10000. A file
                    // under 5 bytes yields fewer than 8 bytes, so ToInt64 throws and the catch
                    // handles it.
                    Byte[] fileSize = new List<Byte>(bin.Take(5)) { 0x00, 0x00, 0x00 }.ToArray(); //به ایت
                    // Header bytes 5–6 and 7–8 are read as two 16-bit values; with fewer than 7
                    // bytes in the file, ToInt16 throws and the catch reports an invalid file.
                    Byte[] fileVersion = bin.Skip(5).Take(2).ToArray();
                    Byte[] recordData = bin.Skip(7).Take(2).ToArray();
                    // Header bytes 9–10 give the number of records that must follow the header.
                    Byte[] recordCount = bin.Skip(9).Take(2).ToArray();

                    Int64 intBinSize = BitConverter.ToInt64(fileSize, 0);
                    Int16 intFileVersion = BitConverter.ToInt16(fileVersion, 0);
                    Int16 intRecordData = BitConverter.ToInt16(recordData, 0);
                    // The count is signed 16-bit, so a header value above 32767 reads as negative
                    // and can never equal the record total computed below.
                    Int16 intRecordCount = BitConverter.ToInt16(recordCount, 0);

                    // Records start right after the 11-byte header.
                    var data = bin.Skip(11).ToArray();
                    // The data must split into whole 15-byte records: 30 bytes of data give 2
                    // records, while 31 bytes fail here.
                    if (data.Length % 15 == 0)
                    {
                        // The record total must equal the header count exactly. With no data and a
                        // count of 0, the loop is skipped and the serial is treated as not found.
                        if ((data.Length / 15) == intRecordCount)
                        {
                            // Records are scanned in file order and the first matching serial
                            // wins; any later duplicate is never examined.
                            for (int index = 0; index < intRecordCount; index++)
                            {
                                // Copies the 15 bytes of one record; index 2, for example, takes
                                // data bytes 30–44.
                                var record = data.Skip(index * 15).Take(15).ToArray();
                                // Bytes 1–3 hold a 3-byte serial, and a zero high byte widens it
                                // to the 4 bytes ToInt32 needs. So 39 30 00 reads as 0x3039 =
                                // 12345, and the largest possible serial is 0xFFFFFF = 16777215.
                                var serialNumberBytes = new List<Byte>(record.Skip(1).Take(3)) { 0x00 }.ToArray();
                                int intSerialNumber = BitConverter.ToInt32(serialNumberBytes, 0);

                                // A serialNumber outside 0–16777215 can never match, so it always
                                // ends as not found.
                                if (intSerialNumber == serialNumber)
                                {
                                    // Offsets 4–5 hold the date as a signed 16-bit day count.
                                    Int16 utcDate = BitConverter.ToInt16(record, 4);
                                    // One byte packs both the employee and the mobile user count.
                                    // SetupHelper splits it, and the raw byte is also kept in
                                    // EmployeeAndMobileUserCount.
                                    Byte countUser = record[6];
                                    // Offsets 7–10 give a 32-bit application value, cast below to
                                    // ObriliaApplicationEnumeration.
                                    Int32 obriliaSerialApplication = BitConverter.ToInt32(record, 7);
                                    // Offsets 11–12 give the options and 13–14 the activation
                                    // code; both are stored as read.
                                    Int16 additionalOptions = BitConverter.ToInt16(record, 11);
                                    Int16 activationCode = BitConverter.ToInt16(record, 13);

                                    // FromOADate reads the day count as an OLE Automation date.
                                    DateTime expireDate = DateTime.FromOADate(utcDate);
                                    int employeeCount = SetupHelper.GetEmployeeCount(countUser);
                                    int mobileCount = SetupHelper.GetMobileUserCount(countUser);

                                    // These casts never throw, even for undefined values; the
                                    // IsDefined checks that follow decide whether the counts are
                                    // accepted.
                                    var employeeCountEnum = (EmployeeCountEnumeration)employeeCount;
                                    var mobileUserCountEnum = (MobileUserCountEnumeration)mobileCount;

                                    // An employee count with no matching enum member sets this
                                    // message and stops the scan, leaving result null.
                                    if (!Enum.IsDefined(typeof(EmployeeCountEnumeration), employeeCount))
                                    {
                                        _errorMessage = SetupSharedResource.EmployeeCountIsNotValid;
                                        // break leaves the whole record loop, so no later record
                                        // is tried.
                                        break;
                                    }

                                    // The mobile user count gets the same check and the same early
                                    // stop.
                                    if (!Enum.IsDefined(typeof(MobileUserCountEnumeration), mobileCount))
                                    {
                                        _errorMessage = SetupSharedResource.MobileUserCountIsNotValid;
                                        break;
                                    }

                                    var validApplication = (ObriliaApplicationEnumeration)obriliaSerialApplication;

                                    // In the flags byte, bit 0 is the holding flag, bits 1–3 the
                                    // lock type and bits 4–5 the software type; bits 6–7 are not
                                    // read. For 0x25 (0010 0101), holding is true, lock type is
                                    // 0x04 >> 1 = 2 and software type is 0x20 >> 4 = 2.
                                    bool isHolding = (record[0] & 0x01) > 0;
                                    // Three bits give a lock type code from 0 to 7.
                                    int lockTypeCode = (record[0] & 0x0e) >> 1;
                                    // Two bits give a software type code from 0 to 3.
                                    int softwareTypeCode = (record[0] & 0x30) >> 4;

                                    // A lock type code missing from LockTypeEnumeration is logged
                                    // with its value and ends the scan.
                                    if (!Enum.IsDefined(typeof(LockTypeEnumeration), lockTypeCode))
                                    {
                                        MyLogger.LogError($"Bin file's lock type invalid. Lock type: {lockTypeCode}", "Bin file error");
                                        _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
                                        break;
                                    }

                                    // A software type code missing from SoftwareTypeEnumeration is
                                    // logged the same way and also ends the scan.
                                    if (!Enum.IsDefined(typeof(SoftwareTypeEnumeration), softwareTypeCode))
                                    {
                                        MyLogger.LogError($"Software type in bin not defined. Software type: {softwareTypeCode}", "Bin file error");
                                        _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
                                        break;
                                    }

                                    var lockType = (LockTypeEnumeration)lockTypeCode;
                                    var softwareType = (SoftwareTypeEnumeration)softwareTypeCode;

                                    // Only a match that passed all four enum checks reaches here;
                                    // the result carries the requested serial and the decoded
                                    // fields.
                                    result = new DalnoroBinFileInfo
                                    {
                                        SerialNumber = serialNumber,
                                        SoftwareType = softwareType,
                                        IsHolding = isHolding,
                                        LockType = lockType,
                                        ValidApplication = validApplication,
                                        FileVersion = (int)intBinSize,
                                        AdditionalOptions = additionalOptions,
                                        EmployeeCountEnum = employeeCountEnum,
                                        MobileUserCountEnum = mobileUserCountEnum,
                                        EmployeeAndMobileUserCount = countUser,
                                        ActivationCode = activationCode
                                    };
                                    // Stops at the first match.
                                    break;
                                }
                            }

                            // Reached with null when no record holds the serial; the requested
                            // serial is written to the log.
                            if (result == null)
                            {
                                MyLogger.LogError($"Serial doesn't exist in bin file. SerialNo: {serialNumber}", "Bin file error");
                                _errorMessage = SetupSharedResource.ErrorNotValidToSetup;
                            }
                        }
                        else
                        {
                            // The data splits into whole records, but their number differs from
                            // the header count.
                            MyLogger.LogError("Bin file records count doesn't match header.", "Bin file error");
                            _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
                        }
                    }
                    else
                    {
                        // The data length is not a multiple of 15, so the file is rejected before
                        // any record is read.
                        MyLogger.LogError("Bin file records length doesn't match header.", "Bin file error");
                        _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the user sees the generic invalid-file
                // message.
                MyLogger.LogError($"Exception Message : {ex.Message}", "An exception has been thrown.");
                _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
            }
            // Null on every failure path and when the file is missing.
            return result;
        }
        /// <summary>
        /// Uses the same header and checks as the Dalnoro parser, but with 13-byte records: serial
        /// at 0–2, a second serial at 3–5, date at 6–7 and active services at 8–9. Offsets 10–12
        /// are not read. Failures set _errorMessage without writing to the log.
        /// </summary>
        private ZaltaVelExternalServiceBinFileInfo GetZaltaVelServiceBinInfo(string filePath, int serialNumber)
        {
            ZaltaVelExternalServiceBinFileInfo result = null;
            try
            {
                // A missing file returns null and leaves _errorMessage unchanged.
                if (File.Exists(filePath))
                {
                    string binText = Cryptography.DecryptStringAes(File.ReadAllText(filePath),
                        SetupSharedSettings.Default.DecryptionKey);

                    // Each character keeps only its low 8 bits as it becomes a byte.
                    var bin = new List<byte>(binText.Select(c => (byte) c)).ToArray();

                    // Bytes 0–4 are padded with three zero bytes to the 8 that ToInt64 needs.
                    var fileSize = new List<byte>(bin.Take(5)) {0x00, 0x00, 0x00}.ToArray(); //به ایت
                    byte[] fileVersion = bin.Skip(5).Take(2).ToArray();
                    byte[] recordData = bin.Skip(7).Take(2).ToArray();
                    byte[] recordCount = bin.Skip(9).Take(2).ToArray();

                    Int64 intBinSize = BitConverter.ToInt64(fileSize, 0);
                    Int16 intFileVersion = BitConverter.ToInt16(fileVersion, 0);
                    Int16 intRecordData = BitConverter.ToInt16(recordData, 0);
                    Int16 intRecordCount = BitConverter.ToInt16(recordCount, 0);

                    var data = bin.Skip(11).ToArray();
                    // Both conditions share one test, so a partial record and a count mismatch
                    // give the same message. For example, 26 bytes of data with a count of 2 pass,
                    // but 27 bytes or a count of 3 do not.
                    if (data.Length%13 == 0 && (data.Length/13) == intRecordCount)
                    {
                        for (int index = 0; index < intRecordCount; index++)
                        {
                            // Each record starts at data byte index × 13.
                            var record = data.Skip(index*13).Take(13).ToArray();
                            // Here the serial starts at offset 0, unlike the Dalnoro and self
                            // formats, where offset 0 holds flags.
                            var serialNumberBytes = new List<Byte>(record.Take(3)) {0x00}.ToArray();
                            // Three serial bytes plus a zero high byte, so serials range from 0 to
                            // 16777215, as in the other formats.
                            int intSerialNumber = BitConverter.ToInt32(serialNumberBytes, 0);

                            if (intSerialNumber == serialNumber)
                            {
                                // Offsets 3–5 hold a second 3-byte serial, widened the same way.
                                var zaltaVelSerialNumberBytes = new List<Byte>(record.Skip(3).Take(3)) {0x00}.ToArray();
                                int intZaltaVelSerialNumber = BitConverter.ToInt32(zaltaVelSerialNumberBytes, 0);

                                Int16 utcDate = BitConverter.ToInt16(record, 6);
                                // The 16-bit value at offsets 8–9 is cast straight to
                                // ZaltaVelExternalServiceTypeEnumeration to give the active
                                // services.
                                Int16 additionalOptions = BitConverter.ToInt16(record, 8);

                                result = new ZaltaVelExternalServiceBinFileInfo
                                {
                                    SerialNumber = serialNumber,
                                    ZaltaVelSerialNumber = intZaltaVelSerialNumber,
                                    ActiveService = (ZaltaVelExternalServiceTypeEnumeration)additionalOptions,
                                    FileVersion = (int) intBinSize,
                                };
                                // The first matching record wins.
                                break;
                            }
                        }

                        // No matching serial, or empty data with a count of 0, gives the
                        // not-valid-to-setup message.
                        if (result == null)
                        {
                            _errorMessage = SetupSharedResource.ErrorNotValidToSetup;
                        }
                    }
                    else
                    {
                        // A partial record or a count mismatch rejects the file.
                        _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
                    }
                }
            }
            catch
            {
                // The exception itself is discarded; only the invalid-file message remains.
                _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
            }
            return result;
        }
        /// <summary>
        /// Uses the same header and checks as the other parsers, with 13-byte records: offset 0 is
        /// the software type as a whole byte, 1–3 serial, 4–5 date, 6–9 application. Offsets 10–12
        /// are not read.
        /// </summary>
        private ShortMessageBinFileInfo GetShortMessageBinInfo(string filePath, int serialNumber)
        {
            ShortMessageBinFileInfo result = null;
            try
            {
                // A missing file returns null and leaves _errorMessage unchanged.
                if (File.Exists(filePath))
                {
                    string binText = Cryptography.DecryptStringAes(File.ReadAllText(filePath),
                        SetupSharedSettings.Default.DecryptionKey);

                    // Each character keeps only its low 8 bits as it becomes a byte.
                    var bin = new List<byte>(binText.Select(c => (byte) c)).ToArray();

                    var fileSize = new List<byte>(bin.Take(5)) {0x00, 0x00, 0x00}.ToArray();
                    byte[] fileVersion = bin.Skip(5).Take(2).ToArray();
                    byte[] recordData = bin.Skip(7).Take(2).ToArray();
                    byte[] recordCount = bin.Skip(9).Take(2).ToArray();

                    Int64 intBinSize = BitConverter.ToInt64(fileSize, 0);
                    Int16 intFileVersion = BitConverter.ToInt16(fileVersion, 0);
                    Int16 intRecordData = BitConverter.ToInt16(recordData, 0);
                    Int16 intRecordCount = BitConverter.ToInt16(recordCount, 0);

                    var data = bin.Skip(11).ToArray();
                    // For example, 39 bytes of data pass only when the header count is 3.
                    if (data.Length%13 == 0 && (data.Length / 13) == intRecordCount)
                    {
                        for (int index = 0; index < intRecordCount; index++)
                        {
                            var record = data.Skip(index*13).Take(13).ToArray();

                            // The whole first byte is the software type rather than packed flags.
                            // It is decoded for every record before the serial test and is cast
                            // without an IsDefined check.
                            var softwareTypeCode = (ShortMessageSoftwareTypeEnumeration)(record[0]);

                            // Bytes 1–3 plus a zero high byte form the serial, as in the Dalnoro
                            // format.
                            var serialNumberBytes = new List<Byte>(record.Skip(1).Take(3)) { 0x00 }.ToArray();
                            int intSerialNumber = BitConverter.ToInt32(serialNumberBytes, 0);

                            if (intSerialNumber == serialNumber)
                            {
                                Int16 utcDate = BitConverter.ToInt16(record, 4);
                                // Offsets 6–9 are read as the 32-bit application value and cast
                                // below to ObriliaApplicationEnumeration.
                                Int32 appTypeCode = BitConverter.ToInt32(record, 6);
                                
                                var validApplication = (ObriliaApplicationEnumeration) appTypeCode;

                                result = new ShortMessageBinFileInfo
                                {
                                    SerialNumber = serialNumber,
                                    SoftwareType = softwareTypeCode,
                                    FileVersion = (int)intBinSize,
                                    ValidApplication = validApplication
                                };

                                // The first matching record wins.
                                break;
                            }
                        }

                        // No record holds the serial, so the not-valid-to-setup message is set.
                        if (result == null)
                        {
                            _errorMessage = SetupSharedResource.ErrorNotValidToSetup;
                        }
                    }
                    else
                    {
                        // A partial record or a count mismatch rejects the file.
                        _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
                    }
                }
            }
            catch
            {
                // Any exception is reported as an invalid bin file.
                _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
            }
            return result;
        }

        /// <summary>
        /// Record layout is 13 bytes: offset 0 flags (the same bit layout as the Dalnoro file), 1–3
        /// serial, 4–5 date, 6 restaurant count, 7–8 options, 9 employee count. Offsets 10–12 are
        /// not read.
        /// </summary>
        private SelfBinFileInfo GetSelfBinInfo(string filePath, int serialNumber)
        {
            // Stays null unless a matching record passes both flag checks.
            SelfBinFileInfo result = null;
            try
            {
                // A missing file returns null and leaves _errorMessage unchanged.
                if (File.Exists(filePath))
                {
                    string binText = Cryptography.DecryptStringAes(File.ReadAllText(filePath),SetupSharedSettings.Default.DecryptionKey);
                    var binFileList = new List<Byte>();
                    // Each character becomes one byte by keeping its low 8 bits, the same
                    // conversion the other parsers do with Select.
                    foreach (var c in binText)
                    {
                        binFileList.Add((Byte)c);
                    }

                    Byte[] bin = binFileList.ToArray();

                    // Bytes 0–4 are padded with three zero bytes to the 8 that ToInt64 needs.
                    Byte[] fileSize = new List<Byte>(bin.Take(5)) { 0x00, 0x00, 0x00 }.ToArray(); //به ایت
                    Byte[] fileVersion = bin.Skip(5).Take(2).ToArray();
                    Byte[] recordData = bin.Skip(7).Take(2).ToArray();
                    Byte[] recordCount = bin.Skip(9).Take(2).ToArray();

                    Int64 intBinSize = BitConverter.ToInt64(fileSize, 0);
                    Int16 intFileVersion = BitConverter.ToInt16(fileVersion, 0);
                    Int16 intRecordData = BitConverter.ToInt16(recordData, 0);
                    Int16 intRecordCount = BitConverter.ToInt16(recordCount, 0);

                    var data = bin.Skip(11).ToArray();
                    // Integer division counts whole 13-byte records and drops any partial tail,
                    // which the remainder test catches.
                    Int32 dataCount = data.Length / 13;
                    // A partial record or a count that differs from the header rejects the file
                    // before any record is read.
                    if (data.Length % 13 != 0 || dataCount != intRecordCount)
                    {
                        _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
                    }
                    else
                    {
                        // Records are scanned in order, and the first matching serial wins.
                        for (int index = 0; index < intRecordCount; index++)
                        {
                            var record = data.Skip(index * 13).Take(13).ToArray();
                            // Bytes 1–3 plus a zero high byte form the serial, so values range
                            // from 0 to 16777215.
                            var serialNumberBytes = new List<Byte>(record.Skip(1).Take(3)) { 0x00 }.ToArray();
                            int intSerialNumber = BitConverter.ToInt32(serialNumberBytes, 0);

                            if (intSerialNumber == serialNumber)
                            {
                                Int16 utcDate = BitConverter.ToInt16(record, 4);
                                // Offset 6 is the restaurant count, a single byte from 0 to 255.
                                Byte restaurantCount = record[6];
                                // Offsets 7–8 give the self options, cast to
                                // SelfOptionEnumeration.
                                Int16 selfOptions = BitConverter.ToInt16(record, 7);
                                // Offset 9 holds the employee count as a single byte, cast to
                                // EmployeeCountEnumeration when the result is built.
                                Byte emloyeeCount = record[9];
                                DateTime expireDate = DateTime.FromOADate(utcDate);

                                var selfOption = (SelfOptionEnumeration)selfOptions;

                                // Same flag layout as the Dalnoro file: 0x25 gives holding true,
                                // lock type 2 and software type 2.
                                bool isHolding = (record[0] & 0x01) > 0;
                                int lockTypeCode = (record[0] & 0x0e) >> 1;
                                int softwareTypeCode = (record[0] & 0x30) >> 4;

                                // An undefined lock type returns null at once with the
                                // invalid-file message, so the not-found handling after the loop
                                // is skipped.
                                if (!Enum.IsDefined(typeof(LockTypeEnumeration), lockTypeCode))
                                {
                                    _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
                                    return null;
                                }

                                // Software type is checked against the self-specific enum, not the
                                // one used by the Dalnoro file.
                                if (!Enum.IsDefined(typeof(SelfSoftwareTypeEnumeration), softwareTypeCode))
                                {
                                    // An undefined software type takes the same early return.
                                    _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
                                    return null;
                                }

                                var lockType = (LockTypeEnumeration)lockTypeCode;
                                var softwareType = (SelfSoftwareTypeEnumeration)softwareTypeCode;

                                // Only a match with a defined lock type and a defined software
                                // type reaches here.
                                result = new SelfBinFileInfo
                                {
                                    SerialNumber = serialNumber,
                                    SoftwareType = softwareType,
                                    IsHolding = isHolding,
                                    RestaurantCount = restaurantCount,
                                    LockType = lockType,
                                    SelfOptions = selfOption,
                                    FileVersion = (int)intBinSize,
                                    EmployeeCount = (EmployeeCountEnumeration)emloyeeCount
                                };
                                break;
                            }
                        }

                        // No record holds the serial, so the not-valid-to-setup message is set.
                        if (result == null)
                        {
                            _errorMessage = SetupSharedResource.ErrorNotValidToSetup;
                        }
                    }
                    
                }
            }
            catch
            {
                // Any exception is reported as an invalid bin file.
                _errorMessage = SetupSharedResource.ErrorBinFileIsNotValid;
            }
            return result;
        }
        /// <summary>
        /// Shows the welcome page. Each call builds a fresh control, docks it to fill the form and
        /// gives it the previous and next levels passed in.
        /// </summary>
        private void SetupWelcomePage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcWelcome
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            // The form's shared handlers are wired before the control is shown, so its cancel and
            // move events reach the form.
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            // Clearing first leaves the new control as the form's only child.
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the agreement page, wired the same way as the welcome page.
        /// </summary>
        private void SetupAgreementPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcAgreement
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the other-settings page with the same wiring.
        /// </summary>
        private void SetupOtherSettingPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcOtherSettings
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the API address page with the same wiring.
        /// </summary>
        private void SetupApiAddressPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcApiAddress
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the connection string page with the same wiring.
        /// </summary>
        private void SetupConnectionStringPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcConnString
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Besides the previous and next levels set as properties, this page also receives
        /// programSetup through its constructor.
        /// </summary>
        private void SetupSelectIpPortPage(EnumLevelSetup programSetup, EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcSelectIpPort(programSetup)
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the lock IP page with the same wiring.
        /// </summary>
        private void SetupLockIpPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcLockIp
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the software lock page with the same wiring.
        /// </summary>
        private void SetupSoftwareLockPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcSoftwareLock
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the address page with the same wiring.
        /// </summary>
        private void SetupAddressPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcAddress
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the virtual directory page with the same wiring.
        /// </summary>
        private void SetupVirtualDirectoryPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcVirtualDirectory
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the page for the Dalnoro and workflow relation with the same wiring.
        /// </summary>
        private void SetupDalnoroAndWorkflowRelationPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcDalnoroAndWorkflowRelation
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the SelleZo settings page with the same wiring.
        /// </summary>
        private void SetupSelleZoSettingPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcSelleZoSetting
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the monitoring URL page with the same wiring.
        /// </summary>
        private void SetupMonitoringUrlPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcMonitoringUrl
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the shortcut page with the same wiring.
        /// </summary>
        private void SetupShortcutPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcShortcut
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the database address page with the same wiring.
        /// </summary>
        private void SetupDatabaseAddressPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcDatabaseAddress
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the prepare-install page with the same wiring.
        /// </summary>
        private void SetupPrepareInstallPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcPrepareInstall
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Unlike the other pages, this one starts its work as soon as it is shown.
        /// </summary>
        private void SetupSetupPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcSetup
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
            // Refresh repaints the control at once, so the page is drawn before the blocking Setup
            // call.
            uc.Refresh();
            // A false result from Setup closes the whole form; on true the page stays shown.
            if (!uc.Setup()) Close();
        }
        /// <summary>
        /// Shows the completion page with the same wiring.
        /// </summary>
        private void SetupCompletePage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcComplete
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the update page with the same wiring.
        /// </summary>
        private void SetupUpdatePage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcUpdate
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
        /// <summary>
        /// Shows the uninstall page, the last of the page methods, with the same wiring.
        /// </summary>
        private void SetupUnInstallPage(EnumLevelSetup levelPreviousSetup, EnumLevelSetup levelNextSetup)
        {
            var uc = new UC.UcUnInstall
            {
                Dock = DockStyle.Fill,
                LevelPreviousSetup = levelPreviousSetup,
                LevelNextSetup = levelNextSetup
            };
            uc.CancelUserControl += CancelUserControl;
            uc.MoveLevel += UC_MoveLevel;
            Controls.Clear();
            Controls.Add(uc);
        }
    }
}
