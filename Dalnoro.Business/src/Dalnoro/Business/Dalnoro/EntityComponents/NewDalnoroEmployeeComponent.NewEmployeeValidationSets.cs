/*
 * Runs two static validation passes over a NewDalnoroEmployee. Each pass gets a status list from
 * StaticHolder1093 and checks values taken from the employee. Whenever a check returns false, it
 * calls Slot044 with the list and a status read from embedded data. If throwOnError is true and
 * Sentinel0038 on the list exceeds an embedded threshold, the pass throws the exception
 * JadeVault.Invoke builds from the list and the employee; otherwise it returns the list.
 */
using System.Collections.Generic;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Linq.Expressions;
using System.Data.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.Business.Shared.Components;
using Singletons;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent :NewBaseComponent
    {
        /// <summary>
        /// No check ends the method early, so later checks still run after an earlier one fails,
        /// and each failure makes its own Slot044 call on the same list.
        /// </summary>
        private static List<OperationResultStatus> ValidateNewEmployeeFirstSet(NewDalnoroEmployee employee, bool throwOnError)
        {
            List<OperationResultStatus> statuses = StaticHolder1093.Invoke();
            if (!SlotHolder1352.Invoke(AmberLagoonTwo.Call(
								employee), EmbeddedDataReader.ReadInt32(41024), EmbeddedDataReader.ReadInt32(41028)))
            {
                    Slot044.Call(statuses,(
				OperationResultStatus)EmbeddedDataReader.ReadInt32(41032));
            }
            if (!SlotHolder1352.Invoke(Holder0923.Call(
								employee), EmbeddedDataReader.ReadInt32(41036), EmbeddedDataReader.ReadInt32(41040)))
            {
                    Slot044.Call(statuses,(
				OperationResultStatus)EmbeddedDataReader.ReadInt32(41044));
            }
            if (!SlotHolder1352.Invoke(StateMarker125.Call(
								employee), EmbeddedDataReader.ReadInt32(41048), EmbeddedDataReader.ReadInt32(41052)))
            {
                    Slot044.Call(statuses,(
				OperationResultStatus)EmbeddedDataReader.ReadInt32(41056));
            }
            // Unlike the three checks above, this one takes no embedded values; it pairs a value
            // built from KasrEsthTypeEnumerationTypeHolder's type handle with GentleGlade's value
            // for the employee.
            if (!SingletonHolder01527.Invoke
								(SingletonHolder12311.Invoke(KasrEsthTypeEnumerationTypeHolder.GetTypeHandle()),
							GentleGlade.Call(employee)))
            {
                Slot044.Call(statuses,(
				OperationResultStatus)EmbeddedDataReader.ReadInt32(41060));
            }
            // The throw decision comes after every check, so the exception sees the full list;
            // with throwOnError false, the list is returned even when checks failed.
            if (throwOnError == true
								)
            {
                if (Sentinel0038.Call(statuses) >EmbeddedDataReader.ReadInt32(41064))
                {
                    throw JadeVault.Invoke(
								SlotHolder0142.Call(statuses),
							SingletonHolder10715.Invoke(
								DefaultHolder9.Invoke(),
							Holder1334.Call(employee)));
                }
            }
			return statuses;
        }
        /// <summary>
        /// Same shape as the first set, but all three checks go through RegionCode, each with its
        /// own pair of embedded values and its own embedded status.
        /// </summary>
        private static List<OperationResultStatus> ValidateNewEmployeeSecondSet(NewDalnoroEmployee employee, bool throwOnError)
        {
            List<OperationResultStatus> statuses = StaticHolder1093.Invoke();
            if (!RegionCode.Invoke(NationalIdHolder.Call(
								employee), EmbeddedDataReader.ReadInt32(41068), EmbeddedDataReader.ReadInt32(41072)))
            {
                    Slot044.Call(statuses,(
				OperationResultStatus)EmbeddedDataReader.ReadInt32(41076));
            }
            if (!RegionCode.Invoke(SingletonHolder1367.Call(
								employee), EmbeddedDataReader.ReadInt32(41080), EmbeddedDataReader.ReadInt32(41084)))
            {
                    Slot044.Call(statuses,(
				OperationResultStatus)EmbeddedDataReader.ReadInt32(41088));
            }
            if (!RegionCode.Invoke(SentinelType042.Call(
								employee), EmbeddedDataReader.ReadInt32(41092), EmbeddedDataReader.ReadInt32(41096)))
            {
                    Slot044.Call(statuses,(
				OperationResultStatus)EmbeddedDataReader.ReadInt32(41100));
            }
            if (throwOnError == true
								)
            {
                // This threshold is read from a different embedded offset than the first set's, so
                // each set has its own throw limit.
                if (Sentinel0038.Call(statuses) >EmbeddedDataReader.ReadInt32(41104))
                {
                    throw JadeVault.Invoke(
								SlotHolder0142.Call(statuses),
							SingletonHolder10715.Invoke(
								DefaultHolder9.Invoke(),
							Holder1334.Call(employee)));
                }
            }
			return statuses;
        }
    }
}
