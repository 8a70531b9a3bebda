/*
 * Sends customer feedback through the injected resource information client and turns the outcome
 * into a boolean, so callers never see exceptions from that call.
 */
using System;
using Dalnoro.SharedConcepts.Dto.DtoCustomer;

namespace Dalnoro.Web.Assets.ClientsServices
{
  public class FeedBackService : BaseService
  {
    private readonly ServiceProxy.ResourceInformationService.ResourceInformationServiceClient resourceInformationServiceClient;

    public FeedBackService(ServiceProxy.ResourceInformationService.ResourceInformationServiceClient resourceInformationServiceClient)
    {
      this.resourceInformationServiceClient = resourceInformationServiceClient;
    }

    /// <summary>
    /// Returns true once the client call returns normally.
    /// </summary>
    public bool SaveFeedBack(DtoSaveCustomerFeedback feedback)
    {
      try
      {
        resourceInformationServiceClient.SaveFeedback(feedback);

        return true;
      }
      catch (Exception e)
      {
        // Any exception gives false, and its details go no further.
        return false;
      }

    }
  }
}
