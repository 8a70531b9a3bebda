/*
 * Wraps the resource-information service client so web code can read and update branch cards,
 * mostly limited to the signed-in user's branch through SecurityContext.CurrentUser. Read methods
 * either build a ServicePredicateBuilder with criteria, sort and navigation includes, or call the
 * certification-card endpoint with a branch list, a permit type and a third flag. Several of them
 * project the DTOs into CardNameValueModel rows for lists. Each call except GetValidCard sits in a
 * try/catch that passes the exception to TranslateFault from BaseService. GetValidCard goes
 * through the workflow WCF service instead, keyed by the user's employee number.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class CardService : BaseService
    {
        private readonly WorkflowRestClientService _workflowRestClientService;
        /// <summary>
        /// Workflow WCF service, read only by GetValidCard.
        /// </summary>
        private readonly WorkflowWCFService RequestDataService;
        /// <summary>
        /// Resource-information client through which every branch-card read and write in this class
        /// goes.
        /// </summary>
        private readonly ResourceInformationServiceClient _caseDataProviderClient;
        /// <summary>
        /// Stores the three injected dependencies as given, without null checks.
        /// </summary>
        public CardService(ResourceInformationServiceClient resourceInformationServiceClient, WorkflowRestClientService workflowRestClientService, WorkflowWCFService workflowWCFService)
        {
            _caseDataProviderClient = resourceInformationServiceClient;
            _workflowRestClientService = workflowRestClientService;
            RequestDataService = workflowWCFService;
        }
        /// <summary>
        /// Returns the branch cards that match the given builder. A null builder becomes a
        /// match-all query (Criteria True) that asks for the Card navigation to be loaded, so
        /// callers get every row.
        /// </summary>
        public List<DtoBranchCard> BranchCardGetList(ServicePredicateBuilder<DtoBranchCard> servicePredicateBuilder)
        {
            try
            {
                if (servicePredicateBuilder == null)
                {
                    servicePredicateBuilder = new ServicePredicateBuilder<DtoBranchCard>
                    {
                        Criteria = Criteria<DtoBranchCard>.True(),
                        IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoBranchCard, object>>>
                        {
                            q=>q.Card
                        }
                    };

                }
                return _caseDataProviderClient.BranchCardGetList(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // Reached only when TranslateFault returns instead of throwing, so callers must
                // handle a null list. The same pattern ends every read method below.
                return null;
            }
        }

        /// <summary>
        /// Async form of BranchCardGetList, with the same match-all default when the builder is
        /// null.
        /// </summary>
        public async Task<List<DtoBranchCard>> BranchCardGetListAsync(ServicePredicateBuilder<DtoBranchCard> servicePredicateBuilder)
        {
            try
            {
                if (servicePredicateBuilder == null)
                {
                    servicePredicateBuilder = new ServicePredicateBuilder<DtoBranchCard>
                    {
                        Criteria = Criteria<DtoBranchCard>.True(),
                        IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoBranchCard, object>>>
                        {
                            q=>q.Card
                        }
                    };

                }
                return await _caseDataProviderClient.BranchCardGetListAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Sends a one-element branch list holding the user's BranchCode, the Hourly permit type
        /// and true as the third argument. The Daily variant below differs only in the permit type.
        /// </summary>
        public async Task<List<DtoBranchCard>> GetActiveHourlyCertificationCardsAsync()
        {
            try
            {
                return await _caseDataProviderClient.BranchCardGetCertificationCardsAsync(new List<int>{SecurityContext.CurrentUser.BranchCode},PermitTypeEnumeration.Hourly,true);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public async Task<List<DtoBranchCard>> GetActiveDailyCertificationCardsAsync()
        {
            try
            {
                return await _caseDataProviderClient.BranchCardGetCertificationCardsAsync(new List<int>{SecurityContext.CurrentUser.BranchCode},PermitTypeEnumeration.Daily,true);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }


        /// <summary>
        /// Synchronous call whose result keeps only card number, title and subtitle. Other
        /// CardNameValueModel fields stay at their defaults; for example, Card_No "C1" with Title
        /// "T" gives CardNo "C1", Title "T" and IsActive unset.
        /// </summary>
        public List<CardNameValueModel> GetActiveDailyCards()
        {
            try
            {
                var list=_caseDataProviderClient.BranchCardGetCertificationCards (new List<int>{SecurityContext.CurrentUser.BranchCode}, PermitTypeEnumeration.Daily, true);
                return list.Select(c => new CardNameValueModel { CardNo = c.Card_No, Title = c.Title, SubTitle = c.Sub_Title }).ToList();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }
        /// <summary>
        /// Same request as GetActiveDailyCards except that it passes null instead of true as the
        /// third argument.
        /// </summary>
        public List<CardNameValueModel> GetAllDailyCards()
        {
            try
            {
                var list = _caseDataProviderClient.BranchCardGetCertificationCards(new List<int> { SecurityContext.CurrentUser.BranchCode }, PermitTypeEnumeration.Daily, null);
                return list.Select(c => new CardNameValueModel { CardNo = c.Card_No, Title = c.Title, SubTitle = c.Sub_Title }).ToList();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }



        /// <summary>
        /// Passes null for the permit type and true for the third argument, unlike the Hourly and
        /// Daily methods, which fix the permit type.
        /// </summary>
        public async Task<List<CardNameValueModel>> GetAllActiveCertificationsCardsNameValueAsync()
        {
            try
            {
                var list = await _caseDataProviderClient.BranchCardGetCertificationCardsAsync(new List<int> { SecurityContext.CurrentUser.BranchCode }, null, true);
                return list.Select(c => new CardNameValueModel { CardNo = c.Card_No, Title = c.Title, SubTitle = c.Sub_Title }).ToList();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Synchronous form of GetAllActiveCertificationsCardsNameValueAsync with identical
        /// arguments and projection.
        /// </summary>
        public List<CardNameValueModel> GetAllActiveCardsNameValue()
        {
            try
            {
                var list = _caseDataProviderClient.BranchCardGetCertificationCards(new List<int> { SecurityContext.CurrentUser.BranchCode}, null, true);
                return list.Select(c => new CardNameValueModel { CardNo = c.Card_No, Title = c.Title, SubTitle = c.Sub_Title }).ToList();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Builds its own predicate instead of using the certification endpoint. BranchCode is
        /// filtered to the current user's branch, and Card is included because the projection reads
        /// IsDay, IsCertification and the workflow ids from it.
        /// </summary>
        public async Task<List<CardNameValueModel>> GetAllCardsNameValueAsync()
        {
            try
            {
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoBranchCard>
                {
                    Criteria = Criteria<DtoBranchCard>.True().And(q=>q.BranchCode, OperatorEnum.Equal,SecurityContext.CurrentUser.BranchCode),
                    IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoBranchCard, object>>>
                    {
                        q=>q.Card
                    }
                };

                var list = await _caseDataProviderClient.BranchCardGetListAsync(servicePredicateBuilder);
                // Unlike the other projections, this one also fills IsActive from Sys_Active and
                // Type from Card.IsDay.
                return list.Select(c => new CardNameValueModel
                {
                    CardNo = c.Card_No,
                    Title = c.Title,
                    SubTitle = c.Sub_Title,
                    IsActive = c.Sys_Active,
                    Type = c.Card.IsDay,
                    IsCertification = c.Card.IsCertification,
                    WorkFlowActionId = (ActionEnum)(c.Card.WF_ActionID ?? 0),
                    WorkFlowCardType = (CardTypeEnumeration)(c.Card.WF_CardType ?? 0)
                }).ToList();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Passes null for both the permit type and the third argument and returns name/value rows.
        /// GetAllCertificationsCardsAsync makes the same request but returns the raw DTOs.
        /// </summary>
        public async Task<List<CardNameValueModel>> GetAllCertificationsCardsNameValueAsync()
        {
            try
            {
                var list = await _caseDataProviderClient.BranchCardGetCertificationCardsAsync(new List<int>{SecurityContext.CurrentUser.BranchCode}, null, null);
                return list.Select(c => new CardNameValueModel { CardNo = c.Card_No, Title = c.Title, SubTitle = c.Sub_Title }).ToList();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }



        /// <summary>
        /// Same request as GetAllCertificationsCardsNameValueAsync, returned as DtoBranchCard
        /// objects without projection.
        /// </summary>
        public async Task<List<DtoBranchCard>> GetAllCertificationsCardsAsync()
        {
            try
            {
                return await _caseDataProviderClient.BranchCardGetCertificationCardsAsync(new List<int>{SecurityContext.CurrentUser.BranchCode}, null, null);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }



        /// <summary>
        /// Filters only on Sys_Active equal to true, with no BranchCode condition, so results are
        /// not limited to the user's branch. Rows are sorted by ReportOrder, and Card plus
        /// Card.CardTypeInfo are loaded.
        /// </summary>
        public List<DtoBranchCard> GetAllActiveCards()
        {
            try
            {


                var servicePredicateBuilder = new ServicePredicateBuilder<DtoBranchCard>
                {
                    Criteria = Criteria<DtoBranchCard>.True().And(q => q.Sys_Active, OperatorEnum.Equal, true),
                    SortCondition = SortCondition<DtoBranchCard>.OrderBy(q => q.ReportOrder),
                    IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoBranchCard, object>>>
                    {
                        q=>q.Card,
                        q=>q.Card.CardTypeInfo
                    }
                };

                return _caseDataProviderClient.BranchCardGetList(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }


        /// <summary>
        /// Sends all active-flag changes in one service call. If TranslateFault returns, the task
        /// completes normally, and the caller cannot tell that the update failed.
        /// </summary>
        public async Task CardEditSysActiveAsync(List<DtoBranchCardSysActive> dtoBranchCardSysActives)
        {
            try
            {
                await _caseDataProviderClient.BranchCardEditSysActiveAsync(dtoBranchCardSysActives);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// Batch edit of branch cards. Failures follow the same TranslateFault path as
        /// CardEditSysActiveAsync, so the task may complete without signalling a failure.
        /// </summary>
        public async Task CardEditForListAsync(List<DtoBranchCard> dtoBranchCards)
        {
            try
            {
                await _caseDataProviderClient.BranchCardEditForListAsync(dtoBranchCards);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// Calls the WCF service synchronously with the current user's Emp_No and the isDay flag,
        /// then wraps the result in the returned task. There is no try/catch, so any exception
        /// reaches the caller as a faulted task rather than going through TranslateFault.
        /// </summary>
        public async Task<List<DtoMobileCard>> GetValidCard(bool isDay)
        {
            return RequestDataService.GetValidCards(SecurityContext.CurrentUser.Emp_No, isDay);
        }
    }
}
