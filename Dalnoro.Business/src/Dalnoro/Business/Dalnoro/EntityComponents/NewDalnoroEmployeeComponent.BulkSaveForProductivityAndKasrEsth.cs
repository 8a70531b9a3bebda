/*
 * Applies one set of field values to every employee matched by a search, grouping the employees by
 * their hospital productivity record. Each group's record for the current Persian month is looked
 * up, and its Param1 chooses which keys are accepted, which validations run and which bulk update
 * writes the group. After each group's bulk update, branch and calculated dates are saved for that
 * group's employees. Groups without a monthly record, or whose Param1 matches no handled case, are
 * left unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns false only when the search matches no employee. Otherwise it returns true, even
        /// if no group had a monthly record and nothing was written. A validation failure stops the
        /// run partway, after earlier groups have already been saved.
        /// </summary>
        public bool BulkSaveForProductivityAndKasrEsth(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
            List<KeyValuePair<string, object>> fieldAndValueForUpdate)

        {

            var list = ApplyStatusCodeFilterToPagingAlt(searchInfo);

            // The same search drives the selection. Each matched employee becomes an anonymous
            // pair of its id and its HospitalProductivityId, and that pair is all the later steps
            // use.
            var listHospitalProductivityId =  GetEmployeInfoBulkInfoForProductionAndKasrEsth(searchInfo, true)
                .Select(e => new {EmpId = e.EmployeeId, HProdId = e.HospitalProductivityId}).ToList();
            if (!listHospitalProductivityId.Any())
                return false;

            

            // Grouping by distinct id means one lookup and one bulk update per productivity
            // record, not per employee. For example, employees 5, 6 and 7 with ids 10, 10 and 12
            // give [10, 12]; 10 is then written once for employees 5 and 6, and 12 once for
            // employee 7.
            var distinctHospitalProductIds = listHospitalProductivityId.Select(e => e.HProdId).Distinct().ToList();

            // Year and month come from the Persian calendar. The same year and month are passed
            // for both pairs of arguments below.
            var persianDate = PersianDateTime.Now;
            var prarmfileMonthly =
                Paramfile_MonthlyComponent.GetListBy(distinctHospitalProductIds,
                    persianDate.Year,
                    persianDate.Month, persianDate.Year, persianDate.Month);
            foreach (var hospitalProductId in distinctHospitalProductIds)
            {
                // If several monthly rows share an id, the first one returned is used. If there is
                // none, the null check below skips the group silently.
                var currenProductInfo = prarmfileMonthly.FirstOrDefault(e => e.HospitalProductivityId == hospitalProductId);
                
                if (currenProductInfo !=null)
                {
                    // These are only the employees whose own productivity id equals the current
                    // one, so each employee is handled in exactly one group.
                    var currentList = listHospitalProductivityId.Where(e => e.HProdId == hospitalProductId).ToList();
                    // The numeric Param1 of the monthly row is cast to the enumeration. That value
                    // alone chooses the branch below.
                    var currentInfo = (HospitalProductivityEnumeration) currenProductInfo.Param1;
                    
                    switch (currentInfo) 
                    {
                        case HospitalProductivityEnumeration.Product:
                        {
                            var empList=new List<NewDalnoroEmployee>();
                            foreach (var currentProdInfo in currentList)
                            {
                                NewDalnoroEmployee empMe;
                                // The object is built fresh and carries only the employee id plus
                                // whatever fields the key loop sets. Its other properties keep
                                // their defaults, and the bulk update called below decides which
                                // columns are actually written.
                                var empItem = new NewDalnoroEmployee
                                {
                                    EmployeeId = currentProdInfo.EmpId
                                };
                               empMe = empItem;
                                // Keys this branch does not handle are ignored. If a key appears
                                // more than once, the later pair overwrites the earlier one,
                                // because the list is applied in order.
                                foreach (var kvp in fieldAndValueForUpdate)
                                {
                                    switch (kvp.Key)
                                    {

                                        case ("Holiday_KasrBh"):
                                        {
                                            // Holiday_KasrBh and Kasr_EsthType are converted to
                                            // short; the other fields here are converted to int,
                                            // matching the property types.
                                            empMe.Holiday_KasrBh = kvp.Value.TryCastTo<short>();
                                        }
                                            break;
                                        case ("Holiday_KasrEsth"):
                                        {
                                            empMe.Holiday_KasrEsth = kvp.Value.TryCastTo<int>();

                                        }
                                            break;
                                        case ("Kasr_Esth") :
                                        {
                                            empMe.Kasr_Esth = kvp.Value.TryCastTo<int>();
                                        }
                                            break;
                                        case ("Kasr_EsthType"):
                                        {
                                            empMe.Kasr_EsthType = kvp.Value.TryCastTo<short>();
                                        }
                                            break;
                                        
                                    }
                                }
                                // Validation is told to throw on failure, so values it rejects
                                // stop the save before the bulk update.
                                var result = ValidateNewEmployeeFirstSet(empMe,true);
                                // Each object is added only after validation has returned, so the
                                // list holds only objects that passed.
                                empList.Add(empMe);
                                
                            }
                           
                            // One bulk call writes the whole group. The recalculation after it
                            // uses the same employee ids and reads PersianDateTime.Now again,
                            // rather than reusing the date taken before the loop.
                            Context.NewDalnoroEmployees.BulkUpdateKasrEsth(empList);
                            SaveBranchAndCalcDatesForEmployees(empList.Select(e=>e.EmployeeId).ToList(), PersianDateTime.Now);
                        }
                            break;
                        // This branch accepts three more keys: HardWorkPercent,
                        // UnusualTurnShiftTime and MonthOfKhedmat. It also validates each object
                        // against a second rule set.
                        case HospitalProductivityEnumeration.ProductNew:
                        {
                            var empList = new List<NewDalnoroEmployee>();
                            foreach (var item in currentList)
                            {
                                NewDalnoroEmployee empMe;
                                var empItem = new NewDalnoroEmployee
                                {
                                    EmployeeId = item.EmpId
                                };
                               empMe = empItem;
                                foreach (var kvp in fieldAndValueForUpdate)
                                {
                                    switch (kvp.Key)
                                    {

                                        case ("Holiday_KasrBh"):
                                        {
                                            empMe.Holiday_KasrBh = kvp.Value.TryCastTo<short>();
                                        }
                                            break;
                                        case ("Holiday_KasrEsth"):
                                        {
                                            empMe.Holiday_KasrEsth = kvp.Value.TryCastTo<int>();
                                        }
                                            break;
                                        case ("Kasr_Esth") :
                                        {
                                            empMe.Kasr_Esth = kvp.Value.TryCastTo<int>();
                                        }
                                            break;
                                        case ("Kasr_EsthType"):
                                        {
                                            empMe.Kasr_EsthType = kvp.Value.TryCastTo<short>();
                                        }
                                            break;
                                        // HardWorkPercent is written only in this branch. The same
                                        // key sent for a Product or ProductOld group is dropped by
                                        // the key switch.
                                        case ("HardWorkPercent"):
                                        {
                                            empMe.HardWorkPercent = kvp.Value.TryCastTo<int>();
                                        }
                                            break;
                                        case ("UnusualTurnShiftTime"):
                                        {
                                            empMe.UnusualTurnShiftTime = kvp.Value.TryCastTo<int>();
                                        }
                                            break;
                                        case ("MonthOfKhedmat"):
                                        {
                                            empMe.MonthOfKhedmat = kvp.Value.TryCastTo<int>();
                                        }
                                            break;

                                    }
                                }
                                // The first rule set runs before the second, so an object that
                                // fails both is reported by the first.
                                var result = ValidateNewEmployeeFirstSet(empMe, true);
                                // As with the first set, a failure throws before the bulk
                                // update.
                                var secondResult = ValidateNewEmployeeSecondSet(empMe, true);
                                empList.Add(empMe);
                            }
                            // The bulk method differs from the Product branch, matching the wider
                            // set of fields this branch fills.
                            Context.NewDalnoroEmployees.BulkUpdateKasrEsthAndHardWork(empList);
                            SaveBranchAndCalcDatesForEmployees(empList.Select(e => e.EmployeeId).ToList(), PersianDateTime.Now);
                        }
                            break;
                        // Only this branch accepts HospitalProductivityId. The employees can
                        // therefore be moved to another productivity record in the same call that
                        // groups them by their current one.
                        case HospitalProductivityEnumeration.ProductOld:
                        {
                            var empList = new List<NewDalnoroEmployee>();
                            foreach (var item in currentList)
                            {
                                NewDalnoroEmployee empMe;
                                var empItem = new NewDalnoroEmployee
                                {
                                    EmployeeId = item.EmpId
                                };
                               empMe = empItem;
                                foreach (var kvp in fieldAndValueForUpdate)
                                {
                                    switch (kvp.Key)
                                    {

                                        case ("Holiday_KasrBh"):
                                        {
                                            empMe.Holiday_KasrBh = kvp.Value.TryCastTo<short>();
                                            
                                        }
                                            break;
                                        case ("Holiday_KasrEsth"):
                                        {
                                            empMe.Holiday_KasrEsth = kvp.Value.TryCastTo<int>();
                                        }
                                            break;
                                        case ("Kasr_Esth") :
                                        {
                                            empMe.Kasr_Esth = kvp.Value.TryCastTo<int>();
                                        }
                                            break;
                                        case ("Kasr_EsthType"):
                                        {
                                            empMe.Kasr_EsthType = kvp.Value.TryCastTo<short>();
                                        }
                                            break;
                                        // The new id is converted to int like the other integer
                                        // fields. It does not affect the grouping, which was fixed
                                        // before the loop began.
                                        case ("HospitalProductivityId"):
                                        {
                                            empMe.HospitalProductivityId = kvp.Value.TryCastTo<int>();
                                        }
                                            break;

                                    }
                                }
                                // Only the first rule set is checked here. Unlike ProductNew,
                                // there is no second-set validation.
                                var result= ValidateNewEmployeeFirstSet(empMe,true);
                                empList.Add(empMe);
                            }
                            // This bulk method is the one paired with the productivity id change.
                            // The recalculation below then runs for the same employees.
                            Context.NewDalnoroEmployees.BulkUpdateKasrEsthAndProductivity(empList);
                            SaveBranchAndCalcDatesForEmployees(empList.Select(e => e.EmployeeId).ToList(), PersianDateTime.Now);
                        }
                            break;
                        // Any other Param1 value, including numbers outside the enumeration, falls
                        // here. The group is skipped: nothing is validated, written or
                        // recalculated.
                        default:
                        {

                        }
                            break;
                    }
                }
            }
            // Reached after all groups are processed, whether or not any of them was updated.
            return true;
        }

        
    }
}
