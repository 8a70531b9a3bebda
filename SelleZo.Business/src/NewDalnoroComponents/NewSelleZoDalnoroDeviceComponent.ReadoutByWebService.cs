/*
 * Pulls attendance records for a date range from a remote web service, saves them through the
 * data-file component and returns counts of new, duplicate and failed records. The stored config
 * selects one of two protocols by the last character of its service address. A '1' selects a token
 * login followed by id-paged reads that report failed ids back to the service; any other value
 * selects a single keyed log request. Both branches feed the same result object and success list.
 * The config component opened first is disposed on every exit, early returns included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelleZo.Data.Classes;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.Devices;
using System.Collections.Concurrent;
using Dalnoro.Common;
using System.IO;
using ServiceShared.DeviceConcepts;
using ServiceShared.ServiceLayerShared;
using System.ServiceModel;
using Timer = System.Timers.Timer;
using System.Data.SqlClient;
using SelleZo.ServiceShared.WebApiHelper;
using SelleZo.ServiceShared.Definitions;

namespace SelleZo.Business.NewDalnoroComponents
{
    public partial class NewSelleZoDalnoroDeviceComponent : NewSelleZoDalnoroBaseComponent
    {
        /// <summary>
        /// Returns an empty result with no status when the config is missing or lacks an address or
        /// key, or when login yields nothing. Otherwise the result starts as Success and collects
        /// added statuses and messages from caught failures. In the '1' branch, exceptions from
        /// login, page requests or logging happen outside the per-page save block and are not
        /// caught here, so they reach the caller.
        /// </summary>
        public DtoDeviceReadoutSaveResult CommunicationReadoutDataByWebService(DateTime startDate, DateTime endDate)
        {
            var service = new NewSelleZoDalnoroParamFileComponent(RepositoryFactory);
            try
            {

                NewDalnoroConfig newDalnoroConfig = service.GetNewDalnoroConfigQuery().FirstOrDefault();
                if (newDalnoroConfig == null || string.IsNullOrEmpty(newDalnoroConfig.IpService) || string.IsNullOrEmpty(newDalnoroConfig.ClientKey))
                {
                    return new DtoDeviceReadoutSaveResult();
                }

                DtoDeviceReadoutSaveResult readoutResult = new DtoDeviceReadoutSaveResult();
                readoutResult.AddOperationResultStatus(OperationResultStatus.Success);
                readoutResult.Status = OperationResultStatus.Success;


                List<NewDataFile> successNewDataFiles = new List<NewDataFile>();
                List<long> unSuccessId = new List<long>();

                // Only the final character of IpService is read as the mode flag; an address
                // ending in '1' takes the paged token protocol.
                var ipService = newDalnoroConfig.IpService[newDalnoroConfig.IpService.Length - 1];
                if (ipService == '1')
                {
                    var userInfo = new DtoUserInfoForWebApi();
                    // ClientKey is split at its first ':' and the user name is everything before
                    // it. With no ':' IndexOf gives -1 and Substring throws, and nothing in this
                    // method catches that.
                    userInfo.UsernameOrEmailAddress = newDalnoroConfig.ClientKey.Substring(0, newDalnoroConfig.ClientKey.IndexOf(':'));
                    userInfo.RememberClient = true;
                    // The password skips the one character after the colon and drops the key's
                    // last character. For "ab:'cd'" the colon is at 2, so the start is 4 and the
                    // length is 7 - 2 - 3 = 2, giving "cd".
                    userInfo.Password = newDalnoroConfig.ClientKey.Substring(newDalnoroConfig.ClientKey.IndexOf(':') + 2,
                        (newDalnoroConfig.ClientKey.Length - newDalnoroConfig.ClientKey.IndexOf(':') - 3));

                    // The base address is IpService without its last three characters, so the mode
                    // flag never becomes part of a request URL.
                    var webAPIConnection = new WebApiConnection(newDalnoroConfig.IpService.Substring(0, newDalnoroConfig.IpService.Length - 3), newDalnoroConfig.ConnectionTimeOut);
                    DtoLoginWebApi loginResult;
                    try
                    {
                         loginResult = webAPIConnection.PostAsJson<DtoLoginWebApi>("tokenauth/authenticate", userInfo);
                    }
                    finally
                    {
                        // The login connection is disposed even if the post throws; the page loop
                        // opens its own connections carrying the access token.
                        webAPIConnection.Dispose();
                    }
                    if (LoggingSystem.LoggingEnabled)
                    {
                        Dalnoro.Common.LoggingSystem.LogData<DtoLoginResultWebApi>("CommunicationReadoutAndSaveAttendance in log info after get authenticate in web service. User Data " + userInfo.TenancyName + " " + userInfo.UsernameOrEmailAddress, null);
                    }

                    // A null login response returns a fresh empty result, so the Success status
                    // already placed in readoutResult is dropped.
                    var loginResultOfWebService = loginResult != null ? JsonHelper.DeserializeObject<DtoLoginResultWebApi>(loginResult) : null;
                    if (loginResultOfWebService == null)
                    {
                        return new DtoDeviceReadoutSaveResult();
                    }

                    // maxId is the FromId cursor: each page's largest Id becomes the next cursor,
                    // and the loop stops once a page leaves it unchanged. For example, a first
                    // page with Ids 1 to 50 moves it from 0 to 50; the next request from 50
                    // returns nothing, so maxId stays 50 and equals lastMaxId.
                    var maxId = 0;
                    int lastMaxId;
                    do
                    {
                        lastMaxId = maxId;
                        webAPIConnection = new WebApiConnection(newDalnoroConfig.IpService.Substring(0, newDalnoroConfig.IpService.Length - 3), loginResultOfWebService.Result.AccessToken);
                        const string url = "services/app/taradod/getall?FromDate={0}&ToDate={1}&IsNew=&FromId={2}";
                        // In the custom format yyyy/MM/dd HH:mm:ss, the '/' and ':' characters are
                        // replaced by the current culture's date and time separators.
                        var item = webAPIConnection.Get<DtoAttendanceDataOfWebApi>(string.Format(url, startDate.ToString("yyyy/MM/dd HH:mm:ss"), endDate.ToString("yyyy/MM/dd HH:mm:ss"), maxId));

                        if (LoggingSystem.LoggingEnabled)
                        {
                            Dalnoro.Common.LoggingSystem.LogData("CommunicationReadoutAndSaveAttendance in log info after Readout data for web service", item.Result.Result.ToList());
                        }

                        // pendingIds starts each page with every converted record's PhHour and
                        // loses one entry after each save returns. If a save throws, it still
                        // holds that record and every record after it.
                        List<long> pendingIds = new List<long>();
                        using (var repository = NewSelleZoDalnoroDataFileComponent.Create(RepositoryFactory))
                        {
                            try
                            {
                                // Save errors are caught per page, so a failed page is recorded in
                                // the result and paging goes on; its unsaved records are reported
                                // back as failed below.
                                List<NewDataFile> newDataFiles = repository.ConvertDtoToNewDataFile(item.Result.Result.ToList(), null);
                                pendingIds.AddRange(newDataFiles.Select(x => (long)x.PhHour));
                                foreach (var newDataFile in newDataFiles)
                                {
                                    // The second argument is the inverse of IsScanLog, whereas the
                                    // keyed branch below always passes true.
                                    OperationResultStatus resultStatusSaveData = repository.SaveNewDataFile(newDataFile, !newDalnoroConfig.IsScanLog, true);
                                    pendingIds.Remove(newDataFile.PhHour);
                                    switch (resultStatusSaveData)
                                    {

                                        case OperationResultStatus.Success:
                                            successNewDataFiles.Add(newDataFile);
                                            readoutResult.CollectedDataCount = readoutResult.CollectedDataCount + 1;
                                            break;

                                        case OperationResultStatus.AlreadyExist:
                                            readoutResult.SameDataCount = readoutResult.SameDataCount + 1;
                                            break;

                                        // Any status other than Success or AlreadyExist counts as
                                        // an error, and its PhHour is queued to be reported back.
                                        default:
                                            readoutResult.ErrorDataCount = readoutResult.ErrorDataCount + 1;
                                            unSuccessId.Add(newDataFile.PhHour);
                                            break;
                                    }



                                }

                                if (LoggingSystem.LoggingEnabled)
                                {
                                    LoggingSystem.LogData("CommunicationReadoutAndSaveAttendance in log info after save Readout data for success data file of web service ", successNewDataFiles);
                                }
                            }
                            catch (ServiceShared.ServiceLayerShared.InputParameterValidationException sLEx)
                            {

                                // Only the status of the first result info in the validation
                                // exception is added, together with its message.
                                readoutResult.AddOperationResultStatus(sLEx.OperationResultInfos.Select(x => x.OperationResult).First());
                                readoutResult.AddMessageAndAppend(sLEx.Message);
                                Dalnoro.Common.LoggingSystem.LogError(sLEx, "Error on save data file on web service");
                            }
                            catch (AccessViolationException avEx)
                            {
                                readoutResult.AddOperationResultStatus(OperationResultStatus.Fail);
                                readoutResult.AddMessageAndAppend(avEx.Message);
                                Dalnoro.Common.LoggingSystem.LogError(avEx, "Error on save data file on web service");
                            }
                            catch (Exception ex)
                            {
                                readoutResult.AddOperationResultStatus(OperationResultStatus.ErrorOccurred);
                                readoutResult.AddMessageAndAppend(ex.Message);
                                Dalnoro.Common.LoggingSystem.LogError(ex, "Error on save data file On web service");
                            }
                        }
                        // unSuccessId is never cleared, so each page's report also carries every
                        // failed or unsaved id gathered on earlier pages.
                        unSuccessId.AddRange(pendingIds);

                        if (unSuccessId.Count > 0)
                        {
                            //for now no send success data!
                            var webAPIConnectionSetSuccess = webAPIConnection;
                            // Failed ids are posted on the same token-authorized connection before
                            // it is disposed at the end of the iteration; the ids are cast to int
                            // for the request body.
                            const string urlUnSuccess = "Services/app/taradod/SetUnRead";
                            var dtoUnSuccessIdToWebApi = new DtoUnSuccessIdToWebApi();
                            dtoUnSuccessIdToWebApi.unscaccessId = unSuccessId.ConvertAll(x => (int)x);
                            var itemDtoUnSuccess = webAPIConnectionSetSuccess.PostAsJson<DtoSendUnSuccessRecordToWebApi>(urlUnSuccess, dtoUnSuccessIdToWebApi);
                        }

                        // An empty page leaves maxId as it was, which ends the loop.
                        if (item.Result.Result.ToList().Count() > 0)
                        {
                            maxId = item.Result.Result.ToList().Max(x => x.Id);
                        }

                        webAPIConnection.Dispose();
                    } while (maxId != lastMaxId);
                }
                else
                {

                    // The keyed branch makes one unpaged request using IpService and ClientKey
                    // whole. Its failed saves are only counted and are never reported back to the
                    // service.
                    WebApiConnection webAPIConnection = null;
                    try
                    {
                        webAPIConnection = new WebApiConnection(newDalnoroConfig.IpService, newDalnoroConfig.ClientKey);
                        // startDate and endDate are interpolated with their default ToString, so
                        // their text follows the current culture rather than the fixed format used
                        // by the paged branch.
                        var result = webAPIConnection.Get<List<DtoLogDataWebApi>>($"api/Log/GetLogs?key={newDalnoroConfig.ClientKey}&startDate={startDate}&endDate={endDate}");
                        using (var repository = NewSelleZoDalnoroDataFileComponent.Create(RepositoryFactory))
                        {
                            // This conversion passes kFingerNumber where the paged branch passes
                            // null.
                            List<NewDataFile> newDataFiles = repository.ConvertDtoToNewDataFile(result, Dalnoro.SharedConcepts.Dto.DtoCarModelsWebApi.kFingerNumber);
                            if (newDataFiles.Count() > 0)
                            {
                                foreach (var newDataFile in newDataFiles)
                                {
                                    OperationResultStatus resultStatusSaveData = repository.SaveNewDataFile(newDataFile, true, true);
                                    switch (resultStatusSaveData)
                                    {

                                        case OperationResultStatus.Success:
                                            successNewDataFiles.Add(newDataFile);
                                            readoutResult.CollectedDataCount = readoutResult.CollectedDataCount + 1;
                                            break;

                                        case OperationResultStatus.AlreadyExist:
                                            readoutResult.SameDataCount = readoutResult.SameDataCount + 1;
                                            break;

                                        default:
                                            readoutResult.ErrorDataCount = readoutResult.ErrorDataCount + 1;
                                            break;
                                    }


                                }
                            }

                            if (successNewDataFiles.Count() > 0)
                            {

                                if (LoggingSystem.LoggingEnabled)
                                {
                                    LoggingSystem.LogData("CommunicationReadoutAndSaveAttendance in log info after save Readout data for success data file of web service ", successNewDataFiles);
                                }

                            }
                        }

                    }
                    catch (ServiceShared.ServiceLayerShared.InputParameterValidationException sLEx)
                    {
                        // Unlike the paged branch, a validation failure here is recorded but not
                        // logged.
                        readoutResult.AddOperationResultStatus(sLEx.OperationResultInfos.Select(x => x.OperationResult).First());
                        readoutResult.AddMessageAndAppend(sLEx.Message);
                    }

                    catch (Exception ex)
                    {

                        // Any other exception, from the request, the conversion or a save, ends
                        // this branch with ErrorOccurred and its message; records saved before it
                        // stay counted.
                        Dalnoro.Common.LoggingSystem.LogError(ex, "Error On Get User Summary Info Web Service");
                        readoutResult.AddOperationResultStatus(OperationResultStatus.ErrorOccurred);
                        readoutResult.AddMessageAndAppend(ex.Message);
                    }
                    finally
                    {
                        // The null check covers a failure inside the constructor, where no
                        // connection was ever assigned.
                        webAPIConnection?.Dispose();
                    }

                }

                return readoutResult;

            }
            finally
            {
                service?.Dispose();
            }

        }


    }

}
