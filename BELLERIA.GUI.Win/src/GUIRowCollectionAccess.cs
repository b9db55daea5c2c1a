using System.Collections.Generic;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Права доступа на колекцию строк к документу
    /// </summary>
    public class GUIRowCollectionAccess
    { 
        /// <summary>
        /// Every flag starts as true, so a collection with no explicit settings is fully readable,
        /// addable, editable and deletable.
        /// </summary>
        public bool AllowRead = true;
        public bool AllowAdd = true;
        public bool AllowEdit = true;
        public bool AllowDelete = true;
        /// <summary>
        /// Имя типа коллекции
        /// </summary>
        public string TypeName = string.Empty;
        /// <summary>
        /// Набо прав на поля строк в колекции
        /// </summary>
        public Dictionary<string, GUIFieldAccess> GUIFielsdAccess = new Dictionary<string, GUIFieldAccess>();
        /// <summary>
        /// Добалвение прав на поле по имени типа строки
        /// </summary>
        /// <param name="Name">Имя типа строки</param>
        /// <param name="AllowRead">Возможность чтения</param>
        /// <param name="AllowEdit">Возможность редактирования</param>
        public void AllowedFieldAdd(string Name, bool AllowRead, bool AllowEdit)
        {
            // Calling again with the same name overwrites both flags on the existing entry instead
            // of adding a duplicate, so the last call wins.
            if (GUIFielsdAccess.ContainsKey(Name))
            {
                GUIFielsdAccess[Name].AllowEdit = AllowEdit;
                GUIFielsdAccess[Name].AllowRead = AllowRead;
            }
            else
            {
                // A new entry records the name both as the dictionary key and as TypeName, and the
                // two stay equal only while callers don't change TypeName.
                var gfa = new GUIFieldAccess();
                gfa.AllowEdit = AllowEdit;
                gfa.AllowRead = AllowRead;
                gfa.TypeName = Name;
                GUIFielsdAccess.Add(Name, gfa);
            }
        }
    }
}
