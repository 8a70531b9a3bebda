/*
 * Success message keys that ShowMessages.ShowPublicMessages turns into display text.
 */
namespace ZENMEFEN.WebSetup.Definitions
{
    public enum PublicMessages
    {
        SqlScriptOK
    }
}
