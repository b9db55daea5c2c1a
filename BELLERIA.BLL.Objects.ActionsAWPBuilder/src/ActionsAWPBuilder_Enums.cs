namespace BELLERIA.BLL.Objects.ActionsAWPBuilder
{
    /// <summary>
    /// What a menu item of the description is (ActionType): an action, a folder, a separator.
    /// </summary>
    public enum enumMenuActionType : int
    {
        amAction = 0,
        amGroup = 1,
        amSeparator = 2
    }

    /// <summary>
    /// What a folder of the description holds (MenuMission): the dictionaries or the journals.
    /// </summary>
    public enum enumAWPTemplateMenuMission : int
    {
        mmDictionaries = 0,
        mmJournals = 1
    }
}
