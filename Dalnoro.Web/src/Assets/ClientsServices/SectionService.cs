/*
 * Wraps a resource-information service client for organisational sections. It builds section and
 * employee filter predicates, calls the client, and returns DTOs, name/value pairs or a tree of
 * SectionModel objects. The two hierarchy methods use one section criteria for both the employee
 * counts and the section list, and map the list to SectionModel with AutoMapper.
 * CreateSectionHierarchyForRadeh then links the sections into a tree; it relies on
 * _resourceDistinctSections being reset to an empty list just before it runs. Read methods catch
 * every exception, hand it to TranslateFault and return a fallback value, while save, shift and
 * merge calls let exceptions reach the caller.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class SectionService : BaseService
    {
        #region Private Members

        private readonly IMapper _mapper;
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;
        private readonly UserActivityService _userActivityService;
        /// <summary>
        /// Set by each hierarchy call to the mapped sections, ordered by TFather; each call
        /// replaces it rather than adding to it.
        /// </summary>
        private List<SectionModel> _sectionList;
        /// <summary>
        /// Holds the Sec_No values already placed in the tree by CreateSectionHierarchyForRadeh,
        /// which skips any number already listed; both hierarchy methods replace it with an empty
        /// list right before building.
        /// </summary>
        private List<int> _resourceDistinctSections;

        #endregion

        #region Contructors

        public SectionService(IMapper mapper,
        ResourceInformationServiceClient resourceInformationServiceClient, UserActivityService userActivityService)
        {
            _mapper = mapper;
            _resourceInformationServiceClient = resourceInformationServiceClient;
            _userActivityService = userActivityService;
        }

        #endregion

        #region Public Methods

        public async Task<List<KeyValuePair<int, string>>> GetAllSectionsNameValueAsync()
        {
            try
            {
                // Criteria True with no further condition asks the service for every section.
                var conditions = new ServicePredicateBuilder<DtoSection>
                {
                    Criteria = Criteria<DtoSection>.True()
                };

                var sectionSummaryInformation = await _resourceInformationServiceClient.SectionSummaryInformationGetListAsync(conditions);

                // Pairs Sec_No with the trimmed title and sorts by that text, so " Finance"
                // becomes "Finance" and sorts before "Sales"; a null Title throws here and the
                // catch returns an empty list.
                var sections = sectionSummaryInformation.Select(q => new KeyValuePair<int, string>(q.Sec_No, q.Title.Trim())).OrderBy(q => q.Value).ToList();
                return sections;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new List<KeyValuePair<int, string>> { };
            }
        }

        /// <summary>
        /// همه‌ی واحدها را سلسله مراتبی به همراه تعداد کارکنان
        /// </summary>
        /// <param name="containsHourlyContract">که آیا شامل قراردادی ساعتی می‌گردد یا خیر</param>
        /// <param name="onlyHourlyContract">که آیا فقط شامل پرسنل قراردادی ساعتی می‌گردد یا خیر</param>
        /// <param name="allEmployees">همه‌ی کارکنان واحد در نظر گرفته بشوند یا فقط جاری</param>
        public List<SectionModel> GetAllHierarchicalSections(bool containsHourlyContract, bool onlyHourlyContract, bool allEmployees)
        {
            try
            {
                // The same section criteria feed both the employee count and the section list
                // below, so counts and sections cover the same set; Radeh is loaded with each
                // section, and results are ordered by Sec_No, then Title.
                ServicePredicateBuilder<DtoSection> sectionCriteriaBuilder = new ServicePredicateBuilder<DtoSection>
                {
                    Criteria = Criteria<DtoSection>.True(),
                    SortCondition = SortCondition<DtoSection>.OrderBy(q => q.Sec_No).ThenBy(q=> q.Title),
                    IncludedNavigationProperties = new List<string> { "Radeh"}
                };

                var employeeCriteriaBuilder = new ServicePredicateBuilder<DtoEmployee>
                {
                    Criteria = Criteria<DtoEmployee>.True(),
                    SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Emp_No)
                };

                // The two flags give three cases: both false excludes type 7; onlyHourlyContract
                // true keeps only type 7 whatever containsHourlyContract is;
                // containsHourlyContract true with onlyHourlyContract false applies no type
                // filter.
                if (containsHourlyContract == false && onlyHourlyContract == false)
                {
                    employeeCriteriaBuilder.Criteria = employeeCriteriaBuilder.Criteria.And(q => q.Emp_Type, OperatorEnum.NotEqual, 7);//7 <= Contractor Employee Personnel type
                }
                if (onlyHourlyContract)
                {
                    employeeCriteriaBuilder.Criteria = employeeCriteriaBuilder.Criteria.And(q => q.Emp_Type, OperatorEnum.Equal, 7);//7 <= Contractor Employee Personnel type
                }

                // With allEmployees false an employee is counted only when Sys_Active and IsCut
                // are both true; with true, neither flag is checked.
                if (allEmployees == false)//فقط یکسری از کارکنان که جاری هستند ملاک باشند
                {
                    employeeCriteriaBuilder.Criteria = employeeCriteriaBuilder.Criteria
                                                            .And(q => q.Sys_Active, OperatorEnum.Equal, true)
                                                            .And(q => q.IsCut, OperatorEnum.Equal, true);
                }

                // Both calls here block until the service answers; the first returns per-section
                // employee counts, the second the extended section records.
                var sectionSummaryInformationTask =  _resourceInformationServiceClient.SectionGetEmployeeCount(sectionCriteriaBuilder, employeeCriteriaBuilder);
                var sectionSummaryTask = SectionGetList(sectionCriteriaBuilder);

                // Ordering by TFather puts sections with no parent value first, since LINQ sorts a
                // null nullable int before any number.
                _sectionList = _mapper.Map<List<SectionModel>>(sectionSummaryTask).OrderBy(q=> q.TFather).ToList();

                _resourceDistinctSections = new List<int>();

                // Only root sections come back; every other section is reached through its
                // parent's Childrens.
                var result = CreateSectionHierarchyForRadeh(_sectionList, sectionSummaryInformationTask);

                return result;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new List<SectionModel> { };
            }
        }

        /// <summary>
        /// Unlike the synchronous version, this always counts only employees with IsCut true, never
        /// checks Sys_Active, and asks for no sort order.
        /// </summary>
        public async Task<List<SectionModel>> GetAllHierarchicalSectionsAsync(bool containsHourlyContract, bool onlyHourlyContract, int SectionNo = 0)
        {
            try
            {
                var sectionCriteriaBuilder = new ServicePredicateBuilder<DtoSection>
                {
                    Criteria = Criteria<DtoSection>.True(),
                    IncludedNavigationProperties = new List<string> { "Radeh" }
                };

                var employeeCriteriaBuilder = new ServicePredicateBuilder<DtoEmployee>
                {
                    Criteria = Criteria<DtoEmployee>.True().And(row => row.IsCut, OperatorEnum.Equal, true)
                };

                // A SectionNo above zero narrows both the section list and the counted employees
                // to that one section; 0 or a negative value means all sections. A single
                // section's parent is then absent from the list, so it comes back as one root.
                if (SectionNo > 0)
                {
                    sectionCriteriaBuilder.Criteria = sectionCriteriaBuilder.Criteria.And(x => x.Sec_No, OperatorEnum.Equal, SectionNo);
                    employeeCriteriaBuilder.Criteria = employeeCriteriaBuilder.Criteria.And(x => x.Sec_No, OperatorEnum.Equal, SectionNo);
                }

                if (containsHourlyContract == false && onlyHourlyContract == false)
                {
                    employeeCriteriaBuilder.Criteria = employeeCriteriaBuilder.Criteria.And(q => q.Emp_Type, OperatorEnum.NotEqual, 7);//7 <= Contractor Employee Personnel type
                }
                if (onlyHourlyContract)
                {
                    employeeCriteriaBuilder.Criteria = employeeCriteriaBuilder.Criteria.And(q => q.Emp_Type, OperatorEnum.Equal, 7);//7 <= Contractor Employee Personnel type
                }

                var employeeCount = await _resourceInformationServiceClient.SectionGetEmployeeCountAsync(sectionCriteriaBuilder, employeeCriteriaBuilder);
                var sections = SectionGetList(sectionCriteriaBuilder);

                _sectionList = _mapper.Map<List<SectionModel>>(sections).OrderBy(q => q.TFather).ToList();

                _resourceDistinctSections = new List<int>();

                var result = CreateSectionHierarchyForRadeh(_sectionList, employeeCount);

                return result;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new List<SectionModel> { };
            }
        }

        /// <summary>
        /// The sections as a tree: a section hangs under its TFather when that section is in the
        /// list, otherwise it is a root. Each section gets its own employee count. A section is
        /// placed once (_resourceDistinctSections), so a loop in the TFather chain cannot repeat it.
        /// </summary>
        private List<SectionModel> CreateSectionHierarchyForRadeh(List<SectionModel> sections, List<DtoSectionEmployeeCount> employeeCounts)
        {
            // Counts are summed per Sec_No, so rows (20, 3) and (20, 2) give section 20 a count of
            // 5; a null list leaves every section at 0.
            var counts = (employeeCounts ?? new List<DtoSectionEmployeeCount>()).GroupBy(c => c.Sec_No).ToDictionary(g => g.Key, g => g.Sum(c => c.EmployeeCount));
            // When Sec_No repeats, only the first model with that number is kept and linked.
            var bySecNo = sections.GroupBy(s => s.Sec_No).ToDictionary(g => g.Key, g => g.First());
            // This first pass gives every section an empty Childrens list before any linking, so a
            // child can be attached to its parent whichever of the two is visited first.
            foreach (var section in bySecNo.Values)
            {
                section.EmployeesCount = counts.TryGetValue(section.Sec_No, out var count) ? count : 0;
                section.Childrens = new List<SectionModel>();
            }
            var roots = new List<SectionModel>();
            foreach (var section in bySecNo.Values)
            {
                if (_resourceDistinctSections.Contains(section.Sec_No)) continue;
                _resourceDistinctSections.Add(section.Sec_No);
                // Example: 10 with no TFather, 20 with TFather 10, 30 with TFather 99 that is not
                // in the list, and 40 with TFather 40. Section 20 goes under 10, while 10, 30 and
                // 40 are returned as roots; a section naming itself as parent becomes a root.
                if (section.TFather.HasValue && section.TFather.Value != section.Sec_No && bySecNo.TryGetValue(section.TFather.Value, out var parent))
                {
                    section.ParentSection = parent;
                    parent.Childrens.Add(section);
                }
                else
                    roots.Add(section);
            }
            return roots;
        }

        /// <summary>
        /// گرفتن تعداد افراد شاغل در هر واحد سازمانی
        /// </summary>
        public List<DtoSectionEmployeeCount> SectionGetEmployeeCount(List<int> sectionNumbers, bool containsHourlyContract, bool onlyHourlyContract)
        {
            // Counts only employees with IsCut true, under the same three-way Emp_Type rule as the
            // hierarchy methods, and only in the sections listed in sectionNumbers; there is no
            // Sys_Active condition.
            try
            {
                var sectionCriteriaBuilder = new ServicePredicateBuilder<DtoSection>();
                sectionCriteriaBuilder.Criteria = Criteria<DtoSection>.True();
                sectionCriteriaBuilder.Criteria = sectionCriteriaBuilder.Criteria.And(q => q.Sec_No, OperatorEnum.In, sectionNumbers);

                var employeeCriteriaBuilder = new ServicePredicateBuilder<DtoEmployee>();
                employeeCriteriaBuilder.Criteria = Criteria<DtoEmployee>.True();
                employeeCriteriaBuilder.Criteria = employeeCriteriaBuilder.Criteria.And(row => row.IsCut, OperatorEnum.Equal, true);

                if (containsHourlyContract == false && onlyHourlyContract == false)
                {
                    employeeCriteriaBuilder.Criteria = employeeCriteriaBuilder.Criteria.And(q => q.Emp_Type, OperatorEnum.NotEqual, 7);//7 <= Contractor Employee Personnel type
                }
                if (onlyHourlyContract)
                {
                    employeeCriteriaBuilder.Criteria = employeeCriteriaBuilder.Criteria.And(q => q.Emp_Type, OperatorEnum.Equal, 7);//7 <= Contractor Employee Personnel type
                }

                return _resourceInformationServiceClient.SectionGetEmployeeCount(sectionCriteriaBuilder, employeeCriteriaBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new List<DtoSectionEmployeeCount> { };
            }
        }

        /// <summary>
        /// On any failure this returns an empty list, so a hierarchy method that calls it goes on
        /// to build an empty tree rather than throwing.
        /// </summary>
        public List<DtoSectionExtendedInformation> SectionGetList(ServicePredicateBuilder<DtoSection> servicePredicateBuilder)
        {
            try
            {
                var sectionSummaryInformation = _resourceInformationServiceClient.SectionExtendedInformationGetList(servicePredicateBuilder);
                return sectionSummaryInformation;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new List<DtoSectionExtendedInformation> { };
            }
        }


        /// <summary>
        /// Returns plain DtoSection records, not the extended form that SectionGetList gives.
        /// </summary>
        public async Task<List<DtoSection>> SectionGetListAsync(ServicePredicateBuilder<DtoSection> servicePredicateBuilder)
        {
            try
            {
                var dtoSections = await _resourceInformationServiceClient.SectionGetListAsync(servicePredicateBuilder);
                return dtoSections;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new List<DtoSection> { };
            }
        }

        /// <summary>
        /// There is no catch here: a failing add or edit throws to the caller and no activity is
        /// recorded.
        /// </summary>
        public async Task SectionSaveAsync(DtoSection dto, bool edit)
        {
            if (edit)
                await _resourceInformationServiceClient.SectionEditAsync(dto);
            else
                await _resourceInformationServiceClient.SectionAddAsync(dto);

            // Recorded only after the save succeeds; ActionType follows the edit flag (Edit or
            // New) and EntityId is the saved dto.Sec_No.
            Dalnoro.SharedConcepts.Dto.DtoUserActivity userActivity = new DtoUserActivity
            {
                ActionType =  edit ? (int)ActionTypeEnumeration.Edit : (int)ActionTypeEnumeration.New,
                EntityType = (int)EntityTypeEnumeration.Section,
                EntityId = dto.Sec_No,
                MenuCode = 1390010
            };
            var result = await _userActivityService.SaveAsync(userActivity);
        }

        /// <summary>
        /// Passes both lists to the client unchanged; any exception reaches the caller.
        /// </summary>
        public async Task SectionSaveShifts(List<int> sectionNumber, List<short> shiftNumbers)
        {
            await _resourceInformationServiceClient.SectionSaveShiftsAsync(sectionNumber, shiftNumbers);
        }

        /// <summary>
        /// Source and destination numbers go to the client as given, with no catch, so a failed
        /// merge throws to the caller.
        /// </summary>
        public async Task SectionMergeAsync(int sourceSectionNumber, int destinationSectionNumber)
        {
            await _resourceInformationServiceClient.SectionMergeAsync(sourceSectionNumber, destinationSectionNumber);
        }

        /// <summary>
        /// On failure this returns 0 instead of an id.
        /// </summary>
        public async Task<int> SectionGetNextIdAsync()
        {
            try
            {
                var dtoSections = await _resourceInformationServiceClient.SectionGetNextIdAsync();
                return dtoSections;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        /// <summary>
        /// On failure this returns true, reporting the id as already existing.
        /// </summary>
        public async Task<bool> SectionCheckIdExistentAsync(int secNo)
        {
            try
            {
                var dtoSections = await _resourceInformationServiceClient.SectionCheckIdExistentAsync(secNo);
                return dtoSections;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return true;
            }
        }

        public async Task<DtoSectionExtendedInformation> GetSectionByIdAsync(int secNo)
        {
            try
            {
                var sectionCriteria = new ServicePredicateBuilder<DtoSection>();
                // Filters on a single Sec_No and loads ParentSection through a typed expression
                // rather than the name string used elsewhere.
                sectionCriteria.Criteria = Criteria<DtoSection>.True().And(q => q.Sec_No, OperatorEnum.Equal, secNo);
                sectionCriteria.IncludedNavigationPropertiesExpression = new List<Expression<Func<DtoSection, object>>> { q => q.ParentSection };

                var dtoSections = await _resourceInformationServiceClient.SectionExtendedInformationGetListAsync(sectionCriteria);
                // FirstOrDefault gives null when no section matches, the same value returned on
                // failure.
                return dtoSections.FirstOrDefault();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public async Task<DtoSectionSummaryInformation> SectionGetListForEmployeeSectionHistoryAsync(int empno, PersianDateTime persianDateTime)
        {
            try
            {
                // The Persian date is converted with ToDateTime before the call; a null
                // persianDateTime throws there and, like any client failure, yields null.
                var dtoSections = await _resourceInformationServiceClient.SectionGetListForEmployeeSectionHistoryAsync(empno, persianDateTime.ToDateTime());
                return dtoSections;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public async Task<List<DtoSectionSummaryInformation>> SectionSummaryInformationGetListAsync(List<int> sectionNumbers)
        {
            try
            {
                var sectionCriteria = new ServicePredicateBuilder<DtoSection>();
                sectionCriteria.Criteria = Criteria<DtoSection>.True();

                // An empty sectionNumbers list skips the In filter and so asks for every section;
                // a null list throws on Count and the catch returns an empty list.
                if (sectionNumbers.Count > 0)
                    sectionCriteria.Criteria = sectionCriteria.Criteria.And(q => q.Sec_No, OperatorEnum.In, sectionNumbers);

                var sectionSummaryInformation = await _resourceInformationServiceClient.SectionSummaryInformationGetListAsync(sectionCriteria);
                return sectionSummaryInformation;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new List<DtoSectionSummaryInformation> { };
            }
        }

        public List<DtoSectionSummaryInformation> SectionSummaryInformationGetList(ServicePredicateBuilder<DtoSection> conditions)
        {
            try
            {
                // The caller's conditions go to the client unchanged; an empty list comes back on
                // failure.
                var sectionSummaryInformation = _resourceInformationServiceClient.SectionSummaryInformationGetList(conditions);
                return sectionSummaryInformation;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new List<DtoSectionSummaryInformation> { };
            }
        }
        #endregion
    }
}
