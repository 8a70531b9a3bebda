/*
 * Holds one logged change record as plain settable properties, and exposes the stored numeric
 * ApplicationId and ChangeType as typed enum views through read-only casts.
 */
#region using directives

using System;
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

#endregion

namespace Dalnoro.Data
{
    public partial class LogChangeData : EntityBaseType
    {
        #region Constructor

        public LogChangeData()
        {
            
        }

        #endregion

        #region Prortperties 

        public int Id { get; set; }

        public Guid UserId { get; set; }

        public int ApplicationId { get; set; }

        public string Username { get; set; }

        public short ChangeType { get; set; }

        public DateTime ChangeDate { get; set; }

        public string ContextDescription { get; set; }

        public string AdditionalInformation { get; set; }

        public string CurrentData { get; set; }

        public string TableName { get; set; }

        #endregion

        /// <summary>
        /// Recomputed on each get from ApplicationId, so changing ApplicationId is the only way to
        /// change it.
        /// </summary>
        public DalnoroDefinitions.ApplicationEnum ApplicationType
        {

            get { return (DalnoroDefinitions.ApplicationEnum)(ApplicationId); }

        }

        public DalnoroDefinitions.ChangeTypesForLog TypeOfChange
        {
            // The cast does not check the value, so a ChangeType with no matching enum member
            // yields an undefined enum value rather than an exception.
            get { return (DalnoroDefinitions.ChangeTypesForLog)(ChangeType); }
        }
    }
}
