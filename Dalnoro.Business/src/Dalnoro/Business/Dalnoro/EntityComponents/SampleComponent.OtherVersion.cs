using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using System.Transactions;
using ServiceShared;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.ServiceShared;
using LinqKit;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    // Another version of this component, moved unchanged: adding, editing and deleting a sample
    // read a Sample.ShiftCount column (this version's Sample has none), the business object's
    // AddSample/UpdateSample/DeleteSample, a DefaultTransactionScopeOption and DalnoroRulesException
    // with its message tokens, which stand nowhere.
    public partial class SampleComponent
    {
        public Sample AddSample(Sample entity)
        {
            //Validation Entity
            ValidateSample(entity);
            SomeValidationBeforeAddSample(entity);

            int tSh;
            //Clear shift properties beyond the shift count.
            for (tSh = 1; tSh <= 5; tSh++)
            {
                // Sample must expose properties with these exact names. Otherwise GetProperty
                // returns null and the SetValue call below throws.
                var shProperty = typeof(Sample).GetProperty("Sh" + tSh);
                if (tSh > entity.ShiftCount)
                {
                    shProperty.SetValue(entity, null);
                }

            }
            

            // The insert and its log entry share one scope, so a failure in either leaves neither
            // written.
            var scopeSample = new TransactionScope(DefaultTransactionScopeOption);
            try
            {
                //Preparing for inserl to DB
                var businessObjectSample    = new SampleBusinessObject(CurrentContext);
                var businessObjectLog       = new LogChangeDataBusinessObject(CurrentContext, SharedParameter);

                //Insert DB
                var newData = businessObjectSample.AddSample(entity);

                //NewData record
                businessObjectLog.InsertNewLog(newData, DalnoroDefinitions.ChangeTypesForLog.Insert);

                // Without Complete, disposing the scope rolls back both the insert and the log.
                scopeSample.Complete();

                return newData;
            }
            finally
            {
                if (scopeSample != null) scopeSample.Dispose();
            }
        }

        /// <summary>
        /// Throws NotFound when no record has the entity's code; the code itself is never changed.
        /// </summary>
        public Sample UpdateSample(Sample entity)
        {
            //Validation Entity
            ValidateSample(entity);
            SomeValidationBeforeUpdateSample(entity);

            //Preparing for inserl to DB
            var businessObjectSample = new SampleBusinessObject(CurrentContext);
            var businessObjectLog = new LogChangeDataBusinessObject(CurrentContext, SharedParameter);

            //Select object
            var dataBeforeChange = FindSample(entity.Code);

            //NewData record
            if (dataBeforeChange == null)
                throw new DalnoroRulesException(DalnoroDefinitions.OperationResultStatus.NotFound,
                    new DalnoroMessageTokenParamCollection(new DalnoroMessageTokenParam(), entity.Code));
            //record edit changes
            entity.OverWriteAllValues<Sample, Sample>(dataBeforeChange);

            //Clear shift properties beyond the shift count.
            int tSh;
            // Same slot clearing as in AddSample, applied to the loaded record because that is the
            // object passed to the update.
            for (tSh = 1; tSh <= 5; tSh++)
            {
                var shProperty = typeof(Sample).GetProperty("Sh" + tSh);
                if (tSh > entity.ShiftCount)
                {
                    shProperty.SetValue(dataBeforeChange, null);
                }
            }


            var scopeSample = new TransactionScope(DefaultTransactionScopeOption);
            try
            {
                //Insert DB
                var newData = businessObjectSample.UpdateSample(dataBeforeChange);

                //NewData record
                businessObjectLog.InsertNewLog(newData, DalnoroDefinitions.ChangeTypesForLog.Update);

                scopeSample.Complete();

                return newData;
            }
            finally
            {
                if (scopeSample != null) scopeSample.Dispose();
            }
        }

        /// <summary>
        /// Throws NotFound when the code has no record.
        /// </summary>
        public void DeleteSample(int sampleCode)
        {

            //Preparing for inserl to DB
            var businessObjectSample = new SampleBusinessObject(CurrentContext);
            var businessObjectLog = new LogChangeDataBusinessObject(CurrentContext, SharedParameter);
            

            //Select object
            var objSample = FindSample(sampleCode);

            //NewData record
            if (objSample == null)
                throw new DalnoroRulesException(DalnoroDefinitions.OperationResultStatus.NotFound,
                    new DalnoroMessageTokenParamCollection(new DalnoroMessageTokenParam(), sampleCode));



            var scopeSample = new TransactionScope(DefaultTransactionScopeOption);
            try
            {
                //NewData record
                businessObjectLog.InsertNewLog(objSample, DalnoroDefinitions.ChangeTypesForLog.Delete);

                //Insert DB
                businessObjectSample.DeleteSample(objSample);

                scopeSample.Complete();            

            }
            finally
            {
                if (scopeSample != null) scopeSample.Dispose();
            }
        }

        private void SomeValidationBeforeAddSample(Sample entity)
        {
            // Rejects a code that already exists, with AlreadyExist.
            if (FindSample(entity.Code) != null)
                throw new DalnoroRulesException(DalnoroDefinitions.OperationResultStatus.AlreadyExist,
                                             new DalnoroMessageTokenParamCollection(new DalnoroMessageTokenParam(),
                                                                                 entity.Code));
        }
    }
}
