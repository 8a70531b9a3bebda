namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    using Singletons;

    public partial class NewDalnoroEmployeeSummary
    {
        /// <summary>
        /// Computed on every read and never stored: the employee type, as returned by
        /// SingletonHolder272 for this object, is compared with an integer read from embedded data.
        /// There is no setter, so incoming data cannot set this flag.
        /// </summary>
        public bool IsHourlyContract => (SingletonHolder272.GetEmpType(this)) ==
                                (EmbeddedBlobReader.ReadInt32At(7588));
    }
}
