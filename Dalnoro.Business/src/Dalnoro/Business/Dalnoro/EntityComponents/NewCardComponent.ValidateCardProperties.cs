/*
 * Checks a new workflow card type before it is processed. A null model fails at once, while the
 * Id, first number and last number checks are gathered so that a caller receives every failed
 * status in a single ProcessCardsException rather than only the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Data.Entity;
using System.Linq.Expressions;
using LinqKit;
using Dalnoro.Business.Shared.Cache;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCardComponent : NewBaseComponent
    {
        private static void ValidateCardProperties(NewWorkflowCardType model)
        {
            // A null model throws immediately, because every later check reads its properties.
            if (model == null)            
                throw new InputParameterValidationException(OperationResultStatus.ModelCanotBeNull);

            // Failures are collected here instead of throwing at each check, so one call reports
            // all of them together.
            List<OperationResultStatus> operationResultStatus = new List<OperationResultStatus>();
            StringBuilder stringBuilder = new StringBuilder();

            if (Validation.IsNotId(model.Id))
            {
                operationResultStatus.Add(OperationResultStatus.IdCanotBeZero);
            }
            if (Validation.IsNotRange(model.FirstNumber, (int)OperationResultStatus.SourceCardNuberMustBeGreatherThanZero, (int)OperationResultStatus.SourceCardNuberMustBeLowerThanInt16))
            {
                operationResultStatus.Add(OperationResultStatus.SourceCardNuberMustBeGreatherThanZero);
            }
            if (Validation.IsNotRange(model.LastNumber, (int)OperationResultStatus.DestinationCardNuberMustBeGreatherThanZero, (int)OperationResultStatus.DestinationCardNuberMustBeLowerThanInt16))
            {
                operationResultStatus.Add(OperationResultStatus.DestinationCardNuberMustBeGreatherThanZero);
            }
            // An empty list means the model passed and the method returns with no effect.
            // Otherwise the collected statuses and a message naming the model's Id travel in the
            // exception.
            if (operationResultStatus.Count() > 0)
            {
                stringBuilder.AppendLine($"CardTypeInventoryFailed; CardTypeinventory Id : {model.Id}");
                throw new ProcessCardsException(operationResultStatus, stringBuilder.ToString());
            }
        }
    }
}
