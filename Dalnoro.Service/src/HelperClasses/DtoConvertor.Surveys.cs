/*
 * Converts messages, survey answers, survey statistics, opinions and reason records between
 * service-side classes and their Dto counterparts by copying named properties into new objects.
 * Each conversion comes as a pair: a list method that does the copying, and a single-item overload
 * that wraps its argument in a one-element list, calls the list method and takes the first result.
 * The methods share no state, so they can be called in any order. The SurveyServStatistics alias
 * binds that name to the ServiceShared Dalnoro type wherever the statistics mappers use it.
 */
using Dalnoro.SharedConcepts.Dto;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using SurveyServStatistics = Dalnoro.ServiceShared.Dto.Dalnoro.SurveyServStatistics;

namespace Dalnoro.Service.HelperClasses
{
    public static partial class DtoConvertor
    {
        /// <summary>
        /// Builds a new NewMessage for each non-null DtoMessage and copies eleven properties one by
        /// one. Any NewMessage property not listed in the initializer keeps whatever a freshly
        /// constructed NewMessage holds. The returned list is always a new instance, so adding to
        /// or removing from it leaves the input list unchanged.
        /// </summary>
        public static List<NewMessage> MapDtoMessageToMessage(List<DtoMessage> entities)
        {
            var result = new List<NewMessage>();

            // When CollectionHelper.IsCollectionNullOrEmpty returns true, the caller gets the
            // empty list created above rather than null, so the result can be enumerated without a
            // null check.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;

            foreach (var entity in entities)
            {
                // Null elements are skipped rather than mapped, so the output can be shorter than
                // the input and positions need not line up; for example, three inputs with the
                // middle one null give two outputs, the second of which comes from the third
                // input.
                if (entity != null)
                {
                    result.Add(new NewMessage
                    {                        
                        BrCod = entity.BrCod,
                        CusCod = entity.CusCod,
                        MelliCode = entity.MelliCode,
                        Text = entity.Text,
                        Title = entity.Title,
                        MessageStatus = entity.MessageStatus,
                        MessageType = entity.MessageType,
                        CreatedByUser = entity.CreatedByUser,
                        CreateDate = entity.CreateDate,
                        LastModifiedByUser = entity.LastModifiedByUser,
                        LastModifyDate = entity.LastModifyDate
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// A null argument returns null, unlike the list overload, which returns an empty list for
        /// null input. For a non-null entity the list method produces exactly one item, so
        /// FirstOrDefault returns that mapped message.
        /// </summary>
        public static NewMessage MapDtoMessageToMessage(DtoMessage entity)
        {
            if (entity == null)
                return null;

            var collection = new List<DtoMessage> { entity };

            return MapDtoMessageToMessage(collection).FirstOrDefault();
        }

        /// <summary>
        /// Copies eight properties, including StatisticalDt and Count, from each non-null
        /// statistics record into a new DtoSurveyServStatistics. Null or empty input and null
        /// elements are handled the same way as in the message mapper.
        /// </summary>
        public static List<DtoSurveyServStatistics> MapSurveyServStatisticsToDtoSurveyServStatistics(List<SurveyServStatistics> entities)
        {
            var result = new List<DtoSurveyServStatistics>();

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;

            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    result.Add(new DtoSurveyServStatistics
                    {
                        BranchCode = entity.BranchCode,                       
                        CustomerCode = entity.CustomerCode,
                        NatCod = entity.NatCod,
                        QstnCod = entity.QstnCod,
                        OptnCod = entity.OptnCod,
                        OpnnCode = entity.OpnnCode,
                        StatisticalDt = entity.StatisticalDt,
                        Count = entity.Count
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the same wrap-and-take-first pattern: null in gives null out, otherwise the single
        /// mapped statistics record.
        /// </summary>
        public static DtoSurveyServStatistics MapSurveyServStatisticsToDtoSurveyServStatistics(SurveyServStatistics entity)
        {
            if (entity == null)
                return null;

            var collection = new List<SurveyServStatistics> { entity };

            return MapSurveyServStatisticsToDtoSurveyServStatistics(collection).FirstOrDefault();
        }

        /// <summary>
        /// Maps survey answers to their Dto form using the same eight properties that
        /// MapDtoSurveyServToSurveyServ copies back. A round trip through both methods therefore
        /// keeps those eight fields and carries nothing else across.
        /// </summary>
        public static List<DtoSurveyServ> MapSurveyServToDtoSurveyServ(List<SurveyServ> entities)
        {
            var result = new List<DtoSurveyServ>();

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;

            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    result.Add(new DtoSurveyServ
                    {                        
                        BranchCode = entity.BranchCode,                       
                        CustomerCode = entity.CustomerCode,
                        NatCod = entity.NatCod,
                        QstnCod = entity.QstnCod,
                        OptnCod = entity.OptnCod,
                        EmpTypCode = entity.EmpTypCode,
                        OpnnCode = entity.OpnnCode,
                        SurveyCampaignCode = entity.SurveyCampaignCode
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Null returns null; otherwise the one-element list passes through the list mapper and its
        /// only entry is returned.
        /// </summary>
        public static DtoSurveyServ MapSurveyServToDtoSurveyServ(SurveyServ entity)
        {
            if (entity == null)
                return null;

            var collection = new List<SurveyServ> { entity };

            return MapSurveyServToDtoSurveyServ(collection).FirstOrDefault();
        }


        /// <summary>
        /// Reverses MapSurveyServToDtoSurveyServ, copying the same eight properties into new
        /// SurveyServ objects and skipping null elements.
        /// </summary>
        public static List<SurveyServ> MapDtoSurveyServToSurveyServ(List<DtoSurveyServ> entities)
        {
            var result = new List<SurveyServ>();

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;

            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    result.Add(new SurveyServ
                    {
                        BranchCode = entity.BranchCode,
                        CustomerCode = entity.CustomerCode,
                        NatCod = entity.NatCod,
                        QstnCod = entity.QstnCod,
                        OptnCod = entity.OptnCod,
                        EmpTypCode = entity.EmpTypCode,
                        OpnnCode = entity.OpnnCode,
                        SurveyCampaignCode = entity.SurveyCampaignCode
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Null returns null; otherwise the single converted SurveyServ from the list mapper is
        /// returned.
        /// </summary>
        public static SurveyServ MapDtoSurveyServToSurveyServ(DtoSurveyServ entity)
        {
            if (entity == null)
                return null;

            var collection = new List<DtoSurveyServ> { entity };

            return MapDtoSurveyServToSurveyServ(collection).FirstOrDefault();
        }


        /// <summary>
        /// Copies six properties per opinion. Unlike the survey answer mappers, this mapping does
        /// not include OptnCod, EmpTypCode or SurveyCampaignCode.
        /// </summary>
        public static List<DtoServOpinion> MapServOpinionToDtoServOpinion(List<ServOpinion> entities)
        {
            var result = new List<DtoServOpinion>();

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;

            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    result.Add(new DtoServOpinion
                    {                        
                        BranchCode = entity.BranchCode,                        
                        CustomerCode = entity.CustomerCode,
                        NatCod = entity.NatCod,
                        QstnCod = entity.QstnCod,
                        OpnnCode = entity.OpnnCode,
                        OpnnTitle = entity.OpnnTitle,
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Null gives null; a non-null opinion yields the one entry produced by the list mapper.
        /// </summary>
        public static DtoServOpinion MapServOpinionToDtoServOpinion(ServOpinion entity)
        {
            if (entity == null)
                return null;

            var collection = new List<ServOpinion> { entity };

            return MapServOpinionToDtoServOpinion(collection).FirstOrDefault();
        }

        /// <summary>
        /// Reverses MapServOpinionToDtoServOpinion with the same six properties, so those fields
        /// survive a conversion in either direction.
        /// </summary>
        public static List<ServOpinion> MapDtoServOpinionToServOpinion(List<DtoServOpinion> entities)
        {
            var result = new List<ServOpinion>();

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;

            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    result.Add(new ServOpinion
                    {
                        BranchCode = entity.BranchCode,
                        CustomerCode = entity.CustomerCode,
                        NatCod = entity.NatCod,
                        QstnCod = entity.QstnCod,
                        OpnnCode = entity.OpnnCode,
                        OpnnTitle = entity.OpnnTitle,
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Null returns null; otherwise the single mapped ServOpinion is returned.
        /// </summary>
        public static ServOpinion MapDtoServOpinionToServOpinion(DtoServOpinion entity)
        {
            if (entity == null)
                return null;

            var collection = new List<DtoServOpinion> { entity };

            return MapDtoServOpinionToServOpinion(collection).FirstOrDefault();
        }

        /// <summary>
        /// Copies only OptnCod, OpnnCode and OpnnTitle from each non-null NewEzReason. Any other
        /// data on the source object is not carried into DtoEzReason.
        /// </summary>
        public static List<DtoEzReason> MapEzReasonToDtoEzReason(List<NewEzReason> entities)
        {
            var result = new List<DtoEzReason>();

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;

            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    result.Add(new DtoEzReason
                    {
                        OptnCod = entity.OptnCod,
                        OpnnCode = entity.OpnnCode,
                        OpnnTitle = entity.OpnnTitle,
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Null gives null; otherwise the result is the single entry that the list mapper returns.
        /// </summary>
        public static DtoEzReason MapEzReasonToDtoEzReason(NewEzReason entity)
        {
            if (entity == null)
                return null;

            var collection = new List<NewEzReason> { entity };

            return MapEzReasonToDtoEzReason(collection).FirstOrDefault();
        }
    }
}
