/*
 * Login form model. Username and Password are required through RequiredValidation with an empty
 * argument, and Password is marked with the password data type. Captcha, CloudId and RememberMe
 * are optional inputs.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using Support;

namespace Dalnoro.Web.Models
{
    public class LoginModel
    {
        [ColumnName(nameof(Username))]
        [DataType(DataType.Text)]
        [RequiredValidation("")]
        public string Username { get; set; }

        [ColumnName(nameof(Password))]
        [DataType(DataType.Password)]
        [RequiredValidation("")]
        public string Password { get; set; }

        [ColumnName(nameof(Captcha))]
        [DataType(DataType.Text)]
        public string Captcha { get; set; }

        [ColumnName(nameof(CloudId))]
        [DataType(DataType.Text)]
        public string CloudId { get; set; }

        [ColumnName(nameof(RememberMe))]
        public bool RememberMe { get; set; }

        /// <summary>
        /// PasswordHash, ShowCaptcha and IsAttendanceServiceIsOffline carry no column or validation
        /// attributes, unlike the form fields above.
        /// </summary>
        public string PasswordHash { get; set; }
        public bool ShowCaptcha { get; set; }
        public bool IsAttendanceServiceIsOffline { get; set; }
    }
}
