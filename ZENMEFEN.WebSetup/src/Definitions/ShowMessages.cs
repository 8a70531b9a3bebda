/*
 * Turns message enumeration values into fixed Persian display text through switch statements.
 * ShowErrorMessages has cases for three members; any other value, such as
 * RecordNotFoundInDatabase, takes the default and gets the same text as General.
 * ShowPublicMessages returns text for SqlScriptOK and an empty string for any other value.
 */
namespace ZENMEFEN.WebSetup.Definitions
{
    public static class ShowMessages
    {
        public static string ShowErrorMessages(ErrorMessages errorMessages)
        {
            switch (errorMessages)
            {
                case ErrorMessages.ConnectToDatabase:
                    return "بروز خطا در برقراری ارتباط با دیتابیس";

                case ErrorMessages.FileNotFind:
                    return "فایل مورد نظر یافت نشد";

                case ErrorMessages.General:
                    return "بروز خطای کلی در نرم افزار";

                default:
                    return "بروز خطای کلی در نرم افزار";
            }
        }

        public static string ShowPublicMessages(PublicMessages publicMessages)
        {
            string Message = "";
            switch (publicMessages)
            {
                case PublicMessages.SqlScriptOK:
                    return "اجرای فایل دیتابیس با موفقیت انجام شد";
            }

            return Message;
        }
    }
}
