namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Права доступа к полю документа
    /// </summary>
    public class GUIFieldAccess
    {
        /// <summary>
        /// Both flags default to true, so a field with no entry is readable and editable.
        /// </summary>
        public bool AllowRead = true;
        public bool AllowEdit = true;
        /// <summary>
        /// Имя типа поля
        /// </summary>
        public string TypeName = string.Empty;
    }
}
