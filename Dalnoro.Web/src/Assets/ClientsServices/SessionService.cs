/*
 * Wraps the session operations of a resource-information service client, giving each one as an
 * async and a synchronous method that pass their argument straight to the matching client call.
 * Every method follows one pattern: any exception goes to TranslateFault from BaseService. If
 * TranslateFault returns instead of throwing, list reads yield an empty list and writes complete
 * normally.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class SessionService : BaseService
    {
        /// <summary>
        /// Injected client, held for the life of this service; every method goes through it and
        /// none replaces it.
        /// </summary>
        readonly ResourceInformationServiceClient _resourceInformationService;

        public SessionService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _resourceInformationService = resourceInformationServiceClient;
        }


        /// <summary>
        /// The filter is passed through untouched, and the result is the client's list as returned.
        /// </summary>
        public async Task<List<DtoSession>> SessionsGetListAsync(SessionFilter filter)
        {
            try
            {
                return await _resourceInformationService.SessionsGetListAsync(filter);
            }
            catch (Exception ex)
            {
                // Catching Exception also catches cancellation and timeouts from the awaited call.
                // The empty list below is reached only if TranslateFault returns.
                TranslateFault(ex);
                return new List<DtoSession>();
            }
        }
        public List<DtoSession> SessionsGetList(SessionFilter filter)
        {
            try
            {
                return _resourceInformationService.SessionsGetList(filter);
            }
            catch (Exception ex)
            {
                // A failed query that reaches this line returns the same empty list as a query
                // that matched nothing.
                TranslateFault(ex);
                return new List<DtoSession>();
            }
        }

        public async Task SessionAddAsync(DtoSession session)
        {
            try
            {
                await _resourceInformationService.SessionAddAsync(session);
            }
            catch (Exception ex)
            {
                // If TranslateFault returns, the task completes normally even though the add did
                // not succeed.
                TranslateFault(ex);
            }
        }

        public void SessionAdd(DtoSession session)
        {
            try
            {
                _resourceInformationService.SessionAdd(session);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        public async Task SessionUpdateAsync(DtoSession session)
        {
            try
            {
                await _resourceInformationService.SessionUpdateAsync(session);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }
        public void SessionUpdate(DtoSession session)
        {
            try
            {
                _resourceInformationService.SessionUpdate(session);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// The id is not checked here, so null or empty values reach the client as given.
        /// </summary>
        public async Task SessionRemoveAsync(string sessionId)
        {
            try
            {
                await _resourceInformationService.SessionRemoveAsync(sessionId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }
        public void SessionRemove(string sessionId)
        {
            try
            {
                _resourceInformationService.SessionRemove(sessionId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// Removes by filter rather than by id; which sessions the filter matches is decided by the
        /// client, not in this class.
        /// </summary>
        public async Task SessionBulkRemoveAsync(SessionFilter filter)
        {
            try
            {
                await _resourceInformationService.SessionBulkRemoveAsync(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }
        public void SessionBulkRemove(SessionFilter filter)
        {
            try
            {
                _resourceInformationService.SessionBulkRemove(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }
    }
}
