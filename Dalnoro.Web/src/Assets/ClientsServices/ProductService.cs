/*
 * Requests product summary information from the hardware service through a client passed in by the
 * constructor, filtered by a predicate whose criteria is Criteria.True(), and hands any exception
 * to the inherited TranslateFault before returning the holder's list as a fallback.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.HardwareServiceReference;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;

namespace Dalnoro.Web.Assets.ClientsServices
{
    /// <summary>
    /// سرویس ارتباطی با سرویس محصول
    /// </summary>
    public class ProductService : BaseService
    {
        private readonly HardwareServiceClient hardwareServiceClient;
        public ProductService(HardwareServiceClient hardwareServiceClient)
        {
            this.hardwareServiceClient = hardwareServiceClient;
        }

        /// <summary>
        /// دسترسی به اطلاعات خلاصه محصولات
        /// </summary>
        /// <returns></returns>
        public List<DtoProductSummaryInformation> GetAllProductsSummaryInformations()
        {
            try
            {
                var predicate = new ServicePredicateBuilder<DtoProduct>();
                // Without this assignment, the builder would be sent with whatever default
                // criteria it has.
                predicate.Criteria = Criteria<DtoProduct>.True();
                return hardwareServiceClient.ProductGetListForSummaryInformation(predicate);
            }
            catch (Exception er)
            {
                TranslateFault(er);
                // This return is needed so the method still yields a value if TranslateFault
                // returns instead of rethrowing.
                return Support.ProductSummaryInformationsHolder.ProductSummaryInformations;
            }
        }
    }
}
