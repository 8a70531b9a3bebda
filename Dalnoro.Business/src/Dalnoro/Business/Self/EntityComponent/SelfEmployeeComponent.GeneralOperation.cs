/*
 * Static helpers for self employees, with no shared state. MapToSummaries builds new summary
 * objects of a type the caller picks from SelfEmployee entities. CopySummaryValues copies the same
 * fifteen fields from one summary object into another. Two methods return the field names allowed
 * in bulk updates, and the internal one extends the public set. VerifyFieldsForType checks that
 * every key of a bulk update names a public instance property of a given type, and throws
 * DalnoroRuleException when one does not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ExternalResouces.DalnoroTransactions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfEmployeeComponent : SelfBaseComponent
    {
        /// <summary>
        /// Creates one TSelfEmployeeSummaryInformationExtended per entity, in input order, and
        /// fills only the fifteen base summary fields. Any extra members of the subtype keep their
        /// default values, so callers fill those themselves, for example through CopySummaryValues.
        /// </summary>
        internal static List<TSelfEmployeeSummaryInformationExtended> MapToSummaries<TSelfEmployeeSummaryInformationExtended>(List<SelfEmployee> selfEmployeesForMapping) where TSelfEmployeeSummaryInformationExtended : SelfEmployeeSummaryInformation
        {
            var result = new List<TSelfEmployeeSummaryInformationExtended>();
            // A null or empty input gives an empty list, never null.
            if (CollectionHelper.IsCollectionNullOrEmpty(selfEmployeesForMapping))
            {
                return result;
            }

            var type = typeof(TSelfEmployeeSummaryInformationExtended);

            foreach (var selfEmployee in selfEmployeesForMapping)
            {
                // Activator.CreateInstance(Type) needs a public parameterless constructor on the
                // subtype, and throws at run time if it has none.
                var selfEmployeeSummaryInformation = (TSelfEmployeeSummaryInformationExtended)Activator.CreateInstance(type);
                selfEmployeeSummaryInformation.Df_ID = selfEmployee.Df_ID;
                selfEmployeeSummaryInformation.Sec_No = selfEmployee.Sec_No;
                selfEmployeeSummaryInformation.SB_No = selfEmployee.SB_No;
                selfEmployeeSummaryInformation.Name = selfEmployee.Name;
                selfEmployeeSummaryInformation.Family = selfEmployee.Family;
                selfEmployeeSummaryInformation.Sys_Active = selfEmployee.Sys_Active;
                selfEmployeeSummaryInformation.Emp_Date = selfEmployee.Emp_Date;
                selfEmployeeSummaryInformation.End_Date = selfEmployee.End_Date;
                selfEmployeeSummaryInformation.ShiftOrder = selfEmployee.ShiftOrder;
                selfEmployeeSummaryInformation.IoControl = selfEmployee.IoControl;
                selfEmployeeSummaryInformation.MaxMeals = selfEmployee.MaxMeals;
                selfEmployeeSummaryInformation.FirstMeals = selfEmployee.FirstMeals;
                selfEmployeeSummaryInformation.SecondMeals = selfEmployee.SecondMeals;
                selfEmployeeSummaryInformation.ThirdMeals = selfEmployee.ThirdMeals;
                selfEmployeeSummaryInformation.PayMethod = selfEmployee.PayMethod;
                result.Add(selfEmployeeSummaryInformation);
            }

            return result;
        }

        /// <summary>
        /// Copies the same fifteen fields as MapToSummaries, but from an existing summary instead
        /// of an entity. If either argument is null, it returns without a change or an exception.
        /// </summary>
        internal static void CopySummaryValues<TSelfEmployeeSummaryInformationExtended>(TSelfEmployeeSummaryInformationExtended selfEmployeeSummaryInformationExtended, SelfEmployeeSummaryInformation selfEmployeeForMapping) where TSelfEmployeeSummaryInformationExtended : SelfEmployeeSummaryInformation
        {
            if (selfEmployeeSummaryInformationExtended == null || selfEmployeeForMapping == null)
            {
                return;
            }
            selfEmployeeSummaryInformationExtended.Df_ID = selfEmployeeForMapping.Df_ID;
            selfEmployeeSummaryInformationExtended.Sec_No = selfEmployeeForMapping.Sec_No;
            selfEmployeeSummaryInformationExtended.SB_No = selfEmployeeForMapping.SB_No;
            selfEmployeeSummaryInformationExtended.Name = selfEmployeeForMapping.Name;
            selfEmployeeSummaryInformationExtended.Family = selfEmployeeForMapping.Family;
            selfEmployeeSummaryInformationExtended.Sys_Active = selfEmployeeForMapping.Sys_Active;
            selfEmployeeSummaryInformationExtended.Emp_Date = selfEmployeeForMapping.Emp_Date;
            selfEmployeeSummaryInformationExtended.End_Date = selfEmployeeForMapping.End_Date;
            selfEmployeeSummaryInformationExtended.ShiftOrder = selfEmployeeForMapping.ShiftOrder;
            selfEmployeeSummaryInformationExtended.IoControl = selfEmployeeForMapping.IoControl;
            selfEmployeeSummaryInformationExtended.MaxMeals = selfEmployeeForMapping.MaxMeals;
            selfEmployeeSummaryInformationExtended.FirstMeals = selfEmployeeForMapping.FirstMeals;
            selfEmployeeSummaryInformationExtended.SecondMeals = selfEmployeeForMapping.SecondMeals;
            selfEmployeeSummaryInformationExtended.ThirdMeals = selfEmployeeForMapping.ThirdMeals;
            selfEmployeeSummaryInformationExtended.PayMethod = selfEmployeeForMapping.PayMethod;
        }

        /// <summary>
        /// Lists the 23 property names that bulk operations may set. A new array is built on each
        /// call, so a caller can change the result without affecting later calls.
        /// </summary>
        public static string[] GetSelfEmployeeBulkOperationAllowedField()
        {
            var fields = new[]
            {
                "MaxMeals",
                "FirstMeals",
                "SecondMeals",
                "ThirdMeals",
                "SelfPresalePassword",
                "Presale",
                "PayMethod",
                "IoControl",
                "Term1Allowed",
                "Term2Allowed",
                "Term3Allowed",
                "Term4Allowed",
                "Term5Allowed",
                "Term6Allowed",
                "Term7Allowed",
                "Term8Allowed",
                "MinHozoor4Meal",
                "UserDevicePassword",
                "UserDevicePrivilage",
                "UserDeviceEnabled",
                "UserDeviceAuth",
                "UserDeviceCardId",
                "MaxDsr"
            };
            return fields;
        }

        /// <summary>
        /// Adds seven price and presale-assistant names to the 23 public ones, giving 30 names.
        /// </summary>
        public static string[] GetSelfEmployeeBulkOperationAllowedFieldForInternalOperations()
        {
            var list = GetSelfEmployeeBulkOperationAllowedField().ToList();
            list.Add("FirstLunchPrice");
            list.Add("SecondLunchPrice");
            list.Add("ThirdLunchPrice");
            list.Add("FirstMealPrice");
            list.Add("SecondMealPrice");
            list.Add("ThirdMealPrice");
            list.Add("PresaleAssistant");

            return list.ToArray();
        }

        /// <summary>
        /// Only the key names are checked, never the values. A null or empty list counts as a rule
        /// violation instead of a no-op.
        /// </summary>
        public static void VerifyFieldsForType<T>(List<KeyValuePair<string, object>> fieldAndValueForUpdate) where T : class
        {

            if (CollectionHelper.IsCollectionNullOrEmpty(fieldAndValueForUpdate))
            {
                throw new DalnoroRuleException(OperationResultStatus.FieldAndValueForUpdateIsNull);
            }
            // Public instance properties include inherited public ones. Non-public properties and
            // static properties are excluded, so a key naming one of them fails.
            var propertiesOfType = typeof(T).GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public).Select(e => e.Name).ToList();
            foreach (var field in fieldAndValueForUpdate)
            {
                var fieldInStack = field.Key;
                // string.Equals(string) compares ordinally and case-sensitively, so "maxMeals"
                // fails against "MaxMeals". Duplicate keys that are valid pass. The first invalid
                // key stops the loop.
                if (!propertiesOfType.Any(e => e.Equals(fieldInStack)))
                {
                    throw new DalnoroRuleException(OperationResultStatus.NameOfBulkOperationFieldsAreNotValid);
                }
            }
        }

    }
}
