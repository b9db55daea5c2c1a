/*
 * Handler type for journal show events, with a JournalEventArgument as payload.
 */
namespace BELLERIA.GUI.Win
{
    public delegate void JournalShowEventHandler(object sender, JournalEventArgument e);
}
