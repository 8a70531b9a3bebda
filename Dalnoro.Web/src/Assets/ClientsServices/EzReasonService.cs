/*
 * Fetches EzReason records and their count from the resource information service client. Callers
 * can ask for all records, for records matching their own predicate, or for records with given
 * reason codes. Every method forwards a ServicePredicateBuilder to the client and catches any
 * exception. The exception goes to the base class's TranslateFault, and if that returns, the
 * method gives back an empty list or zero.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class EzReasonService:BaseService
    {
        private readonly ResourceInformationServiceClient _service;

        public EzReasonService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _service = resourceInformationServiceClient;
        }

        public List<DtoEzReason> EzReasonGetAllList()
        {
            try
            {
                // A True criterion with no further conditions matches every record, so this
                // requests the unfiltered list.
                var servicePredicate = new ServicePredicateBuilder<DtoEzReason>() { Criteria = Criteria<DtoEzReason>.True() };
                return _service.EzReasonGetList(servicePredicate);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // Reached only if TranslateFault returns normally, so a failed call looks the same
                // to callers as a query with no matches.
                return new List<DtoEzReason>();
            }
        }

        public List<DtoEzReason> EzReasonGetList(ServicePredicateBuilder<DtoEzReason> servicePredicateBuilder)
        {
            try
            {
                return _service.EzReasonGetList(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new List<DtoEzReason>();
            }
        }

        public int EzReasonGetCount(ServicePredicateBuilder<DtoEzReason> servicePredicateBuilder)
        {
            try
            {
                return _service.EzReasonGetCount(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // A failed count also reads as zero matches.
                return 0;
            }
        }

        public List<DtoEzReason> GetByReasonCodes(List<int> reasonCodes)
        {
            try
            {
                // The In condition keeps only reasons whose ReasonCode is in reasonCodes; for
                // example, [3, 7] returns the records with code 3 or 7.
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoEzReason>
                {
                    Criteria = Criteria<DtoEzReason>.True().And(p => p.ReasonCode, OperatorEnum.In, reasonCodes)
                };
                return _service.EzReasonGetList(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new List<DtoEzReason>();
            }
        }
    }
}
