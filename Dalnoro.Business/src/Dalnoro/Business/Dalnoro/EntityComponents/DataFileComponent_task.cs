/*
 * Turns raw attendance data into DataFile records and stores them. BuildFileDataResult reads a
 * binary file: a header holding a device id and device type, then fixed-size records. Each record
 * goes to DecodeDataFileRecord, which checks a byte checksum, unpacks the date, time and card
 * number, and resolves the employee through a ComposerComponent that lives for one build call.
 * Decoded records are then passed to ProcessDataFile one at a time and tallied into a
 * FileDataResult as new, conflicted or faulty, along with the earliest and latest dates.
 * ParseDataFile separately builds a DataFile from four text fields and returns null when anything
 * fails.
 */
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DataFileComponent : BaseComponent
    {
        /// <summary>
        /// Expects exactly four fields: employee id, date-time, device id and status code. Any
        /// other count, or any parse error swallowed by the empty catch, yields null.
        /// </summary>
        private static DataFile ParseDataFile(string[] data)
        {
            DataFile dataFile = null;

            try
            {
                if (data.Length == 0x4)
                {
                    int id = int.Parse(data[0x0]);

                    // Text starting with "13" or "14" is parsed as a Persian date using the given
                    // separator pattern. Anything else goes through DateTime.Parse with the
                    // current culture.
                    DateTime dateTime = data[0x1].StartsWith("13") || data[0x1].StartsWith("14") ? PersianDateTime.Parse(data[0x1], "\\/|-").ToDateTime() : DateTime.Parse(data[0x1]);
                    int deviceId = int.Parse(data[0x2]);
                    short status = DataFileStatusHelper.GetStatus(short.Parse(data[0x3]), ProducerEnumeration.Dalnoro);
                    int time = DateTimeHelper.GetTime(dateTime.Hour, dateTime.Minute);
                    // Date and time are re-encoded by DateTimeHelper into the stored integer pair.
                    // Seconds in the input are dropped, because GetTime takes only the hour and
                    // minute.
                    int[] dateTimeArray = DateTimeHelper.GetDateTimeArray(dateTime.ToPersianDateInt(), time);
                    dataFile = new DataFile
                    {
                        Date = dateTimeArray[0x0],
                        Time = dateTimeArray[0x1],
                        EmployeeId = id,
                        DeviceId = deviceId,
                        Status = status,
                    };
                }
            }
            catch
            {
            }
            return dataFile;
        }

        /// <summary>
        /// Throws InputParameterValidationException for empty input, input shorter than 20 bytes,
        /// an undefined device type or Phantom. Otherwise it returns counts, even when no record is
        /// valid.
        /// </summary>
        private FileDataResult BuildFileDataResult(byte[] rowData)
        {
            int? max = null, min = null;

            if (rowData.IsCollectionNullOrEmpty())
            {
                throw new InputParameterValidationException(OperationResultStatus.RDNE);
            }

            if (rowData.Length < 0x14)
            {
                throw new InputParameterValidationException(OperationResultStatus.FmIWLE);
            }

            // In the header, bytes 0-1 hold the device id and bytes 2-3 the device type, both read
            // by BitConverter in the machine's byte order.
            short deviceId = BitConverter.ToInt16(rowData, 0x0);
            short device = BitConverter.ToInt16(rowData, 0x2);

            if (!typeof(DeviceTypes).IsEnumDefined(device))
            {
                throw new InputParameterValidationException(OperationResultStatus.IDT);
            }

            DeviceTypes type = (DeviceTypes)device;

            if (type == DeviceTypes.Phantom)
            {
                throw new InputParameterValidationException(OperationResultStatus.FUEDT);
            }

            // DalnoroVR, DalnoroV and KMB write 6-byte records; every other accepted type writes
            // 8-byte records.
            int recordSize = (type == DeviceTypes.DalnoroVR) || (type == DeviceTypes.DalnoroV) || (type == DeviceTypes.KMB) ? 0x6 : 0x8;

            int start = 0x0;
            // Records begin at byte 18, after the header.
            var buffer = rowData.Skip(0x12).ToArray();

            FileDataResult res = new FileDataResult();

            if (!buffer.Any())
            {
                return res;
            }

            ComposerComponent head = new ComposerComponent(Database, Session);
            List<DataFile> dataFileList = new List<DataFile>();
            byte[] singleRecordData;

            try
            {
                // Record n covers buffer[n*size] up to buffer[n*size+size-1]. A trailing partial
                // record is copied into a full-size array whose missing bytes stay zero. For
                // example, with 2 bytes left and size 6, bytes 0-1 are filled and bytes 2-5 are
                // zero. The loop ends only when the record offset passes the end of the buffer,
                // leaving singleRecordData null.
                while (true)
                {
                    singleRecordData = null;
                    var record = recordSize * start;
                    for (int j = 0x0; j < recordSize && j + record < buffer.Length; j += 0x1)
                    {
                        singleRecordData = singleRecordData ?? (new byte[recordSize]);
                        singleRecordData[j] = buffer[record + j];
                    }
                    if (singleRecordData == null)
                    {
                        break;
                    }
                    start += 0x1;
                    // A null result or any exception from decoding counts the record as faulty and
                    // moves on, so one bad record does not stop the file.
                    try
                    {
                        var data = DecodeDataFileRecord(singleRecordData, type, recordSize, deviceId, head);
                        if (data == null)
                        {
                            ++res.FaultyRecords;
                        }
                        else
                        {
                            dataFileList.Add(data);
                        }
                    }
                    catch
                    {
                        ++res.FaultyRecords;
                    }
                }
                foreach (DataFile df in dataFileList)
                {
                    // Records are saved only after the whole buffer is decoded. ProcessDataFile's
                    // status decides the tally: NEW counts as stored, COR and DSRE as conflicted,
                    // and anything else as faulty.
                    OperationResultStatus status = ProcessDataFile(df, true, false);
                    switch (status)
                    {
                        case OperationResultStatus.NEW:
                            {
                                ++res.RecordCount;
                            }
                            break;
                        case OperationResultStatus.COR:
                        case OperationResultStatus.DSRE:
                            {
                                ++res.ConflictedRecords;
                            }
                            break;
                        default:
                            {
                                ++res.FaultyRecords;
                            }
                            break;
                    }

                    // The min and max Date cover both stored and conflicted records, but not
                    // faulty ones. Date is compared as an integer.
                    if (status == OperationResultStatus.NEW ||
                        status == OperationResultStatus.COR ||
                        status == OperationResultStatus.DSRE)
                    {
                        if (!min.HasValue)
                        {
                            min = df.Date;
                        }
                        else if (min.Value > df.Date)
                        {
                            min = df.Date;
                        }

                        if (!max.HasValue)
                        {
                            max = df.Date;
                        }
                        else if (max.Value < df.Date)
                        {
                            max = df.Date;
                        }
                    }
                }
            }
            finally
            {
                // head is created before the try, so it is disposed whether decoding or saving
                // throws.
                head?.Dispose();
            }

            if (min.HasValue)
            {
                // FirstDate and LastDate are converted back from the stored Persian date integer.
                // They stay unset when no record reached one of the tallied statuses.
                res.FirstDate = PersianDateTime.Parse(min.Value).ToDateTime();
            }

            if (max.HasValue)
            {
                res.LastDate = PersianDateTime.Parse(max.Value).ToDateTime();
            }

            return res;
        }

        /// <summary>
        /// Returns null for a wrong length, a checksum mismatch, or an invalid hour or minute.
        /// </summary>
        private DataFile DecodeDataFileRecord(byte[] data, DeviceTypes type, int recordSize, short deviceId, ComposerComponent head)
        {
            if (data.Length != recordSize)
            {
                return null;
            }

            // The checksum is the byte sum of every byte but the last, wrapping modulo 256. For
            // example, bytes 200 and 100 sum to 44, which must equal the final byte.
            byte computedCheckSum = 0x0;

            for (int i = 0x0; i < recordSize - 0x1; i += 0x1)
            {
                computedCheckSum += data[i];
            }

            if (computedCheckSum != data[recordSize - 0x1])
            {
                return null;
            }

            ushort high, low;

            // The first two bytes hold a packed date, low byte first for HFM and high byte first
            // for other types. For example, bytes 0x12 and 0x34 on a non-HFM device give 0x1234,
            // which DecodePackedDate turns into a date.
            if (type == DeviceTypes.HFM)
            {
                low = data[0x0];
                high = data[0x1];
            }
            else
            {
                low = data[0x1];
                high = data[0x0];
            }

            high = (ushort)(high << 0x8);
            DateTime date = DecodePackedDate((ushort)(high + low));

            // The status code is byte 2, which is also the lowest byte of the card number.
            short status = data[0x2];

            // The card number reads bytes 2-6 low byte first, so it overlaps the status, hour and
            // minute bytes.
            int cardNumber = data[0x2] +
                data[0x3] * 0x100 +
                data[0x4] * 0x100 * 0x100 +
                data[0x5] * 0x100 * 0x100 * 0x100 +
                data[0x6] * 0x100 * 0x100 * 0x100 * 0x100;

            // The hour is the low 5 bits of byte 5 (0-31) and the minute is the low 6 bits of byte
            // 6 (0-63). For example, byte 6 = 0x7B gives 0x3B = 59, which is accepted, while an
            // hour above 23 rejects the record.
            int hour = data[0x5];
            hour = (byte)(hour & 0x1F);
            int minute = data[0x6];
            minute = (byte)(minute & 0x3F);

            if (minute < 0x0 || minute > 0x3B || hour > 0x17)
            {
                return null;
            }

            int time = DateTimeHelper.GetTime(hour, minute);
            int[] dateTimeArray = DateTimeHelper.GetDateTimeArray(new PersianDateTime(date).ToShortDateInt(), time);
            // Decoded records are tagged as Composer-produced, approved and not manual, with
            // seconds set to zero and the session's application id. head maps the device id and
            // card number to EmployeeId.
            DataFile dataFile = new DataFile
            {
                EmployeeId = head.ResolveEmployeeValue(deviceId, cardNumber),
                Date = dateTimeArray[0x0],
                Time = dateTimeArray[0x1],
                DeviceId = deviceId,
                ApplicationId = (int)Session.Application.Value,
                ProducerId = (byte)ProducerEnumeration.Composer,
                Second = 0x0,
                IsApproved = true,
                Status = DataFileStatusHelper.GetStatus(status, ProducerEnumeration.Composer),
                IsManual = false,
            };

            return dataFile;
        }
    }
}
