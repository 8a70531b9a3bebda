/*
 * Holds the small private objects that carry one captured value (an employee, a related record, a
 * branch id, a flag) so that a single-argument test can use it later. Most of them expose one
 * predicate that compares a key taken from the argument with a key taken from the held value,
 * using the same accessor pairs throughout. Some test an employee against one held related record.
 * Others run the other way, testing many related rows against one held employee. The public field
 * must be assigned before the predicate runs, because each predicate reads it on every call.
 */
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq.Expressions;
using System.Transactions;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts;
using Shared = Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        private sealed partial class FloatingInfoHolder
        {
            /// <summary>
            /// Equal keys give true: the key Holder1334 yields for the employee against the key
            /// StaticHolder20 yields for the held FloatingInformation.
            /// </summary>
            internal bool MatchesFloatingInformation(NewDalnoroEmployee employee)
            {
                return Holder1334.Invoke(employee) == StaticHolder20.Invoke(FloatingInformation);
            }
        }

        /// <summary>
        /// Keeps one floating type so that employees can be tested against it one at a time.
        /// </summary>
        private sealed class FloatingTypeFilter
        {
            public NewEmployeeFloatingType FloatingType;

            /// <summary>
            /// The comparison uses plain ==, so the result depends on how the two accessors' return
            /// values compare for equality.
            /// </summary>
            internal bool MatchesFloatingType(NewDalnoroEmployee employee)
            {
                return Holder1334.Invoke(employee) == StaticHolder20.Invoke(FloatingType);
            }
        }

        /// <summary>
        /// Despite its name, this filter matches employees by comparing them with a held summary,
        /// not by any number field.
        /// </summary>
        private sealed class EmployeeNumberFilter
        {
            public NewDalnoroEmployeeSummary Summary;

            internal bool MatchesSummary(NewDalnoroEmployee employee)
            {
                return Holder1334.Invoke(employee) == StaticHolder20.Invoke(Summary);
            }
        }

        /// <summary>
        /// Only carries an employee and has no test of its own; whatever reads the Employee field
        /// supplies the logic.
        /// </summary>
        private sealed class EmployeeHolder
        {
            public NewDalnoroEmployee Employee;
        }

        private sealed class IsCutFilter
        {
            public NewEmployeeIsCut IsCut;

            internal bool MatchesIsCut(NewDalnoroEmployee employee)
            {
                return Holder1334.Invoke(employee) == StaticHolder20.Invoke(IsCut);
            }
        }

        /// <summary>
        /// Holds the employee being passed between steps of a save; it has no behaviour.
        /// </summary>
        private sealed class EmployeeSaveContext
        {
            public NewDalnoroEmployee Employee;
        }

        private sealed class ReemploymentFilter
        {
            public NewEmployeeReemployment Reemployment;

            internal bool MatchesReemployment(NewDalnoroEmployee employee)
            {
                return Holder1334.Invoke(employee) == StaticHolder20.Invoke(Reemployment);
            }
        }

        private sealed class EmployeeCapture
        {
            public NewDalnoroEmployee Employee;
        }

        /// <summary>
        /// Keeps the expected cut record that incoming records are checked against.
        /// </summary>
        private sealed class LastRowHolder
        {
            public EmployeeCutRecord3<int, int, int?, bool, int, int> ExpectedRecord;

            internal bool MatchesRecord(EmployeeCutRecord3<int, int, int?, bool, int, int> record)
            {
                // Only records for which SingletonHolder08723 returns true go through the
                // comparison with ExpectedRecord.
                if (SingletonHolder08723.Invoke(record))
                {
                    // The equality result is turned into 1 or 0 and compared with a stored
                    // integer. If both InstanceHolder13730 values are equal, the left side is 1,
                    // so the record matches only when the stored value is 1; a stored 0 makes only
                    // unequal records match.
                    return (InstanceHolder13730.Invoke(record) == InstanceHolder13730.Invoke(ExpectedRecord) ? 1 : 0) == EmbeddedDataReader.ReadInt32(112168);
                }
                // Records that fail the first check get the same answer every time, given by
                // whether a second stored integer is nonzero.
                return EmbeddedDataReader.ReadInt32(112172) != 0;
            }
        }

        private sealed class MatchRowHolder
        {
            public EmployeeCutRecord3<int, int, int?, bool, int, int> Baseline;

            /// <summary>
            /// SingletonSlot129 combines two projections of each record into one comparable value.
            /// The test is strict, so a record whose combined value equals the Baseline's returns
            /// false.
            /// </summary>
            internal bool IsRecordAboveBaseline(EmployeeCutRecord3<int, int, int?, bool, int, int> record)
            {
                return SingletonSlot129.Invoke(SingletonHolderEightyThree.Invoke(record), DuneLock.Invoke(record)) > SingletonSlot129.Invoke(SingletonHolderEightyThree.Invoke(Baseline), DuneLock.Invoke(Baseline));
            }
        }

        /// <summary>
        /// From here on the direction is reversed: one employee is held and many related rows are
        /// tested against its key.
        /// </summary>
        private sealed class OversLimitationFilter
        {
            public NewDalnoroEmployee Employee;

            /// <summary>
            /// Matches a limitation row when its StaticHolder20 key equals the held employee's
            /// Holder1334 key.
            /// </summary>
            internal bool MatchesOversLimitation(NewEmployeeOversLimitation limitation)
            {
                return StaticHolder20.Invoke(limitation) == Holder1334.Invoke(Employee);
            }
        }

        private sealed class EmployeeSummaryMatcher
        {
            public NewDalnoroEmployee Employee;

            internal bool MatchesEmployeeSummary(NewDalnoroEmployeeSummary summary)
            {
                return StaticHolder20.Invoke(summary) == Holder1334.Invoke(Employee);
            }
        }

        /// <summary>
        /// Carries the employee for a cache step; it has no test of its own.
        /// </summary>
        private sealed class CacheRow
        {
            public NewDalnoroEmployee Employee;
        }

        private sealed class PeldaviaFilter
        {
            public NewDalnoroEmployee Employee;

            internal bool MatchesPeldavia(NewEmployeePeldavia peldavia)
            {
                return StaticHolder20.Invoke(peldavia) == Holder1334.Invoke(Employee);
            }
        }

        private sealed class EmployeeDispatch
        {
            public NewDalnoroEmployee Employee;

            /// <summary>
            /// Uses the same key pair as the other employee-scoped filters, applied to MazadAndKasr
            /// rows.
            /// </summary>
            internal bool MatchesMazadAndKasr(NewEmployeeMazadAndKasrEsth mazadAndKasr)
            {
                return StaticHolder20.Invoke(mazadAndKasr) == Holder1334.Invoke(Employee);
            }
        }

        private sealed class CacheLookup
        {
            public NewDalnoroEmployee Employee;
        }

        /// <summary>
        /// Keeps a branch id to pick matching entries from cached branch configuration.
        /// </summary>
        private sealed class BranchConfigFilter2
        {
            public int BranchId;

            internal bool MatchesBranchId(BranchConfigCache config)
            {
                // The match flag, as 1 or 0, is compared with a stored integer, so a stored 0
                // would select every config whose InstanceHolder02926 value differs from BranchId.
                return (InstanceHolder02926.Invoke(config) == BranchId ? 1 : 0) == EmbeddedDataReader.ReadInt32(112176);
            }
        }

        /// <summary>
        /// One held EstehSave key serves two predicates, so employees and branches can both be
        /// filtered against the same record.
        /// </summary>
        private sealed class EstehSaveFilter2
        {
            public NewEmployeeEstehSave EstehSave;

            internal bool MatchesEstehSaveEmployee(NewDalnoroEmployee employee)
            {
                return Holder1334.Invoke(employee) == StaticHolder20.Invoke(EstehSave);
            }

            /// <summary>
            /// Branches are read through SingletonHolder332, not Holder1334, but are still compared
            /// with the same StaticHolder20 key of EstehSave.
            /// </summary>
            internal bool MatchesEstehSaveBranch(NewEmployeeBranch branch)
            {
                return SingletonHolder332.Invoke(branch) == StaticHolder20.Invoke(EstehSave);
            }
        }

        private sealed class BranchFilter2
        {
            public NewEmployeeBranch Branch;

            internal bool MatchesBranchConfig(BranchConfigCache config)
            {
                // A config matches when its InstanceHolder02926 value equals the held branch's
                // InstanceHolder00225 value.
                return InstanceHolder02926.Invoke(config) == InstanceHolder00225.Invoke(Branch);
            }
        }

        private sealed class EstehEmployeeHolder
        {
            public NewDalnoroEmployee Employee;

            /// <summary>
            /// Here the row's key comes from SingletonHolder0496, so these save rows are linked to
            /// the employee through a different accessor.
            /// </summary>
            internal bool MatchesEstehSave(NewEstehSave estehSave)
            {
                return SingletonHolder0496.Invoke(estehSave) == Holder1334.Invoke(Employee);
            }
        }

        private sealed class MazadMorEmployeeScope
        {
            public NewDalnoroEmployee Employee;

            /// <summary>
            /// MazadMor rows are read through SingletonHolder07418 before being compared with the
            /// employee's Holder1334 key.
            /// </summary>
            internal bool MatchesMazadMor(NewEmployeeMazadMor mazadMor)
            {
                return SingletonHolder07418.Invoke(mazadMor) == Holder1334.Invoke(Employee);
            }
        }

        private sealed class JobranEmployeeScope
        {
            public NewDalnoroEmployee Employee;

            internal bool MatchesJobran(NewEmployeeJobran jobran)
            {
                return StaticHolder20.Invoke(jobran) == Holder1334.Invoke(Employee);
            }
        }

        private sealed class EmployeeFloatingInformationFilter
        {
            public NewDalnoroEmployee Employee;

            internal bool MatchesFloatingInformation(NewEmployeeFloatingInformation floatingInformation)
            {
                return StaticHolder20.Invoke(floatingInformation) == Holder1334.Invoke(Employee);
            }
        }

        private sealed class EmployeeFloatingTypeFilter
        {
            public NewDalnoroEmployee Employee;

            internal bool MatchesFloatingType(NewEmployeeFloatingType floatingType)
            {
                return StaticHolder20.Invoke(floatingType) == Holder1334.Invoke(Employee);
            }
        }

        private sealed class EmployeeSummaryFilter
        {
            public NewDalnoroEmployee Employee;

            internal bool MatchesSummary(NewDalnoroEmployeeSummary summary)
            {
                return StaticHolder20.Invoke(summary) == Holder1334.Invoke(Employee);
            }
        }

        /// <summary>
        /// Holds an employee only; no comparison is defined on it.
        /// </summary>
        private sealed class EmployeeNumberHolder
        {
            public NewDalnoroEmployee Employee;
        }

        /// <summary>
        /// Carries one boolean so that a later test can read it.
        /// </summary>
        private sealed class ActiveFlagHolder
        {
            public bool IsEnabled;
        }

        private sealed class ActiveFlagHolder2
        {
            public bool IsActive;
        }
    }
}
