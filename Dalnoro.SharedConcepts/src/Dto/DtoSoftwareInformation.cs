/*
 * Data contract built on DtoBase that carries software and licensing details. Several fields are
 * DalnoroDefinitions enum values covering software type, lock type, employee limit, valid
 * applications and active service. The rest are organization name, customer and serial numbers, a
 * service version string, workflow and holding flags, a date and a page size. The class has no
 * logic, so every value passes through exactly as the sender set it.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract()]
    public class DtoSoftwareInformation : DtoBase
    {
        [DataMember()]
        public DalnoroDefinitions.SoftwareTypeEnumeration SoftwareType { get; set; }

        [DataMember()]
        public DalnoroDefinitions.LockTypeEnumeration LockType { get; set; }

        [DataMember()]
        public string OrganizationName { get; set; }

        [DataMember()]
        public int CustomerNumber { get; set; }

        [DataMember]
        public int SerialNumber { get; set; }

        [DataMember()]
        public string ServiceVersion { get; set; }

        [DataMember()]
        public bool HasWorkflow { get; set; }

        [DataMember()]
        public bool IsHolding { get; set; }

        [DataMember()]
        public DateTime CodeingDate { get; set; }

        /// <summary>
        /// The employee limit travels as a DalnoroDefinitions enum value rather than a count.
        /// </summary>
        [DataMember()]
        public DalnoroDefinitions.EmployeeCountEnumeration MaxEmployeeCountForDalnoro { get; set; }

        /// <summary>
        /// Carries an enum value; receivers compare it against the DalnoroDefinitions members.
        /// </summary>
        [DataMember()]
        public DalnoroDefinitions.ApplicationEnum ValidApplications { get; set; }

        /// <summary>
        /// A plain int with no range check, so zero or negative values pass through unchanged.
        /// </summary>
        [DataMember()]
        public int PageSize { get; set; }

        [DataMember()]
        public DalnoroDefinitions.AdditionalServiceEnumeration ActiveService { get; set; }

        /// <summary>
        /// An opaque string carried as is; this class neither formats nor validates it.
        /// </summary>
        [DataMember()]
        public string AU { get; set; }
    }
}
