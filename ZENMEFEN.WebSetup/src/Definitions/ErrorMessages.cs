namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// Each member needs a case in ShowErrorMessages, or it falls back to the general text.
    /// </summary>
    public enum ErrorMessages
    {
        ConnectToDatabase,
        FileNotFind,
        General,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        RecordNotFoundInDatabase = 3,
        minSaatValue = 4,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        AnErrorOccurredWhileStorageDataPleaseTryAgainLater = 5
    }
}
