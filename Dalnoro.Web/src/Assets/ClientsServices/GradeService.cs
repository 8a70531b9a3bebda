/*
 * Gives the web layer grade operations over a resource information service client: full and
 * filtered listings, summaries, lookup by grade number, counts, next id, existence checks,
 * add/edit and delete. Every method except GradeDeleteAsync catches any exception and passes it to
 * TranslateFault from BaseService. If that call returns, the method hands back a fallback value
 * instead of a result. Saving and deleting first clear CachedParams.AllGradesSelectListItems, so
 * the cached grade list does not outlive a change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class GradeService : BaseService
    {
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;

        public GradeService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            this._resourceInformationServiceClient = resourceInformationServiceClient;
        }

        public List<KeyValuePair<int, string>> GetAllGrades()
        {
            try
            {

                // A True() criteria with no further conditions matches every grade, so the whole
                // summary list is fetched.
                var categoryPredicateBuilder = new ServicePredicateBuilder<DtoGrade>
                    {
                        Criteria = Criteria<DtoGrade>.True()
                    };

                var gradeSummaryInformation = _resourceInformationServiceClient
                    .GradeSummaryInformationGetList(categoryPredicateBuilder);

                // Sorts by Sequence before mapping to (Grade_No, Title) pairs. For example, grades
                // with sequences 2 and 1 come out with the sequence-1 grade first.
                return gradeSummaryInformation.OrderBy(q => q.Sequence)
                    .Select(q => new KeyValuePair<int, string>(q.Grade_No, q.Title)).ToList();
            }
            catch (Exception e)
            {
                TranslateFault(e);
                // This line is reached only if TranslateFault returns without throwing, so callers
                // must expect null.
                return null;
            }
        }

        public async Task<List<DtoGrade>> GradeGetListAsync(ServicePredicateBuilder<DtoGrade> conditions)
        {
            try
            {
                return await _resourceInformationServiceClient.GradeGetListAsync(conditions);
            }
            catch (System.Exception e)
            {
                TranslateFault(e);
                return null;
            }
        }
        
        public async Task<List<DtoGradeSummaryInformation>> GradeSummaryInformationGetListAsync()
        {
            try
            {
                var categoryPredicateBuilder = new ServicePredicateBuilder<DtoGrade>
                    {
                        Criteria = Criteria<DtoGrade>.True()
                    };
                return await _resourceInformationServiceClient.GradeSummaryInformationGetListAsync(categoryPredicateBuilder);
            }
            catch (System.Exception e)
            {
                TranslateFault(e);
                return null;
            }
        }

        public async Task SaveGradeAsync(DtoGrade dtoGrade, bool edit)
        {
            try
            {
                // The cache is cleared before the service call, so it is dropped even when the add
                // or edit then fails.
                CachedParams.AllGradesSelectListItems = null;
                // The edit flag chooses the operation: false adds a new grade, true updates an
                // existing one.
                if (edit == false)
                    await _resourceInformationServiceClient.GradeAddAsync(dtoGrade);
                else
                    await _resourceInformationServiceClient.GradeEditAsync(dtoGrade);
            }
            catch (System.Exception e)
            {
                // No value is returned, so a failure is visible to the caller only through what
                // TranslateFault does.
                TranslateFault(e);
            }
        }

        public async Task<DtoGrade> GetGradeByNumberAsync(int id)
        {
            try
            {
                var categoryPredicateBuilder = new ServicePredicateBuilder<DtoGrade>();
                // Narrows the match-all criteria to grades whose Grade_No equals id.
                categoryPredicateBuilder.Criteria = Criteria<DtoGrade>.True().And(
                    restriction => restriction.Grade_No, OperatorEnum.Equal, id);
                var grade = await this.GradeGetListAsync(categoryPredicateBuilder);
                // Gives null when no grade has that number.
                return grade.FirstOrDefault();
            }
            catch (System.Exception e)
            {
                TranslateFault(e);
                // A failed lookup returns an empty DtoGrade, while a lookup that finds nothing
                // returns null.
                return new DtoGrade();
            }
        }

        /// <summary>
        /// There is no try/catch here, so service exceptions reach the caller untranslated.
        /// </summary>
        public async Task GradeDeleteAsync(int id)
        {
            CachedParams.AllGradesSelectListItems = null;
            await _resourceInformationServiceClient.GradeDeleteAsync(id);
        }

        public async Task<int> GradeGetCountAsync(ServicePredicateBuilder<DtoGrade> servicePredicateBuilder)
        {
            try
            {
                return await _resourceInformationServiceClient.GradeGetCountAsync(servicePredicateBuilder);
            }
            catch (System.Exception e)
            {
                TranslateFault(e);
                return 0;
            }
        }

        public async Task<int> GradeGetNextIdAsync()
        {
            try
            {

                return await _resourceInformationServiceClient.GradeGetNextIdAsync();
            }
            catch (System.Exception e)
            {
                TranslateFault(e);
                // On failure the next id falls back to 1.
                return 1;
            }
        }

        public async Task<bool> GradeCheckIdExistentAsync(int id)
        {
            try
            {
                return await _resourceInformationServiceClient.GradeCheckIdExistentAsync(id);
            }
            catch (System.Exception e)
            {
                TranslateFault(e);
                // A failure reads the same as "id does not exist".
                return false;
            }
        }
    }
}
