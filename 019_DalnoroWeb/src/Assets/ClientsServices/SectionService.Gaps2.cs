using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class SectionService
    {
        /// <summary>
        /// Builds the section tree from the flat list (ordered by TFather): each section takes its
        /// employee count and its child sections; a section whose parent is itself, unset or not in
        /// the list is a root. Each section is placed once (_resourceDistinctSections), so a loop in
        /// the parent links cannot recurse forever.
        /// </summary>
        private List<SectionModel> CreateSectionHierarchyForRadeh(List<SectionModel> sections, List<DtoSectionEmployeeCount> employeeCounts)
        {
            var counts = (employeeCounts ?? new List<DtoSectionEmployeeCount>())
                .GroupBy(q => q.Sec_No).ToDictionary(g => g.Key, g => g.Sum(q => q.EmployeeCount));
            var sectionNumbers = new HashSet<int>(sections.Select(q => q.Sec_No));

            var roots = sections
                .Where(q => q.TFather == null || q.TFather == q.Sec_No || !sectionNumbers.Contains(q.TFather.Value))
                .ToList();
            foreach (var root in roots)
                FillSectionChildren(root, sections, counts);

            return roots.Where(q => q.Childrens != null).ToList();
        }

        private void FillSectionChildren(SectionModel section, List<SectionModel> sections, Dictionary<int, int> counts)
        {
            if (_resourceDistinctSections.Contains(section.Sec_No))
                return;
            _resourceDistinctSections.Add(section.Sec_No);

            section.EmployeesCount = counts.TryGetValue(section.Sec_No, out var count) ? count : 0;
            section.Childrens = new List<SectionModel>();
            foreach (var child in sections.Where(q => q.TFather == section.Sec_No && q.Sec_No != section.Sec_No))
            {
                FillSectionChildren(child, sections, counts);
                if (child.Childrens != null)
                {
                    child.ParentSectionTitle = section.Title;
                    section.Childrens.Add(child);
                }
            }
        }
    }
}
