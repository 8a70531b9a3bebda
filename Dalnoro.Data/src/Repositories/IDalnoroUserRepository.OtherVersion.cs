using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Data.Repositories
{
    /// <summary>See DalnoroUserRepository.OtherVersion.cs: another version's user writes; stay out.</summary>
    public partial interface IDalnoroUserRepository
    {
        int InsertUser(List<NewDalnoroUser> entities);
        int UpdateUser(List<NewDalnoroUser> entities);
    }
}
