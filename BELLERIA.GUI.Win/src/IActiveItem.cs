namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Описывает реализацию отслеживания выбора различных пунктов в дереве рабочего пространства
    /// </summary>
	public interface IActiveItem
	{
		/// <summary>
		/// Tells subscribers what kind of workspace item this source represents.
		/// </summary>
		GUIEvents.ActiveItemArgument.ActiveItemType ActionType
		{
			get;
		}
		/// <summary>
		/// Raised when the user selects an item in the workspace tree.
		/// </summary>
		event GUIEvents.ActiveItemHandler OnItemSelect;
	}
}
