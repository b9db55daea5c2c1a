namespace BELLERIA.GUI.Win.Objects.SHAREDMETHOD
{
    /// <summary>
    /// The group of the site constants that SCRIPTControlTab reads (IDocumentManager.Resources.Constants):
    /// "ShowparametersarrayOnscriptlist" and "Setting parameters from outside".
    /// </summary>
    public static class ConstantsOfScript
    {
    }
}
