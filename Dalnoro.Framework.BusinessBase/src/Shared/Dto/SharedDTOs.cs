/*
 * Plain data carriers, each with public setters and an empty constructor: a short message client
 * password, a branch logo keyed by branch code, a holding logo, and a branch configuration record.
 * The configuration record covers access months, year settings, display flags, SMTP mail settings
 * and the number of days between password changes. None of these classes holds any logic, so the
 * values are whatever the code that fills them supplies.
 */
using System;

namespace Dalnoro.Framework.BusinessBase.Shared.Dto
{
    public class SharedShortMessageConfig
    {
        public SharedShortMessageConfig()
        {
        }

        public string ShortMessageClientPassword { get; set; }
    }
    public class BranchLogo
    {
        public BranchLogo()
        {
        }
        /// <summary>
        /// BranchCode is what ties a logo to a branch; SharedBranchConfig carries a BranchCode of
        /// the same type.
        /// </summary>
        public Int32 BranchCode { get; set; }
        public Byte[] Logo { get; set; }
    }
    public class HoldingLogo
    {
        public HoldingLogo()
        {
        }

        public Byte[] HoldingLogoBytes { get; set; }
    }
    public class SharedBranchConfig
    {
        public SharedBranchConfig()
        {
        }

        public Int32 ManagerPrevMonthAccess { get; set; }
        public Int32 CurrentYear { get; set; }
        public Int32 FinancialYear { get; set; }
        public Int32 EmpPrevMonthAccess { get; set; }
        public Int32 BranchCode { get; set; }
        public bool Cno_Eq_Pno { get; set; }
        public bool Conv_C2P { get; set; }
        public bool ActiveDirectory { get; set; }
        public bool ReadClock { get; set; }
        public Int32 NumberOfGates { get; set; }
        public bool SectionView { get; set; }
        public bool NationCodeView { get; set; }
        public Int32 Start_Day { get; set; }
        public string SmtpAddress { get; set; }
        /// <summary>
        /// SmtpPort, SmtpEnableSsl and SmtpUseDefaultCredential are nullable, so an unset value
        /// stays null instead of reading as 0 or false, and readers must handle null.
        /// </summary>
        public Int32? SmtpPort { get; set; }
        public string SmtpEmail { get; set; }
        public string SmtpEmailPassword { get; set; }
        public string EmailSignture { get; set; }
        public bool? SmtpEnableSsl { get; set; }
        public bool? SmtpUseDefaultCredential { get; set; }
        public bool Pos_Need { get; set; }
        public string PersFilePath { get; set; }
        public Int32 PasswordChangeDays { get; set; }
    }
}
