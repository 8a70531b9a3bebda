/*
 * Declares a handler signature taking a sender and an EventHandlerMoveLevelArg.
 */
namespace ZENMEFEN.WebSetup.Definitions
{
    public delegate void EventHandlerMoveLevel(object sender, EventHandlerMoveLevelArg e);
}
