/*
 * Turns the bytes of an uploaded data file into saved packet records and returns a summary of
 * counts and a date range. ParseBinaryData reads a small header, chooses a record width from the
 * device type and cuts the remaining bytes into fixed-width records. It parses each record through
 * ParseBinaryDataFile with one shared ComposerComponent, then saves them through
 * checkIfFileExists. ParseTextData treats each text line as one record and parses and saves it
 * with ParseTextDataFile. Both methods count successes, expired-save outcomes and failures, and
 * report the earliest and latest packet time of the accepted records as Persian dates.
 */
using Dalnoro.Business.Shared.Components;
using System;
using System.Collections.Generic;
using System.IO;
using Dalnoro.ServiceShared.Dto;
using System.Data.Entity;
using System.IO.Compression;
using System.Linq;
using WebModel = Dalnoro.ServiceShared.Dto.Dalnoro;
using KModels = Dalnoro.SharedConcepts.DalnoroDefinitions;
using KShared = Dalnoro.SharedConcepts;
using Newtonsoft.Json;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Data;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDataFileComponent : NewBaseComponent
    {
        /// <summary>
        /// Header layout: bytes 24–25 hold the length of the file-type text and bytes 26–27 hold
        /// the device type. Records start right after that text, at offset 28 plus its length.
        /// </summary>
        private WebModel.NewFileDataResult ParseBinaryData(byte[] data)
        {
            DateTime? minDate = null, maxDate = null;
            var result = new WebModel.NewFileDataResult();
            if (data == null || !data.Any())
                throw ServiceExceptionFactory.Create(OperationResultStatus.ProperDataNotFound);
            // Input shorter than Const.CsvFileHeaderSpecialTextLength is rejected before any
            // header offset is read.
            if ((int)(data.LongCount()) < Const.CsvFileHeaderSpecialTextLength)
                throw ServiceExceptionFactory.Create(OperationResultStatus.ErrorOnCsvFileHeader);
            var fileTypeTextLength = data.Get2BytesAsShort(24);
            var deviceType = data.Get2BytesAsShort(26);
            if (!Enum.IsDefined(typeof(DeviceTypes), deviceType))
                throw ServiceExceptionFactory.Create(OperationResultStatus.InvalidValueForDeviceType);
            var deviceTypeTyped = (DeviceTypes)deviceType;
            // Manual device files are refused even though Manual is a defined device type.
            if (deviceTypeTyped == DeviceTypes.Manual)
                throw ServiceExceptionFactory.Create(OperationResultStatus.NotAllowedToModifyData);
            int lineTextLengthByte;
            // Vico, Tachomak and Dalnoro records are 66 bytes wide. Every other device uses
            // 46-byte records.
            if (deviceTypeTyped == DeviceTypes.Vico || deviceTypeTyped == DeviceTypes.Tachomak || deviceTypeTyped == DeviceTypes.Dalnoro)
                lineTextLengthByte = 66;
            else
                lineTextLengthByte = 46;
            var lineIndex = 0;
            // Drops the 28 fixed header bytes and the variable file-type text. A file with nothing
            // after its header returns an empty result with all counts at zero.
            var nextByteData = data.Skip(28 + fileTypeTextLength).ToArray();
            if(!nextByteData.Any())
                return result;
            // One composer is shared by every record parse. It is disposed only after the save
            // loop below has finished.
            using (var composerComponent = new ComposerComponent(fileCsvDataType: null, baseComponent: this))
            {
                var allPacketsData = new List<WebModel.NewDataFile>();
                byte[] extractedData = null;
                while (true)
                {
                    extractedData = null;
                    // Records are laid end to end. With 66-byte records, the record at lineIndex 2
                    // starts at byte 132 of nextByteData.
                    var byteIndexLocal = lineTextLengthByte * lineIndex;
                    var t = 0;
                    // Every byte of the record is copied in order. A final record shorter than the
                    // full width is still passed on,
                    // with its missing tail left as zeros.
                    while (t < lineTextLengthByte && (t + byteIndexLocal < nextByteData.LongCount()))
                    {
                        if (extractedData == null)
                        {
                            extractedData = new byte[lineTextLengthByte];
                        }
                        extractedData[t] = nextByteData[byteIndexLocal + t];
                        t += 1;
                    }
                    // No byte was copied, so the start offset is at or past the end of the data
                    // and no records remain.
                    if (extractedData == null)
                        break;
                    // The index advances before parsing. A failed record, including the continue
                    // path, still moves on to the next slice instead of retrying the same one.
                    lineIndex += 1;
                    try
                    {
                        // A null result and an exception are both counted as one failure. The
                        // record is then skipped.
                        var dataPacket = ParseBinaryDataFile(extractedData, deviceTypeTyped, lineTextLengthByte, fileTypeTextLength, composerComponent);
                        if (dataPacket == null)
                        {
                            result.CountOfFail += 1;
                            continue;
                        }
                        allPacketsData.Add(dataPacket);
                    }
                    catch
                    {
                        result.CountOfFail += 1;
                    }
                }
                // Saving starts only after every record has been parsed. Each save status goes
                // into exactly one counter.
                foreach (var dataFile in allPacketsData)
                {
                    var status = checkIfFileExists(dataFile);
                    switch (status)
                    {
                        case OperationResultStatus.Success:
                            result.CountOfInsertionSuccess += 1;
                            break;
                        case OperationResultStatus.ExpenceSaveWeightExpired:
                        case OperationResultStatus.ExpenceSaveTimeExpired:
                            result.CountOfExpencedData += 1;
                            break;
                        default:
                            result.CountOfFail += 1;
                            break;
                    }

                    // Records refused as time- or weight-expired still widen the reported date
                    // range, the same as successful inserts.
                    if (status == OperationResultStatus.Success || status == OperationResultStatus.ExpenceSaveWeightExpired || status == OperationResultStatus.ExpenceSaveTimeExpired)
                    {

                        if (!minDate.HasValue)
                            minDate = dataFile.PacketTime;
                        else
                            if (minDate.Value > dataFile.PacketTime)
                            minDate = dataFile.PacketTime;

                        if (!maxDate.HasValue)
                            maxDate = dataFile.PacketTime;
                        else
                            if (maxDate.Value < dataFile.PacketTime)
                            maxDate = dataFile.PacketTime;
                    }
                    
                }
            }
            // If no record was accepted, MinPersianDate and MaxPersianDate are never assigned.
            if (minDate.HasValue)
            {
                var persianMinDate = new PersianDateTime(minDate.Value);
                result.MinPersianDate = persianMinDate.PersianDate;
            }
            if (maxDate.HasValue)
            {
                var persianMaxDate = new PersianDateTime(maxDate.Value);
                result.MaxPersianDate = persianMaxDate.PersianDate;
            }
            return result;
        }

        private WebModel.NewFileDataResult ParseTextData(byte[] data)
        {
            DateTime? minDate = null, maxDate = null;
            var result = new WebModel.NewFileDataResult();
            string[] filesArr;
            // The bytes are written to a temporary file named by a new Guid with a .txt extension,
            // relative to the current directory. This lets File.ReadAllLines split them into
            // lines, and the file is deleted right after.
            Guid newFilePath = Guid.NewGuid();
            string filePath = newFilePath.ToString() + ".txt";
            File.WriteAllBytes(filePath, data);
            filesArr = File.ReadAllLines(filePath);
            File.Delete(filePath);
            var files = filesArr;
            
            // Each line is parsed and saved on its own, so one bad line only adds to CountOfFail.
            for (var i = 0; i < files.Length; i++)
            {
                var fileName = files[i];
                try
                {
                    // A line for which ParseTextDataFile returns null falls through to the failure
                    // count below.
                    var dataFile = ParseTextDataFile(fileName);
                    if (dataFile != null)
                    {
                        var status = checkIfFileExists(dataFile);
                        switch (status)
                        {
                            case OperationResultStatus.Success:
                                result.CountOfInsertionSuccess += 1;
                                break;
                            case OperationResultStatus.ExpenceSaveWeightExpired:
                            case OperationResultStatus.ExpenceSaveTimeExpired:
                                result.CountOfExpencedData += 1;
                                break;
                            default:
                                result.CountOfFail += 1;
                                break;
                        }

                        // As in the binary path, expired outcomes count toward the minimum and
                        // maximum packet time.
                        if (status == OperationResultStatus.Success || status == OperationResultStatus.ExpenceSaveWeightExpired || status == OperationResultStatus.ExpenceSaveTimeExpired)
                        {

                            if (!minDate.HasValue)
                                minDate = dataFile.PacketTime;
                            else
                                if (minDate.Value > dataFile.PacketTime)
                                minDate = dataFile.PacketTime;

                            if (!maxDate.HasValue)
                                maxDate = dataFile.PacketTime;
                            else
                                if (maxDate.Value < dataFile.PacketTime)
                                maxDate = dataFile.PacketTime;
                        }
                        // Skips the failure increment that follows. That increment is reached only
                        // when the parsed result was null.
                        continue;
                    }
                    result.CountOfFail += 1;
                }
                catch
                {
                    result.CountOfFail += 1;
                }
            }
            // The Persian date strings are set only when at least one line was accepted.
            if (minDate.HasValue)
            {
                var persianMinDate = new PersianDateTime(minDate.Value);
                result.MinPersianDate = persianMinDate.PersianDate;
            }
            if (maxDate.HasValue)
            {
                var persianMaxDate = new PersianDateTime(maxDate.Value);
                result.MaxPersianDate = persianMaxDate.PersianDate;
            }
            return result;
        }
    }
}
