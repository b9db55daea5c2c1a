namespace BELLERIA.BLL
{
    /// <summary>
    /// Marks an object that raises events through the event manager (documents, the document
    /// manager, configuration providers).
    /// </summary>
    public interface IEventable
    {
    }
}
