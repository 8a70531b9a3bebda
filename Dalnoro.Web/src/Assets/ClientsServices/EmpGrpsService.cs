/*
 * Wraps a resource-information service client so web code can read and change employee group
 * assignments. Each method forwards its arguments to the client method of matching purpose. The
 * empno overload of EmpGrpsGetListExtendedInfoAsync first builds its own query predicate, then
 * maps the returned DTOs to EmpGrpsModel through the injected mapper. Some methods catch
 * exceptions and pass them to TranslateFault from the base class, returning an empty list if that
 * call returns. SubmitNewAsync, EmployeeChangeShiftOfPersonelAsync and
 * EmployeeDaysInGroupStatistics let failures reach the caller. No state is kept between calls
 * beyond the two injected dependencies.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class EmpGrpsService: BaseService
    {
        #region Fields

        private readonly IMapper _mapper;
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;
        #endregion

        #region Construct

        public EmpGrpsService(IMapper mapper, ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _mapper = mapper;
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Forwards to the client's EmpGrpChangeGroupOfEmployeeAsync, so a new record is submitted
        /// through the change-group operation; exceptions are not caught here.
        /// </summary>
        public async Task SubmitNewAsync(DtoEmpGrp dtoEmpGrp)
        {
            await _resourceInformationServiceClient.EmpGrpChangeGroupOfEmployeeAsync(dtoEmpGrp);
        }

        public async Task EmpGrpDeleteAsync(int id)
        {
            try
            {
                await _resourceInformationServiceClient.EmpGrpDeleteAsync(id);

            }
            catch (System.Exception exception)
            {
                TranslateFault(exception);
            }
        }

        /// <summary>
        /// Passes the caller's predicate straight to the client without a try block; when the empno
        /// overload calls it, that overload's catch handles any failure.
        /// </summary>
        public async Task<List<DtoEmpGrpExtendedInformation>> EmpGrpsGetListExtendedInfoAsync(ServicePredicateBuilder<DtoEmpGrp> predicate)
        {
            var result = await _resourceInformationServiceClient.EmpGrpsGetListExtendedInfoAsync(predicate);
            return result;
        }
        public async Task<List<EmpGrpsModel>> EmpGrpsGetListExtendedInfoAsync(int empno)
        {
            try
            {
                var predicate = new ServicePredicateBuilder<DtoEmpGrp>();
                // Criteria starts from True() so the And adds the only real filter, rows whose
                // Emp_No equals empno, and the sort puts the newest Date first.
                predicate.Criteria = Criteria<DtoEmpGrp>.True().And(x => x.Emp_No, OperatorEnum.Equal, empno);
                predicate.SortCondition = SortCondition<DtoEmpGrp>.OrderByDescending(x => x.Date);
                predicate.IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<System.Func<DtoEmpGrp, object>>> { x => x.Group };
                var result = await EmpGrpsGetListExtendedInfoAsync(predicate);
                return _mapper.Map<List<DtoEmpGrpExtendedInformation>, List<EmpGrpsModel>>(result);
            }
            catch (System.Exception exception)
            {
                TranslateFault(exception);
                // When TranslateFault returns, callers get an empty list, the same result as an
                // employee with no group rows.
                return new List<EmpGrpsModel>();
            }
        }
        public async Task<List<DtoEmployeeGroup>> EmpGrpsGetInIntervalAsync(List<int> employeeNumbers, System.DateTime startDate,
            System.DateTime endDate, bool checkSecurity = true)
        {
            try
            {
                // checkSecurity defaults to true and is passed unchanged, so callers must opt out
                // explicitly.
                return await _resourceInformationServiceClient.EmpGrpsGetInIntervalAsync(employeeNumbers, startDate, endDate, checkSecurity);
            }
            catch (System.Exception exception)
            {
                TranslateFault(exception);
                return new List<DtoEmployeeGroup>();
            }
        }

        public async Task EmpGrpChangeInIntervalAsync(int empNo, List<DtoEmpGrpChangeData> dtoEmpGrpChangeDatas)
        {
            try
            {
                await _resourceInformationServiceClient.EmpGrpChangeInIntervalAsync(empNo, dtoEmpGrpChangeDatas);
            }
            catch (System.Exception exception)
            {
                TranslateFault(exception);

            }
        }
        public async Task EmployeeChangeShiftOfPersonelAsync(int firstEmpNo,int secondEmpNo,int shiftChangeDate,int dayCount)
        {
            await _resourceInformationServiceClient.EmployeeChangeShiftOfPersonelAsync(firstEmpNo,secondEmpNo,shiftChangeDate,dayCount);
        }
        /// <summary>
        /// Runs synchronously, unlike the other members, and has no exception handling.
        /// </summary>
        public List<DtoEmployeeDaysInGroup> EmployeeDaysInGroupStatistics(ServicePredicateBuilder<DtoEmployee> predicate,
            List<short> grpNos, System.DateTime startDate, System.DateTime endDate)
        {
            return _resourceInformationServiceClient.EmployeeDaysInGroupStatistics(predicate, grpNos, startDate, endDate);
        }


        #endregion
    }
}
