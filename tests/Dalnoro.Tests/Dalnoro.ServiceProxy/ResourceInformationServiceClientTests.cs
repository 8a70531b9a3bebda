using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Xunit;

namespace Dalnoro.Tests.ServiceProxy
{
    public class ResourceInformationServiceClientTests
    {
        // The one operation used here as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IParamFileService
        {
            [OperationContract]
            DtoParamFile ParamFileForYearAndMonthWithNearestReplace(List<int> branchCodes, int persianYear, int persianMonth);

            [OperationContract]
            int EmployeeGetNextId();
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class ParamFileService : IParamFileService
        {
            public List<int> AskedBranches;

            public DtoParamFile ParamFileForYearAndMonthWithNearestReplace(List<int> branchCodes, int persianYear, int persianMonth)
            {
                AskedBranches = branchCodes;
                return new DtoParamFile { Start_Day = 21, Morning_S = persianYear, Night_S = persianMonth };
            }

            public int EmployeeGetNextId() => 1042;
        }

        // The client's contract is put together from all its pieces (ResourceInformationServiceClient.MorMamAndDataFile and the
        // ForClient interfaces among them); a piece that repeats an operation stops the channel from opening.
        [Fact]
        public void ParamFileOfAMonthComesThroughTheAssembledClientContract()
        {
            var address = new EndpointAddress("http://127.0.0.1:28552/Dalnoro/ResourceInformationService/");
            var service = new ParamFileService();
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IParamFileService), new BasicHttpBinding(), address.Uri);
            host.Open();
            try
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    var paramFile = client.ParamFileForYearAndMonthWithNearestReplace(new List<int> { 0, 3 }, 1403, 7);

                    Assert.Equal(new List<int> { 0, 3 }, service.AskedBranches);
                    Assert.Equal(21, paramFile.Start_Day);
                    Assert.Equal(1403, paramFile.Morning_S);
                    Assert.Equal(7, paramFile.Night_S);
                    // An operation without arguments called in its task form, as the site's next-number button does.
                    Assert.Equal(1042, client.EmployeeGetNextIdAsync().Result);
                }
            }
            finally
            {
                host.Close();
            }
        }
    }
}
