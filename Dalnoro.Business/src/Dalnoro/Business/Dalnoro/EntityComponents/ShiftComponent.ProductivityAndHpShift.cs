/*
 * Builds shift data for productivity calculations from stored shift records, and counts how many
 * employees fall into each shift type at each work position. GetProductivityShift loads one record
 * through GetHpShiftById, copies its part durations into a Shift, derives a fourth part from what
 * is left of the total, and adds four ShiftPart entries when both break values are present. The
 * two search methods apply the same predicate to the HpShift table, one returning rows and one a
 * count. GetSumOfShiftType spreads each employee's shift type over three grids and then sums each
 * grid column by column.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Business.Dalnoro.Dto;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ShiftComponent : BaseComponent
    {
        /// <summary>
        /// این متد شیفت مورد مظر را با اطلاعاتش برمی گرداند
        /// </summary>
        public Shift GetProductivityShift(int shiftId)
        {
            HpShift objShift = GetHpShiftById(shiftId);
            // A missing record ends the call with a FaultException. Its message is built from the
            // contract's not-found format, filled with the shift resource label and the requested
            // id.
            if (objShift== null)
            {
                throw new FaultException<ServiceMessageFault>(new ServiceMessageFault(OperationResultStatus.ExceptionThrown,
                    String.Format(
                        ServiceCall.MetaDataInstance.GetContractOperation<BusinessExceptionMessageDefinitions>(x => x.NotFoundMessageFormat)
                        , global::Dalnoro.Common.Resources.FormResource.Shift_, shiftId)));
            }
            // The result carries no stored name: ShiftName is just the id as text.
            Shift objResult = new Shift();
            objResult.ShiftName = shiftId.ToString();
            objResult.ShiftStandardMinutes = objShift.TotalShiftStandardMinute;
            objResult.ShiftEffectiveMinutes = objShift.TotalShiftMinutes;

            // The hour fields here and the standard-minute fields below are filled from the same
            // Part1Work–Part3Work values, so both hold the same numbers.
            objResult.ShiftPart1Hour = objShift.Part1Work;
            objResult.ShiftPart2Hour = objShift.Part2Work;
            objResult.ShiftPart3Hour = objShift.Part3Work;
            objResult.ShiftBreakTimeHour = objShift.BreakTime;
            objResult.ShiftBreakOverTimeHour = objShift.BreakOvertime;

            objResult.ShiftPart1EffectiveHour = objShift.Part1EffectiveWork;
            objResult.ShiftPart2EffectiveHour = objShift.Part2EffectiveWork;
            objResult.ShiftPart3EffectiveHour = objShift.Part3EffectiveWork;

            objResult.ShiftPart1StanardMinutes = objShift.Part1Work;
            objResult.ShiftPart2StanardMinutes = objShift.Part2Work;
            objResult.ShiftPart3StanardMinutes = objShift.Part3Work;

            objResult.ShiftPart1EffectiveMinutes = objShift.Part1EffectiveWork;
            objResult.ShiftPart2EffectiveMinutes = objShift.Part2EffectiveWork;
            objResult.ShiftPart3EffectiveMinutes = objShift.Part3EffectiveWork;



            // Part 4 is whatever effective time the first three parts leave of the total. For
            // example, with a total of 480, and parts of 200, 150 and 100, part 4 is 30.
            objResult.ShiftPart4EffectiveMinutes = (objShift.TotalShiftMinutes -
                                                    objShift.Part1EffectiveWork - objShift.Part2EffectiveWork -
                                                    objShift.Part3EffectiveWork);
            objResult.ShiftPart4EffectiveHour = (objShift.TotalShiftMinutes -
                                                objShift.Part1EffectiveWork - objShift.Part2EffectiveWork -
                                                objShift.Part3EffectiveWork);

            // If the three parts add up to more than the total, the difference goes negative and
            // is clamped to 0. For example, a total of 480 with parts summing to 500 gives -20,
            // which becomes 0.
            objResult.ShiftPart4EffectiveMinutes = Math.Max(0,objResult.ShiftPart4EffectiveMinutes);
            objResult.ShiftPart4EffectiveHour=Math.Max(0,objResult.ShiftPart4EffectiveHour);

            // ShiftParts is filled only when both BreakTime and BreakOvertime have values;
            // otherwise the list is left as the Shift constructor made it. The breakTime local is
            // reused to test the second value.
            int? breakTime = objShift.BreakTime;
            if (breakTime != null)
            {
                breakTime = objShift.BreakOvertime;
                if (breakTime != null)
                {
                    // All four parts get the same duration (BreakTime) and effective minutes
                    // (BreakOvertime); only PartId differs, taken from ShiftDefinitions.
                    var objShiftParts = new ShiftPart();

                    objShiftParts.DurationMinutes = objShift.BreakTime.Value;
                    objShiftParts.PartEffectiveMinutes = objShift.BreakOvertime.Value;
                    objShiftParts.PartId = ShiftDefinitions.ShiftPart1Id;
                    ShiftPart objShiftParts2 = new ShiftPart();
                    objShiftParts2.DurationMinutes = objShift.BreakTime.Value;
                    objShiftParts2.PartEffectiveMinutes = objShift.BreakOvertime.Value;
                    objShiftParts2.PartId = ShiftDefinitions.ShiftPart2Id;
                    ShiftPart objShiftParts3 = new ShiftPart();
                    objShiftParts3.DurationMinutes = objShift.BreakTime.Value;
                    objShiftParts3.PartEffectiveMinutes = objShift.BreakOvertime.Value;
                    objShiftParts3.PartId = ShiftDefinitions.ShiftPart3Id;
                    ShiftPart objShiftParts4 = new ShiftPart();
                    objShiftParts4.DurationMinutes = objShift.BreakTime.Value;
                    objShiftParts4.PartEffectiveMinutes = objShift.BreakOvertime.Value;
                    objShiftParts4.PartId = ShiftDefinitions.ShiftPart4Id;
                    objResult.ShiftParts.Add(objShiftParts);
                    objResult.ShiftParts.Add(objShiftParts2);
                    objResult.ShiftParts.Add(objShiftParts3);
                    objResult.ShiftParts.Add(objShiftParts4);
                }
            }
            return objResult;
        }
        /// <summary>
        /// Where is applied to the IQueryable, so the predicate becomes part of the query, and
        /// ToList then runs it.
        /// </summary>
        public List<HpShift> PublicSearchForHpShift(ServicePredicateBuilder<HpShift> predicate)
        {
            IQueryable<HpShift> query = Database.Instance.HpShift;
            query = query.Where(predicate);
            return query.ToList();
        }
        /// <summary>
        /// Uses the same predicate as PublicSearchForHpShift, so it gives the row count that method
        /// would return for it.
        /// </summary>
        public int PublicSearchForHpShiftCount(ServicePredicateBuilder<HpShift> predicate)
        {
            IQueryable<HpShift> query = Database.Instance.HpShift;
            return query.Count(predicate);
        }
		
		/// <summary>
		/// Returns, for each position j in the WorkInfo arrays, the sums of the morning, evening
		/// and night shift codes across all employees.
		/// </summary>
		public SumOfShiftType GetSumOfShiftType(List<WorkDataEmployeeWorkInfo> workData)
        {
       
            SumOfShiftType objSumOfShiftType = new SumOfShiftType();
            // On null or empty input, the returned object keeps all its arrays unallocated.
            if (workData.IsCollectionNullOrEmpty())
            {
                return objSumOfShiftType;
            }
            // The grids are employee-by-position, sized from the first employee's WorkInfo. Every
            // later employee's WorkInfo must therefore be no longer than the first, or indexing
            // runs past the grid.
            var primaryShift = new Int16[workData.Count, workData[0].WorkInfo.Length];
            var secondaryShift = new Int16[workData.Count, workData[0].WorkInfo.Length];
            var datamineShift = new Int16[workData.Count, workData[0].WorkInfo.Length];
            objSumOfShiftType.NormalMorningShift = new Int16[workData[0].WorkInfo.Length];
            objSumOfShiftType.NormalEveningShift = new Int16[workData[0].WorkInfo.Length];
            objSumOfShiftType.NormalNightShift = new Int16[workData[0].WorkInfo.Length];
            objSumOfShiftType.CriticalMorningShift = new Int16[workData[0].WorkInfo.Length];
            objSumOfShiftType.CriticalEveningShift = new Int16[workData[0].WorkInfo.Length];
            objSumOfShiftType.CriticalNightShift = new Int16[workData[0].WorkInfo.Length];
            for (var i = 0; i < workData.Count; i++)
            {
                for (int j = 0, range = workData[i].WorkInfo.Length; j < range; j++)
                {
                    var objWorkInfo = workData[i].WorkInfo[j];
                    // A slot with no related shift leaves zeros in all three grids and so adds
                    // nothing to the sums.
                    if (objWorkInfo.RelatedHpShift != null)
                    {

                        // Combined shift types mark more than one grid for the same cell. Each
                        // grid only ever stores its own single type's code, so the grids stay
                        // separate per type. Types not listed in the switch mark nothing.
                        var shift = (ShiftTypeEnumeration)objWorkInfo.RelatedHpShift.ShiftType;
                        switch (shift)
                        {
                            case ShiftTypeEnumeration.MorningShift:
                                primaryShift[i, j] = (Int16)ShiftTypeEnumeration.MorningShift;
                                break;

                            case ShiftTypeEnumeration.EveningShift:
                                secondaryShift[i, j] = (Int16)ShiftTypeEnumeration.EveningShift;
                                break;

                            case ShiftTypeEnumeration.NightShift:
                                datamineShift[i, j] = (Int16)ShiftTypeEnumeration.NightShift;
                                break;

                            case ShiftTypeEnumeration.MorningEveningNightShift:
                                primaryShift[i, j] = (Int16)ShiftTypeEnumeration.MorningShift;
                                secondaryShift[i, j] = (Int16)ShiftTypeEnumeration.EveningShift;
                                datamineShift[i, j] = (Int16)ShiftTypeEnumeration.NightShift;
                                break;

                            case ShiftTypeEnumeration.MorningEveningShift:
                                primaryShift[i, j] = (Int16)ShiftTypeEnumeration.MorningShift;
                                secondaryShift[i, j] = (Int16)ShiftTypeEnumeration.EveningShift;
                                break;

                            case ShiftTypeEnumeration.MorningNightShift:
                                primaryShift[i, j] = (Int16)ShiftTypeEnumeration.MorningShift;
                                datamineShift[i, j] = (Int16)ShiftTypeEnumeration.NightShift;
                                break;

                            case ShiftTypeEnumeration.EveningNightShift:
                                secondaryShift[i, j] = (Int16)ShiftTypeEnumeration.EveningShift;
                                datamineShift[i, j] = (Int16)ShiftTypeEnumeration.NightShift;
                                break;
                        }
                    }
                }
            }
            // Columns are summed over employees. The grids hold enum codes rather than 1s, so each
            // sum is the count times that code. For example, if two employees at position j are
            // morning and one is morning-evening, the morning sum is 3 × (Int16)MorningShift and
            // the evening sum is 1 × (Int16)EveningShift.
            for (int j = 0; j < workData[0].WorkInfo.Length; j++)
            {
                Int16 primaryShiftCounter = 0;
                Int16 secondaryShiftCounter = 0;
                Int16 datamineShiftCounter = 0;
                for (var i = 0; i < workData.Count; i++)
                {
                    primaryShiftCounter += primaryShift[i, j];
                    secondaryShiftCounter += secondaryShift[i, j];
                    datamineShiftCounter += datamineShift[i, j];
                }

                // Only the Normal arrays receive these sums.
                objSumOfShiftType.NormalMorningShift[j] = primaryShiftCounter;
                objSumOfShiftType.NormalEveningShift[j] = secondaryShiftCounter;
                objSumOfShiftType.NormalNightShift[j] = datamineShiftCounter;

            }

            return objSumOfShiftType;
        }
    }
}
