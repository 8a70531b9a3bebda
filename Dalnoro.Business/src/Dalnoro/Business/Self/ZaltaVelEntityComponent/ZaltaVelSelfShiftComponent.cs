/*
 * Provides shift search, shift editing and organizer shift rows by combining two sources:
 * SelfShift records found by predicate through SearchShift, and Shift records fetched by shift
 * number from the business object. EditShift works in a fixed order. It loads the stored record by
 * Shift_No, copies a fixed list of fields from the incoming entity onto it, validates the weight,
 * saves through the business object and logs the returned operation description through the shared
 * parameters. BuildOrganizerShifts pairs both sources per shift number and picks the meal settings
 * that match the requested day type.
 */
namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.Data;
    using global::Dalnoro.Business.Self.Dto;
    using global::Dalnoro.Business.Self.EntityComponent;
    using global::Dalnoro.Framework.BusinessBase.Self.PwBusinessObject;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using global::Dalnoro.Common;
    using global::ServiceShared;
    using global::Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

    public class ZaltaVelSelfShiftComponent : SelfBaseComponent
    {
        #region Private Members
        /// <summary>
        /// Built in the constructor over the same SelfEntities given to the base, and used for
        /// every search count, save and Shift lookup.
        /// </summary>
        private readonly ZaltaVelSelfShiftBusinessObject _selfShiftBizObject;
        /// <summary>
        /// Lets Dispose run the base disposal only on its first call.
        /// </summary>
        private bool _disposed;
        #endregion

        #region Constructor
        public ZaltaVelSelfShiftComponent(SelfEntities selfEntities, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter)
            : base(selfEntities, dalnoroEntities, sharedParameter)
        {
            _selfShiftBizObject = new ZaltaVelSelfShiftBusinessObject(selfEntities);
        }
        #endregion

        #region Public Methods

        public List<SelfShift> PublicSearchShift(ServicePredicateBuilder<SelfShift> predicate)
        {
            // ToList runs the query now, so the caller gets a fixed list rather than a deferred
            // query.
            return _selfShiftBizObject.SearchShift(predicate).ToList();
        }

        public int PublicSearchShiftCount(ServicePredicateBuilder<SelfShift> predicate)
        {
            return _selfShiftBizObject.SearchShiftCount(predicate);
        }

        public List<Int16> PublicSearchShiftNumber(ServicePredicateBuilder<SelfShift> predicate)
        {
            // A null predicate skips the rewrite and goes straight to SearchShift.
            if (predicate != null)
            {
                var criteria = new Criteria<SelfShift>();
                // Replaces the first criterion with an EqualTo on Shift_No using its value,
                // appended at the end of the list. For example, a first criterion holding 3
                // becomes Shift_No == 3. The stored Value must be a boxed Int16 for the unboxing
                // cast to succeed.
                predicate.Criteria.Add(criteria.EqualTo(x => x.Shift_No, (Int16)predicate.Criteria[0].Value));
                predicate.Criteria.RemoveAt(0);
            }
            return SearchShift(predicate).Select(x => x.Shift_No).ToList();
        }

        public SelfShift EditShift(SelfShift entity)
        {
            if (entity == null)
                throw SelfDefinitions.SelfExceptionHandlerMethod(OperationResultStatus.NullParameterPassedToMethod);
            // Looks up the stored record by shift number alone.
            ServicePredicateBuilder<SelfShift> predicate = new ServicePredicateBuilder<SelfShift>().AndAlso(new Criteria<SelfShift>().EqualTo(x => x.Shift_No, entity.Shift_No));
            SelfShift item = SearchShift(predicate).FirstOrDefault();
            if (item == null)
                throw SelfDefinitions.SelfExceptionHandlerMethod(OperationResultStatus.NoRelatedRecordFound, "در ویرایش شیفت", entity.Shift_No.ToString());
            // Merges before validating, so the check sees the values that will be saved; the
            // loaded item, not the incoming entity, is saved and returned.
            PreapreForUpdate(item, entity);
            ValidateEntityForSave(item);
            var operationDesc = _selfShiftBizObject.EditShift(item);
            // Logs the event only after the save returned.
            _sharedParameter.InsertAdminAndDalnoroEvent(operationDesc);
            return item;
        }

        public List<Shift> GetAllZaltaVelShifts(List<Int16> shiftNumbers)
        {
            return _selfShiftBizObject.GetAllZaltaVelShifts(shiftNumbers);
        }

        internal List<SelfDataOrganizerShift> BuildOrganizerShifts(List<Int16> shiftNumbers, DayTypeEnumeration dayType)
        {
            var result = new List<SelfDataOrganizerShift>();
            var dalnoroShifts = _selfShiftBizObject.GetAllZaltaVelShifts(shiftNumbers);
            // Both sources are fetched once for the whole list and then matched in memory by
            // Shift_No.
            var selfShifts = SearchShift(
                              new ServicePredicateBuilder<SelfShift>().AndAlso(
                                  new Criteria<SelfShift>().In(x => x.Shift_No, shiftNumbers)));

            // The output follows the order of shiftNumbers. A duplicate number yields a duplicate
            // row, and a number missing from either source is skipped. For example, [1, 2, 2] with
            // shift 2 absent from the Shift data gives one row, for shift 1.
            foreach (var item in shiftNumbers)
            {
                var dalnoroShift = dalnoroShifts.FirstOrDefault(x => x.Shift_No == item);
                var selfShift = selfShifts.FirstOrDefault(x => x.Shift_No == item);
                if (selfShift == null) continue;       
                if (dalnoroShift == null) continue;
                //--- Convert Shift to SelfDataOrganizerShift
                var day = new SelfDataOrganizerShift();
                day.Shift_No = selfShift.Shift_No;
                day.Description = selfShift.Description;
                day.Short_Description = selfShift.Short_Description;
                day.Start_H = selfShift.Start_H;
                day.Start_M = selfShift.Start_M;
                day.End_H = selfShift.End_H;
                day.End_M = selfShift.End_M;
                day.Shift_Type = selfShift.Shift_Type;
                // A day type not handled here still adds the row, with Weight, Meal_Count, Kind_No
                // and Apply_Self left at their defaults.
                switch (dayType)
                {
                    case DayTypeEnumeration.Day:
                        day.Weight = dalnoroShift.Weight;
                        day.Meal_Count = (short)dalnoroShift.Meal_Count;
                        day.Kind_No = (short)dalnoroShift.Kind_No;
                        day.Apply_Self = dalnoroShift.Apply_Self;
                        break;
                    case DayTypeEnumeration.Free:
                        day.Weight = dalnoroShift.FreeDay_Weight;
                        day.Meal_Count = (short)dalnoroShift.FreeDay_Meal_Count;
                        day.Kind_No = (short)dalnoroShift.FreeDay_Kind_No;
                        day.Apply_Self = dalnoroShift.FreeDay_Apply_Self;
                        break;
                    case DayTypeEnumeration.Misc:
                        day.Weight = dalnoroShift.MiscDay_Weight;
                        day.Meal_Count = (short)dalnoroShift.MiscDay_Meal_Count;
                        day.Kind_No = (short)dalnoroShift.MiscDay_Kind_No;
                        day.Apply_Self = dalnoroShift.MiscDay_Apply_Self;
                        break;
                    case DayTypeEnumeration.Detained:
                        day.Weight = dalnoroShift.DetainedDay_Weight;
                        day.Meal_Count = (short)dalnoroShift.DetainedDay_Meal_Count;
                        day.Kind_No = (short)dalnoroShift.DetainedDay_Kind_No;
                        day.Apply_Self = dalnoroShift.DetainedDay_Apply_Self;
                        break;
                }
                result.Add(day);
            }
            return result;
        }

        #endregion

        #region Private Methods

        private static void ValidateEntityForSave(SelfShift entity)
        {
            if (entity == null)
                throw SelfDefinitions.SelfExceptionHandlerMethod(OperationResultStatus.NullParameterPassedToMethod);
            var lst = new List<OperationResultStatus>();
            // Weight must lie in 0 to 9999 inclusive; for example, 10000 or -1 fails.
            if (entity.Weight > 9999 || entity.Weight < 0)
                lst.Add(OperationResultStatus.WeightInvlaid);
            // Statuses are collected first, so all failures go out in one exception that carries
            // the shift number as text.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(lst))
            {
                var strVal = new StringBuilder(string.Format("Shift_No: {0}", entity.Shift_No));
                throw SelfDefinitions.SelfExceptionHandlerMethod(lst, strVal.ToString());
            }
        }

        /// <summary>
        /// Item is the loaded record that receives values; entity is the incoming source.
        /// </summary>
        private static void PreapreForUpdate(SelfShift item, SelfShift entity)
        {
            var fileds = new List<string>();
            fileds.Add("Term1");
            fileds.Add("Term2");
            fileds.Add("Term3");
            fileds.Add("Term4");
            fileds.Add("Term5");
            fileds.Add("Term6");
            fileds.Add("Term7");
            fileds.Add("Term8");
            fileds.Add("SST");

            var includedList = fileds;
            // The source is prepared first, then only the nine named fields are copied onto item;
            // all other fields of item keep their loaded values.
            entity.WriteStandardDateTimeToOriginalFieldsWithIncluded(includedList);
            DalnoroReflectionHelper.OverWriteValuesWithIncludedList(entity, item, includedList);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            // The flag is set before the base call, so a second Dispose returns at once.
            _disposed = true;
            base.Dispose(disposing);
        }
    }
}
