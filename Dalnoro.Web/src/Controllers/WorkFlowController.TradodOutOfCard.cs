/*
 * Collects the current user's edited time entries, sent as four JSON lists inside the bound view
 * model (tradod, mor-mam, overs and out-of-card changes), into one batch of request ids to delete
 * and one batch of SaveGroupRequestModel entries to save. Each list is walked with
 * Parallel.ForEach, and both shared lists are guarded by locks. An item with a positive
 * RemovedRequestId goes only into the delete batch; other items are turned into save entries, and
 * mor-mam items add only removals. Once all four loops finish, deletes are sent before saves, and
 * the outcome or the errors come back as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.WorkFlow;
using MD.PersianDateTime;
using Newtonsoft.Json;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        #region Cart
        /// <summary>
        /// Each of TradodTimesChanging, MorMamChanging, OversChanging and OutOfCardsChanging must
        /// hold a JSON array, since a null list reaches Parallel.ForEach outside the try block and
        /// throws there.
        /// </summary>
        public async Task<ActionResult> GetTradodOutOfCard(TradodViewModel tempTradod)
        {

            // The access check runs first, so a user without WF_MyTradod access causes no service
            // call at all.
            if (!this.HasWFAccess(EnumWorkFlowOrganDetailed.WF_MyTradod))
                return AccessDeniedWF();
            // EmpNo is taken from the security context, not from the posted model, and is copied
            // into every save entry below.
            tempTradod.EmpNo = SecurityContext.CurrentUser.Emp_No;
            // The card list is loaded before validation because the mor-mam loop reads it.
            tempTradod.AllBranchCards = await cardService.GetAllCardsNameValueAsync();

            // ModelState holds the validation done at model binding, so the two assignments above
            // do not affect this check.
            if (!ModelState.IsValid)
                return Json(GetModelStateErrors(ModelState));

            // Both lists are shared by all parallel iterations, which is why every Add below is
            // inside a lock on the list itself, and their order after the loops depends on thread
            // scheduling.
            List<int> removedArray = new List<int>();
            List<SaveGroupRequestModel> saveArray = new List<SaveGroupRequestModel>();


            var tradods = JsonConvert.DeserializeObject<List<TradodJsonModel>>(tempTradod.TradodTimesChanging);
            Parallel.ForEach(tradods, tradod =>
            {
                // The check and the Add must sit in one lock so that two threads cannot both see
                // the id as absent and add it twice.
                lock (removedArray)
                {
                    if (tradod.RemovedRequestId > 0 && !removedArray.Any(id => id == tradod.RemovedRequestId))
                    {
                        removedArray.Add(tradod.RemovedRequestId);
                        return;
                    }
                }

                // A duration string that cannot be converted gives null, and the item is dropped
                // without error; zero still passes here.
                var durationInMinute = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(tradod.DurationTimeFormatted);
                if (durationInMinute == null)
                    return;

                // Date is read as a Persian calendar date and converted to a Gregorian DateTime,
                // and .Date drops any time part.
                var requestDate = PersianDateTime.Parse(tradod.Date).ToDateTime().Date;
                // The range includes both ends: Duration 1 ends on the start day, and Duration 3
                // ends two days after it.
                var endDate = requestDate.AddDays(tradod.Duration - 1);

                // Month and day are zero-padded, so the third month, fifth day becomes "-03-05" in
                // a yyyy-MM-dd string.
                var requestDateString = $"{requestDate.Year}-{requestDate.Month:00}-{requestDate.Day:00}";
                var requestEndDateString = $"{endDate.Year}-{endDate.Month:00}-{endDate.Day:00}";
                // The converted minutes go into both TakerEmpNo and StartTime of the entry.
                lock (saveArray)
                    saveArray.Add(new SaveGroupRequestModel
                    {
                        RequestId = tradod.RequestId,
                        EmpNo = tempTradod.EmpNo,
                        TakerEmpNo = durationInMinute,
                        Description = tradod.PermitDescription,
                        Duration = tradod.Duration,
                        ActionId = ActionEnum.DodTrod,
                        StartDate = requestDateString,
                        EndDate = requestEndDateString,
                        CardNo = CardNumberEnumeration.All,
                        StartTime = durationInMinute.Value,
                    });
            });

            // Mor-mam items only add removal ids; no save entry is built from them.
            var mormams = JsonConvert.DeserializeObject<List<MorMamJsonModel>>(tempTradod.MorMamChanging);
            Parallel.ForEach(mormams, mormam =>
            {

                lock (removedArray)
                {
                    if (mormam.RemovedRequestId > 0 && !removedArray.Any(id => id == mormam.RemovedRequestId))
                    {
                        removedArray.Add(mormam.RemovedRequestId);
                        return;
                    }
                }

                var hasSelectedCard = tempTradod.AllBranchCards.Any(c => c.CardNo == mormam.Type);
            });

            // Overs entries cover a single day, so the same date string is used for both start and
            // end.
            var overs = JsonConvert.DeserializeObject<List<OversJsonModel>>(tempTradod.OversChanging);
            Parallel.ForEach(overs, over =>
            {

                lock (removedArray)
                {
                    if (over.RemovedRequestId > 0 && !removedArray.Any(id => id == over.RemovedRequestId))
                    {
                        removedArray.Add(over.RemovedRequestId);
                        return;
                    }
                }

                var durationInMinute = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(over.DurationTimeFormatted);
                if (durationInMinute == null)
                    return;

                //getting only the date to calculate day
                var requestDate = PersianDateTime.Parse(over.Date).ToDateTime().Date;

                var requestDateString = $"{requestDate.Year}-{requestDate.Month:00}-{requestDate.Day:00}";
                lock (saveArray)
                    saveArray.Add(new SaveGroupRequestModel
                    {
                        RequestId = over.RequestId,
                        EmpNo = tempTradod.EmpNo,
                        TakerEmpNo = durationInMinute,
                        Description = over.PermitDescription,
                        Duration = over.Duration,
                        ActionId = ActionEnum.Temp_Overs,
                        StartDate = requestDateString,
                        EndDate = requestDateString,
                        CardNo = CardNumberEnumeration.All,
                        StartTime = durationInMinute.Value
                    });
            });

            // Out-of-card entries use their own action and card number and carry no TakerEmpNo.
            var outofcards = JsonConvert.DeserializeObject<List<OutOfCardJsonModel>>(tempTradod.OutOfCardsChanging);
            Parallel.ForEach(outofcards, outofcard =>
            {
                lock (removedArray)
                {
                    if (outofcard.RemovedRequestId > 0 && !removedArray.Any(id => id == outofcard.RemovedRequestId))
                    {
                        removedArray.Add(outofcard.RemovedRequestId);
                        return;
                    }
                }

                // GetValueOrDefault turns a failed conversion into 0, so null, zero and negative
                // durations are all skipped by the next check.
                var durationInMinute = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(outofcard.DurationTimeFormatted).GetValueOrDefault();
                if (durationInMinute <= 0)
                    return;

                //getting only the date to calculate day
                var requestDate = PersianDateTime.Parse(outofcard.Date).ToDateTime().Date;
                // As with tradod items, Duration counts days including the start day.
                var endDate = requestDate.AddDays(outofcard.Duration - 1);

                var requestDateString = $"{requestDate.Year}-{requestDate.Month:00}-{requestDate.Day:00}";
                var requestEndDateString = $"{endDate.Year}-{endDate.Month:00}-{endDate.Day:00}";
                lock (saveArray)
                    saveArray.Add(new SaveGroupRequestModel
                    {
                        RequestId = outofcard.RequestId,
                        EmpNo = tempTradod.EmpNo,
                        TakerEmpNo = null,
                        Description = outofcard.PermitDescription,
                        Duration = outofcard.Duration,
                        ActionId = ActionEnum.OutOfCard,
                        StartDate = requestDateString,
                        EndDate = requestEndDateString,
                        CardNo = CardNumberEnumeration.OutOfCard,
                        StartTime = durationInMinute
                    });
            });

            // Failures from either service call are caught here and returned as model-state errors
            // instead of being rethrown.
            try
            {
                // Deletes go first, so the save batch is sent only after the removals succeed; if
                // DeleteGroup throws, nothing is saved.
                if (removedArray.Any())
                    workflowWcfService.DeleteGroup(removedArray);

                // Empty batches are not sent, so a post with no changes reaches neither service
                // call and still reports success.
                if (saveArray.Any())
                    workflowWcfService.SaveGroup(saveArray);

                return Json(new { isSuccess = true });
            }
            catch (Exception ex)
            {
                // Exception messages are copied into ModelState so the client gets the same error
                // shape as a validation failure.
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
                return Json(GetModelStateErrors(ModelState));
            }
        }
        #endregion
    }
}
