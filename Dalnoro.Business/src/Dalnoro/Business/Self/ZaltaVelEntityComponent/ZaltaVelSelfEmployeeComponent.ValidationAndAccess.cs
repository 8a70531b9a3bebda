/*
 * Validates an Employee and then checks it against groups from a GroupComponent and against a
 * lookup on a ZaltaVelSelfSectionComponent. ValidateEmployee throws at once on a null employee or
 * on a failed ValueValidityChecker check. Every other failed rule only adds an
 * OperationResultStatus to a list, and custom validator results are added to it too. One exception
 * carrying the whole list and a joined message is then raised at the end. EnsureEmployeeAccess
 * runs that validation first and opens both components in using blocks, so they are disposed even
 * when a check throws.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Singletons;

namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    public partial class ZaltaVelSelfEmployeeComponent:SelfBaseComponent
    {
        #region Validate

        /// <summary>
        /// Rules are checked in sequence, and most only record a status so that one call reports
        /// every problem together. The exceptions thrown earlier for a null employee or for a
        /// failed ValueValidityChecker check drop any statuses gathered before that point.
        /// </summary>
        private static void ValidateEmployee(Employee employee)
        {
            // A null employee is rejected before any accessor is called on it, so the later checks
            // can read the employee freely.
            if (employee == null)
            {
                throw SingletonHolder00117.Call(
                    (OperationResultStatus) EmbeddedDataReader.ReadInt32(17216));
            }

            // Failed rules add to this list; its contents decide at the end whether the combined
            // exception is thrown.
            List<OperationResultStatus> statusList = StaticHolder1093.Call();

            if (InstanceHolder08012.Invoke(employee) < EmbeddedDataReader.ReadInt32(17220))
            {
                Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17224));
            }

            if (InstanceHolder0622.Invoke(employee) < EmbeddedDataReader.ReadInt32(17228))
            {
                Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17232));
            }

            // One status covers both values: it is added once if Holder0713 is true for either of
            // them.
            if (Holder0713.Call(RillHolder.Invoke(employee)) ||
                Holder0713.Call(InstanceHolder263.Invoke(employee)))
            {
                Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17236));
            }

            // The second test runs only when InstanceHolder07113 accepts the value, so a value it
            // rejects adds no status here.
            if (InstanceHolder07113.Call(FieldAccessor0447.Invoke(employee)))
            {
                if (!InstanceHolder0176.Call(FieldAccessor0447.Invoke(employee)))
                {
                    Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17240));
                }
            }

            if (InstanceHolder07113.Call(Singleton116.Invoke(employee)))
            {
                if (!Sentinel0788.Call(Singleton116.Invoke(employee),
                    "\\A\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*\\Z",
                    (RegexOptions) EmbeddedDataReader.ReadInt32(17244)))
                {
                    Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17248));
                }
            }

            // The same shape repeats below: read the nullable value, test it with
            // InstanceHolder706, read it again, then unwrap it and compare. A value that fails the
            // first test adds no status.
            int? nullableValue = Sentinel1296.Invoke(employee);
            if (InstanceHolder706.Call(ref nullableValue))
            {
                nullableValue = Sentinel1296.Invoke(employee);
                if (SingletonHolder04414.Call(ref nullableValue) < EmbeddedDataReader.ReadInt32(17252))
                {
                    Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17256));
                }
            }

            if (FieldAccessor0709.Invoke(employee) < EmbeddedDataReader.ReadInt32(17260))
            {
                Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17264));
            }

            if (Marker0362.Invoke(employee) < EmbeddedDataReader.ReadInt32(17268))
            {
                Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17272));
            }

            if (SharedHolder147.Invoke(employee) < EmbeddedDataReader.ReadInt32(17276))
            {
                Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17280));
            }

            nullableValue = InstanceHolder13318.Invoke(employee);
            if (InstanceHolder706.Call(ref nullableValue))
            {
                nullableValue = InstanceHolder13318.Invoke(employee);
                if (SingletonHolder04414.Call(ref nullableValue) < EmbeddedDataReader.ReadInt32(17284))
                {
                    Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17288));
                }
            }

            if (InstanceHolder1384.Invoke(employee))
            {
                nullableValue = SingletonHolder10216.Invoke(employee);
                if (!InstanceHolder706.Call(ref nullableValue))
                {
                    Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17292));
                }
            }

            nullableValue = Singleton071.Invoke(employee);
            if (InstanceHolder706.Call(ref nullableValue))
            {
                nullableValue = Singleton071.Invoke(employee);
                int lowerLimit = EmbeddedDataReader.ReadInt32(17296);
                // Single & evaluates both operands. The right-hand test repeats the one already
                // passed in the enclosing if.
                if (DefaultHolder093.Call(ref nullableValue) < lowerLimit & InstanceHolder706.Call(ref nullableValue))
                {
                    Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17300));
                }
            }

            // This is an ordering check between two nullable values. It runs only when both pass
            // InstanceHolder706, and it records a status when the first unwrapped value is greater
            // than the second.
            nullableValue = SentinelType061.Invoke(employee);
            if (InstanceHolder706.Call(ref nullableValue))
            {
                nullableValue = InstanceHolder04015.Invoke(employee);
                if (InstanceHolder706.Call(ref nullableValue))
                {
                    nullableValue = SentinelType061.Invoke(employee);
                    int firstValue = SingletonHolder04414.Call(ref nullableValue);
                    nullableValue = InstanceHolder04015.Invoke(employee);
                    if (firstValue > SingletonHolder04414.Call(ref nullableValue))
                    {
                        Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17304));
                    }
                }
            }

            // Unlike the list-based checks, this failure throws at once. The message is built from
            // the DefaultHolder9 format and the InstanceHolder08012 value.
            if (!ValueValidityChecker.Call(InstanceHolder0556.Invoke(employee)))
            {
                throw SingletonHolder02022.Call(
                    (OperationResultStatus) EmbeddedDataReader.ReadInt32(17308),
                    SingletonHolder10715.Call(DefaultHolder9.Call(), (object) InstanceHolder08012.Invoke(employee)));
            }

            // This is the same immediate-throw rule applied to the unwrapped SingletonHolder10216
            // value, and it is skipped when InstanceHolder706 rejects that value.
            nullableValue = SingletonHolder10216.Invoke(employee);
            if (InstanceHolder706.Call(ref nullableValue))
            {
                nullableValue = SingletonHolder10216.Invoke(employee);
                if (!ValueValidityChecker.Call(SingletonHolder04414.Call(ref nullableValue)))
                {
                    throw SingletonHolder02022.Call(
                        (OperationResultStatus) EmbeddedDataReader.ReadInt32(17312),
                        SingletonHolder10715.Call(DefaultHolder9.Call(), (object) InstanceHolder08012.Invoke(employee)));
                }
            }

            // This is a cross-field rule: the InstanceHolder0556 value must not exceed the
            // unwrapped SingletonHolder10216 value.
            nullableValue = SingletonHolder10216.Invoke(employee);
            if (InstanceHolder706.Call(ref nullableValue))
            {
                int primaryValue = InstanceHolder0556.Invoke(employee);
                nullableValue = SingletonHolder10216.Invoke(employee);
                if (primaryValue > SingletonHolder04414.Call(ref nullableValue))
                {
                    Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17316));
                }
            }

            if (InstanceHolder0556.Invoke(employee) < EmbeddedDataReader.ReadInt32(17320))
            {
                Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17324));
            }

            nullableValue = SingletonHolder10216.Invoke(employee);
            if (InstanceHolder706.Call(ref nullableValue))
            {
                nullableValue = SingletonHolder10216.Invoke(employee);
                if (SingletonHolder04414.Call(ref nullableValue) < EmbeddedDataReader.ReadInt32(17328))
                {
                    Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17332));
                }
            }

            // These code rules apply only when SingletonHolder08120 returns false for the
            // employee.
            if (!SingletonHolder08120.Invoke(employee))
            {
                int code = (int) MallowHolder.Invoke(employee);
                // A code inside the inclusive range passes. A code outside it is accepted only as
                // the exception allowed for the employee's InstanceHolder08930 value. For that
                // value, either of two codes is allowed; otherwise a single code is allowed. Each
                // branch adds its own status.
                if (code < EmbeddedDataReader.ReadInt32(17336) || code > EmbeddedDataReader.ReadInt32(17340))
                {
                    if ((int) InstanceHolder08930.Invoke(employee) != EmbeddedDataReader.ReadInt32(17344))
                    {
                        if (code != EmbeddedDataReader.ReadInt32(17348))
                        {
                            Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17352));
                        }
                    }
                    else if (code != EmbeddedDataReader.ReadInt32(17356) && code != EmbeddedDataReader.ReadInt32(17360))
                    {
                        Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17364));
                    }
                }

                // A status is added only for the combination where both enum values equal their
                // embedded targets; either value alone is allowed.
                if ((int) InstanceHolder14417.Invoke(employee) == EmbeddedDataReader.ReadInt32(17368))
                {
                    if ((int) Sentinel0912.Invoke(employee) == EmbeddedDataReader.ReadInt32(17372))
                    {
                        Slot044.Invoke(statusList, (OperationResultStatus) EmbeddedDataReader.ReadInt32(17376));
                    }
                }
            }

            // Custom validators run after the built-in rules, with the names in
            // StringListHolder.Items as their input.
            List<CustomValidationResult> customValidationResultList =
                CustomValidatorChecker.CheckValidity<Employee>(employee, StringListHolder.Items);

            StringBuilder messageList = Sentinel0013.Call();

            foreach (var customValidationResult in customValidationResultList)
            {
                // Each custom result adds its status and a formatted message line built from two
                // of its values.
                Slot044.Invoke(statusList, SingletonHolder0976.Invoke(customValidationResult));

                string messageFormat = KelpLagoonTwo.Call();
                // The array length and the two slot positions all come from embedded data, so they
                // must stay consistent with the format returned by KelpLagoonTwo.
                object[] messageArguments = ObjectArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(17380));
                messageArguments[EmbeddedDataReader.ReadInt32(17384)] = InstanceHolder0578.Invoke(customValidationResult);
                messageArguments[EmbeddedDataReader.ReadInt32(17388)] = Slot1382.Invoke(customValidationResult);

                SingletonMarker021.Invoke(messageList, StringFormatter2.Call(messageFormat, messageArguments));
            }

            // An empty list means the employee passed, and the method returns normally. Otherwise
            // the employee's identifying value is appended to the messages, and the list and text
            // go into one exception.
            if (CollectionHelper.IsCollectionNotNullOrEmpty<OperationResultStatus>(statusList))
            {
                SingletonMarker021.Invoke(messageList,
                    SingletonHolder10715.Call(DefaultHolder9.Call(), (object) InstanceHolder08012.Invoke(employee)));

                throw JadeVault.Call(SlotHolder0142.Invoke(statusList), SelfHolder024.Invoke(messageList));
            }
        }
        
        #endregion

        #region Access

        /// <summary>
        /// Access checks assume a valid employee, so validation runs first and any failure throws
        /// before a component is created.
        /// </summary>
        private void EnsureEmployeeAccess(Employee employee)
        {
            // The scope holds the employee so that its IsInGroup method can serve as the
            // FirstOrDefault predicate further down.
            var employeeScope = new EmployeeScope();
            employeeScope.TargetEmployee = employee;

            ValidateEmployee(employeeScope.TargetEmployee);

            // GroupComponent is built from this component's ServiceHolder056 and
            // InstanceHolder0113 values; the using block disposes it on every exit path, including
            // the throws below.
            using (GroupComponent groupComponent =
                SingletonHolder1287.Call(ServiceHolder056.Call(this), InstanceHolder0113.Call(this)))
            {
                short? groupValue;

                // Both group rules are skipped when the SharedHolder147 value equals its embedded
                // value.
                if (SharedHolder147.Invoke(employeeScope.TargetEmployee) != EmbeddedDataReader.ReadInt32(17392))
                {
                    // For this InstanceHolder08930 value a group reference is optional. If
                    // Sentinel0477 accepts it, though, at least one group from GetGroups must
                    // satisfy IsInGroup.
                    if ((int) InstanceHolder08930.Invoke(employeeScope.TargetEmployee) == EmbeddedDataReader.ReadInt32(17396))
                    {
                        groupValue = InstanceHolder795.Invoke(employeeScope.TargetEmployee);
                        if (Sentinel0477.Call(ref groupValue))
                        {
                            if (groupComponent.GetGroups().AsEnumerable().FirstOrDefault(employeeScope.IsInGroup) == null)
                            {
                                int status = EmbeddedDataReader.ReadInt32(17400);
                                string messageFormat = DefaultHolder9.Call();
                                // The group value is read again just before it is formatted into
                                // the exception message.
                                groupValue = InstanceHolder795.Invoke(employeeScope.TargetEmployee);

                                throw SingletonHolder02022.Call((OperationResultStatus) status,
                                    SingletonHolder10715.Call(messageFormat, (object) InstanceHolder13017.Call(ref groupValue)));
                            }
                        }
                    }

                    // For this other InstanceHolder08930 value the group reference is required,
                    // and failing Sentinel0477 throws a status-only exception.
                    if ((int) InstanceHolder08930.Invoke(employeeScope.TargetEmployee) == EmbeddedDataReader.ReadInt32(17404))
                    {
                        groupValue = InstanceHolder795.Invoke(employeeScope.TargetEmployee);
                        if (!Sentinel0477.Call(ref groupValue))
                        {
                            throw SingletonHolder00117.Call(
                                (OperationResultStatus) EmbeddedDataReader.ReadInt32(17408));
                        }
                    }
                }

                // The section component is opened inside the group block. Both are disposed when
                // the section lookup throws.
                using (ZaltaVelSelfSectionComponent sectionComponent = DuneCell.Call(HazelNode.Call(this),
                    ServiceHolder056.Call(this), InstanceHolder0113.Call(this)))
                {
                    // A null result from InstanceHolder11635 for the employee's FieldAccessor0709
                    // value rejects the employee. That value is put in the exception message.
                    if (InstanceHolder11635.Invoke(sectionComponent,
                            FieldAccessor0709.Invoke(employeeScope.TargetEmployee)) == null)
                    {
                        throw SingletonHolder02022.Call(
                            (OperationResultStatus) EmbeddedDataReader.ReadInt32(17412),
                            SingletonHolder10715.Call(DefaultHolder9.Call(),
                                (object) FieldAccessor0709.Invoke(employeeScope.TargetEmployee)));
                    }
                }
            }
        }

        #endregion
        
    }
}
