/*
 * Builds per-personnel monthly work records and kardex summary rows for a date range, as part of
 * the partial NewMorMamComponent class. Both methods first fetch their source data in bulk for all
 * requested ids, through GetMorMamsByFilter, GetRemainKardexSummaries,
 * GetKardexIncreamentAndDcreaments, GetRemainKardexDisplayParameters and the employee component.
 * They then match that data back to each id in memory. A null or empty id list returns an empty
 * list before any fetch, and results are finally joined against the input id list so they come
 * back in input-id order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.IO;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase;
using Newtonsoft.Json;
using MD.PersianDateTime;
using Dalnoro.ServiceShared;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : NewBaseComponent
    {

        /// <summary>
        /// Returns one entry per matching record in each calendar month of the range. Month holds
        /// only the month number as text, without the year, so entries from the same month of two
        /// different years carry the same Month value.
        /// </summary>
        internal List<NewPersonelInMorMam> GetPersonelInMorMamList(List<long> personeleIds, PersianDateTime dereferAzTarikh, PersianDateTime dereferTaTarikh, List<CardNumberEnumeration> cardNumbers)
        {
            var personelInMorMams = new List<NewPersonelInMorMam>();

            // Dates are checked before the id list, so missing dates throw even when no ids are
            // given.
            if (dereferAzTarikh.IsNull() || dereferTaTarikh.IsNull()){
                throw new InputParameterValidationException(OperationResultStatus.FailedNewMorMamComponentDateNotHasDeclare);
            }
            if (personeleIds.IsCollectionNullOrEmpty() ){
                return personelInMorMams;
            }

            // A single fetch covers the whole range. The month loop below only partitions these
            // records, and records outside the start-to-end months are never copied.
            var morMams = GetMorMamsByFilter(personeleIds, dereferAzTarikh, dereferTaTarikh, cardNumbers);

            // Steps one month at a time from the start date, visiting every year and month up to
            // and including the end date's month.
            for (var currentDate = dereferAzTarikh; currentDate.Year * 12 + currentDate.Month <= dereferTaTarikh.Year * 12 + dereferTaTarikh.Month; currentDate = currentDate.AddMonths(1)){
                // Example: a start of 1402/11 and an end of 1403/02 give bounds of 1402*12+11 =
                // 16835 and 1403*12+2 = 16838, so the loop makes four passes, for months 11, 12, 1
                // and 2. The day of month plays no part in the bound.
                var month = currentDate.Month.ToString();
                // Records are matched on both month number and year.
                var allGardeshitem = morMams.Where(morMam => morMam.CurrentDate.Month.ToString() == month && morMam.CurrentDate.Year == currentDate.Year).ToList();

                foreach (var gardeshItem in allGardeshitem){
                    var personelInMorMam = new NewPersonelInMorMam();
                    personelInMorMam.PersonelId = gardeshItem.PersonelId;
                    personelInMorMam.Month = month;
                    personelInMorMam.MonthlyMorMam = gardeshItem.MonthlyWork;
                    personelInMorMam.MonthlyWorkCardNumberId = gardeshItem.MonthlyWorkCardNumberId;
                    personelInMorMam.MonthlyOffWorkCardNumberId = gardeshItem.MonthlyOffWorkCardNumberId;

                    personelInMorMams.Add(personelInMorMam);
                }
            }

            // The join keeps input-id order and drops records whose PersonelId is not in the list.
            // It also repeats a record once for each time its id appears in personeleIds.
            return personeleIds.Join(personelInMorMams, personeleId => personeleId, personelInMorMam => personelInMorMam.PersonelId, (personeleId, personelInMorMam) => personelInMorMam).ToList();
        }

        /// <summary>
        /// Unlike GetPersonelInMorMamList, this method does not check the dates for null.
        /// </summary>
        internal List<NewKardexSummaryInformation> GetKardexSummaries(List<long> personeleIds, PersianDateTime dereferAzTarikh, PersianDateTime dereferTaTarikh)
        {
            var akardexSummaryInformations = new List<NewKardexSummaryInformation>();

            if (personeleIds.IsCollectionNullOrEmpty())
            {
                return akardexSummaryInformations;
            }

            var newDalnoroEmployeeComponent = this.CreateDalnoroEmployeeComponent();

            // Remaining balance as of one month before the range start; its Amount becomes
            // RemainAliterat.
            var aliteratKardexes = this.GetRemainKardexSummaries(personeleIds,
                dereferAzTarikh.AddMonths(-1), true);

            // Remaining balance at the range end; its Amount becomes RemainDereferenceLiterate.
            var dereferliteratKardexes = this.GetRemainKardexSummaries(personeleIds,
                dereferTaTarikh, true);

            var worketefaqies =
                newDalnoroEmployeeComponent
                    .SearchEmployeeDtos(personeleIds, true)
                    .Select(employee => Tuple.Create(employee.DalnoroCode, employee.WorkEndDateAssumptionId)).ToList();

            var increamentAndDcreaments = this.GetKardexIncreamentAndDcreaments(personeleIds, dereferAzTarikh, dereferTaTarikh);

            // Every source is fetched once for all ids. The loop then picks each id's entry with
            // FirstOrDefault, so if a source holds several rows for one id, only the first is
            // used.
            var displayParameters = this.GetRemainKardexDisplayParameters(personeleIds);

            foreach (var personeleId in personeleIds)
            {
                var matchedKardex = new NewKardexSummaryInformation();

                // Item1 holds DalnoroCode, which is compared directly with the personel id.
                var worketefaq = worketefaqies.FirstOrDefault(oab => oab.Item1 == personeleId);

                var aliteratKardex = aliteratKardexes
                    .FirstOrDefault(abc => abc.DalnoroCode == personeleId);

                var dereferliteratKardex = dereferliteratKardexes
                    .FirstOrDefault(abc => abc.DalnoroCode == personeleId);

                var increamentAndDcreament = increamentAndDcreaments.FirstOrDefault(kne => kne.PersonelId == personeleId);

                var displayParameter = displayParameters.FirstOrDefault(param => param.PersonelId == personeleId);

                // Display parameters are required: one id without them aborts the whole call with
                // an exception, and summaries already built are discarded.
                if (displayParameter == null)
                {
                    throw new InputParameterValidationException(OperationResultStatus.FailedNewMorMamComponentRemainKardexDisplayParametersNotFound,
                        string.Format("Remain kardex display parameters were not found for personel {0}", personeleId));
                }

                matchedKardex.PersonelId = personeleId;
                matchedKardex.ShowRemainAliterat = displayParameter.ShowRemainAliterat;
                matchedKardex.ShowRemainDereferenceLiterate = displayParameter.ShowRemainDereferenceLiterate;
                matchedKardex.ShowRoozaneEstehgagh = displayParameter.ShowRoozaneEstehgagh;

                // The other sources are optional; a missing match leaves the corresponding fields
                // at their defaults.
                if (worketefaq != null)
                {
                    matchedKardex.WorkEndDateAssumptionId = worketefaq.Item2;
                }

                if (aliteratKardex != null)
                {
                    matchedKardex.RemainAliterat = aliteratKardex.Amount;
                }

                if (dereferliteratKardex != null)
                {
                    matchedKardex.RemainDereferenceLiterate = dereferliteratKardex.Amount;
                }

                if (increamentAndDcreament != null)
                {
                    matchedKardex.RoozaneEstehgagh = increamentAndDcreament.RoozaneAmount;
                    matchedKardex.IncreamentCount = increamentAndDcreament.IncreamentCount;
                    matchedKardex.IncreamentReason = increamentAndDcreament.IncreamentReason;
                    matchedKardex.IncreamentTypeId = increamentAndDcreament.IncreamentTypeId;
                    matchedKardex.DcreamentReason = increamentAndDcreament.DcreamentReason;
                    matchedKardex.DcreamentTypeId = increamentAndDcreament.DcreamentTypeId;
                }

                akardexSummaryInformations.Add(matchedKardex);
            }

            // Summaries are already in input order, and the join keeps that order. An id listed
            // twice produces four entries, because both sequences then contain it twice.
            return personeleIds.Join(akardexSummaryInformations, personeleId => personeleId, summary => summary.PersonelId, (personeleId, summary) => summary).ToList();
        }
    }
}
