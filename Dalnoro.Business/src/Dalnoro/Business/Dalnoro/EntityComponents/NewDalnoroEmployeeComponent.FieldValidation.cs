/*
 * Runs field checks on a NewDalnoroEmployee, with one private static method for each group of
 * fields, and every method has the same shape. Each method starts a new status list and runs every
 * check in its group without stopping early. It adds one OperationResultStatus for each failed
 * check, so the list holds failures in check order. When throwExceptionIfFailed is true and
 * Sentinel0038 applied to the list exceeds an embedded threshold, the method throws what
 * JadeVault.Invoke builds instead of returning. The methods share no state, so they can run in any
 * order.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    #region

    using System.Collections.Generic;
    using global::Dalnoro.Business.Shared.Components;
    using global::Dalnoro.Data;
    using global::Dalnoro.ServiceShared.Dto.Dalnoro;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Singletons;

    #endregion

    /// <summary>
    ///     Business component for NewDalnoroEmployee entity.
    /// </summary>
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        #region Private Functions


        /// <summary>
        /// Checks six values read from the employee, each against its own pair of embedded integer
        /// bounds through SlotHolder1352; each failing value adds its own status, so a caller can
        /// tell which field failed.
        /// </summary>
        private static List<OperationResultStatus> ValidateEmployeeNameFields(NewDalnoroEmployee employee, bool throwExceptionIfFailed)
        {
            // A new list is made on each call, so statuses from one call never carry into another.
            var result = StaticHolder1093.Invoke();

            // The two integers after the value are the bounds given to SlotHolder1352; each check
            // below reads its own pair from its own offsets, so changing one field's limits
            // touches only that pair.
            if (!SlotHolder1352.Invoke(SingletonHolder01528.Call(employee), EmbeddedDataReader.ReadInt32(40748), EmbeddedDataReader.ReadInt32(40752)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40756));
            }

            if (!SlotHolder1352.Invoke(InstanceHolder0539.Call(employee), EmbeddedDataReader.ReadInt32(40760), EmbeddedDataReader.ReadInt32(40764)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40768));
            }

            if (!SlotHolder1352.Invoke(Holder0044.Call(employee), EmbeddedDataReader.ReadInt32(40772), EmbeddedDataReader.ReadInt32(40776)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40780));
            }

            if (!SlotHolder1352.Invoke(StaticHolder0113.Call(employee), EmbeddedDataReader.ReadInt32(40784), EmbeddedDataReader.ReadInt32(40788)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40792));
            }

            if (!SlotHolder1352.Invoke(InstanceHolder696.Call(employee), EmbeddedDataReader.ReadInt32(40796), EmbeddedDataReader.ReadInt32(40800)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40804));
            }

            if (!SlotHolder1352.Invoke(IndigoHolder.Call(employee), EmbeddedDataReader.ReadInt32(40808), EmbeddedDataReader.ReadInt32(40812)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40816));
            }

            // When throwExceptionIfFailed is false the throw is skipped, so the caller gets the
            // list even when it holds failures and must inspect it.
            if (throwExceptionIfFailed && Sentinel0038.Call(result) > EmbeddedDataReader.ReadInt32(40820))
            {
                // The exception is built from the value SlotHolder0142 derives from the collected
                // statuses, plus a second argument made from DefaultHolder9.Invoke() and a value
                // Holder1334 reads from the employee, boxed to object.
                throw JadeVault.Invoke(SlotHolder0142.Call(result), SingletonHolder10715.Invoke(DefaultHolder9.Invoke(), (object)Holder1334.Call(employee)));
            }

            // Reached either with throwing turned off or when the list does not exceed the
            // threshold.
            return result;
        }


        /// <summary>
        /// Holds a single check: SingletonHolder01527 tests a boxed value that Sentinel1445 reads
        /// from the employee against a value SingletonHolder12311 derives from FixKarTypeHandle's
        /// type handle.
        /// </summary>
        private static List<OperationResultStatus> ValidateEmployeeReference(NewDalnoroEmployee employee, bool throwExceptionIfFailed)
        {
            var result = StaticHolder1093.Invoke();

            // The value is boxed because SingletonHolder01527 takes it as object; a false result
            // adds one status.
            if (!SingletonHolder01527.Invoke(SingletonHolder12311.Invoke(FixKarTypeHandle.GetTypeHandle()), (object)Sentinel1445.Call(employee)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40824));
            }

            if (throwExceptionIfFailed && Sentinel0038.Call(result) > EmbeddedDataReader.ReadInt32(40828))
            {
                throw JadeVault.Invoke(SlotHolder0142.Call(result), SingletonHolder10715.Invoke(DefaultHolder9.Invoke(), (object)Holder1334.Call(employee)));
            }

            return result;
        }


        /// <summary>
        /// Checks a numeric code read from the employee only when InstanceHolder11633 returns
        /// false; otherwise no status is added and only the threshold step runs.
        /// </summary>
        private static List<OperationResultStatus> ValidateEmployeeStatusCode(NewDalnoroEmployee employee, bool throwExceptionIfFailed)
        {
            var result = StaticHolder1093.Invoke();

            if (!InstanceHolder11633.Call(employee))
            {
                // The code is cast to int so it can be compared with the integers read from
                // embedded data.
                int code = (int)SingletonHolder08711.Call(employee);
                // A code between the two embedded bounds, with both ends included, passes without
                // further tests; only a code below the lower bound or above the upper bound
                // reaches the branches below.
                if (code < EmbeddedDataReader.ReadInt32(40832) || code > EmbeddedDataReader.ReadInt32(40836))
                {
                    // For an out-of-range code, the allowed exceptions depend on a second value
                    // read from the employee: when it differs from one embedded value, exactly one
                    // code is still allowed, and when it equals that value, either of two other
                    // codes is allowed.
                    if ((int)SingletonHolder10613.Call(employee) != EmbeddedDataReader.ReadInt32(40840))
                    {
                        if (code != EmbeddedDataReader.ReadInt32(40844))
                        {
                           Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40848));
                        }
                    }
                    else if (code != EmbeddedDataReader.ReadInt32(40852) && code != EmbeddedDataReader.ReadInt32(40856))
                    {
                       // This status differs from the one in the branch above, so the list shows
                       // which rule the out-of-range code broke.
                       Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40860));
                    }
                }
            }

            // Each method reads its threshold from its own offset, so the point at which it throws
            // can be set per method.
            if (throwExceptionIfFailed && Sentinel0038.Call(result) > EmbeddedDataReader.ReadInt32(40864))
            {
                throw JadeVault.Invoke(SlotHolder0142.Call(result), SingletonHolder10715.Invoke(DefaultHolder9.Invoke(), (object)Holder1334.Call(employee)));
            }

            return result;
        }


        /// <summary>
        /// Combines three kinds of check: a boxed value tested by SingletonHolder01527 against a
        /// value derived from EzTypeEmployeeEnumerationTypeHolder's type handle, three bounded
        /// checks through SlotHolder1352, and a rule that rejects one pairing of two values.
        /// </summary>
        private static List<OperationResultStatus> ValidateEmployeeContactDetails(NewDalnoroEmployee employee, bool throwExceptionIfFailed)
        {
            var result = StaticHolder1093.Invoke();

            if (!SingletonHolder01527.Invoke(SingletonHolder12311.Invoke(EzTypeEmployeeEnumerationTypeHolder.GetTypeHandle()), (object)TokenJessamine.Call(employee)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40868));
            }

            if (!SlotHolder1352.Invoke(InstanceHolder11211.Call(employee), EmbeddedDataReader.ReadInt32(40872), EmbeddedDataReader.ReadInt32(40876)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40880));
            }

            if (!SlotHolder1352.Invoke(Sentinel1277.Call(employee), EmbeddedDataReader.ReadInt32(40884), EmbeddedDataReader.ReadInt32(40888)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40892));
            }

            if (!SlotHolder1352.Invoke(SingletonHolder074.Call(employee), EmbeddedDataReader.ReadInt32(40896), EmbeddedDataReader.ReadInt32(40900)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40904));
            }

            // The pairing rule is skipped when InstanceHolder11633 returns true, the same gate
            // that ValidateEmployeeStatusCode uses.
            if (!InstanceHolder11633.Call(employee))
            {
                // A status is added only when both values equal their embedded values at the same
                // time; either match on its own passes.
                if ((int)EzTypeReader.Call(employee) == EmbeddedDataReader.ReadInt32(40908))
                {
                    if ((int)SingletonHolder11425.Call(employee) == EmbeddedDataReader.ReadInt32(40912))
                    {
                       Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40916));
                    }
                }
            }

            if (throwExceptionIfFailed && Sentinel0038.Call(result) > EmbeddedDataReader.ReadInt32(40920))
            {
                throw JadeVault.Invoke(SlotHolder0142.Call(result), SingletonHolder10715.Invoke(DefaultHolder9.Invoke(), (object)Holder1334.Call(employee)));
            }

            return result;
        }


        /// <summary>
        /// Runs two bounded checks through SlotHolder1352, each with its own bounds and its own
        /// status.
        /// </summary>
        private static List<OperationResultStatus> ValidateEmployeeDateFields(NewDalnoroEmployee employee, bool throwExceptionIfFailed)
        {
            var result = StaticHolder1093.Invoke();

            if (!SlotHolder1352.Invoke(SingletonHolder0897.Call(employee), EmbeddedDataReader.ReadInt32(40924), EmbeddedDataReader.ReadInt32(40928)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40932));
            }

            if (!SlotHolder1352.Invoke(SelfHolder025.Call(employee), EmbeddedDataReader.ReadInt32(40936), EmbeddedDataReader.ReadInt32(40940)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40944));
            }

            if (throwExceptionIfFailed && Sentinel0038.Call(result) > EmbeddedDataReader.ReadInt32(40948))
            {
                throw JadeVault.Invoke(SlotHolder0142.Call(result), SingletonHolder10715.Invoke(DefaultHolder9.Invoke(), (object)Holder1334.Call(employee)));
            }

            return result;
        }


        /// <summary>
        /// Runs four bounded checks through SlotHolder1352 and one through StaticHolder0483, which
        /// takes its bounds as short.
        /// </summary>
        private static List<OperationResultStatus> ValidateEmployeeAttributes(NewDalnoroEmployee employee, bool throwExceptionIfFailed)
        {
            var result = StaticHolder1093.Invoke();

            if (!SlotHolder1352.Invoke(InstanceHolder0833.Call(employee), EmbeddedDataReader.ReadInt32(40952), EmbeddedDataReader.ReadInt32(40956)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40960));
            }

            if (!SlotHolder1352.Invoke(SingletonHolder1137.Call(employee), EmbeddedDataReader.ReadInt32(40964), EmbeddedDataReader.ReadInt32(40968)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40972));
            }

            if (!SlotHolder1352.Invoke(BirchHaven.Call(employee), EmbeddedDataReader.ReadInt32(40976), EmbeddedDataReader.ReadInt32(40980)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40984));
            }

            if (!SlotHolder1352.Invoke(EmployeeGradeReader.Call(employee), EmbeddedDataReader.ReadInt32(40988), EmbeddedDataReader.ReadInt32(40992)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(40996));
            }

            // The embedded bounds are cast from int to short to match the parameters of
            // StaticHolder0483; in C#'s default unchecked context, a bound outside the short range
            // would wrap around instead of raising an error.
            if (!StaticHolder0483.Invoke(SingletonHolder0215.Call(employee), (short)EmbeddedDataReader.ReadInt32(41000), (short)EmbeddedDataReader.ReadInt32(41004)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(41008));
            }

            if (throwExceptionIfFailed && Sentinel0038.Call(result) > EmbeddedDataReader.ReadInt32(41012))
            {
                throw JadeVault.Invoke(SlotHolder0142.Call(result), SingletonHolder10715.Invoke(DefaultHolder9.Invoke(), (object)Holder1334.Call(employee)));
            }

            return result;
        }


        /// <summary>
        /// Has the same single-check shape as ValidateEmployeeReference, but uses
        /// FloatingTypeHandle's type handle and a value read by AmberRail.
        /// </summary>
        private static List<OperationResultStatus> ValidateEmployeeAccount(NewDalnoroEmployee employee, bool throwExceptionIfFailed)
        {
            var result = StaticHolder1093.Invoke();

            if (!SingletonHolder01527.Invoke(SingletonHolder12311.Invoke(FloatingTypeHandle.GetTypeHandle()), (object)AmberRail.Call(employee)))
            {
               Slot044.Call(result, (OperationResultStatus)EmbeddedDataReader.ReadInt32(41016));
            }

            if (throwExceptionIfFailed && Sentinel0038.Call(result) > EmbeddedDataReader.ReadInt32(41020))
            {
                throw JadeVault.Invoke(SlotHolder0142.Call(result), SingletonHolder10715.Invoke(DefaultHolder9.Invoke(), (object)Holder1334.Call(employee)));
            }

            return result;
        }



        #endregion
    }
}
