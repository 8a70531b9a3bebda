namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using global::Dalnoro.Business.Dalnoro.EntityComponents;
    using global::Dalnoro.Business.Self.EntityComponent;
    using global::Dalnoro.Business.Self.Dto;
    using global::Dalnoro.Common;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.Data;

    public partial class ZaltaVelSelfEmployeeComponent : SelfBaseComponent
    {
        #region In Business

        #region --- Update for pay method - BulkSave ---
        /// <summary>
        /// انجام عمل بروزرسانی گروهی متدهای پرداخت
        /// </summary>
        /// <param name="predicate">شرایط انتخاب ردیف ها</param>
        /// <param name="fieldAndValueForUpdate">فیلدها و مقادیر جدید برای بروزرسانی</param>
        /// <returns>موفقیت عملیات</returns>
        public bool BulkSaveForPayMethod(ServicePredicateBuilder<SelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            /*** Begin Validate Paged List Input ***/
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            // The three checks below run before the field list is verified, so a rejected
            // predicate fails before the field names and values are looked at.
            this.ValidateEmployeeIoControl(predicate);
            this.ValidateIoControl((ServicePredicateBuilder<SelfEmployee>)predicate);
            this.ValidateEmployeeType((ServicePredicateBuilder<SelfEmployee>)predicate);

            // Only fields belonging to SelfEmployeePayMethod may be written through this method.
            // Fields of other summaries are checked by their own BulkSave methods.
            SelfEmployeeComponent.VerifyFieldsForType<SelfEmployeePayMethod>(fieldAndValueForUpdate);
            /*** End Validate Paged List Input ***/

            return this.UpdateSelfEmployees(
                    predicate,
                    fieldAndValueForUpdate,
                    false,
                    true,
                    false,
                    null);
        }
        #endregion

        #region --- Get List For IoControl ---
        /// <summary>
        /// مشاهده لیست کارکنان برای کنترل ورود و خروج
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public List<SelfEmployeeIoControl> GetListForIoControl(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            /*** Begin Validate Paged List Input ***/
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            // The list path does not call ValidateEmployeeIoControl, which the count and update
            // paths do.
            this.ValidateIoControl((ServicePredicateBuilder<SelfEmployee>)predicate);
            this.ValidateEmployeeType((ServicePredicateBuilder<SelfEmployee>)predicate);
            /*** End Validate Paged List Input ***/

            List<SelfEmployee> selfEmployees = this.QuerySelfEmployeesByBuilder(predicate).ToList();
            // When nothing matches, an empty list is returned rather than null, so callers can
            // enumerate the result without a null check.
            if (CollectionHelper.IsCollectionNullOrEmpty(selfEmployees)) return new List<SelfEmployeeIoControl>();

            // The mapped summaries are matched back to their entities by Id below, so every
            // summary must carry the Id of its source row.
            List<SelfEmployeeIoControl> selfEmployeeIoControls = SelfEmployeeComponent.MapToSummaries<SelfEmployeeIoControl>(selfEmployees);

            foreach (var eachSelfEmployeeIoControl in selfEmployeeIoControls)
            {
                // This is a linear search for each summary, so a page of n rows costs about n
                // squared comparisons; for example, 500 rows make up to 250,000 comparisons.
                var selectedSelfEmployee = selfEmployees.FirstOrDefault(row => row.Id == eachSelfEmployeeIoControl.Id);
                // A summary whose Id has no matching entity keeps whatever values the mapping gave
                // it.
                if (selectedSelfEmployee != null)
                {
                    // This value is copied from the entity after the mapping step rather than
                    // taken from the mapped result.
                    eachSelfEmployeeIoControl.InsertUserComputerCode = selectedSelfEmployee.InsertUserComputerCode;
                }
            }

            return selfEmployeeIoControls;
        }
        #endregion

        #region --- Get Count For IoControl ---
        /// <summary>
        /// شمارش کارکنان برای کنترل ورود و خروج
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public int GetCountForIoControl(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            /*** Begin Validate Paged List Input ***/
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            this.ValidateIoControl((ServicePredicateBuilder<SelfEmployee>)predicate);
            this.ValidateEmployeeType((ServicePredicateBuilder<SelfEmployee>)predicate);
            this.ValidateEmployeeIoControl(predicate);
            /*** End Validate Paged List Input ***/

            var result = this.QuerySelfEmployeesByBuilder(predicate).Count();

            return result;
        }
        #endregion

        #region --- Update for IO Control - BulkSave ---
        /// <summary>
        /// انجام عمل بروزرسانی گروهی کنترل ورود و خروج
        /// </summary>
        /// <param name="predicate">شرایط انتخاب ردیف ها</param>
        /// <param name="fieldAndValueForUpdate">فیلدها و مقادیر جدید برای بروزرسانی</param>
        /// <returns>موفقیت عملیات</returns>
        public bool BulkSaveForIoControl(ServicePredicateBuilder<SelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            /*** Begin Validate Paged List Input ***/
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            // Unlike GetListForIoControl, the update path also calls ValidateEmployeeIoControl,
            // and calls it first.
            this.ValidateEmployeeIoControl(predicate);
            this.ValidateIoControl((ServicePredicateBuilder<SelfEmployee>)predicate);
            this.ValidateEmployeeType((ServicePredicateBuilder<SelfEmployee>)predicate);

            // The updatable fields are limited to those of SelfEmployeeIoControl. The update then
            // runs with the same flag arguments as the other BulkSave methods.
            SelfEmployeeComponent.VerifyFieldsForType<SelfEmployeeIoControl>(fieldAndValueForUpdate);
            /*** End Validate Paged List Input ***/

            return this.UpdateSelfEmployees(
                    predicate,
                    fieldAndValueForUpdate,
                    false,
                    true,
                    false,
                    null);
        }
        #endregion

        #region --- Get List For Meals Valid ---
        /// <summary>
        /// مشاهده لیست کارکنان برای حکل نسبت به نوبت غذا
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public List<SelfEmployeeMealsValid> GetListForMealsValid(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            /*** Begin Validate Paged List Input ***/
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            // As in the IO-control list, the meals list skips ValidateEmployeeIoControl, while its
            // count and update paths call it.
            this.ValidateIoControl((ServicePredicateBuilder<SelfEmployee>)predicate);
            this.ValidateEmployeeType((ServicePredicateBuilder<SelfEmployee>)predicate);
            /*** End Validate Paged List Input ***/

            List<SelfEmployee> selfEmployees = this.QuerySelfEmployeesByBuilder(predicate).ToList();
            if (CollectionHelper.IsCollectionNullOrEmpty(selfEmployees)) return new List<SelfEmployeeMealsValid>();

            // The summaries are filled in from the entity by Id in the loop below.
            List<SelfEmployeeMealsValid> selfEmployeeMealsValids = SelfEmployeeComponent.MapToSummaries<SelfEmployeeMealsValid>(selfEmployees);

            foreach (var eachSelfEmployeeMealsValid in selfEmployeeMealsValids)
            {
                // Matching is by Id. If Ids were duplicated, the first entity in query order would
                // supply the values.
                var selectedSelfEmployee = selfEmployees.FirstOrDefault(row => row.Id == eachSelfEmployeeMealsValid.Id);
                if (selectedSelfEmployee != null)
                {
                    // All the user, computer and meal codes below are copied from the entity onto
                    // the summary after the mapping step.
                    eachSelfEmployeeMealsValid.InsertUserComputerCode = selectedSelfEmployee.InsertUserComputerCode;
                    eachSelfEmployeeMealsValid.MealsCode = selectedSelfEmployee.MealsCode;
                    eachSelfEmployeeMealsValid.LastMealValidUserComputerCode = selectedSelfEmployee.LastMealValidUserComputerCode;
                    eachSelfEmployeeMealsValid.ModifyUserComputerCode = selectedSelfEmployee.ModifyUserComputerCode;
                    eachSelfEmployeeMealsValid.MealsFoodsCode = selectedSelfEmployee.MealsFoodsCode;
                    eachSelfEmployeeMealsValid.LastIoControlUserComputerCode = selectedSelfEmployee.LastIoControlUserComputerCode;
                    eachSelfEmployeeMealsValid.LastIoStatusUserComputerCode = selectedSelfEmployee.LastIoStatusUserComputerCode;
                    eachSelfEmployeeMealsValid.LastCardUserComputerCode = selectedSelfEmployee.LastCardUserComputerCode;
                }
            }

            return selfEmployeeMealsValids;
        }
        #endregion

        #region --- Get Count For Meals Valid ---
        /// <summary>
        /// شمارش کارکنان برای کنترل نوبت غذا
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public int GetCountForMealsValid(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            /*** Begin Validate Paged List Input ***/
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            this.ValidateIoControl((ServicePredicateBuilder<SelfEmployee>)predicate);
            this.ValidateEmployeeType((ServicePredicateBuilder<SelfEmployee>)predicate);
            // The count checks the same rules as BulkSaveForMealsValid, but in a different order:
            // ValidateEmployeeIoControl comes last here and first in the update.
            this.ValidateEmployeeIoControl(predicate);
            /*** End Validate Paged List Input ***/

            var result = this.QuerySelfEmployeesByBuilder(predicate).Count();

            return result;
        }
        #endregion

        #region --- Update for Meals Valid - BulkSave ---
        /// <summary>
        /// انجام عمل بروزرسانی گروهی حکل نسبت به نوبت غذا
        /// </summary>
        /// <param name="predicate">شرایط انتخاب ردیف ها</param>
        /// <param name="fieldAndValueForUpdate">فیلدها و مقادیر جدید برای بروزرسانی</param>
        /// <returns>موفقیت عملیات</returns>
        public bool BulkSaveForMealsValid(ServicePredicateBuilder<SelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            /*** Begin Validate Paged List Input ***/
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            this.ValidateEmployeeIoControl(predicate);
            this.ValidateIoControl((ServicePredicateBuilder<SelfEmployee>)predicate);
            this.ValidateEmployeeType((ServicePredicateBuilder<SelfEmployee>)predicate);

            // Only fields of SelfEmployeeMealsValid may be written through this method.
            SelfEmployeeComponent.VerifyFieldsForType<SelfEmployeeMealsValid>(fieldAndValueForUpdate);
            /*** End Validate Paged List Input ***/

            return this.UpdateSelfEmployees(
                    predicate,
                    fieldAndValueForUpdate,
                    false,
                    true,
                    false,
                    null);
        }
        #endregion

        #region --- Get List For Min Hozoor ---
        /// <summary>
        /// مشاهده لیست کارکنان برای حداقل حضور
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public List<SelfEmployeeMinHozoor> GetListForMinHozoor(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            /*** Begin Validate Paged List Input ***/
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            // The NeedControl criterion below is added after these checks, so they see only the
            // caller's conditions.
            this.ValidateIoControl((ServicePredicateBuilder<SelfEmployee>)predicate);
            this.ValidateEmployeeType((ServicePredicateBuilder<SelfEmployee>)predicate);
            // Only employees whose IoControl equals NeedControl are listed for minimum attendance.
            // The criterion is appended to the caller's predicate object, so the caller sees it
            // after this call returns.
            predicate.AddCriteria(predicate.GetNewCriteria().And<short>(row => row.IoControl, OperatorEnum.Equal, (short)IoControlEnum.NeedControl));
            /*** End Validate Paged List Input ***/

            List<SelfEmployee> selfEmployees = this.QuerySelfEmployeesByBuilder(predicate).ToList();
            // An empty result returns an empty list, never null.
            if (CollectionHelper.IsCollectionNullOrEmpty(selfEmployees)) return new List<SelfEmployeeMinHozoor>();

            List<SelfEmployeeMinHozoor> selfEmployeeMinHozoors = SelfEmployeeComponent.MapToSummaries<SelfEmployeeMinHozoor>(selfEmployees);

            foreach (var eachSelfEmployeeMinHozoor in selfEmployeeMinHozoors)
            {
                // Each summary is matched to its entity by Id to copy InsertUserComputerCode.
                var selectedSelfEmployee = selfEmployees.FirstOrDefault(row => row.Id == eachSelfEmployeeMinHozoor.Id);
                if (selectedSelfEmployee != null)
                {
                    eachSelfEmployeeMinHozoor.InsertUserComputerCode = selectedSelfEmployee.InsertUserComputerCode;
                }
            }

            return selfEmployeeMinHozoors;
        }
        #endregion

        #region --- Get Count For Min Hozoor ---
        /// <summary>
        /// شمارش کارکنان برای حداقل حضور
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public int GetCountForMinHozoor(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            /*** Begin Validate Paged List Input ***/
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            this.ValidateIoControl((ServicePredicateBuilder<SelfEmployee>)predicate);
            this.ValidateEmployeeType((ServicePredicateBuilder<SelfEmployee>)predicate);
            // The IoControl = NeedControl criterion is added to the caller's builder itself, not
            // to a copy. This keeps the count in step with GetListForMinHozoor, which adds the
            // same condition. A builder reused across calls gains this criterion again on each
            // call.
            predicate.AddCriteria(predicate.GetNewCriteria().And<short>(row => row.IoControl, OperatorEnum.Equal, (short)IoControlEnum.NeedControl));
            // This runs after the NeedControl criterion is added, so ValidateEmployeeIoControl
            // sees that condition here. In BulkSaveForMinHozoor it runs before the criterion is
            // added.
            this.ValidateEmployeeIoControl(predicate);
            /*** End Validate Paged List Input ***/

            var result = this.QuerySelfEmployeesByBuilder(predicate).Count();

            return result;
        }
        #endregion

        #region --- Update for Min Hozoor - BulkSave ---
        /// <summary>
        /// انجام عمل بروزرسانی گروهی حداقل حضور
        /// </summary>
        /// <param name="predicate">شرایط انتخاب ردیف ها</param>
        /// <param name="fieldAndValueForUpdate">فیلدها و مقادیر جدید برای بروزرسانی</param>
        /// <returns>موفقیت عملیات</returns>
        public bool BulkSaveForMinHozoor(ServicePredicateBuilder<SelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            /*** Begin Validate Paged List Input ***/
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            // ValidateEmployeeIoControl is called before the NeedControl criterion is appended,
            // which is the reverse of the order in GetCountForMinHozoor.
            this.ValidateEmployeeIoControl(predicate);
            this.ValidateIoControl((ServicePredicateBuilder<SelfEmployee>)predicate);
            this.ValidateEmployeeType((ServicePredicateBuilder<SelfEmployee>)predicate);
            // The NeedControl criterion is added after ValidateEmployeeIoControl has run, so that
            // check sees only the caller's own conditions. The update is then limited to employees
            // whose IoControl equals NeedControl. This mutates the caller's builder, so reusing it
            // afterwards carries the extra condition.
            predicate.AddCriteria(predicate.GetNewCriteria().And<short>(row => row.IoControl, OperatorEnum.Equal, (short)IoControlEnum.NeedControl));

            // Only fields of SelfEmployeeMinHozoor may be written through this method.
            SelfEmployeeComponent.VerifyFieldsForType<SelfEmployeeMinHozoor>(fieldAndValueForUpdate);
            /*** End Validate Paged List Input ***/

            return this.UpdateSelfEmployees(
                    predicate,
                    fieldAndValueForUpdate,
                    false,
                    true,
                    false,
                    null);
        }
        #endregion
        #endregion
    }
}
