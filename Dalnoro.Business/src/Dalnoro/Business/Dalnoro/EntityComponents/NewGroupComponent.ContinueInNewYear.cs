/*
 * Carries groups' cycle programs forward into the year after a base year, for one group or for
 * every group of a branch. Each path loads cycle programs, builds the branch's standard calendars
 * for base year plus one and passes group, base year and calendars to SaveGroupProgram. The branch
 * path also reads the branch config, stops early when its Year already equals base year plus two,
 * and afterwards writes that value back as a done marker.
 */
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Collections.Generic;
using System.Linq;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewGroupComponent : Shared.Components.NewBaseComponent
    {
        #region Shift Operation
        /// <summary>
        /// Throws ItemNotFound when no group has groupNumber; otherwise returns
        /// NeedAdditionalDataByUser or the status from SaveGroupProgram.
        /// </summary>
        public OperationResultStatus ContinueGrpShiftInNewYear(short groupNumber, int persianBaseYear)
        {
            //grp validation
            var grpPagingData = new PagingData<GroupFilter, GroupSortEnumeration>()
            {
                Filter = new GroupFilter()
                {
                    GroupNumbers = new List<short>() { groupNumber }
                }
            };
            var groupDto = GetGroupCycleProgram(grpPagingData).FirstOrDefault();
            if (groupDto == null)
            {
                throw new LogicLayerException(OperationResultStatus.ItemNotFound, Resources.GroupNotFound.FormatEx(groupNumber));
            }

            // For example, base year 1402 builds calendars for 1403.
            var currentYear = persianBaseYear + 1;

            var nextYearCalendars = new NewCalendarComponent(CurrentContext, ConfigClassName)
                .BuildStandardFormatsByYear(new List<int>() { groupDto.BranchCode }, currentYear);

            if (nextYearCalendars.IsCollectionNullOrEmpty())
            {
                // Without next-year calendars there is nothing to save the program against, so the
                // caller is asked for more data.
                return OperationResultStatus.NeedAdditionalDataByUser;
            }
            return SaveGroupProgram(groupDto, persianBaseYear, nextYearCalendars);
        }




        /// <summary>
        /// Returns the numbers of groups saved with Successfull. Returns null when the branch was
        /// already shifted, and an empty list when no next-year calendars exist; in that case the
        /// config Year stays unchanged.
        /// </summary>
        public List<short> ContinueGrpShiftInNewYearForBranch(int branchCode, int persianBaseYear)
        {
            var currentYear = persianBaseYear + 1;
            var result = new List<short>();

            // branch contiue in new year check
            var branchPrmFileComp = new NewParamFileComponent(UnitOfWork, CurrentContext, ConfigClassName);
            var newCalendarComp = new NewCalendarComponent(CurrentContext, ConfigClassName);
            var prmFileComp = branchPrmFileComp;
            var branchCodeList = new List<int>();
            branchCodeList.Add(branchCode);
            var branchPrmFileDto = prmFileComp.GetBranchConfigsByIds(branchCodeList).FirstOrDefault();

            if (branchPrmFileDto == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ItemNotFound);
            }


            // Base year plus two is the marker written at the end of this method, so base 1402
            // with a stored 1404 returns null without saving again.
            if (branchPrmFileDto.Year == persianBaseYear + 2)//2  سالی است که مجموعه قبلا شیفت شده است
            {
                return null;
            }

            List<NewCalendarStandardFormat> nextCalendars;

            var calendarComponent = newCalendarComp;
            var branchCodes = new List<int>();
            branchCodes.Add(branchCode);
            nextCalendars = calendarComponent.BuildStandardFormatsByYear(branchCodes, currentYear);

            if (nextCalendars.IsCollectionNullOrEmpty())
            {
                return result;
            }
            var pagingData = new PagingData<GroupFilter, GroupSortEnumeration>();
            pagingData.Filter = new GroupFilter();
            // The filter is empty, so every group is loaded; only those of branchCode are kept and
            // saved against this branch's calendars.
            var groupDtos = GetGroupCycleProgram(pagingData).Where(g => g.BranchCode == branchCode);

            foreach (var groupDto in groupDtos)
            {
                OperationResultStatus operationResult = SaveGroupProgram(groupDto, persianBaseYear, nextCalendars);
                // A group with any other status is left out of the result, and the loop goes on
                // with the rest.
                if (operationResult == OperationResultStatus.Successfull)
                {
                    result.Add(groupDto.GroupNumber);
                }
            }
            // The marker is written even when no group saved successfully, as long as calendars
            // existed.
            branchPrmFileDto.Year = (short)(persianBaseYear + 2);//2  سالی است که مجموعه شیفت شده است
            branchPrmFileDto = branchPrmFileComp.AddEditNewDalnoroBranchConfig(branchPrmFileDto);
            return result;
        }
        #endregion
    }
}
