/*
 * Gives this AutoMapper profile a fixed name, as one part of the partial ServiceMappingProfile
 * class.
 */
using AutoMapper;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;

namespace Dalnoro.Service.AutoMapper
{
    public partial class ServiceMappingProfile : Profile
    {
        /// <summary>
        /// The name is a constant string, so it stays the same however the class is renamed.
        /// </summary>
        public override string ProfileName
        {
            get { return "ServiceMappingProfile"; }
        }
    }
}
