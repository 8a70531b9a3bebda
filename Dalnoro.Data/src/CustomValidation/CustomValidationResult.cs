/*
 * Outcome of one failed custom validation check: the failing attribute's status and message, plus
 * the name of the property that was checked.
 */
using System.ComponentModel.DataAnnotations;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.CustomValidation
{
    public class CustomValidationResult
    {
        #region Fields
        private OperationResultStatus _status;
        private string _errorMessage;
        #endregion


        public CustomValidationResult()
        {

        }

        public OperationResultStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }
        /// <summary>
        /// This is the entity's property name, even when the failing rule came from a metadata
        /// class.
        /// </summary>
        public string PropertyName { get; set; }
    }
}
