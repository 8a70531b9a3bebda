using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile.Paging;
using Dalnoro.SharedConcepts.DtoMobile.SortEnum;
using Dalnoro.SharedConcepts.WorkflowDto;
using Xunit;

namespace Dalnoro.Tests.SharedConcepts
{
    public class PredicateTests
    {
        private static readonly List<DtoEmployeeSummaryInformation> Employees = new List<DtoEmployeeSummaryInformation>
        {
            new DtoEmployeeSummaryInformation { Emp_No = 30, Name = "Reza", Family = "Ahmadi", Sys_Active = true },
            new DtoEmployeeSummaryInformation { Emp_No = 10, Name = "Ali", Family = "Karimi", Sys_Active = true },
            new DtoEmployeeSummaryInformation { Emp_No = 20, Name = "Sara", Family = "Alavi", Sys_Active = true, IsCut = true },
            new DtoEmployeeSummaryInformation { Emp_No = 40, Name = "Mina", Family = "Rahimi", Sys_Active = false },
            new DtoEmployeeSummaryInformation { Emp_No = 50, Name = "Hadi", Family = "Alizadeh", Sys_Active = true },
        };

        // As the workflow employee search builds it: active, not cut, and the text in the name or family.
        private static ServicePredicateBuilder<DtoEmployeeSummaryInformation> SearchFor(string text)
        {
            // True() is the neutral start for a chain of And, and False() for a chain of Or. IsCut
            // is compared to 0, not false.
            var main = Criteria<DtoEmployeeSummaryInformation>.True()
                .And(row => row.Sys_Active, OperatorEnum.Equal, true).And(row => row.IsCut, OperatorEnum.Equal, 0);
            var sub = Criteria<DtoEmployeeSummaryInformation>.False().Or(row => row.Name, OperatorEnum.Contains, text);
            // The result is dropped, because Or extends sub itself. The expected 10 and 50 rely on
            // this, since Hadi Alizadeh matches only on family.
            sub.Or(row => row.Family, OperatorEnum.Contains, text);
            return new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
            {
                Criteria = main.And(sub),
                PaginationData = new PaginationData { ItemsPerPage = 1, PageNumber = 2 },
                SortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderByDescending(e => e.Emp_No)
            };
        }

        /// <summary>
        /// Only Criteria is applied. Keys are sorted ascending so the assertions do not depend on
        /// the order of the rows.
        /// </summary>
        private static int[] Matching<T>(ServicePredicateBuilder<T> search, IEnumerable<T> rows, Func<T, int> key)
        {
            return rows.AsQueryable().Where(search.Criteria.ToExpression()).Select(key).OrderBy(k => k).ToArray();
        }

        [Fact]
        public void SearchFiltersAndCarriesItsSortAndPage()
        {
            var search = SearchFor("Ali");
            // "Ali" matches Ali Karimi (10) by name and Hadi Alizadeh (50) by family. Sara Alavi
            // (20) is cut and Mina (40) is inactive.
            Assert.Equal(new[] { 10, 50 }, Matching(search, Employees, e => e.Emp_No));
            // A sort item keeps the property as its name in text, not as a lambda, so it can be
            // serialized.
            Assert.Equal(new[] { "Emp_No" }, search.SortCondition.Items.Select(i => i.PropertySelector));
            Assert.Equal(Dalnoro.Common.Predicate.SortDirection.Descending, search.SortCondition.Items[0].SortDirection);

            // Create replaces the whole criteria, so the active and not-cut conditions are gone
            // and inactive 40 matches.
            search.Criteria = Criteria<DtoEmployeeSummaryInformation>.Create(e => e.Emp_No, OperatorEnum.In, new List<short> { 20, 40 });
            // ThenByDescending appends a second item after the first, keeping their order.
            search.SortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy(e => e.Sys_Active).ThenByDescending(e => e.Name);
            Assert.Equal(new[] { 20, 40 }, Matching(search, Employees, e => e.Emp_No));
            Assert.Equal(new[] { Dalnoro.Common.Predicate.SortDirection.Ascending, Dalnoro.Common.Predicate.SortDirection.Descending }, search.SortCondition.Items.Select(i => i.SortDirection).ToArray());
        }

        [Fact]
        public void SearchTravelsAsADataContractAndCastsByPropertyName()
        {
            // The builder is round-tripped through DataContractSerializer, the way it crosses the
            // service boundary.
            var serializer = new DataContractSerializer(typeof(ServicePredicateBuilder<DtoEmployeeSummaryInformation>));
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> received;
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, SearchFor("Ali"));
                stream.Position = 0;
                received = (ServicePredicateBuilder<DtoEmployeeSummaryInformation>)serializer.ReadObject(stream);
            }
            Assert.Equal(new[] { 10, 50 }, Matching(received, Employees, e => e.Emp_No));
            Assert.Equal(2, received.PaginationData.PageNumber);

            var workflowEmployees = Employees.Select(e => new DtoWorkflowEmployeeSummaryInformation
                { Emp_No = e.Emp_No, Name = e.Name, Family = e.Family, Sys_Active = e.Sys_Active, IsCut = e.IsCut });
            // Cast rebinds the criteria by property name, so it works on any type that has the
            // same property names.
            Assert.Equal(new[] { 10, 50 }, Matching(received.Cast<DtoWorkflowEmployeeSummaryInformation>(), workflowEmployees, e => e.Emp_No));

            // A lambda added on the server names its own type and cannot be recast.
            var local = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>();
            // A raw lambda is kept bound to its own type. Without a filter on activity it matches
            // 20, 30, 40 and 50.
            local.AddCriteria(Criteria<DtoEmployeeSummaryInformation>.True().And(e => e.Emp_No > 15));
            Assert.Equal(4, Matching(local, Employees, e => e.Emp_No).Length);
            // Running the cast copy of the raw lambda raises NotSupportedException.
            Assert.Throws<NotSupportedException>(() => Matching(local.Cast<DtoWorkflowEmployeeSummaryInformation>(), workflowEmployees, e => e.Emp_No));
        }

        [Fact]
        public void MobilePagingWritesTheOrderByClause()
        {
            var paging = new PagingInfo<RequestSortEnum>(new List<SortInfo<RequestSortEnum>>
            {
                new SortInfo<RequestSortEnum> { SortItemEnum = RequestSortEnum.NameFamily, SortType = Dalnoro.SharedConcepts.GeneralDefinitions.SortTypeEnum.Desc },
                new SortInfo<RequestSortEnum> { SortItemEnum = RequestSortEnum.RequestId },
            });
            // The output starts with a space. Each column is prefixed with the alias and a dot,
            // and an item with no SortType set is written as Asc.
            Assert.Equal(" ORDER BY r.NameFamily Desc, r.RequestId Asc", paging.GetNormalSortString("r"));
            var map = new Dictionary<RequestSortEnum, string> { { RequestSortEnum.NameFamily, "FullName" } };
            // Every sort item needs an entry in the map; RequestId has none here, so the lookup
            // throws.
            Assert.Throws<KeyNotFoundException>(() => paging.GetNormalSortString(map));
            // With no sort items, no ORDER BY clause is written at all.
            Assert.Equal(string.Empty, new PagingInfo<RequestSortEnum>().GetNormalSortString());
        }
    }
}
