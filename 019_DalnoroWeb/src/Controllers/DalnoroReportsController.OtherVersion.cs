using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: another version's. FilterEzReasons matches the selection against
    // DtoEzReason.Index and reads CachedParams.AllEzReasons, a member and a getter that this version's
    // DtoEzReason (Id, ReasonCode, Title) and CachedParams (set-only) do not have.
    public partial class DalnoroReportsController
    {
        private static List<Dalnoro.SharedConcepts.Dto.DtoEzReason> FilterEzReasons(string comaSepratedSelectedIndices)
        {
            // An empty selection means all cached leave reasons, not none.
            if (string.IsNullOrWhiteSpace(comaSepratedSelectedIndices))
                return CachedParams.AllEzReasons.ToList();
            else
            {
                List<Dalnoro.SharedConcepts.Dto.DtoEzReason> selectedReasons = new List<Dalnoro.SharedConcepts.Dto.DtoEzReason>();
                // The input is a JSON array of reason indices, matched against DtoEzReason.Index
                // rather than list positions.
                var Selecteds = JsonConvert.DeserializeObject<List<int>>(comaSepratedSelectedIndices);
                // An empty JSON array returns an empty list, unlike an empty string, which returns
                // every reason.
                if (Selecteds.Count > 0)
                    selectedReasons = CachedParams.AllEzReasons.Where(ezreason => Selecteds.Contains(ezreason.Index)).ToList();
                return selectedReasons;
            }
        }
    }
}
