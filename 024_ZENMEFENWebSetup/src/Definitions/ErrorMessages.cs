namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// Each member needs a case in ShowErrorMessages, or it falls back to the general text.
    /// </summary>
    public enum ErrorMessages
    {
        ConnectToDatabase,
        FileNotFind,
        General
    }
}
