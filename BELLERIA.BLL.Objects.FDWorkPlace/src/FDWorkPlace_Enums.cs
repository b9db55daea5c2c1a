namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    /// <summary>
    /// Values of the "Boolean" enumerator (ShowInWP, the entry points' Allow* fields); Да is -1.
    /// </summary>
    public enum enumBoolean : int
    {
        Да = -1,
        Нет = 0
    }

    /// <summary>
    /// Where an entry point comes from (MenuOriginType): an entry point of the menu description, or
    /// one the workplace builder adds from the workplace's settings.
    /// </summary>
    public enum enumFD_AWP_MENU_TYPE : int
    {
        frmAWPBEntryPoint = 0,
        amFDAWPSettings = 1
    }

    /// <summary>
    /// What an entry point's menu item does (ActionType): an action, a group, a separator, a folder
    /// of journals, a dictionary.
    /// </summary>
    public enum enumMenuActionType : int
    {
        amAction = 0,
        amGroup = 1,
        amSeparator = 2,
        amFolder = 3,
        amDictionary = 4
    }
}
