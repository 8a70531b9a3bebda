/*
 * Maps a card definition whose type, day flag and default R/S type are stored as raw Int16 codes.
 * Read-only [NotMapped] properties cast these codes to DalnoroDefinitions enumerations without
 * writing back. The constructor creates the related lists so a new Card never has null
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.Data
{
    public class Card:EntityBaseType
    {
		public Card() 
        {
                // Starting each collection empty lets callers add related rows without a null
                // check.
                this.BranchCards = new List<BranchCard>();
				this.Mor_Mam = new List<Mor_Mam>();
				this.UserCards = new List<UserCard>();
        }
		public Int16 Card_No { get; set; }
		public String ParamName { get; set; }
		public String KarkerdName { get; set; }
		public String DefaultTitle { get; set; }
		public String DefaultSubTitle { get; set; }
		public String DefaultOneTitle { get; set; }
		public Int32 DefaultReportOrder { get; set; }
		public Int16 CardType { get; set; }
		/// <summary>
		/// Both PermitTypeEnum and CardTypeEnum read the same CardType code, so they always change
		/// together. An enum cast does not check its value, so a code with no matching member gives
		/// an unnamed enum value rather than an exception.
		/// </summary>
		[NotMapped]
		public DalnoroDefinitions.PermitTypeEnumeration PermitTypeEnum
		{
			get { return  (DalnoroDefinitions.PermitTypeEnumeration)this.CardType; }
		}
		[NotMapped]
		public DalnoroDefinitions.CardTypeEnumeration CardTypeEnum
		{
			get { return (DalnoroDefinitions.CardTypeEnumeration)this.CardType; }
		}
		public Int16 IsDay { get; set; }
		public Boolean IsCertification { get; set; }
		public Int16 DefaultR_S_Type { get; set; }
		[NotMapped]
		public DalnoroDefinitions.RsTypeEnumeration DefaultR_S_TypeEnum
		{
			get { return (DalnoroDefinitions.RsTypeEnumeration)this.DefaultR_S_Type; }
		}
		[NotMapped]
		public DalnoroDefinitions.CardTimerCounterEnumeration CardTimeOrCounterBaseOnIsDayOnlyEnum
		{
			// Reads the IsDay code, not IsDaily, which is a separate Boolean column.
			get { return (DalnoroDefinitions.CardTimerCounterEnumeration)this.IsDay; }
		}
		public Boolean DefaultSys_Active { get; set; }
		public Boolean IsDaily { get; set; }
		public Boolean DefaultRep_Active { get; set; }
		public Nullable<Int16> WF_CardType { get; set; }
		public Nullable<Int32> WF_ActionID { get; set; }
		public virtual List<BranchCard> BranchCards { get; set; }
		public virtual List<Mor_Mam> Mor_Mam { get; set; }
		/// <summary>
		/// Navigation to the type's lookup row, apart from the raw CardType code above.
		/// </summary>
		public virtual CardType CardTypeInfo { get; set; }
		public virtual List<UserCard> UserCards { get; set; }
    }
}
