/*
 * Turns raw attendance records in three input shapes into NewDataFile objects: a fixed-length byte
 * array, an array of string fields, and a fixed-width text row. Each parser checks the input's
 * shape first and returns null when it is rejected. It then pulls out a date, a device code, a
 * value for Barge and a card-number enumeration. Every parser asks
 * iCalcDataFileManager.CalcCreateDataFileHashCode for hash codes from a year and a zip code and
 * keeps the first two elements. The binary path also checks a checksum and unpacks its date
 * through DecodePackedDate.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDataFileComponent : NewBaseComponent
    {
        private NewDataFile ParseBinaryDataFile(byte[] dataFileStream, DeviceTypes deviceType, int maxLength, short deviceId,
            ComposerComponent composerComponent)
        {
            // Any length other than maxLength is rejected before a single byte is read.
            if (dataFileStream.Count() != maxLength) return null;

            // The sum is kept in a byte, so it wraps modulo 256; for example, 0xF0 + 0x20 gives
            // 0x10.
            byte checksum = 0x00;
            for (int i = (int) DataFileIndexer.DescriptionsStartIndex;
                i < maxLength - (int) DataFileIndexer.DescriptionsValidationByteLenght;
                i += (int) DataFileIndexer.NextDescriptionIndex)
            {
                checksum += dataFileStream[i];
            }

            // The stored checksum byte sits at maxLength minus DescriptionsStartIndex, and a
            // mismatch rejects the whole record.
            if (checksum != dataFileStream[maxLength - (int) DataFileIndexer.DescriptionsStartIndex])
            {
                return null;
            }

            ushort firstValue, secondValue;
            // The device type picks the byte order: for DeviceWithFourthByteMoreImportant the
            // third byte becomes the shifted high part, and for every other type the fourth byte
            // does.
            if ((short) deviceType == (short) DeviceTypes.DeviceWithFourthByteMoreImportant)
            {
                secondValue = dataFileStream[(int) DataFileIndexer.FourthByte];
                firstValue = dataFileStream[(int) DataFileIndexer.ThirdByte];
            }
            else
            {
                secondValue = dataFileStream[(int) DataFileIndexer.ThirdByte];
                firstValue = dataFileStream[(int) DataFileIndexer.FourthByte];
            }

            // The high part is shifted by Shifter and added to the low byte; the ushort cast keeps
            // only 16 bits of the packed date.
            firstValue = (ushort) (firstValue << (int)DataFileIndexer.Shifter);
            DateTime miladiTime = DecodePackedDate((ushort) (firstValue + secondValue));

            short badge = dataFileStream[(int) DataFileIndexer.SeventhByte];
            // Bytes eight to eleven form a little-endian number in base Hexa: b8 + b9·H + b10·H² +
            // b11·H³, computed in int.
            var birthdayTime = dataFileStream[(int) DataFileIndexer.EighthByte] + dataFileStream[(int) DataFileIndexer.NinthByte] * (int)DataFileIndexer.Hexa +
                               dataFileStream[(int) DataFileIndexer.TenthByte] * (int)DataFileIndexer.Hexa * (int)DataFileIndexer.Hexa +
                               dataFileStream[(int) DataFileIndexer.EleventhByte] * (int)DataFileIndexer.Hexa * (int)DataFileIndexer.Hexa * (int)DataFileIndexer.Hexa;

            var birthDayIndicator = dataFileStream[(int) DataFileIndexer.TwelfthByte];
            // Only the bits in BirthDayIndicatorMask and FourthBitsMask are kept before the range
            // checks below.
            birthDayIndicator = (byte) (birthDayIndicator & (int)DataFileParameters.BirthDayIndicatorMask);

            var birthDayProducer = dataFileStream[(int) DataFileIndexer.ThirteenthByte];
            birthDayProducer = (byte) (birthDayProducer & (int)DataFileParameters.FourthBitsMask);

            // A producer code outside the inclusive Minimum–Maximum range, or an indicator above
            // MaximumBirthDayIndicator, rejects the record.
            if (birthDayProducer < (int) DataFileParameters.MinimumBirthDayProducerCode ||
                birthDayProducer > (int) DataFileParameters.MaximumBirthDayProducerCode) return null;

            if (birthDayIndicator > (int) DataFileParameters.MaximumBirthDayIndicator) return null;

            // The masked indicator and producer take the two argument slots that
            // ParseFieldsDataFile fills with month and day.
            var zipCode = iCalcDataFileManager.GetZipCodeByDate(birthDayIndicator, birthDayProducer);

            // The hash year is the Persian calendar year of the decoded date, not its Gregorian
            // year.
            PersianDateTime persionNow = new PersianDateTime(miladiTime);
            var todayHashCode = iCalcDataFileManager.CalcCreateDataFileHashCode(persionNow.Year, zipCode);

            var resul = new NewDataFile();

            // Barge is resolved through the composer from the device id and the four-byte number,
            // not stored raw.
            resul.Barge = composerComponent.ResolveEmployeeValue(deviceId, birthdayTime);
            resul.HashCode = todayHashCode[0];
            resul.HashCode2 = todayHashCode[1];
            resul.DeviceCode = deviceId;
            resul.ApplicationsEnum = (byte) ApplicationEnum.Automatic;
            resul.InputEnumeration = (byte) InputEnumeration.Automatic;
            // Set unconditionally because any record reaching this point has already passed the
            // checksum comparison.
            resul.IsChecksumCorrect = true;
            resul.CardNumberEnumeration = iRussianLawManager.PadCardNumber(badge, ProducerEnumeration.Default);
            return resul;
        }

        private static NewDataFile ParseFieldsDataFile(string[] fields)
        {
            NewDataFile result = null;
            try
            {
                // The record is parsed only when the field count equals
                // RowIndex.DataFileStartIndex exactly; otherwise the method returns null.
                if (fields.Count() == (int) RowIndex.DataFileStartIndex)
                {
                    var unixTime = Convert.ToInt32(fields[(int) RowIndex.SynchTimeIndex]);
                    DateTime miladiTime;
                    // A date field holding exactly "13" or "14" is replaced by a fixed Persian
                    // date, parsed with a pattern that accepts either '/' or '-' as the separator.
                    if (fields[(int) RowIndex.DateIndex] == "13" ||
                        fields[(int) RowIndex.DateIndex] == "14")
                    {
                        var coorectPersianDateString = "1399-02-07";
                        miladiTime = PersianDateTime.Parse(coorectPersianDateString, @"\/|-").ToDateTime();
                    }
                    else
                    {
                        miladiTime = PersianDateTime.Parse(fields[(int) RowIndex.DateIndex]).ToDateTime();
                    }

                    // The device code is read from the field at TimeIndex.
                    var deviceCode = Convert.ToInt32(fields[(int) RowIndex.TimeIndex]);
                    // The card-number value comes from the entrance/exit field, padded with the
                    // default producer.
                    var cardNumberEnumeration = iRussianLawManager.PadCardNumber(
                        Convert.ToInt16(fields[(int) RowIndex.EntranceExitIndex]), ProducerEnumeration.Default);

                    // The zip code comes from the Gregorian month and day, while the hash uses the
                    // Persian year of the same date.
                    var zipCode = iCalcDataFileManager.GetZipCodeByDate(miladiTime.Month, miladiTime.Day);
                    var todayHashCode = iCalcDataFileManager.CalcCreateDataFileHashCode(new PersianDateTime(miladiTime).Year, zipCode);
                    var dataFile = new NewDataFile();
                    dataFile.HashCode = todayHashCode[0];
                    dataFile.HashCode2 = todayHashCode[1];
                    dataFile.Barge = unixTime;
                    dataFile.DeviceCode = deviceCode;
                    dataFile.CardNumberEnumeration = cardNumberEnumeration;
                    result = dataFile;
                }
            }
            catch (Exception e)
            {
            }

            // Null comes back either when the count check fails or when any conversion or date
            // parse throws, because the catch discards the exception.
            return result;
        }

        private static NewDataFile ParseTextDataFile(string row)
        {
            NewDataFile result = null;
            try
            {
                // Only rows whose length is exactly HourlyLeaveDataFileLength are parsed; shorter
                // or longer rows yield null.
                if (row.Length == (int) DataFileIndexer.HourlyLeaveDataFileLength)
                {
                    // Every numeric field is a substring of SixthByteIndexer characters passed to
                    // Convert.ToInt32, so a non-digit field throws and ends in a null result.
                    var unixTime = Convert.ToInt32(row.Substring((int) DataFileIndexer.TwentiethByteIndexer,
                        (int) DataFileIndexer.SixthByteIndexer));
                    var timeExit = Convert.ToInt32(row.Substring((int) DataFileIndexer.TwentySeventhByteIndexer,
                        (int) DataFileIndexer.SixthByteIndexer));
                    // The exit value is split arithmetically: year = v / TwentiethByteIndexer,
                    // month = (v % TwentiethByteIndexer) / FourthBitsMask and day = v %
                    // HoursLastByte; an impossible date throws and yields null.
                    var time = new DateTime(timeExit / (int) DataFileIndexer.TwentiethByteIndexer,
                        (timeExit % (int) DataFileIndexer.TwentiethByteIndexer) / (int) DataFileIndexer.FourthBitsMask,
                        timeExit % (int) DataFileIndexer.HoursLastByte);
                    var zipCode =
                        Convert.ToInt32(row.Substring((int) DataFileIndexer.ZipCodeStartIndex,
                            (int) DataFileIndexer.SixthByteIndexer));
                    var deviceCode =
                        Convert.ToInt32(row.Substring((int) DataFileIndexer.DeviceCodeStartIndex,
                            (int) DataFileIndexer.SixthByteIndexer));
                    var attendanceCode =
                        Convert.ToInt32(row.Substring((int) DataFileIndexer.FourteenthByte,
                            (int) DataFileIndexer.SixthByteIndexer));
                    // Defaults to Error, and stays Error for any attendance code whose offset from
                    // ThirdByte is not one of the eight listed cases; for example, code ThirdByte
                    // + 2 maps to ExitWithBadge.
                    var cardNumberEnumeration = (CardNumberEnumeration) (int) ExitOrEntrance.Error;
                    switch (attendanceCode - (int) DataFileIndexer.ThirdByte)
                    {
                        case 0:
                            cardNumberEnumeration = (CardNumberEnumeration) (int) ExitOrEntrance.EntranceWithBadge;
                            break;
                        case 1:
                            cardNumberEnumeration = (CardNumberEnumeration) (int) ExitOrEntrance.EntranceWithoutBadge;
                            break;
                        case 2:
                            cardNumberEnumeration = (CardNumberEnumeration) (int) ExitOrEntrance.ExitWithBadge;
                            break;
                        case 3:
                            cardNumberEnumeration = (CardNumberEnumeration) (int) ExitOrEntrance.ExitWithoutBadge;
                            break;
                        case 9:
                            cardNumberEnumeration = (CardNumberEnumeration) (int) ExitOrEntrance.ForseEntranceWithBadge;
                            break;
                        case 10:
                            cardNumberEnumeration =
                                (CardNumberEnumeration) (int) ExitOrEntrance.ForseEntranceWithoutBadge;
                            break;
                        case 11:
                            cardNumberEnumeration = (CardNumberEnumeration) (int) ExitOrEntrance.ForseExitWithBadge;
                            break;
                        case 12:
                            cardNumberEnumeration =
                                (CardNumberEnumeration) (int) ExitOrEntrance.ForseExitWithoutBadge;
                            break;
                    }

                    // Unlike the other two parsers, this one reads the zip code straight from the
                    // row and uses the Gregorian year from the decoded date.
                    var todayHashCode = iCalcDataFileManager.CalcCreateDataFileHashCode(time.Year, zipCode);
                    var dataFile = new NewDataFile();
                    dataFile.HashCode = todayHashCode[0];
                    dataFile.HashCode2 = todayHashCode[1];
                    dataFile.Barge = unixTime;
                    dataFile.DeviceCode = deviceCode;
                    dataFile.CardNumberEnumeration = (short) cardNumberEnumeration;
                    result = dataFile;
                }
            }
            catch (Exception e)
            {
            }

            return result;
        }

        /// <summary>
        /// The packed value holds three bit fields: day in the bits masked by EndIndex, month above
        /// it after a FourthBitsMask shift, and year after a ThirdBitsMask shift.
        /// </summary>
        private static DateTime DecodePackedDate(ushort v)
        {
            int day = (ushort) (v & (int) DataFileIndexer.EndIndex);
            int month = (ushort) ((v >> (int) DataFileIndexer.FourthBitsMask) &
                                  (int) DataFileIndexer.PartFourthBitsMask);
            int year = (ushort) ((v >> (int) DataFileIndexer.ThirdBitsMask) &
                                 (int) DataFileIndexer.PartThirdBitsMask);
            // The stored year is only an offset: values up to MaxMilladyYear get MaxSolorYear
            // added, and larger values get MinSolorYear.
            if (year <= (int) DataFileParameters.MaxMilladyYear)
            {
                year += (int) DataFileParameters.MaxSolorYear;
            }
            else
            {
                year += (int) DataFileParameters.MinSolorYear;
            }

            // An out-of-range day or month makes this constructor throw
            // ArgumentOutOfRangeException, and ParseBinaryDataFile has no catch around it.
            return new DateTime(year, month, day);
        }
    }
}
