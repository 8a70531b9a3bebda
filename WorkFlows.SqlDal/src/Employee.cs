/*
 * Reads and updates employee records, mostly by building criteria objects over the employee
 * summary DTO and passing them to the workflow service. In a few places it runs SQL text or stored
 * procedures through BaseDAL instead. Lookups that expect one employee take the first item of the
 * service's list, so they return null when nothing matches. GetList and GetCount share the same
 * match-all criteria, so a count from one covers the pages fetched with the other. The write
 * methods cover signature images, the SetSEmp stored procedure and the WF_SpecialKartabl column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.SqlDal
{
    public class Employee : BaseDAL
    {
        public Employee(WorkFlowsDatabase owner) : base(owner)
        {
        }


        /// <summary>
        /// Get employee list
        /// </summary>
        /// <param name="pageNumber">Page number</param>
        /// <param name="itemPerPage">Item count per page</param>
        /// <returns></returns>
        public List<DtoWorkflowEmployeeSummaryInformation> GetList(int pageNumber, int itemPerPage)
        {

            // Criteria.True() is the match-all starting point, and pages are cut from employees
            // sorted by Emp_No.
            var x = Criteria<DtoWorkflowEmployeeSummaryInformation>.True();
            var predicateBuilder = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>()
            {
                Criteria = x,
                PaginationData = new PaginationData()
                {
                    ItemsPerPage = itemPerPage,
                    PageNumber = pageNumber
                },
                SortCondition = SortCondition<DtoWorkflowEmployeeSummaryInformation>.OrderBy(emp => emp.Emp_No)

            };
            return WFService.EmployeeGetList(predicateBuilder);
        }


        /// <summary>
        /// تعداد رکورد های موجود در جدول
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            // Uses the same match-all criteria as GetList but without pagination, so the count
            // covers every employee GetList can page through.
            var x = Criteria<DtoWorkflowEmployeeSummaryInformation>.True();
            var predicateBuilder = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>()
            {
                Criteria = x,
                SortCondition = SortCondition<DtoWorkflowEmployeeSummaryInformation>.OrderBy(emp => emp.Emp_No)
            };
            return WFService.EmployeeGetCount(predicateBuilder);
        }

        public DtoSoftwareInformation GetSoftwareInformation()
        {
            return WFService.GetSoftwareInformation();
        }

        /// <summary>
        /// اطلاعات خلاصه  فرد را با توجه به شماره شناسایی او در اختیار قرار می دهد
        /// </summary>
        /// <param name="empNo">شماره شناسایی پرسنل</param>
        /// <returns></returns>
        public DtoWorkflowEmployeeSummaryInformation GetSummaryInfoByEmpNo(int empNo)
        {
            var x = Criteria<DtoWorkflowEmployeeSummaryInformation>.True()
                .And(row => row.Emp_No, OperatorEnum.Equal, empNo);
            var predicateBuilder = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>() { Criteria = x };
            // FirstOrDefault gives null when no employee has this number.
            return WFService.EmployeeGetList(predicateBuilder).FirstOrDefault();

        }

        public List<DtoWorkflowEmployeeSummaryInformation> GetSummaryInfoByEmpNo(List<int> empNos, bool? sysActive, bool? isCut)
        {
            // OperatorEnum.In matches any number in empNos, and sysActive and isCut are handed to
            // the service unchanged, nulls included.
            var x = Criteria<DtoWorkflowEmployeeSummaryInformation>.True()
                .And(row => row.Emp_No, OperatorEnum.In, empNos);

            var predicateBuilder = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>() { Criteria = x };
            return WFService.EmployeeGetListNotActiveApplied(predicateBuilder, sysActive, isCut);
        }

        public DtoEmployeeImageAndThumbnail GetImageAndThumbnail(int empNo)
        {
            var x = Criteria<DtoWorkflowEmployeeSummaryInformation>.True()
                .And(row => row.Emp_No, OperatorEnum.Equal, empNo);

            var predicateBuilder = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>() { Criteria = x };
            return WFService.EmployeeExtendedInfoGetListForImageAndThumbnail(predicateBuilder).FirstOrDefault();
        }

        public DtoEmployeeSignatureImg GetSignatureImg(int empNo)
        {
            var x = Criteria<DtoWorkflowEmployeeSummaryInformation>.True()
                .And(row => row.Emp_No, OperatorEnum.Equal, empNo);

            var predicateBuilder = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>() { Criteria = x };
            return WFService.EmployeeExtendedInfoGetListForSignatureImg(predicateBuilder).FirstOrDefault();
        }
        /// <summary>
        /// اطلاعات خلاصه  فرد را با توجه به شماره شناسایی او در اختیار قرار می دهد
        /// </summary>
        /// <param name="empNoOrPersNo">شماره شناسایی پرسنل</param>
        /// <returns></returns>
        public DtoWorkflowEmployeeSummaryInformation GetDataByEmpNoOrPersNo(int empNoOrPersNo)
        {
            // The one number is tested against both Emp_No and Pers_No. There is no sort
            // condition, so if different employees match each column, the order of the service's
            // list decides which one FirstOrDefault returns.
            var x = Criteria<DtoWorkflowEmployeeSummaryInformation>.True()
                .And(row => row.Emp_No, OperatorEnum.Equal, empNoOrPersNo)
                .Or(row => row.Pers_No, OperatorEnum.Equal, empNoOrPersNo);
            var predicateBuilder = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>() { Criteria = x };
            return WFService.EmployeeGetList(predicateBuilder).FirstOrDefault();

        }
        /// <summary>
        /// اطلاعات ایتم اول را با توجه به نام و نام خانوادگی در اختیار قرار می دهد
        /// </summary>
        /// <param name="nameOrFamily">نام و یا نام خانوادگی</param>
        /// <returns></returns>
        public DtoWorkflowEmployeeSummaryInformation GetDataByNameOrFamily(string nameOrFamily)
        {
            // The input is trimmed before it is matched against NameFamily or FamilyName, so a
            // null argument throws here. Only the first match is returned.
            var x = Criteria<DtoWorkflowEmployeeSummaryInformation>.True()
                .And(row => row.NameFamily, OperatorEnum.Like, nameOrFamily.Trim())
                .Or(row => row.FamilyName, OperatorEnum.Like, nameOrFamily.Trim());
            var predicateBuilder = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>() { Criteria = x };
            return WFService.EmployeeGetList(predicateBuilder).FirstOrDefault();

        }
        /// <summary>
        /// اطلاعات پرسنلی را بر می گرداند
        /// </summary>
        /// <returns></returns>
        public DataTable GetPersonelData()
        {
            // Limits the table to employees with Sys_Active true and IsCut 0, then turns the DTO
            // list into a DataTable with ToDataTable.
            var x = Criteria<DtoWorkflowEmployeeSummaryInformation>.True()
                .And(row => row.Sys_Active, OperatorEnum.Equal, true)
                .And(row => row.IsCut, OperatorEnum.Equal, 0);
            var predicateBuilder = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>() { Criteria = x };
            return ToDataTable(WFService.EmployeeGetList(predicateBuilder));

        }

        public DataTable GetPersonelData(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> servicePredicateBuilder)
        {
            // Lets callers supply their own criteria, paging and sort while keeping the DataTable
            // shape of the parameterless overload.
            return ToDataTable(WFService.EmployeeGetList(servicePredicateBuilder));

        }

        public DtoWorkDataEmployeeWorkInfo GetWorkProgram(int empNo, DateTime startDate, DateTime endDate)
        {

            var bo = Criteria<DtoWorkflowEmployeeSummaryInformation>.True()
                .And(c => c.Emp_No, OperatorEnum.Equal, empNo);
            
            var predicateBuilder = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>() { Criteria = bo };

            // The employee criteria narrow the call to one person and the dates bound the day
            // data; the first result is returned, or null if there is none.
            return WFService.EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(predicateBuilder, startDate, endDate).FirstOrDefault();
        }

        public DtoWorkDataEmployeeWorkInfo GetWorkProgram(int empNo, DateTime date)
        {
            // A single day is passed as the range from date to date.
            return GetWorkProgram(empNo, date, date);

        }


        public int GetMehmanCardNumber(int secNo)
        {
            // The recursive CTE starts at secNo and climbs through each section's TFather. The
            // a.Sec_No <> b.Sec_No test keeps a section that is its own parent from repeating
            // forever. The final query takes one Is_Mehman employee from any section on that
            // chain, with no ORDER BY deciding which one.
            var sql = ";WITH CTE AS \n " +
                    "    ( \n " +
                   $"        SELECT Sec_No,TFather FROM   Sections WHERE  Sec_No = {secNo} \n " +
                    "        UNION ALL  \n         SELECT a.Sec_No,a.TFather FROM   Sections AS a \n\t\t\t" +
                    "INNER JOIN cte b \n                     ON  a.Sec_No = b.TFather \n                     " +
                    "AND a.Sec_No <> b.Sec_No \n     ) \n \n " +
                    "SELECT TOP 1 e.Emp_No FROM   cte \n JOIN Employee AS e ON e.Sec_No=cte.Sec_No \n WHERE e.Is_Mehman=1";
            return ExecuteScalar(System.Data.CommandType.Text, sql).CastInt();
        }


        /// <summary>
        /// Signature image action should be use this method
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public bool UpdateSignatureImg(List<DtoEmployeeSignatureImg> entities)
        {
            // Returns true whenever the service call returns, so a failure shows up only as an
            // exception from the service.
            WFService.EmployeeExtendedInfoSaveForSignatureImg(entities);
            
            return true;
        }

        public int SetSEmp(int empNo, int? sEmpNo)
        {
            // sEmpNo may be null and goes into the procedure's argument list as it is.
            return ExecuteNonQuery("WF_EMPLOYEESetSEmp",
                        new object[]{
                                     empNo
                                    ,sEmpNo
                        });
        }
       
        public int UpdateSpecialKartabl(int employeeRoleId, bool isDelete = false)
        {
           // Looks up the employee behind the role row, then clears WF_SpecialKartabl wherever it
           // points to that employee. Clearing first means employees no longer returned by
           // WF_EmployeeByRole lose the link, and with isDelete only the clearing runs. If the
           // role Id does not exist, @empNo stays NULL, and the equality test matches no rows.
           var sql= "DECLARE @empNo INT\t \n"+
           $"SELECT @empNo=wer.Emp_No FROM WF_EmployeeRole AS wer WHERE wer.Id={employeeRoleId} \n" +
           "UPDATE Employee SET WF_SpecialKartabl = NULL WHERE WF_SpecialKartabl=@empNo \n";
            if(!isDelete)
            {
                // Links the employee to everyone WF_EmployeeByRole returns for it with the
                // argument 2.
                sql =sql+ "UPDATE Employee SET WF_SpecialKartabl = @empNo "+
            "WHERE Emp_No IN (SELECT Emp_NO FROM dbo.WF_EmployeeByRole(@empNo,2)) ";
            }
            return ExecuteNonQuery(CommandType.Text, sql);
        }
    }
}
