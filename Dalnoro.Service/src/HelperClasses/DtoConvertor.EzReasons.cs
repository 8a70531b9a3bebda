/*
 * Converts DtoEzReason items into NewEzReason objects by copying Code, Reason and BranchBackID.
 * The single-item overload wraps its argument in a list and reuses the list version, so both
 * follow one copy rule.
 */
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.SharedConcepts.Dto;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Service.HelperClasses
{
	public static partial class DtoConvertor
	{
		/// <summary>
		/// دلایل استثنا   فایل مالیات
		/// </summary>
		public static List<NewEzReason> MapDtoEzReasonToEzReason(List<DtoEzReason> entities)
		{
			var result = new List<NewEzReason>();
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
				return result;
			foreach (var entity in entities)
			{
				// Null items are skipped, so the result can be shorter than the input list.
				if (entity != null)
				{
					var ezReason = new NewEzReason();
					ezReason.Code = entity.Code;
					ezReason.Reason = entity.Reason;
					ezReason.BranchBackID = entity.BranchBackID;

					result.Add(ezReason);
				}
			}
			return result;
		}
		public static NewEzReason MapDtoEzReasonToEzReason(DtoEzReason entity)
		{
			if (entity == null)
				return null;
			var entities = new List<DtoEzReason>();
			entities.Add(entity);
			return MapDtoEzReasonToEzReason(entities).FirstOrDefault();
		}
	}
}
