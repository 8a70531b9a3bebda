/*
 * Merges each monthly parameter-file row with its branch configuration and its yearly row into one
 * flat DtoParamFile. It finds the branch by code and the yearly row by branch code and year. It
 * then layers the three sources onto one DTO through the shared AutoMapper instance.
 */
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Service.AutoMapper;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Service.HelperClasses
{
	public class ServiceGeneralUtilityTools
    {
        public ServiceGeneralUtilityTools()
        {

        }

        
        public static List<DtoParamFile> ConvertToUnifiedParamFile(List<ParamFileMonthly> paramFileMonthly, List<ParamFileYearly> paramFileYearly, List<BranchConfig> branchConfig)
        {
            var paramFiles = new List<DtoParamFile>();
            foreach (var item in paramFileMonthly)
            {
                // FirstOrDefault takes the first match if codes repeat. A missing branch or yearly
                // row throws EntityException and aborts the whole conversion, so no partial list
                // is returned.
                var currentBranchConfig = branchConfig.FirstOrDefault(branch => branch.Code == item.BranchCode);
                if (currentBranchConfig == null) { throw new Framework.BusinessBase.EntityException(OperationResultStatus.Failed_Other, "EntityNameParamFilesInvalid"); }
                var currentParamFileYearly = paramFileYearly.FirstOrDefault(yearly => yearly.BranchCode == currentBranchConfig.Code && yearly.YearNum == item.YearNum);
                if (currentParamFileYearly == null) { throw new Framework.BusinessBase.EntityException(OperationResultStatus.Failed_Other, "سال جاری سیستم معالیات با سال اضافه شدن سابقه مالیاتی در سیستم ایریک همخوانی ندارد لطفا پیکربندی سیستم مالیات را اصلاح نمایید"); }

                var dtoParamFile = new DtoParamFile();
                // Each call maps into the same existing object, so each source fills its members
                // in turn. If two sources map the same member, the later call wins: yearly over
                // monthly, then branch over both.
                dtoParamFile = AutoMapperProvider.MapperProvider.Map(item, dtoParamFile);
                dtoParamFile = AutoMapperProvider.MapperProvider.Map(currentParamFileYearly, dtoParamFile);
                dtoParamFile = AutoMapperProvider.MapperProvider.Map(currentBranchConfig, dtoParamFile);
                paramFiles.Add(dtoParamFile);               
            }
            return paramFiles;
        }
    }
}
