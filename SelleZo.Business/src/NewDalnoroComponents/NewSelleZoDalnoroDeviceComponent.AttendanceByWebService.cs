/*
 * Downloads attendance records from an external web service, saves each one through the data-file
 * component, and reports back to the service the records that were not saved. The first character
 * of the configured URL picks one of two protocols. With "1", the code logs in for a token, then
 * fetches batches and reports failures through SetUnRead. Otherwise, it fetches batches by key and
 * confirms each requestId. In both protocols, counters, saved records and failed LogIDs build up
 * in shared locals across all batches, and then one result is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.Data.Classes;
using SelleZo.Data.Repositories;
using SelleZo.ServiceShared.Definitions;
using SelleZo.ServiceShared.WebApiHelper;
using ServiceShared.DeviceConcepts;
using ServiceShared.ServiceLayerShared;

namespace SelleZo.Business.NewDalnoroComponents
{
    public partial class NewSelleZoDalnoroDeviceComponent : NewSelleZoDalnoroBaseComponent
    {
        /// <summary>
        /// Returns a default, empty result when configuration or login is missing; otherwise
        /// returns a result whose counters sum over every batch, with Status and Message showing
        /// the last caught error, if any.
        /// </summary>
        public DtoDeviceAttendanceSaveResult CommunicationDownloadAndSaveAttendanceByWebService()
        {
            using (var dalnoroParamFileC = new NewSelleZoDalnoroParamFileComponent( this.RepositoryFactory))
            {
                // Only the first configuration row is used; a missing row, an empty URL or an
                // empty key returns the default result.
                var dalnoroConfig = dalnoroParamFileC.GetDalnoroConfig().FirstOrDefault();
                if(dalnoroConfig == null || string.IsNullOrEmpty(dalnoroConfig.WebServiceUrl) || string.IsNullOrEmpty(dalnoroConfig.WebServiceKey))
                    return new DtoDeviceAttendanceSaveResult();

                // Starts as Successful; only the catch blocks below change Status and Message, and
                // nothing resets them for later batches.
                var res = new DtoDeviceAttendanceSaveResult { IsSuccess = true, Status = OperationResultStatus.Successful};
                // Records saved successfully across all batches; they are logged and written to
                // file at the end.
                var successRecords = new List<NewDataFile>();
                // Despite its name, this list collects LogIDs whose save returned a failure
                // status, plus those left unsaved after an exception; it is never cleared between
                // batches.
                var successIds = new List<long>();
                // The leading character is a mode flag, not part of the address; Substring(1)
                // strips it wherever the URL is used in the "1" branch.
                var keyDecode = dalnoroConfig.WebServiceUrl[0].ToString();
                if (keyDecode.Equals("1", StringComparison.CurrentCulture))
                {
                    // The key is split on colons: the user name is the text before the first
                    // colon, and the password is the text after the last one. For example,
                    // "abc:xyz" gives user "abc" and password "xyz".
                    var userInfo = new DtoUserInfoForWebApi
                    {
                        userNameOrEmailAddress = dalnoroConfig.WebServiceKey.Substring(0, dalnoroConfig.WebServiceKey.IndexOf(':')),
                        rememberClient = true,
                        password = dalnoroConfig.WebServiceKey.Substring(dalnoroConfig.WebServiceKey.LastIndexOf(':') + 1, dalnoroConfig.WebServiceKey.Length - dalnoroConfig.WebServiceKey.LastIndexOf(':') - 1)
                    };
                    DtoLoginWebApi login;
                    using (var loginApi = new WebApiConnection(
                        dalnoroConfig.WebServiceUrl.Substring(1, dalnoroConfig.WebServiceUrl.Length - 1)))
                    {
                        // The login connection is disposed right after authentication; only the
                        // returned access token is used afterwards.
                        login = loginApi.PostAsJson<DtoLoginWebApi>($"tokenauth/authenticate", userInfo);
                    }
                    if (LoggingSystem.IsEnable)
                    {
                        LoggingSystem.LogData($"CommunicationDownloadAndSaveAttendance in log info after get authenticate in web service. User Data {userInfo.userNameOrEmailAddress}", login?.result);
                    }
                    // A failed or empty login ends the run with the default result before any data
                    // is requested.
                    if (login?.result == null)
                        return new DtoDeviceAttendanceSaveResult();
                    DtoAttendanceDataOfWebApi att;
                    // The loop fetches again while a batch holds exactly 100 items. For example,
                    // batches of 100, 100 and then 37 mean three requests.
                    do
                    {
                        // Each batch opens a new connection carrying the access token; it is
                        // disposed at the end of that iteration.
                        var webApi = new WebApiConnection(dalnoroConfig.WebServiceUrl.Substring(1, dalnoroConfig.WebServiceUrl.Length - 1), login.result.accessToken);
                        // The query uses a fixed start date, the current time as the end,
                        // IsNew=True and FromId=0.
                        att = webApi.Get<DtoAttendanceDataOfWebApi>(string.Format("services/app/taradod/getall?FromDate=2020/01/01 01:01:01&ToDate={0:yyyy/MM/dd HH:mm:ss}&IsNew=True&FromId=0",DateTime.Now)
                        );
                        if (LoggingSystem.IsEnable)
                        {
                            LoggingSystem.LogData("CommunicationDownloadAndSaveAttendance in log info after get data for web service",att.result.items);
                            LoggingSystem.Log(string.Format("{0}, services/app/taradod/getall?FromDate=2020/01/01 01:01:01&ToDate={1:yyyy/MM/dd HH:mm:ss}&IsNew=True&FromId=0 ",dalnoroConfig.WebServiceUrl.Substring(1, dalnoroConfig.WebServiceUrl.Length - 1),DateTime.Now),"Url Called"
                                );
                        }

                        // All converted LogIDs are added first, and each is removed once its save
                        // call returns. Suppose an exception stops a batch of five records on the
                        // third save: the third, fourth and fifth IDs remain here and are added to
                        // the failed list.
                        var pendingIds = new List<long>();
                        using (var dalnoroDataFileC = new NewSelleZoDalnoroDataFileComponent(this.RepositoryFactory))
                        {
                            try
                            {
                                var collectDataFiles = dalnoroDataFileC.ConvertWebServiceInputToDataFile("012", att.result.items);
                                pendingIds.AddRange(collectDataFiles.Select(p => (long)p.LogID));
                                foreach (var dataFile in collectDataFiles)
                                {
                                    var isSave = dalnoroDataFileC.SaveWebServiceData(dataFile);
                                    pendingIds.Remove(dataFile.LogID);
                                    // Duplicates and existing keys count as already present and
                                    // are not reported back; any other status that is not
                                    // Successful counts as a failure, and its LogID is queued for
                                    // return.
                                    switch (isSave)
                                    {
                                        case OperationResultStatus.Successful:
                                            successRecords.Add(dataFile);
                                            res.CountSuccess = res.CountSuccess + 1;
                                            break;
                                        case OperationResultStatus.DuplicateRecord:
                                        case OperationResultStatus.ExistentPrimaryKey:
                                            res.CountAlreadyExist = res.CountAlreadyExist + 1;
                                            break;
                                        default:
                                            res.CountFail = res.CountFail + 1;
                                            successIds.Add((dataFile.LogID));
                                            break;
                                    }
                                }

                                // CountAll grows only when the batch finishes without throwing,
                                // because this line is inside the try.
                                res.CountAll = res.CountAll + (collectDataFiles?.Count??0);
                                if (LoggingSystem.IsEnable)
                                {
                                    LoggingSystem.Log(string.Concat("Web service collected. ",$"Success {res.CountSuccess}, ", $"Already exist {res.CountAlreadyExist} Fail = {res.CountFail}"),"");
                                }
                            }
                            catch (InputParameterValidationException valEx)
                            {
                                // Only the status of the first validation error is kept; the batch
                                // ends here, and records after the failing one in this batch are
                                // not saved but are sent back as unread below.
                                res.Status = valEx.ValidationErrors.Select(p => p.OperationResultStatus).First();
                                res.Message = valEx.Message;
                                LoggingSystem.LogError(valEx, "Error on save data file on web service", valEx.StackTrace);
                            }
                            catch (AccessViolationException exa)
                            {
                                res.Status = OperationResultStatus.UnhandledError;
                                res.Message = exa.Message;
                                LoggingSystem.LogError(exa, "Error on save data file on web service");
                            }
                            catch (Exception ex)
                            {
                                res.Status = OperationResultStatus.UnhandledException;
                                res.Message = ex.Message;
                                LoggingSystem.LogError(ex, "Error on save data file On web service");
                            }
                        }
                        // Records not reached because of an exception join the failed list, so
                        // they are sent back together with the failed ones.
                        successIds.AddRange(pendingIds);
                        if (successIds.Count > 0)
                        {
                            // The IDs are narrowed to int for this request body, and the reply is
                            // not used.
                            var unReceived = webApi.PostAsJson<DtoSendUnSuccessRecordToWebApi>("Services/app/taradod/SetUnRead",
                                new DtoUnSuccessIdToWebApi() {LogIds = successIds.ConvertAll(p => (int) p)});
                        }
                        webApi.Dispose();
                    } while (att.result.items.Count == 100);
                }
                else
                {
                    // In this mode, the full URL is the base address, and one connection serves
                    // all batches.
                    var webApi = new WebApiConnection(dalnoroConfig.WebServiceUrl);
                    DtoDeviceWebApiAttendance att;
                    // Batches repeat while the service reports remainderTimes above zero, and each
                    // batch is confirmed before the next request.
                    do
                    {
                        // The key goes in the query string here instead of being used for a login.
                        att = webApi.Get<DtoDeviceWebApiAttendance>("api/Log/GetNewLogs?key=" + dalnoroConfig.WebServiceKey);
                        var pendingIds = new List<long>();
                        using (var dalnoroDataFileC = new NewSelleZoDalnoroDataFileComponent(this.RepositoryFactory))
                        {
                            try
                            {
                                // requestId and the log entries from the reply are passed to the
                                // conversion step, which turns them into the records to save.
                                var collectDataFiles = dalnoroDataFileC.ConvertWebServiceInputToDataFile(att.requestId, att.logData);
                                // Same pending-ID scheme as the other branch: IDs still listed
                                // after an exception are the records left unsaved.
                                pendingIds.AddRange(collectDataFiles.Select(p => (long)p.LogID));
                                foreach (var dataFile in collectDataFiles)
                                {
                                    var isSave = dalnoroDataFileC.SaveWebServiceData(dataFile);
                                    pendingIds.Remove(dataFile.LogID);
                                    switch (isSave)
                                    {
                                        case OperationResultStatus.Successful:
                                            successRecords.Add(dataFile);
                                            res.CountSuccess = res.CountSuccess + 1;
                                            break;
                                        case OperationResultStatus.DuplicateRecord:
                                        case OperationResultStatus.ExistentPrimaryKey:
                                            res.CountAlreadyExist = res.CountAlreadyExist + 1;
                                            break;
                                        default:
                                            res.CountFail = res.CountFail + 1;
                                            successIds.Add((dataFile.LogID));
                                            break;
                                    }
                                }
                                // As above, this total is skipped for a batch that threw.
                                res.CountAll = res.CountAll + (collectDataFiles?.Count ?? 0);
                                if (LoggingSystem.IsEnable)
                                {
                                    LoggingSystem.Log(string.Concat("Web service collected. ", $"Success {res.CountSuccess}, ", $"Already exist {res.CountAlreadyExist} Fail = {res.CountFail}"), "");
                                }
                            }
                            catch (InputParameterValidationException valEx)
                            {
                                res.Status = valEx.ValidationErrors.Select(p => p.OperationResultStatus).First();
                                res.Message = valEx.Message;
                                LoggingSystem.LogError(valEx, "Error on save data file on web service", valEx.StackTrace);
                            }
                            catch (AccessViolationException exa)
                            {
                                res.Status = OperationResultStatus.UnhandledError;
                                res.Message = exa.Message;
                                LoggingSystem.LogError(exa, "Error on save data file on web service");
                            }
                            catch (Exception ex)
                            {
                                res.Status = OperationResultStatus.UnhandledException;
                                res.Message = ex.Message;
                                LoggingSystem.LogError(ex, "Error on save data file On web service");
                            }
                        }
                        successIds.AddRange(pendingIds);
                        // Confirms this requestId and returns the accumulated failed LogIDs. This
                        // runs even when saving threw; records left unsaved are returned among the
                        // failed LogIDs.
                        webApi.PostAsJson<List<long>>($"api/Log/ConfirmNewLogs?key={dalnoroConfig.WebServiceKey}&requestId={att.requestId}", successIds);
                    }while (att.remainderTimes > 0);
                    // The shared connection is disposed only after the last batch has been
                    // confirmed.
                    webApi.Dispose();

                }
                // Saved records from every batch are logged together once all downloading has
                // ended.
                if (LoggingSystem.IsEnable)
                {
                    LoggingSystem.LogData("CommunicationDownloadAndSaveAttendance in log info after save data for success data file of web service ", successRecords);
                }
                // The file copy of saved records is written only when at least one record was
                // saved and the second logging switch is on.
                if (successRecords.Count > 0)
                {
                    if (LoggingSystem.IsEnable2)
                    {
                        LoggingSystem.LogInFile(SelleZo.ServiceShared.Definitions.Constants.Device_LogFileName_DalnoroSuccessWebServiceDataFile, successRecords);
                    }
                }
                // The result is returned even after a caught error, with its counters holding what
                // was counted before the error.
                return res;
            }
        }

    }
}
