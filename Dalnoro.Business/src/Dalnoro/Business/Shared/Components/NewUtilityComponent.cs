/*
 * Sends email over SMTP using the mail settings for the current user's branch, and runs a lock
 * check for the current call. The public SendMail overloads find the current user and load that
 * branch's configuration. They check that the sender address, password and server are present and
 * read the optional port, SSL and HTML settings. Everything then goes to a private static sender
 * that builds the message, adds an optional file attachment and delivers it. CheckLock builds a
 * LockInfo from the call's shared parameters and throws when the lock check does not succeed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Data.Shared;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using ServiceShared;
using ServiceShared.Lock;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Shared;

namespace Dalnoro.Business.Shared.Components
{
    public class NewUtilityComponent : NewSharedBaseComponent
    {
        #region Contructors

        public NewUtilityComponent(ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter)
            : base(sharedRepositoryFactory, currentCallSharedParameter)
        {
        }

        #endregion

        #region Mail Methods

        public void SendMail(string toAddress, string subject, string body)
        {
            // An empty attachment name means no attachment, because the private sender skips
            // attachments when the name is blank.
            this.SendMail(toAddress, subject, body, string.Empty);
        }

        public void SendMail(string toAddress, string subject, string body, string attachmentFileName)
        {
            var account = new NewSharedAccountComponent(SharedRepositoryFactory, CurrentCallSharedParameters);
            var paramFileComponent = new NewSharedParamFileComponent(SharedRepositoryFactory, CurrentCallSharedParameters);

            var userCache = account.CurrentUser();

            var branchIdList = new List<int>();
            branchIdList.Add(userCache.BranchId);

            // Only the first configuration returned for the user's single branch is used, and
            // First throws if the search returns none.
            var mailSetting = paramFileComponent.SearchBranchConfigs(branchIdList).First();

            // These defaults are used when the matching branch setting is null, so an unset port
            // gives 25 and unset flags give SSL on and an HTML body.
            int smtpPort = 25;
            bool enabledSsl = true;
            bool isBodyHtml = true;

            // The checks run in this order, so when several settings are missing, the first
            // missing one decides which status the exception carries.
            if (string.IsNullOrWhiteSpace(mailSetting.MailEmailAddress))
            {
                throw new DalnoroException(OperationResultStatus.Mail_SendFailed_MailServerAddressIsEmpty);
            }
            if (string.IsNullOrWhiteSpace(mailSetting.MailEmailPassword))
            {
                throw new DalnoroException(OperationResultStatus.Mail_SendFailed_MailServerPasswordIsEmpty);
            }
            if (string.IsNullOrWhiteSpace(mailSetting.MailSmtpServer))
            {
                throw new DalnoroException(OperationResultStatus.Mail_SendFailed_MailServerIpIsEmpty);
            }
            if (mailSetting.MailSmtpPort != null)
            {
                var smtpPortOut = mailSetting.MailSmtpPort;
                // The setting is converted through its string form. The TryParse result is not
                // acted on.
                if (int.TryParse(smtpPortOut.ToString(),out smtpPort)) { }
            }
            if (mailSetting.MailEnableSsl != null)
            {
                var enabledSslOut = mailSetting.MailEnableSsl;
                if (bool.TryParse(enabledSslOut.ToString(), out enabledSsl)) { }
            }
            if (mailSetting.IsBodyHtml != null)
            {
                var isBodyHtmlOut = mailSetting.IsBodyHtml;
                if (bool.TryParse(isBodyHtmlOut.ToString(), out isBodyHtml)) { }
            }
            SendMail(mailSetting.MailEmailAddress, smtpPort, mailSetting.MailEmailPassword, mailSetting.MailSmtpServer, toAddress, subject, body, enabledSsl, isBodyHtml, attachmentFileName);
        }

        private static void SendMail(string fromAddress, int smtpPort, string emailPassword, string smtpServer, string toAddress, string subject, string body, bool enabledSsl, bool isBodyHtml, string attachmentFileName)
        {
            // The recipient is checked only after the branch settings, so a misconfigured branch
            // is reported before an empty recipient.
            if (string.IsNullOrWhiteSpace(toAddress))
            {
                throw new DalnoroException(OperationResultStatus.Mail_SendFailed_ToAddressIsEmpty);
            }

            // The using block disposes the message and its attachments once Send returns or
            // throws.
            using (MailMessage mail = new MailMessage(fromAddress, toAddress, subject, body))
            {
                mail.IsBodyHtml = isBodyHtml;

                if (!string.IsNullOrWhiteSpace(attachmentFileName))
                {
                    Attachment attachment;
                    // The attachment is read from a path on the local file system and sent as a
                    // generic binary stream.
                    attachment = new Attachment(attachmentFileName, MediaTypeNames.Application.Octet);
                    ContentDisposition disposition = attachment.ContentDisposition;
                    // The file system timestamps and size are copied into the disposition.
                    // FileName keeps only the final name, so a path such as C:\out\report.pdf is
                    // sent as report.pdf.
                    disposition.CreationDate = System.IO.File.GetCreationTime(attachmentFileName);
                    disposition.ModificationDate = System.IO.File.GetLastWriteTime(attachmentFileName);
                    disposition.ReadDate = System.IO.File.GetLastAccessTime(attachmentFileName);
                    disposition.FileName = System.IO.Path.GetFileName(attachmentFileName);
                    disposition.Size = new FileInfo(attachmentFileName).Length;
                    disposition.DispositionType = DispositionTypeNames.Attachment;
                    mail.Attachments.Add(attachment);
                }

                SmtpClient smtpClient = new SmtpClient();
                smtpClient.Host = smtpServer;
                smtpClient.Port = smtpPort;
                smtpClient.EnableSsl = enabledSsl;
                smtpClient.UseDefaultCredentials = false;
                // The sender address also serves as the SMTP user name, with the branch password.
                smtpClient.Credentials = new NetworkCredential(fromAddress, emailPassword);
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                smtpClient.SendCompleted += (s, e) => { smtpClient.Dispose(); };

                // The whole message object is logged only in debug mode.
                if (LoggingSystem.DebugMode)
                {
                    LoggingSystem.LogData("Email Object log", mail);
                }

                // The send is synchronous, so SMTP failures reach the caller as exceptions.
                smtpClient.Send(mail);
            }
        }

        #endregion

        #region Public Methods

        public void CheckLock()
        {
            bool debugMode = LoggingSystem.DebugMode;

            if (debugMode)
            {
                // The timer started here is stopped twice, to time building the lock info and then
                // building the wrapper.
                LoggingSystem.StartLogTimer("Before creating LockInfo object");
            }
            // The third argument is true exactly when a lock policy is set, and the policy and its
            // extra parameter are passed as they are.
            LockInfo lockInfo = new LockInfo(CurrentCallSharedParameters.BranchId, CurrentCallSharedParameters.TerminalId, CurrentCallSharedParameters.LockPolicy != null
                ,CurrentCallSharedParameters.LockPolicy, CurrentCallSharedParameters.LockPolicyExtraParameter, CurrentCallSharedParameters.ServerId, CurrentCallSharedParameters.CurrentUserFiscalYearId, debugMode);
            if (debugMode)
            {
                LoggingSystem.StopLogTimer("After creating LockInfo object");
            }
            LockCheckWrapper lockCheckWrapper = new LockCheckWrapper(lockInfo);

            if (debugMode)
            {
                LoggingSystem.StopLogTimer("After creating LockCheckWrapper object");
            }
            // The method returns nothing on success and throws a status exception when the check
            // fails.
            if (!lockCheckWrapper.IsSuccessful())
            {
                throw new DalnoroException(OperationResultStatus.NewUtilityComponent_CheckLock_UnsuccessfulLockCheck);
            }
        }

        #endregion

    }
}
