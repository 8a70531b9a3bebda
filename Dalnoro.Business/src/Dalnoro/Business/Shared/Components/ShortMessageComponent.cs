/*
 * Sends short messages for the current session and records SMS-type inbox messages. SendMessage
 * passes ready-made messages to a short message client, while SendShortMessage first stores one
 * inbox message per receiver, then checks the additional-service grant and the gateway settings,
 * then turns receiver ids into mobile numbers before sending. Both paths read gateway settings
 * from the system config cache through GetShortMessageConfiguration and check them with
 * IsShortMessageConfigurationInvalid before any client is created.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ExternalResouces.ShortMessage;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using ServiceShared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Business.Shared.Components
{
    public class ShortMessageComponent : SharedBaseComponent
    {
        #region Constructor

        public ShortMessageComponent(SharedParameters sharedParameter) : base(sharedParameter) { }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the client's per-message results. When the gateway settings fail validation, it
        /// returns the helper-generated result list instead and never contacts the client.
        /// </summary>
        public List<DtoShortMessageSendResult> SendMessage(List<DtoShortMessage> shortMessages)
        {
            using (var sharedParamFileComponent = new SharedParamFileComponent(ParentSessionSharedParameter))
            {
                var shortMessageConfig = GetShortMessageConfiguration();
                if (IsShortMessageConfigurationInvalid(shortMessageConfig))
                {
                    return DefinitionHelper.GenerateDtoForNotSkippingFeatureType<DtoShortMessageSendResult>();
                }

                // The client is built from a second load of the settings rather than from the
                // shortMessageConfig variable already checked above.
                using (var shortMessageService =
                    TransactionalShortMessageClient.CreateShortMessageClient(GetShortMessageConfiguration()))
                    return shortMessageService.SendMessage(shortMessages,
                        ParentSessionSharedParameter.ApplicationEnum.Value, StringConstants.ModuleNameShortMessage,
                        ParentSessionSharedParameter.ApplicationTimeZone);
            }
        }

        /// <summary>
        /// Returns quietly on null or empty input. Inbox messages are stored before any permission
        /// or configuration check, so they exist even when sending is later refused or skipped.
        /// </summary>
        public void SendShortMessage(List<DtoShortMessageContent> shortMessageContents)
        {
            if (LoggingSystem.IsDataLogEnabled)
                LoggingSystem.LogData("New sms received", shortMessageContents);
            if (CollectionHelper.IsCollectionNullOrEmpty(shortMessageContents))
                return;

            using (var sharedParamFileComponent = new SharedParamFileComponent(ParentSessionSharedParameter))
            {
                using (var employeeComponent = new EmployeeComponent(ParentSessionSharedParameter))
                {
                    foreach (var shortMessageContent in shortMessageContents)
                        AddShortMessageForEachEmployee(shortMessageContent);

                    // Everything after this line, including the send itself, runs only when
                    // LogHelper reports logging enabled for the first content item.
                    if (!LogHelper.IsLogEnabled(shortMessageContents.First())) return;

                    // Without the SendShortMessage additional service, the caller gets a service
                    // exception, but the inbox messages stored above stay in place.
                    if (
                        !ParentSessionSharedParameter.AdditionalServices.Contains(
                            (int) AdditionalServiceEnumeration.SendShortMessage))
                    {
                        LogHelper.Log("Additional services doesn't contain SMS", "Send sms error");
                        throw OperationResultHelper.GenerateServiceExceptionForError(
                            OperationResultStatus.ErrorWithAdditionalServiceAccess);
                    }

                    var shortMessageConfig = GetShortMessageConfiguration();
                    // An invalid configuration ends the call without an error, so callers cannot
                    // tell a skipped send from a completed one.
                    if (IsShortMessageConfigurationInvalid(shortMessageConfig))
                    {
                        if (LoggingSystem.IsDataLogEnabled)
                            LoggingSystem.LogData("Sms configuration is not valid", shortMessageConfig);
                        return;
                    }

                    foreach (var shortMessageContent in shortMessageContents)
                    {
                        // int.Parse throws on any receiver id that is not a whole number. The
                        // query keeps only employees with a non-empty mobile number, so receivers
                        // without one are dropped from ReceptionPhoneNumbers. For example, ids "5"
                        // and "9" where only employee 5 has a number yield a single phone number.
                        var receptionIds = shortMessageContent.ReceptionIds.Select(x => int.Parse(x));
                        var employees = employeeComponent
                            .QueryEmployeeRecords(e => receptionIds.Contains(e.Emp_No) && !string.IsNullOrEmpty(e.MobileNumber));
                        shortMessageContent.ReceptionPhoneNumbers = employees.Select(e => e.MobileNumber).ToList();
                    }

                    if (LoggingSystem.IsDataLogEnabled)
                        LoggingSystem.LogData("Before SendShortMessage", shortMessageConfig);
                    using (var shortMessageServiceClient = TransactionalShortMessageClient.CreateShortMessageClient(shortMessageConfig))
                    {
                        shortMessageServiceClient.SendShortMessage(shortMessageContents);
                    } 
                }
            }
        }

        /// <summary>
        /// Any exception, including a failed id parse, goes to ExceptionHandler and is not
        /// rethrown, so storage problems never stop the send in SendShortMessage. Messages added
        /// before the failure remain stored.
        /// </summary>
        private void AddShortMessageForEachEmployee(DtoShortMessageContent shortMessageContent)
        {
            try
            {
                if (LoggingSystem.IsDataLogEnabled)
                    LoggingSystem.LogData("Before add new message", shortMessageContent);
                using (var messageComponent = new MessageComponent(ParentSessionSharedParameter))
                {
                    using (var employeeComponent = new EmployeeComponent(ParentSessionSharedParameter))
                    {
                        var receiverIds = shortMessageContent.ReceptionIds.Select(x => int.Parse(x));
                        // Employees are queried once per content item and then matched in memory
                        // for each receiver id.
                        var employees = employeeComponent.QueryEmployeeRecords(e => receiverIds.Contains(e.Emp_No) && !string.IsNullOrEmpty(e.MobileNumber)).ToList();

                        foreach (var receiptId in shortMessageContent.ReceptionIds)
                        {
                            var int32ReceiptId = CustomConvert.ToInt32(receiptId);
                            var message = new Message()
                                {
                                    Subject = shortMessageContent.Subject,
                                    Text = shortMessageContent.Text,
                                    Phone =
                                        employees.FirstOrDefault(e => e.Emp_No == int.Parse(receiptId))?.MobileNumber ?? NullConstants.String,
                                    ResidentPhoneNumber = int32ReceiptId,
                                    MessageType = (byte) EmployeeMessageConstants.InSms
                                };
                            // One inbox message is stored for each receiver.
                            messageComponent.AddMessage(message);
                        }
                    }
                }    
            }
            catch (Exception exception)
            {
                ExceptionHandler.HandleException(exception, "Error while add message");
            }
        }

        /// <summary>
        /// Builds a new configuration object on each call by copying the SIM number and the six web
        /// connection fields from the cached system configuration.
        /// </summary>
        private DtoShortMessageConfig GetShortMessageConfiguration()
        {
            using (var sharedParamFileComponent = new SharedParamFileComponent(ParentSessionSharedParameter))
            {
                var systemConfigCache = sharedParamFileComponent.LoadSystemConfigCache();
                var shortMessageConfig = new DtoShortMessageConfig
                {
                    SimNumber = systemConfigCache.SimNumber,
                    WebAddress = systemConfigCache.WebAddress,
                    WebUserName = systemConfigCache.WebUserName,
                    WebPassword = systemConfigCache.WebPassword,
                    WebPort = systemConfigCache.WebPort,
                    WebProtocol = systemConfigCache.WebProtocol,
                    WebInterface = systemConfigCache.WebInterface
                };

                if (LoggingSystem.IsDataLogEnabled)
                    LoggingSystem.LogData("Validate config for send sms", shortMessageConfig);
                return shortMessageConfig;    
            }
        }

        private bool IsShortMessageConfigurationInvalid(DtoShortMessageConfig shortMessageConfig)
        {
            // A null configuration counts as valid here, so callers go on to create a client with
            // it. Only a non-null configuration whose IsValid returns false is reported as
            // invalid.
            return shortMessageConfig != null && shortMessageConfig.IsValid() == false;
        }

        #endregion
    }
}
