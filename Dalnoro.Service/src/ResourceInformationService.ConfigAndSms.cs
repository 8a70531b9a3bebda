/*
 * Exposes service operations for parameter-file settings, logging configuration and statistics,
 * Kardex start dates, software information, short messages, cache resets and feedback. The
 * database-backed operations open a DalnoroEntities context from DalnoroService, build a business
 * component over it with GetSharedParameters(), and delegate in a single call. Nested using blocks
 * dispose both when the call returns or throws. Several reads skip the database and take values
 * from DalnoroUtility.Current.Settings or ConfigTool instead. Attributes on each method state
 * which request information is required and what the logging layer records.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.ServiceModel;
using Dto = Dalnoro.SharedConcepts.Dto;
using GST = Dalnoro.SharedConcepts.GeneralDefinitions;
namespace Dalnoro.Service
{
    /// <summary>
    /// Standard service implementation.
    /// </summary>
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        /// <summary>
        /// Logging is on, but LogRequest is false, so by these flags the incoming logo bytes are
        /// not logged as request data, while the response and execution time are.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = false, LogRequest = false, LogResponse = true, LogExecutionTime = true, ActionType = ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.ParamFile)]
        [ApplicationAndUserInformationRequired]
        public void ParamFileUpdateHoldingLogo(byte[] logo)
        {
            // The component receives the context. The using statements dispose the component first
            // and then the context, in reverse order of creation.
            using (DalnoroEntities dalnoroEntities = DalnoroService.DalnoroContext)
            using (ParamFileComponent paramFileComponent = new ParamFileComponent(dalnoroEntities, GetSharedParameters()))
                paramFileComponent.UpdateHoldingLogo(logo);
        }

        /// <summary>
        /// This read requires only ApplicationRequired, whereas the update operations in this class
        /// also demand user information.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.ParamFile)]
        [ApplicationRequired]
        public Dto.DtoDalnoroConfig ParamFileGetDalnoroConfig()
        {
            using (DalnoroEntities dalnoroEntities = DalnoroService.DalnoroContext)
            using (ParamFileComponent paramFileComponent = new ParamFileComponent(dalnoroEntities, GetSharedParameters()))
            {
                // Mapping happens inside the using block so the entity returned by GetDalnoroConfig
                // is read while its context is still open.
                var dtoDalnoroConfig = DalnoroService.Mapper.Map<DalnoroConfig, Dto.DtoDalnoroConfig>(paramFileComponent.GetDalnoroConfig());
                // The three logo arrays come from the cached DalnoroUtility settings rather than the
                // mapped DalnoroConfig, so the returned logos overwrite whatever the mapper produced
                // for these properties.
                dtoDalnoroConfig.HoldingLogoArray = DalnoroUtility.Current.Settings.HoldingLogoArray;
                dtoDalnoroConfig.ReportLogoArray = DalnoroUtility.Current.Settings.ReportLogoArray;
                dtoDalnoroConfig.KardexLogoArray = DalnoroUtility.Current.Settings.KardexLogoArray;
                return dtoDalnoroConfig;
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.ParamFile)]
        public Dto.DtoDalnoroConfig ParamFileGetLoggingConfiguration()
        {
            // Built from the cached DalnoroUtility settings only, with no database context opened;
            // every other property of the returned DtoDalnoroConfig keeps its default value.
            var config = new Dto.DtoDalnoroConfig();
            // These values reflect whatever DalnoroUtility.Current.Settings holds at call time,
            // not a fresh database read.
            config.EnableUserActionLog = DalnoroUtility.Current.Settings.EnableUserActionLog;
            config.ShowNotificationForChangeKardexTime = DalnoroUtility.Current.Settings.ShowNotificationForChangeKardexTime;
            config.ImportLogActivation = DalnoroUtility.Current.Settings.ImportLogActivation;
            return config;
        }

        /// <summary>
        /// Pairs with ParamFileGetLoggingConfiguration, which reads these settings back from the
        /// cached settings rather than from the database.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.ParamFile)]
        [ApplicationAndUserInformationRequired]
        public void ParamFileUpdateLoggingConfiguration(Dto.DtoDalnoroConfig config)
        {
            using (DalnoroEntities dalnoroEntities = DalnoroService.DalnoroContext)
            using (ParamFileComponent paramFileComponent = new ParamFileComponent(dalnoroEntities, GetSharedParameters()))
            {
                // The whole DTO is handed over, and the component decides which of its properties
                // are persisted.
                paramFileComponent.UpdateLoggingConfiguration(config);
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.View, EntityType = EntityTypeEnumeration.ParamFile)]
        [ApplicationAndUserInformationRequired]
        public List<DtoLoggingStatistics> GetLoggingStatistics()
        {
            // The statistics come from AccountComponent, not ParamFileComponent, even though the
            // logging attribute tags the call with the ParamFile entity type.
            using (DalnoroEntities dalnoroEntities = DalnoroService.DalnoroContext)
            using (AccountComponent accountComponent = new AccountComponent(dalnoroEntities, GetSharedParameters()))
            {
                return accountComponent.GetLoggingStatistics();
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.ParamFile)]
        [ApplicationAndUserInformationRequired]
        public void GeneralChangeKardexStartDateForAllBranches(DateTime date)
        {
            // The date is passed through DateParameterConverter before it reaches the component,
            // so the component sees the converted value rather than the raw DateTime from the
            // caller.
            using (DalnoroEntities dalnoroEntities = DalnoroService.DalnoroContext)
            using (ComposerComponent composerComponent = new ComposerComponent(dalnoroEntities, GetSharedParameters()))
                composerComponent.ChangeKardexStartDateForAll(date.DateParameterConverter());
        }

        /// <summary>
        /// Unlike the operations above, this method has no ApplicationRequired or DoLogging
        /// attribute. It reads only configuration and opens no context.
        /// </summary>
        [PersianTextRequired]
        public Dto.DtoSoftwareInformation GetSoftwareInformation()
        {
            Dto.DtoSoftwareInformation dtoSoftwareInformation = new Dto.DtoSoftwareInformation();
            dtoSoftwareInformation.DeveloperTelephone = ConfigTool.DeveloperTelephone;
            dtoSoftwareInformation.DeveloperWebsite = ConfigTool.DeveloperWebsite;
            dtoSoftwareInformation.CompanyUsernameToolTip = ConfigTool.CompanyUsernameToolTip;
            dtoSoftwareInformation.SupportInformation = ConfigTool.SupportInformation;
            dtoSoftwareInformation.CompanyNameToolTip = ConfigTool.CompanyNameToolTip;
            dtoSoftwareInformation.DeveloperCompanyName = ConfigTool.DeveloperCompanyName;
            dtoSoftwareInformation.ProductName = ConfigTool.ProductName;
            // The version is taken from the assembly that contains this service code, via
            // Assembly.GetExecutingAssembly, not from ConfigTool.
            dtoSoftwareInformation.Version = ServiceUtility.GetServiceVersion(Assembly.GetExecutingAssembly());
            dtoSoftwareInformation.ServiceExecutionTimeout = ConfigTool.ServiceExecutionTimeout;
            dtoSoftwareInformation.KardexLogoPath = ConfigTool.KardexLogoPath;
            // This is the culture of the thread handling the request at call time, for example
            // "en-US". It is not a configured value.
            dtoSoftwareInformation.LanguageCulture = CultureInfo.CurrentCulture.Name;
            dtoSoftwareInformation.PersianCalendar = ConfigTool.PersianCalendar;
            dtoSoftwareInformation.PersianPageSize = ConfigTool.PersianPageSize;
            return dtoSoftwareInformation;
        }

        [ApplicationRequired]
        public void CheckSubscriptionCode(string subscriptionCode)
        {

        }

        /// <summary>
        /// ActionType and EntityType are omitted here, so they keep the attribute's default values.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoShortMessageSendResult> SendMessage(List<DtoShortMessage> messages)
        {
            // Unlike the database-backed operations, the short message component is built from the
            // shared parameters alone, with no DalnoroEntities context.
            using (ShortMessageComponent shortMessageComponent = new ShortMessageComponent(GetSharedParameters()))
                return shortMessageComponent.SendMessageByAppSetting(messages);
        }

        /// <summary>
        /// SendSms returns nothing, whereas SendMessage returns one result list. Both delegate to
        /// the same component type, built without a database context.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true)]
        public void SendSms(List<DtoShortMessageContent> shortMessageContents)
        {
            using (ShortMessageComponent shortMessageComponent = new ShortMessageComponent(GetSharedParameters()))
                shortMessageComponent.SendSms(shortMessageContents);
        }

        /// <summary>
        /// This method carries no authorization or logging attributes. It builds the component from
        /// the shared parameters alone.
        /// </summary>
        public void ResetCache()
        {
            using (SharedUtilityComponent sharedUtilityComponent = new SharedUtilityComponent(GetSharedParameters()))
                sharedUtilityComponent.ResetCache();
        }

        /// <summary>
        /// oldkey and newKey are nullable and are forwarded unchanged. SharedUtilityComponent
        /// decides how a null key is handled for the given cacheType.
        /// </summary>
        public void ResetCacheById(CacheTypeEnumeration cacheType, long? oldkey, long? newKey)
        {
            using (DalnoroEntities dalnoroEntities = DalnoroService.DalnoroContext)
            using (SharedUtilityComponent sharedUtilityComponent = new SharedUtilityComponent(GetSharedParameters()))
                sharedUtilityComponent.ResetCacheById(cacheType, oldkey, newKey);
        }

        /// <summary>
        /// The feedback DTO's nested type lives under Dto.DtoCustomer.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public void SaveFeedback(Dto.DtoCustomer.DtoSaveCustomerFeedback feedbackData)
        {
            // The call goes to the provider held by DalnoroService rather than to a component, so
            // no context or using block is created here.
            DalnoroService.FeedbackProvider.SaveFeedback(feedbackData);
        }
    }
}
