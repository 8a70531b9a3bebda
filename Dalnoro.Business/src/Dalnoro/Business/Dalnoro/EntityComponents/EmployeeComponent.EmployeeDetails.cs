/*
 * Loads employee summaries matching a predicate and gives each one a portrait image and a single
 * mobile template chosen by the producer number. The employee numbers from the first query drive
 * both the image lookup and the template lookup, so each later step only touches the employees
 * already returned. A second method builds a new employee from basic fields and passes it to
 * AddEmployee.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        public List<DtoEmployeeSummaryInformation> EmployeeGetEmployeesWithTemplateInfo(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, int producerNo)
        {
            var list = Database.EmployeeGetEmployeesWithTemplateInfo(predicate);
            var eids = list.Select(e => e.Emp_No).ToList();
            // Only the number and image columns are projected, and rows are kept only for employee
            // numbers from the first query.
            var eimplist = Database.EmployeeExtendedInfoes.Select(e => new EmployeeExtPortraitImage { Emp_No = e.Emp_No, Img = e.Img }).Where(e => eids.Contains(e.Emp_No)).ToList();
            // Both template kinds are fetched once for all employees, and each item picks one
            // below.
            var templates = GetEmployeesTemplates(eids, new List<string> { "MobileMonitoringTemplate", "MobileProducerTemplate" });
            foreach (var item in list)
            {
                var employeesImage = eimplist.Where(e => e.Emp_No == item.Emp_No);
                // If several image rows share an employee number, the first wins; with none, the
                // image stays null.
                item.PortraitImage = employeesImage.Any() ? employeesImage.FirstOrDefault().Img : null;
                // Any number with no matching enum member falls to the default branch.
                switch ((ProducerEnumeration)producerNo)
                {
                    case (ProducerEnumeration.DalnoroReceptionist):
                        // First throws InvalidOperationException when no template with this key
                        // was returned.
                        item.Templates.Add(templates.First(e => e.Key == "MobileProducerTemplate"));
                        break;
                    case (ProducerEnumeration.DalnoroMonitoring):
                        item.Templates.Add(templates.First(e => e.Key == "MobileMonitoringTemplate"));
                        break;
                    default:
                        // Unknown producers get the monitoring template, the same as
                        // DalnoroMonitoring.
                        item.Templates.Add(templates.First(e => e.Key == "MobileMonitoringTemplate"));
                        break;
                }
            }
            return list;
        }


        #region پشتیبان
        internal void SaveEmployeeDetails(
            int companyNo,
            int storeNo,
            string name,
            string lastname,
            int accessLevel,
            int? deleteFlag)
        {
            // BuildEmployee supplies the starting object, and the assignments below overwrite its
            // fields before it is added.
            var newEmployee = BuildEmployee();

            newEmployee.Comp_No = companyNo;
            newEmployee.Comp_No = companyNo;
            newEmployee.Store_No = storeNo;
            newEmployee.Emp_Nam = name;
            newEmployee.Emp_Last = lastname;
            newEmployee.Access_Level = accessLevel;
            newEmployee.DeleteFlag = deleteFlag;


            var res = AddEmployee(newEmployee);

        }
        #endregion
    }
}
