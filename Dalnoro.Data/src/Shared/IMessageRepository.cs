using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using System.Collections.Generic;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations MessageRepository offers to its callers.
    /// </summary>
    public interface IMessageRepository
    {
        List<NewMessage> Search(PagingData<MessageFilter, MessageSortEnumeration> searchInfo);

        /// <summary>
        /// Takes the same PagingData type as Search.
        /// </summary>
        int GetCount(PagingData<MessageFilter, MessageSortEnumeration> searchInfo);

        void Insert(NewMessage entity);

        void Update(NewMessage entity);

        /// <summary>
        /// Deletes by a long MessageCode.
        /// </summary>
        void Delete(long MessageCode);
    }
}
