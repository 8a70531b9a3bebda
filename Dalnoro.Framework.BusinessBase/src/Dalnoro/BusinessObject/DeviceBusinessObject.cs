/*
 * Business object for Device rows keyed by DeviceNumber that forces a fixed set of column values
 * on every insert and update. Both save hooks run PopulateFaultyColumns before
 * InsertCommonColumns, and removing a null device throws with ErrorFound.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;
    using global::Dalnoro.Data;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions.ErrorHandlingDefinitions;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    public class DeviceBusinessObject : BaseBusinessObject<Device, int>
    {
        public DeviceBusinessObject(DbContext context)
            : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "DeviceNumber"; }
        }

        protected override void BeforeAddOrInsert(Device entity)
        {
            PopulateFaultyColumns(entity);
            InsertCommonColumns(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(Device entity)
        {
            PopulateFaultyColumns(entity);
            InsertCommonColumns(entity);
        }

        protected override void BeforeRemoveOrDelete(Device entity)
        {
            if (entity == null) throw new OperationResultFailureException(OperationResultStatus.ErrorFound);
        }

        /// <summary>
        /// Overwrites Region, OnlineMode, CardType, the display, polling and date/time flags and
        /// the clerical message on every call, so caller values for them are lost. The other three
        /// fields keep a non-zero caller value and replace only zero: ConveyerUnitNumber 0 becomes
        /// 20, while 5 stays 5.
        /// </summary>
        private static void PopulateFaultyColumns(Device entity)
        {
            entity.PersianLatinType = entity.PersianLatinType == 0 ? (byte)20 : entity.PersianLatinType;
            entity.Region = "";
            entity.OnlineMode = false;
            entity.CardType = 17;
            entity.AlwaysShowDisplay = false;
            entity.MessagePolling = false;
            entity.IChangeDateShMilady = false;
            entity.NChangeTime = false;
            entity.ITransactionEndOfDay = false;
            entity.EmployeeTypeForgotMessageToClerical = string.Empty;
            if (entity.ConveyerUnitNumber == 0) entity.ConveyerUnitNumber = 20;
            if (entity.CardTransactionType == 0) entity.CardTransactionType = 24;
        }
    }
}
