using System.Linq;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class EmpTypeSearchTests
    {
        [Fact]
        public void EmpTypeSearchReadsTheBuildersConditionAndItsPageUntilThePageIsCleared()
        {
            TestAppConfig.Use();
            using (var context = new DalnoroEntities())
            {
                var businessObject = new EmpTypeBusinessObject(context);
                var predicate = new ServicePredicateBuilder<EmpType>().And(row => row.BranchCode, OperatorEnum.Equal, 7);
                predicate.PaginationData = new PaginationData { PageNumber = 3, ItemsPerPage = 20 };

                // Page 3 of 20 rows: the rows after the first 40, in type-number order.
                var paged = businessObject.GetAllEmpTypeEntitiesLazy(predicate).ToString();
                Assert.Contains("WHERE 7 = [Extent1].[BranchCode]", paged);
                Assert.Contains("TOP (20)", paged);
                Assert.Contains("[row_number] > 40", paged);

                // The count path (SearchEmpTypeCount) clears the page first and reads every match.
                predicate.ClearPaging();
                var all = businessObject.GetAllEmpTypeEntitiesLazy(predicate).ToString();
                Assert.Contains("WHERE 7 = [Extent1].[BranchCode]", all);
                Assert.DoesNotContain("TOP", all);
                Assert.DoesNotContain("row_number", all);
            }
        }
    }
}
