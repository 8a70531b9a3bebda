/*
 * Internal class with only an empty public constructor and no members.
 */
namespace ZENMEFEN.WebSetup.Definitions.ApplicationInfos
{
    class Mobile
    {
        public Mobile()
        {
        }
    }
}
