using System;

namespace Dalnoro.Data
{
    /// <summary>
    /// Setters that build a change-log row in one chain, each returning the row.
    /// </summary>
    public partial class LogChangeData
    {
        public LogChangeData SetAdditionalInformation(string additionalInformation)
        {
            AdditionalInformation = additionalInformation;
            return this;
        }

        public LogChangeData SetApplicationType(int applicationId)
        {
            ApplicationId = applicationId;
            return this;
        }

        public LogChangeData SetContextDescription(string contextDescription)
        {
            ContextDescription = contextDescription;
            return this;
        }

        /// <summary>
        /// The changed data as it is now (its serialized form).
        /// </summary>
        public LogChangeData SetDataChanged(string currentData)
        {
            CurrentData = currentData;
            return this;
        }

        /// <summary>
        /// The kind of change, which happens now.
        /// </summary>
        public LogChangeData SetEvent(short changeType)
        {
            ChangeType = changeType;
            ChangeDate = DateTime.Now;
            return this;
        }

        /// <summary>
        /// The user who made the change.
        /// </summary>
        public LogChangeData SetIdentifierValue(Guid? userId)
        {
            UserId = userId.GetValueOrDefault();
            return this;
        }

        /// <summary>
        /// What was changed: the name of the changed entity's table.
        /// </summary>
        public LogChangeData SetLogDescription(string tableName)
        {
            TableName = tableName;
            return this;
        }

        public LogChangeData SetUsername(string username)
        {
            Username = username;
            return this;
        }
    }
}
