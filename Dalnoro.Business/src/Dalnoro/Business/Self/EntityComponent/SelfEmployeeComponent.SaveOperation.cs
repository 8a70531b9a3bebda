/*
 * Prepares SelfEmployee entities for saving. SetDateTimeFields normalizes each entity's date-time
 * fields, except the names it is given, and then writes its ind status code.
 * WriteSourceValuesToInDatabaseObject builds, from the incoming entity's state, a list of property
 * names. It then passes that list both to the date-time write and to
 * OverWriteValuesWithIncludedList, together with the database copy. CacheEmployee has
 * SelfEmployeeComponentMDS regenerate the ind status for one employee.
 */
using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.ExternalResouces.DalnoroTransactions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfEmployeeComponent : SelfBaseComponent
    {
        private void SetDateTimeFields(IEnumerable<SelfEmployee> selfEmployees, List<string> preSaveOperationsList)
        {
            foreach (var selfEmployee in selfEmployees)
            {
                // The date-time write comes before WriteIndStatusCode for the same entity, so the
                // status code is computed after the dates are written.
                selfEmployee.WriteStandardDateTimeToOriginalFieldsWithException(preSaveOperationsList);
                WriteIndStatusCode(selfEmployee);
            }
        }

        /// <summary>
        /// Starts from 32 fixed property names. It then appends more names depending on the
        /// community check, writeIsMehman, a null database entity, each term's paid mode and
        /// MinHozoor4MealDoesntMatter.
        /// </summary>
        public static void WriteSourceValuesToInDatabaseObject(SelfEmployee entityInDatabase, SelfEmployee entity,
            bool writeIsMehman)
        {
            var writingFieldList = new List<string>();
            writingFieldList.Add("CreditValue");
            writingFieldList.Add("Presale");
            writingFieldList.Add("Term1Allowed");
            writingFieldList.Add("Term2Allowed");
            writingFieldList.Add("Term3Allowed");
            writingFieldList.Add("Term4Allowed");
            writingFieldList.Add("Term5Allowed");
            writingFieldList.Add("Term6Allowed");
            writingFieldList.Add("Term7Allowed");
            writingFieldList.Add("Term8Allowed");
            writingFieldList.Add("IsPresaleAssistant");
            writingFieldList.Add("IoControl");
            writingFieldList.Add("Payroll");
            writingFieldList.Add("MaxMeals");
            writingFieldList.Add("FirstMeals");
            writingFieldList.Add("SecondMeals");
            writingFieldList.Add("ThirdMeals");
            writingFieldList.Add("FirstLunchPrice");
            writingFieldList.Add("SecondLunchPrice");
            writingFieldList.Add("ThirdLunchPrice");
            writingFieldList.Add("PayMethod");
            writingFieldList.Add("Address");
            writingFieldList.Add("Tel");
            writingFieldList.Add("SelfPresalePassword");
            writingFieldList.Add("BaseCalory");
            writingFieldList.Add("LunchCalory");
            writingFieldList.Add("Weight");
            writingFieldList.Add("Height");
            writingFieldList.Add("MinHozoor4Meal");
            writingFieldList.Add("MaxDsr");
            writingFieldList.Add("IfNoPresaled");
            writingFieldList.Add("ShiftOrder");

            // This is not a copy: both names refer to one list. Names added through either name,
            // including IsMehman, end up in the list used below.
            var writingFieldListInDesignationReference = writingFieldList;

            // When the community check passes, identity and employment fields such as Name, Sec_No
            // and End_Date join the list. Otherwise they are not in it.
            if (CommonBusinessHelper.IsSelfEmployeeGCommunity(entity))
            {
                writingFieldListInDesignationReference.Add("Name");
                writingFieldListInDesignationReference.Add("Family");
                writingFieldListInDesignationReference.Add("Sec_No");
                writingFieldListInDesignationReference.Add("Sys_Active");
                writingFieldListInDesignationReference.Add("Emp_Date");
                writingFieldListInDesignationReference.Add("End_Date");
            }

            if (writeIsMehman)
            {
                writingFieldList.Add("IsMehman");
            }
            // SelfPresalePassword is added here only when there is no database entity.
            if (CommonBusinessHelper.IsEntityInDatabaseNull(entityInDatabase))
            {
                writingFieldListInDesignationReference.Add("SelfPresalePassword");
            }
            // A meal price is listed only for a term whose paid mode equals AllPrice. For example,
            // Term1Paid at AllPrice with Term2Paid at another value adds FirstMealPrice but not
            // SecondMealPrice.
            if ((int)entity.Term1Paid == (int)SelfEmployeeConstant.SelfEmployeeTermPaid.AllPrice)
            {
                writingFieldListInDesignationReference.Add("FirstMealPrice");
            }

            if ((int)entity.Term2Paid == (int)SelfEmployeeConstant.SelfEmployeeTermPaid.AllPrice)
            {
                writingFieldListInDesignationReference.Add("SecondMealPrice");
            }

            if ((int)entity.Term3Paid == (int)SelfEmployeeConstant.SelfEmployeeTermPaid.AllPrice)
            {
                writingFieldListInDesignationReference.Add("ThirdMealPrice");
            }

            // MinHozoor4Meal is already in the base list, so this may add the name a second time.
            if ((int)entity.MinHozoor4MealDoesntMatter == (int)SelfEmployeeConstant.MinHozoor4MealDoesntMatter.MinHozoor4MealDoesntMatterIsFalse)
            {
                writingFieldListInDesignationReference.Add("MinHozoor4Meal");
            }
            // The date-time write on entity runs first, with the same list, so the overwrite call
            // that follows sees entity's fields after that write.
            entity.WriteStandardDateTimeToOriginalFieldsWithIncluded(writingFieldListInDesignationReference);
            entity.OverWriteValuesWithIncludedList<SelfEmployee, SelfEmployee>(entityInDatabase, writingFieldListInDesignationReference);
        }

        #region WriteIndStatus

        private static void CacheEmployee(SelfEmployee selfEmployee)
        {
            // Only the employee's Df_ID is passed to the shared SelfEmployeeComponentMDS.Instance,
            // not the entity itself.
            SelfEmployeeComponentMDS.Instance.GenerateAndAddIndStatusForSelfEmployee(selfEmployee.Df_ID);
        }

        #endregion

        
    }
}
