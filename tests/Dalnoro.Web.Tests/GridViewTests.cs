using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class GridViewTests
    {
        public class Row
        {
            public string Name { get; set; }
            public int Age { get; set; }
        }

        private static readonly List<Row> Rows = new List<Row>
        {
            new Row { Name = "ali", Age = 30 }, new Row { Name = "reza", Age = 40 },
            new Row { Name = "ali", Age = 50 }, new Row { Name = "sara", Age = 20 }
        };

        [Fact]
        public void GridFilterOrsItemsOfAGroupAndAndsGroupsThenSortsAndPages()
        {
            // Name is ali or reza (Equal = 0), and Age >= 35 (GreaterThanOrEqual = 3); Age descending.
            var criteria = MdsGridViewHelper.CreateGridViewCriteria<Row>("µName=ali¤0¶Name=reza¤0µAge=35¤3", "Age¶1", 1, 1);
            // Only reza/40 and ali/50 pass: ali/30 fails the age group and sara fails the name
            // group. The ages are sorted here so that only the filter is checked, not the sort.
            Assert.Equal(new[] { 40, 50 }, Rows.AsQueryable().Where(criteria.Criteria.ToExpression()).Select(r => r.Age).OrderBy(a => a));
            Assert.Equal("Age", criteria.SortCondition.Items.Single().PropertySelector);
            Assert.Equal(Dalnoro.Common.Predicate.SortDirection.Descending, criteria.SortCondition.Items.Single().SortDirection);
            Assert.Equal(1, criteria.PaginationData.PageNumber);
            Assert.Equal(1, criteria.PaginationData.ItemsPerPage);
        }

        [Fact]
        public void ColumnsTheRowDoesNotHaveOrTheCallerFiltersItselfAreLeftOut()
        {
            // The unknown column is dropped, and Name is skipped because the caller lists it as
            // filtered elsewhere. No condition remains, so all four rows pass.
            var criteria = MdsGridViewHelper.CreateGridViewCriteria<Row>("µNoSuchColumn=1¤0µName=sara¤0", "", 0, 0, new List<string> { "Name" });
            Assert.Equal(4, Rows.AsQueryable().Where(criteria.Criteria.ToExpression()).Count());
        }

        [Fact]
        public void PagingRoundsUpAndMarksGaps()
        {
            // 25 rows at 10 per page need 3 pages, while 20 rows fill exactly 2.
            Assert.Equal(3, MdsGridViewHelper.GetCountOfPage(25, 10));
            Assert.Equal(2, MdsGridViewHelper.GetCountOfPage(20, 10));
            // The list starts at page 1, includes page 50 and marks skipped page numbers with -1.
            var paging = MdsGridViewHelper.GetPaging(500, 20, 50).Select(p => p.PageNumber).ToList();
            Assert.Equal(1, paging.First());
            Assert.Contains(-1, paging);
            Assert.Contains(50, paging);
            // No rows means no page entries at all.
            Assert.Empty(MdsGridViewHelper.GetPaging(0, 1, 5));
        }
    }
}
