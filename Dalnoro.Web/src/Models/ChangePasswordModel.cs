/*
 * Carries the change-password form fields. Only the current password is marked required here, and
 * the confirmation is checked against the new password by property name.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using Resources = SharedResourceKeys;

namespace Dalnoro.Web.Models
{
    public class ChangePasswordModel
    {
        [Support.ColumnName("CurrentPassword")]
        [Support.RequiredValidation(Resources.Constants.SharedConcepts.SharedModels.Auth.ChangePassword.CurrentPasswordRequired)]
        [DataType(DataType.Password)]
        public string CurrentPassword { get; set; }

        [DataType(DataType.Password)]
        [Support.ColumnName("NewPassword")]
        public string NewPassword { get; set; }

        /// <summary>
        /// "NewPassword" is a property name, so renaming NewPassword means changing this string
        /// too.
        /// </summary>
        [Support.PasswordCompare("NewPassword")]
        [DataType(DataType.Password)]
        [Support.ColumnName("ConfirmNewPassword")]
        public string ConfirmNewPassword { get; set; }
    }
}
