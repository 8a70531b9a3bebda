namespace Dalnoro.Service.AutoMapper
{
    using Business.Dalnoro.Dto;
    using SharedConcepts.Dto;

    /// <summary>
    /// The maps of ServiceMappingProfile whose types are not in the build yet (007's
    /// AttendanceInformation and WorkDataEmployeeWorkInfo, the Kardex DTOs, the clock layer's
    /// ClockDeviceStatisticsResult); this piece stays out with them, and the constructor's call to
    /// CreatePendingMaps then compiles to nothing.
    /// </summary>
    public partial class ServiceMappingProfile
    {
        partial void CreatePendingMaps()
        {
            CreateMap<DtoAttendanceInformation, AttendanceInformation>();
            CreateMap<AttendanceInformation, DtoAttendanceInformation>();

            //WorkData
            CreateMap<WorkDataEmployeeWorkInfo, DtoWorkDataEmployeeWorkInfo>();
            CreateMap<DtoWorkDataEmployeeWorkInfo, WorkDataEmployeeWorkInfo>();

            CreateMap<Kardex, DtoKardex>();
            CreateMap<DtoKardex, Kardex>();

            // The extended remainder record is paired with the shorter-named remainder DTO, so
            // members map only where their names match.
            CreateMap<RemainKardexExtendedInformation, DtoRemainKardexInformation>();
            CreateMap<DtoRemainKardexInformation, RemainKardexExtendedInformation>();

            // Device statistics from the clock layer reuse DtoDeviceStatistics, with members
            // matched by name.
            CreateMap<ClockDeviceStatisticsResult, DtoDeviceStatistics>();
            CreateMap<DtoDeviceStatistics, ClockDeviceStatisticsResult>();
        }
    }
}
