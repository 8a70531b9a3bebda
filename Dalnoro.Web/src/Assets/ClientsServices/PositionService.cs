/*
 * Wraps the resource information service client so web pages can read, count, look up, add, edit
 * and delete positions. The read methods catch any exception, hand it to TranslateFault from
 * BaseService and return a fallback value instead of throwing. The save and delete methods do not
 * catch exceptions, so a failure reaches the caller. Before either call is made, they clear the
 * cached position select-list in CachedParams.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
	public class PositionService : BaseService
	{
		readonly ResourceInformationServiceClient _resourceInformationServiceClient;
		public PositionService(ResourceInformationServiceClient resourceInformationServiceClient)
		{
			_resourceInformationServiceClient = resourceInformationServiceClient;
		}

		public List<KeyValuePair<int, string>> GetAllPositions()
		{
			try
			{
				// If CachedParams.PositionNeed is false, the service is never called and the
				// caller gets the same empty list as on a fault.
				if (CachedParams.PositionNeed == false) return new List<KeyValuePair<int, string>>();
				// A bare True() criteria adds no condition, so every position is fetched; each
				// becomes a Pos_No key paired with its trimmed Title.
				var criteria = new ServicePredicateBuilder<DtoPosition>() { Criteria = Criteria<DtoPosition>.True() };
				var result = _resourceInformationServiceClient
					.PositionSummaryInformationGetList(criteria).Select(q => new KeyValuePair<int, string>(q.Pos_No, q.Title.Trim())).ToList();
				return result;
			}
			catch (Exception ex)
			{
				TranslateFault(ex);
				return new List<KeyValuePair<int, string>>();
			}
		}

		public async Task<List<DtoPosition>> PositionGetListAsync(ServicePredicateBuilder<DtoPosition> servicePredicateBuilder)
		{
			try
			{
				return await _resourceInformationServiceClient.PositionGetListAsync(servicePredicateBuilder);
			}
			catch (Exception ex)
			{
				TranslateFault(ex);
				return new List<DtoPosition>();
			}
		}

		public async Task<int> PositionGetCountAsync(ServicePredicateBuilder<DtoPosition> servicePredicateBuilder)
		{
			try
			{
				return await _resourceInformationServiceClient.PositionGetCountAsync(servicePredicateBuilder);
			}
			catch (Exception ex)
			{
				TranslateFault(ex);
				return 0;
			}
		}

		public async Task<DtoPosition> GetPositionByNumberAsync(int positionNumber)
		{
			try
			{
				var servicePredicateBuilder = new ServicePredicateBuilder<DtoPosition>();
				servicePredicateBuilder.Criteria = Criteria<DtoPosition>.True().And(q => q.Pos_No, OperatorEnum.Equal, positionNumber);
				var result = await PositionGetListAsync(servicePredicateBuilder);
				// PositionGetListAsync already turns faults into an empty list, so a failed call
				// and a missing number both give null here; the empty DtoPosition below comes only
				// from an exception thrown in this method.
				return result.FirstOrDefault();
			}
			catch (Exception ex)
			{
				TranslateFault(ex);
				return new DtoPosition();
			}
		}

		public async Task SavePositionAsync(DtoPosition dtoPosition, bool edit)
		{
			// The cache is cleared before the service call, so it is cleared even if the call
			// throws.
			CachedParams.AllPositionsSelectListItems = null;
			if (edit == false)
				await _resourceInformationServiceClient.PositionAddAsync(dtoPosition);
			else
				await _resourceInformationServiceClient.PositionEditAsync(dtoPosition);
		}

		public async Task<int> PositionGetNextIdAsync()
		{
			try
			{
				return await _resourceInformationServiceClient.PositionGetNextIdAsync();
			}
			catch (Exception ex)
			{
				TranslateFault(ex);
				return 0;
			}
		}
		public async Task<bool> PositionCheckIdExistentAsync(int posNo)
		{
			try
			{
				return await _resourceInformationServiceClient.PositionCheckIdExistentAsync(posNo);
			}
			catch (Exception ex)
			{
				TranslateFault(ex);
				// On failure the id is reported as existing, so a caller checking before an add
				// treats it as taken.
				return true;
			}
		}
		public async Task PositionDeleteAsync(int positionNumber)
		{
			CachedParams.AllPositionsSelectListItems = null;
			await _resourceInformationServiceClient.PositionDeleteAsync(positionNumber);
		}
	}
}
