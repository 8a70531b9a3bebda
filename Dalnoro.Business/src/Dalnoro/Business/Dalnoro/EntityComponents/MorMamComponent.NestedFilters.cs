/*
 * Supplies the small filter objects that MorMamComponent's queries use. Each private nested class
 * keeps one or two public fields and has bool methods that take one item and compare a value read
 * from it, through static members of MorMamComponent, with a value from those fields. The
 * constructors set nothing, and every method reads its fields when it is called, so the caller
 * must fill them before passing a method on as a predicate. ShiftDateFilter reaches its group key
 * through GroupKeyFilter and then EmployeeShiftContext. Several tests compare a 1/0 ordering flag
 * with an int read from embedded data, so that value decides their sense.
 */
using Singletons;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Business;
using System.Transactions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.Business.Dalnoro.Dto;
using global::Dalnoro.SharedConcepts;
using global::Dalnoro.ServiceShared.HelperAndUtilities;
using global::Dalnoro.Business.Shared.Cache;
using global::Dalnoro.Business.Shared;
using global::Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using MD.PersianDateTime;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	public partial class MorMamComponent : BaseComponent
	{
		private sealed partial class ExpectedCountMatcher
		{
			/// <summary>
			/// Compares the StaticHolder0612 value of the key pair with ExpectedCount.
			/// ExpectedCount is declared on the other part of this partial class.
			/// </summary>
			internal bool MatchesCountSelector(EmpEstehKey<int, int> item)
			{
				return StaticHolder0612.Invoke(item) == ExpectedCount;
			}
			internal bool MatchesRemainSummary(RemainKardexSummaryInformation item)
			{
				return InstanceHolder03.Invoke(item) == ExpectedCount;
			}
			/// <summary>
			/// Runs the same InstanceHolder03 comparison as MatchesRemainSummary.
			/// </summary>
			internal bool MatchesRemainSummaryCount(RemainKardexSummaryInformation item)
			{
				return InstanceHolder03.Invoke(item) == ExpectedCount;
			}
			internal bool MatchesIncrementResult(KardexIncreamentAndDcreamentResult item)
			{
				return DuskMarshTwo.Invoke(item) == ExpectedCount;
			}
			internal bool MatchesDisplayParameters(RemainKardexDisplyParamaters item)
			{
				return SingletonHolder03825.Invoke(item) == ExpectedCount;
			}
		}
		/// <summary>
		/// The five EmployeeWork filters share one shape. Each compares the SingletonHolder0485
		/// value of a Mor_Mam with SingletonHolder04328 applied to a field of WorkData, and each
		/// picks a different field through its own reader.
		/// </summary>
		private sealed class EmployeeWorkFilter
		{
			public CalculationEmployeeWorkData WorkData;
			public EmployeeWorkFilter()
			{
			}
			internal bool MatchesEmployeeWork(Mor_Mam morMam)
			{
				// Reads WorkData through Marker0853 before it is converted by
				// SingletonHolder04328, so WorkData must be set before the call.
				return SingletonHolder0485.Invoke(morMam) == SingletonHolder04328.Invoke(Marker0853.Invoke(WorkData));
			}
		}
		private sealed class EmployeeWorkSecondFilter
		{
			public CalculationEmployeeWorkData WorkData;
			public EmployeeWorkSecondFilter()
			{
			}
			internal bool MatchesEmployeeWorkSecond(Mor_Mam morMam)
			{
				// The same test as EmployeeWorkFilter, except that WorkData is read through
				// SingletonHolder14825.
				return SingletonHolder0485.Invoke(morMam) == SingletonHolder04328.Invoke(SingletonHolder14825.Invoke(WorkData));
			}
		}
		private sealed class EmployeeWorkThirdFilter
		{
			public CalculationEmployeeWorkData WorkData;
			public EmployeeWorkThirdFilter()
			{
			}
			internal bool MatchesEmployeeWorkThird(Mor_Mam morMam)
			{
				// The same test, except that WorkData is read through InstanceHolder694.
				return SingletonHolder0485.Invoke(morMam) == SingletonHolder04328.Invoke(InstanceHolder694.Invoke(WorkData));
			}
		}
		private sealed class EmployeeWorkFourthFilter
		{
			public CalculationEmployeeWorkData WorkData;
			public EmployeeWorkFourthFilter()
			{
			}
			internal bool MatchesEmployeeWorkFourth(Mor_Mam morMam)
			{
				// The same test, except that WorkData is read through InstanceHolder10734.
				return SingletonHolder0485.Invoke(morMam) == SingletonHolder04328.Invoke(InstanceHolder10734.Invoke(WorkData));
			}
		}
		private sealed class EmployeeWorkFifthFilter
		{
			public CalculationEmployeeWorkData WorkData;
			public EmployeeWorkFifthFilter()
			{
			}
			internal bool MatchesEmployeeWorkFifth(Mor_Mam morMam)
			{
				// The same test, except that WorkData is read through TokenPine.
				return SingletonHolder0485.Invoke(morMam) == SingletonHolder04328.Invoke(TokenPine.Invoke(WorkData));
			}
		}
		/// <summary>
		/// Filters both employee caches and branch config caches against one BranchId.
		/// BranchConfigFilter2, BranchEmployeeFilter and BranchIdFilter run the same two tests.
		/// </summary>
		private sealed class BranchCacheMatcher
		{
			public int BranchId;
			public BranchCacheMatcher()
			{
			}
			internal bool MatchesEmployeeCacheBranch(EmployeeCache item)
			{
				return SingletonSlot126.Invoke(item) == BranchId;
			}
			internal bool MatchesBranchConfigCache(BranchConfigCache item)
			{
				return InstanceHolder02926.Invoke(item) == BranchId;
			}
		}
		private sealed class EmployeeCacheMatcher
		{
			public int ExpectedId;
			public EmployeeCacheMatcher()
			{
			}
			/// <summary>
			/// Reads the employee through Sentinel1463, which is a different reader from the
			/// SingletonSlot126 one used by the branch filters.
			/// </summary>
			internal bool MatchesEmployeeCache(EmployeeCache item)
			{
				return Sentinel1463.Invoke(item) == ExpectedId;
			}
			internal bool MatchesKardexSummary(KardexSummaryInformation item)
			{
				return InstanceHolder1024.Invoke(item) == ExpectedId;
			}
			/// <summary>
			/// MatchesMorMamRecord, MatchesMorMamRecordAlt and MatchesMorMamRecordThird all run the
			/// same HollowEmber comparison.
			/// </summary>
			internal bool MatchesMorMamRecord(Mor_Mam item)
			{
				return HollowEmber.Invoke(item) == ExpectedId;
			}
			internal bool MatchesMorMamRecordAlt(Mor_Mam item)
			{
				return HollowEmber.Invoke(item) == ExpectedId;
			}
			internal bool MatchesMorMamRecordThird(Mor_Mam item)
			{
				return HollowEmber.Invoke(item) == ExpectedId;
			}
		}
		private sealed class EmployeeBranchFilter
		{
			public EmployeeCache Employee;
			public EmployeeBranchFilter()
			{
			}
			/// <summary>
			/// Compares the EmpType with the Sentinel116 value of the stored Employee.
			/// MatchesParamFile below instead uses the SingletonSlot126 value.
			/// </summary>
			internal bool MatchesEmpType(EmpType item)
			{
				return ServiceHolder054.Invoke(item) == Sentinel116.Invoke(Employee);
			}
			internal bool MatchesParamFile(ParamFileYearly item)
			{
				return InstanceHolder02921.Invoke(item) == SingletonSlot126.Invoke(Employee);
			}
		}
		private sealed class BranchConfigFilter2
		{
			public int BranchId;
			public BranchConfigFilter2()
			{
			}
			internal bool MatchesBranchConfigId(BranchConfigCache item)
			{
				return InstanceHolder02926.Invoke(item) == BranchId;
			}
			internal bool MatchesEmployeeBranchId(EmployeeCache item)
			{
				return SingletonSlot126.Invoke(item) == BranchId;
			}
		}
		private sealed class IncrementResultFilter
		{
			public int ExpectedResultId;
			public IncrementResultFilter()
			{
			}
			internal bool MatchesIncrementResultId(KardexIncreamentAndDcreamentResult item)
			{
				return DuskMarshTwo.Invoke(item) == ExpectedResultId;
			}
		}
		/// <summary>
		/// Shares one GroupKey across groupings of several element types. GroupKeyFilter and
		/// ShiftDateFilter reach this object through their Filters field. The two predicate fields
		/// are not read by any method here.
		/// </summary>
		private sealed class EmployeeShiftContext
		{
			public int GroupKey;
			public Func<IGrouping<int, EmployeeGroupsInIntervalResult>, bool> GroupPredicate;
			public Func<IGrouping<int, EmpShiftStandardFormat>, bool> ShiftGroupPredicate;
			public EmployeeShiftContext()
			{
			}
			internal bool MatchesViewLogGroup(IGrouping<int, ViewLogEmployee> group)
			{
				return ViewLogGroupKeyReader.Invoke(group) == GroupKey;
			}
			internal bool MatchesMorMamGroup(IGrouping<int, Mor_Mam> group)
			{
				return MorMamGroupKeyReader.Invoke(group) == GroupKey;
			}
			internal bool MatchesEmployeeGroupResult(IGrouping<int, EmployeeGroupsInIntervalResult> group)
			{
				return SingletonHolder05819.Invoke(group) == GroupKey;
			}
			internal bool MatchesShiftGroup(IGrouping<int, EmpShiftStandardFormat> group)
			{
				return ZetaMarker.Invoke(group) == GroupKey;
			}
			internal bool MatchesIncrementGroup(KardexIncreamentAndDcreamentResult group)
			{
				// Unlike its neighbours, this takes a single result rather than a grouping, and
				// reads it with DuskMarshTwo as IncrementResultFilter does.
				return DuskMarshTwo.Invoke(group) == GroupKey;
			}
		}
		private sealed class GroupKeyFilter
		{
			public IGrouping<int, Mor_Mam> MorMamGroup;
			public EmployeeShiftContext Filters;
			public GroupKeyFilter()
			{
			}
			/// <summary>
			/// Builds a two-part string with the "{0}{1}" pattern from the log's
			/// SingletonHolder02416 value and a transformed SingletonHolder13713 value. It passes
			/// that string to InstanceHolder0217 and checks whether the result is greater than the
			/// key of MorMamGroup.
			/// </summary>
			internal bool MatchesFormattedLog(ViewLogEmployee viewLog)
			{
				var n = "{0}{1}";
				var by = SingletonHolder02416.Invoke(viewLog);
				// The value is held in local i because SingletonHolder1505 takes a ref argument,
				// and ref needs a variable.
				var i = SingletonHolder13713.Invoke(viewLog);
				// The comparison is turned into 1 or 0 and matched against an embedded int. So
				// whether "greater" counts as a match depends on that stored value. MorMamGroup
				// must be set before the call.
				return (InstanceHolder0217.Call(MarkerHolder21.Call(n, by, InstanceHolder04422.Invoke(SingletonHolder1505.Call(ref i), EmbeddedDataReader.ReadInt32(113960), (char)EmbeddedDataReader.ReadInt32(113964)))) > MorMamGroupKeyReader.Invoke(MorMamGroup) ? 1 : 0) == EmbeddedDataReader.ReadInt32(113968);
			}
		}
		private sealed class EmployeeGroupDateFilter
		{
			public Mor_Mam MorMamRecord;
			public EmployeeGroupDateFilter()
			{
			}
			internal bool MatchesGroupCountAboveRecord(EmployeeGroupsInIntervalResult groupResult)
			{
				// As above, the greater-than result, as 1 or 0, is compared with an embedded int
				// rather than returned directly.
				return (Holder0695.Invoke(groupResult) > StaticHolder060.Invoke(MorMamRecord) ? 1 : 0) == EmbeddedDataReader.ReadInt32(113972);
			}
			internal bool MatchesShiftDateRange(GrpShiftStandardFormat grpShift)
			{
				// The shift's Holder0915 value is the second argument here and the first argument
				// of the inner call. Both MesaVault calls must pass for the inner result to decide
				// the match.
				if (MesaVault.Call(SingletonHolder12531.Invoke(MorMamRecord), Holder0915.Invoke(grpShift)))
				{
					var @do = Holder0915.Invoke(grpShift);
					var i = InstanceHolder02714.Invoke(MorMamRecord);
					return MesaVault.Call(@do, InstanceHolder2.Call(ref i));
				}
				// When the first MesaVault call fails, the answer is a fixed flag read from
				// embedded data, not false.
				return EmbeddedDataReader.ReadInt32(113976) != 0;
			}
		}
		private sealed class MatchedGroupContext
		{
			public EmployeeGroupsInIntervalResult GroupResult;
			public MatchedGroupContext()
			{
			}
			internal bool MatchesShortGroupKey(IGrouping<short, GrpShiftStandardFormat> group)
			{
				return InstanceHolder0057.Invoke(group) == SingletonHolder08418.Invoke(GroupResult);
			}
		}
		private sealed class ShiftDateFilter
		{
			public Mor_Mam MorMamRecord;
			public GroupKeyFilter GroupFilter;
			public ShiftDateFilter()
			{
			}
			internal bool MatchesShiftDate(EmpShiftStandardFormat empShift)
			{
				// The group key is read through GroupFilter.Filters, so both references must be
				// set before this method runs.
				if (InstanceHolder03410.Invoke(empShift) == GroupFilter.Filters.GroupKey)
				{
					// This is the same two-step MesaVault check as MatchesShiftDateRange, but it
					// reads the shift's value through InstanceHolder635.
					if (MesaVault.Call(SingletonHolder12531.Invoke(MorMamRecord), InstanceHolder635.Invoke(empShift)))
					{
						var dz = InstanceHolder635.Invoke(empShift);
						var i = InstanceHolder02714.Invoke(MorMamRecord);
						return MesaVault.Call(dz, InstanceHolder2.Call(ref i));
					}
				}
				// A key mismatch and a failed first check both fall through to this embedded flag.
				// A passing first check returns the second call's result instead.
				return EmbeddedDataReader.ReadInt32(113980) != 0;
			}
		}
		private sealed class BranchEmployeeFilter
		{
			public int BranchId;
			public BranchEmployeeFilter()
			{
			}
			internal bool MatchesBranchConfigRecord(BranchConfigCache item)
			{
				return InstanceHolder02926.Invoke(item) == BranchId;
			}
			internal bool MatchesEmployeeRecord(EmployeeCache item)
			{
				return SingletonSlot126.Invoke(item) == BranchId;
			}
		}
		private sealed class RemainingCardexFilter
		{
			public int ExpectedResultId;
			public RemainingCardexFilter()
			{
			}
			internal bool MatchesRemainingCardex(RemainingCardexResult item)
			{
				return InstanceHolder01320.Invoke(item) == ExpectedResultId;
			}
		}
		private sealed class EmployeeIdFilter
		{
			public List<int> EmployeeIds;
			public EmployeeIdFilter()
			{
			}
			internal bool ContainsEmployeeId(EmployeeCache item)
			{
				// Tests the employee's SingletonSlot126 value, the value the branch filters
				// compare with BranchId, against the EmployeeIds list through ReedHolder2.
				return ReedHolder2.Invoke(EmployeeIds, SingletonSlot126.Invoke(item));
			}
		}
		private sealed class BranchIdFilter
		{
			public int BranchId;
			public BranchIdFilter()
			{
			}
			internal bool MatchesBranchConfigBranch(BranchConfigCache item)
			{
				return InstanceHolder02926.Invoke(item) == BranchId;
			}
			internal bool MatchesEmployeeBranch(EmployeeCache item)
			{
				return SingletonSlot126.Invoke(item) == BranchId;
			}
		}
		private sealed class EmployeeCacheFilter
		{
			public EmployeeCache CachedEmployee;
			public EmployeeCacheFilter()
			{
			}
			internal bool MatchesCachedEmployee(CardKind item)
			{
				return AnvilHolder.Invoke(item) == Sentinel1463.Invoke(CachedEmployee);
			}
		}
		private sealed class GroupEmployeeFilter
		{
			public CardKind GroupEmployeeKey;
			public GroupEmployeeFilter()
			{
			}
			internal bool MatchesGroupEmployee(Group item)
			{
				// Under C# precedence, == binds tighter than &, so this evaluates as (n ==
				// DefaultHolder093 result) & InstanceHolder706 result. Because & does not
				// short-circuit, both calls run on i every time, even when the first test is
				// already false.
				var n = BrambleHolder2.Invoke(item);
				var i = CedarCompass.Invoke(GroupEmployeeKey);
				return n == DefaultHolder093.Call(ref i) & InstanceHolder706.Call(ref i);
			}
		}
		private sealed class KardexMatchContext
		{
			public RemainKardexExtendedInformation ExtendedInfo;
			public KardexMatchContext()
			{
			}
			internal bool MatchesRemainKardexParams(RemainKardexDisplyParamaters item)
			{
				// Compares the parameter's SingletonHolder03825 value, the same reader as
				// ExpectedCountMatcher.MatchesDisplayParameters, with a value taken from
				// ExtendedInfo.
				return SingletonHolder03825.Invoke(item) == InstanceHolder0625.Invoke(ExtendedInfo);
			}
		}
		/// <summary>
		/// Carries one long, Ticks, for a caller to set and read. No predicate here uses it.
		/// </summary>
		private sealed class LongHolderFilter
		{
			public long Ticks;
			public LongHolderFilter()
			{
			}
		}
	}
}
