using BELLERIA.GUI.Win.Fields;
using System;
using System.Collections.Specialized;
using System.Reflection;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Класс GUIObjectManager объекта документа предназначен для
    /// построения динамического объекта
    /// </summary>
    public class GUIObjectManager : IGUIObjectManager
    {
        public StringCollection ModeList
        {
            get
            {
                // A new collection is built on every read, so callers may change it without
                // affecting GetDocumentControl.
                StringCollection sc = new StringCollection();
                sc.Add("RO");
                sc.Add("EDIT");
                return sc;
            }
        }

        public IDocumentControl GetDocumentControl(string Mode)
        {
            if (ModeList.Contains(Mode))
            {
                switch (Mode)
                {
                    case "RO":
                        {
                            IDocumentControl result = new PRIVONEXObjectControlTab_RO(this);
                            result.Mode = "RO";
                            return result;
                        }
                    case "EDIT":
                        {
                            IDocumentControl result = new PRIVONEXObjectControlTab_EDIT(this);
                            result.Mode = "EDIT";
                            return result;
                        }
                }
            }
            else
            {
                // Any mode outside ModeList, including null, gets the base tab control with its
                // Mode left unset rather than an error.
                return new PRIVONEXObjectControlTab(this);
            }

            // Reached only if ModeList gains a value that has no case above.
            return null;
        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            // Uses the same control and mode as GetDocumentControl("RO").
            IDocumentControl result = new PRIVONEXObjectControlTab_RO(this);
            result.Mode = "RO";
            return result;
        }

        /// <summary>
        /// Returns null when no row control type matches, when it cannot be created, or when it has
        /// no control for FieldName.
        /// </summary>
        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl result = null;

            // Собираем полное имя класса строки коллекции: <struct><piece>RowControl, with
            // "_<mode>" appended when a mode is given.
            string fullName = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                fullName = fullName + "_" + DocumentTypeMode;
            }

            // Находим сборку, соответствующую объекту
            Assembly thisAssembl = this.GetType().Assembly;
            string realFullName = string.Empty;
            foreach (Type type in thisAssembl.GetTypes())
            {
                // The match is on the short type name only.
                if (type.Name == fullName)
                {
                    realFullName = type.FullName;
                    break;
                }
            }

            // Создаем экземпляр объекта строки коллекции
            if (!string.IsNullOrWhiteSpace(realFullName))
            {
                // CreateInstance needs a public parameterless constructor.
                IRowControl rc = thisAssembl.CreateInstance(realFullName) as IRowControl;

                // Получим экземпляр контрола поля, если он есть на контроле строки
                if (rc != null)
                {
                    result = rc.GetFieldControl(FieldName);
                }
            }

            return result;
        }
    }
}
