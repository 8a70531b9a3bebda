/*
 * Keeps cached user references consistent after an employee key is replaced or deleted, and sends
 * email using the SMTP settings of the signed-in user's branch. RefreshCacheForObject first checks
 * the employee store through a separate employee component and only then edits the branch,
 * section, user and employee caches reached through ServiceLocator.Current. The public SendMail
 * overloads look up the authorized user's branches, take the first matching branch config, and
 * pass its settings to a private static method. That method builds the message, adds an optional
 * file attachment and sends it asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using System.Net.Mail;
using System.Net.Mime;
using Dalnoro.Common;
using EntityState = Dalnoro.SharedConcepts.DalnoroDefinitions.EntityState;
using System.Transactions;
using NewSharedBranchConfig = Dalnoro.ServiceShared.Dto.Shared.NewSharedBranchConfig;
using Dalnoro.ServiceShared.Dto.Shared;
using LinqKit;


namespace Dalnoro.Business.Shared.Components
{
    public class NewSharedUtilityComponent : NewSharedBaseComponent
    {
        public NewSharedUtilityComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter)
            : base(repositoryFactory, currentCallSharedParameter)
        {

        }
        public void ResetCache()
        {
            ServiceLocator.Current.Dispose();
        }
        /// <summary>
        /// Only CacheTypeEnumeration.User is handled. The pair of keys picks the case: no keys
        /// means a full reload; both keys means references move from oldKey to newKey; only oldKey
        /// means references to it are cleared or removed; only newKey means that single employee is
        /// reloaded.
        /// </summary>
        public void RefreshCacheForObject(CacheTypeEnumeration cacheType, long? oldKey, long? newKey)
        {
            switch (cacheType)
            {
                case CacheTypeEnumeration.User:
                    // With neither key there is nothing to check against the store, so the whole
                    // locator is reloaded and the method returns early.
                    if (!oldKey.HasValue && !newKey.HasValue)
                    {
                        ServiceLocator.Current.Reload();
                        return;
                    }
                    // Replacement case: newKey must already exist in the store and oldKey must no
                    // longer exist. Either check throws before any cache entry is touched.
                    if (newKey.HasValue && oldKey.HasValue)
                    {
                        using (var tmpEmployeeService = SharedEmployeeComponentFactory.GetSharedEmployeeComponentInstance())
                        {
                            if (tmpEmployeeService.GetEmployeeById((int)newKey.Value) == null)
                            {
                                throw new DomainServiceRefreshCacheException(OperationResultStatus.InvalidOperation);
                            }
                            if (tmpEmployeeService.GetEmployeeById((int)oldKey.Value) != null)
                            {
                                throw new DomainServiceRefreshCacheException(OperationResultStatus.InvalidOperation);
                            }
                            // Any branch whose UserId equals oldKey is pointed at newKey. For
                            // example, with oldKey 7 and newKey 12, a branch with UserId 7 becomes
                            // 12, while branches with 5 or null are left alone.
                            var tmpBranches = ServiceLocator.Current.GetCacheManager<BranchCache>().GetAll();
                            foreach (var item in tmpBranches)
                            {
                                var tmpUserId = item.UserId;
                                if (tmpUserId.HasValue)
                                {
                                    tmpUserId = item.UserId;
                                    if (tmpUserId == oldKey.Value)
                                    {
                                        item.UserId = (int)newKey;
                                    }
                                }
                            }

                            // The same remapping is applied to the user recorded as a section's
                            // creator.
                            var tmpSections = ServiceLocator.Current.GetCacheManager<SectionCache>().GetAll();
                            foreach (var item in tmpSections)
                            {
                                var tmpUserId = item.CreateUserId;
                                if (tmpUserId.HasValue)
                                {
                                    tmpUserId = item.CreateUserId;
                                    if (tmpUserId == oldKey.Value)
                                    {
                                        item.CreateUserId = (int)newKey;
                                    }
                                }
                            }

                            // Child users whose ParentUserId is oldKey are moved under newKey, so
                            // the hierarchy stays intact.
                            var tmpUsers = ServiceLocator.Current.GetCacheManager<UserCache>().GetAll();
                            foreach (var item in tmpUsers)
                            {
                                var tmpUserId = item.ParentUserId;
                                if (tmpUserId.HasValue)
                                {
                                    tmpUserId = item.ParentUserId;
                                    if (tmpUserId == oldKey.Value)
                                    {
                                        item.ParentUserId = (int)newKey;
                                    }
                                }
                            }

                            // The old employee entry is removed by its key as a string before the
                            // new one is reloaded; the Remove result is not used.
                            bool tmpEmployeeRemoved = ServiceLocator.Current.GetCacheManager<EmployeeCache>().Remove(oldKey.Value.ToString());
                            ServiceLocator.Current.ReloadEmployee((int)newKey);
                        }
                    }
                    else if (oldKey.HasValue)
                    {
                        // Deletion case: oldKey must be gone from the store. Branch and section
                        // references to it become null, and its child users are dropped from the
                        // cache rather than being reassigned.
                        using (var tmpEmployeeService = SharedEmployeeComponentFactory.GetSharedEmployeeComponentInstance())
                        {
                            if (tmpEmployeeService.GetEmployeeById((int)oldKey.Value) != null)
                            {
                                throw new DomainServiceRefreshCacheException(OperationResultStatus.InvalidOperation);
                            }
                            var tmpBranches = ServiceLocator.Current.GetCacheManager<BranchCache>().GetAll();
                            foreach (var item in tmpBranches)
                            {
                                var tmpUserId = item.UserId;
                                if (tmpUserId.HasValue)
                                {
                                    tmpUserId = item.UserId;
                                    if (tmpUserId == oldKey.Value)
                                    {
                                        item.UserId = null;
                                    }
                                }
                            }

                            var tmpSections = ServiceLocator.Current.GetCacheManager<SectionCache>().GetAll();
                            foreach (var item in tmpSections)
                            {
                                var tmpUserId = item.CreateUserId;
                                if (tmpUserId.HasValue)
                                {
                                    tmpUserId = item.CreateUserId;
                                    if (tmpUserId == oldKey.Value)
                                    {
                                        item.CreateUserId = null;
                                    }
                                }
                            }

                            // Keys are collected during the scan and removed in a second loop, so
                            // no removal happens while the GetAll result is still being
                            // enumerated.
                            var tmpRemovedUserKeys = new List<string>();
                            var tmpUsers = ServiceLocator.Current.GetCacheManager<UserCache>().GetAll();
                            foreach (var item in tmpUsers)
                            {
                                var tmpUserId = item.ParentUserId;
                                if (tmpUserId.HasValue)
                                {
                                    tmpUserId = item.ParentUserId;
                                    if (tmpUserId == oldKey.Value)
                                    {
                                        tmpRemovedUserKeys.Add(item.Key);
                                    }
                                }
                            }

                            foreach (var key in tmpRemovedUserKeys)
                            {
                                bool tmpUserRemoved = ServiceLocator.Current.GetCacheManager<UserCache>().Remove(key);
                            }

                            // The deleted employee's own entry is dropped last, after every
                            // reference to it has been handled.
                            bool tmpEmployeeRemoved = ServiceLocator.Current.GetCacheManager<EmployeeCache>().Remove(oldKey.Value.ToString());
                        }
                    }
                    else
                    {
                        // Reached only when oldKey is null and newKey has a value. The new
                        // employee must exist in the store before it is loaded into the cache.
                        using (var tmpEmployeeService = SharedEmployeeComponentFactory.GetSharedEmployeeComponentInstance())
                        {
                            if (tmpEmployeeService.GetEmployeeById((int)newKey.Value) == null)
                            {
                                throw new DomainServiceRefreshCacheException(OperationResultStatus.InvalidOperation);
                            }
                            ServiceLocator.Current.ReloadEmployee((int)newKey);
                        }
                    }
                    break;
                // Every cache type other than User is rejected.
                default:
                    throw new ArgumentOutOfRangeException("cacheType", cacheType, Messages.MSG_INVALID_ARGUMENT);
            }
        }

        /// <summary>
        /// An empty attachment name tells the private overload to build the message without an
        /// attachment.
        /// </summary>
        public void SendMail(string toAddress, string subject, string body)
        {
            this.SendMail(toAddress, subject, body, string.Empty);
        }
        /// <summary>
        /// The SMTP settings come from the branch config of the authorized user, not from the
        /// arguments; only the recipient, subject, body and attachment are supplied by the caller.
        /// </summary>
        public void SendMail(string toAddress, string subject, string body, string attachmentFileName)
        {
            var tmpAccountService = new NewSharedAccountComponent(this.RepositoryFactory, this.CurrentCallSharedParameter);
            NewSharedParamFileComponent service = new NewSharedParamFileComponent(this.RepositoryFactory, this.CurrentCallSharedParameter);

            var tmpUser = tmpAccountService.GetAuthorizedUser();
            List<int> branchIds = new List<int>();
            branchIds.AddRange(tmpUser.BranchIdes);
            // First throws InvalidOperationException if no config matches any of the user's
            // branches. When several match, whichever comes first in the result is used.
            var tmpBranchConfig = service.SearchBranchConfigs(branchIds).First();
            // Defaults that apply when the config leaves a setting null: port 25, SSL off, default
            // credentials off.
            int mailPort = 25;
            bool enableSsl = false;
            bool userDefaultCredentials = false;
            // Host, account and password are required; a missing one throws before any message or
            // client is created.
            if (string.IsNullOrEmpty(tmpBranchConfig.WebServerSmtp))
                throw new DomainServiceSendMailException(OperationResultStatus.InvalidOperation);
            if (string.IsNullOrEmpty(tmpBranchConfig.EmailAccount))
                throw new DomainServiceSendMailException(OperationResultStatus.InvalidOperation);
            if (string.IsNullOrEmpty(tmpBranchConfig.EmailPassword))
                throw new DomainServiceSendMailException(OperationResultStatus.InvalidOperation);
            if (tmpBranchConfig.EmailPort != null)
            {
                mailPort = tmpBranchConfig.EmailPort.Value;
            }
            if (tmpBranchConfig.EmailEnableSsl != null)
            {
                enableSsl = tmpBranchConfig.EmailEnableSsl.Value;
            }
            if (tmpBranchConfig.EmailUserDefaultCredentials != null)
            {
                userDefaultCredentials = tmpBranchConfig.EmailUserDefaultCredentials.Value;
            }
            // The config's EmailAccount serves both as the sender address and as the SMTP user
            // name.
            SendMail(tmpBranchConfig.WebServerSmtp, mailPort, tmpBranchConfig.EmailAccount,
                tmpBranchConfig.EmailPassword, toAddress, subject, body, enableSsl, userDefaultCredentials, attachmentFileName);
        }
        /// <summary>
        /// Does no branch lookup; it works only with the values passed in, so it can be called with
        /// explicit settings.
        /// </summary>
        private static void SendMail(string smtpHost, int smtpPort, string smtpUserName, string smtpPassword,
           string toAddress, string subject, string body, bool enableSsl, bool useDefaultCredential, string attachmentFileName)
        {
            // An empty or null recipient is rejected before the MailMessage constructor is
            // reached.
            if (String.IsNullOrEmpty(toAddress))
            {
                throw new DomainServiceSendMailException(OperationResultStatus.InvalidOperation);
            }
            var mail = new MailMessage(smtpUserName, toAddress, subject, body);
            // Whether the body is treated as HTML is decided by the resource setting, not by the
            // caller.
            mail.IsBodyHtml = Resource.IsBodyHtml;

            var mailMessage = mail;
            if (!string.IsNullOrEmpty(attachmentFileName))
            {
                // The attachment is sent as generic binary content. The file is opened and its
                // timestamps and length are read from disk, so the path must exist and be readable
                // when this runs.
                Attachment data = new Attachment(attachmentFileName, MediaTypeNames.Application.Octet);
                ContentDisposition disposition = data.ContentDisposition;
                disposition.CreationDate = System.IO.File.GetCreationTime(attachmentFileName);
                disposition.ModificationDate = System.IO.File.GetLastWriteTime(attachmentFileName);
                disposition.ReadDate = System.IO.File.GetLastAccessTime(attachmentFileName);
                // Only the bare file name goes into the header; the local directory path is not
                // included.
                disposition.FileName = System.IO.Path.GetFileName(attachmentFileName);
                disposition.Size = new System.IO.FileInfo(attachmentFileName).Length;
                disposition.DispositionType = DispositionTypeNames.Attachment;
                mailMessage.Attachments.Add(data);
            }
            System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
            smtp.Host = smtpHost;
            smtp.Port = smtpPort;
            smtp.EnableSsl = enableSsl;
            smtp.UseDefaultCredentials = useDefaultCredential;
            smtp.Credentials = new System.Net.NetworkCredential(smtpUserName, smtpPassword);
            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
            // The check is an exact, case-sensitive string match, so a setting such as "true" does
            // not turn logging on.
            if (Resource.EnableLoggingEmailMessage == "True")
            {
                LoggingSystem.LogData("Email Object log", mailMessage);
            }
            // SendAsync returns before delivery finishes, so the caller learns nothing of the
            // outcome. This handler disposes the message, which releases the attachment file, and
            // the client once the send completes.
            smtp.SendCompleted += (sender, e) =>
            {
                mailMessage.Dispose();
                smtp.Dispose();
            };
            // No user state token is passed, because the completion handler needs nothing beyond
            // the captured message and client.
            smtp.SendAsync(mailMessage, null);
        }
        public void CheckLock()
        {

        }
    }
}
