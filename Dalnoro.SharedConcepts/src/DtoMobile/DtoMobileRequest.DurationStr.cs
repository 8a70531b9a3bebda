using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

// DurationStr of DtoMobileRequest.cs: it runs WF.Diagram.CheckSpecialReg, which stands nowhere in these
// parts, so this piece stays out of the build until it does.
namespace Dalnoro.SharedConcepts.DtoMobile {
   public partial class DtoMobileRequest {
      /// <summary>
      /// Every read runs CheckSpecialReg, which may rewrite the start time, duration, end date and
      /// title texts through its ref arguments. Only the rewritten duration is returned, so
      /// repeated reads repeat that work.
      /// </summary>
      public string DurationStr {
         get {
            var startTime = this.StartTime.ToTimeFormat();
            int DurationVal = this.Duration;
            var strDuration = DurationVal.ToString();
            var persianEndDate = string.Empty;
            var fa_CardTitle = this.CardTitle;
            DalnoroDefinitions.WF.Diagram.CheckSpecialReg(this.EndTime.GetValueOrDefault(), this.ManagerEmp_No, this.CurSection, this.PersianStartDate, ref startTime, this.EndTime.ToTimeFormat(), this.ActionId, ref strDuration, ref persianEndDate, ref fa_CardTitle, this.WF_CardType, this.IsDay, this.EndDate, this.IsWardenCheck, this.AttachmentCount);
            // Both setters have empty bodies, so these two assignments leave no state behind.
            this.DurationStr = fa_CardTitle;
            this.StartTimeStr = startTime;
            return strDuration;
         }
         set { }
      }
   }
}
