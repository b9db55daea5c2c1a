namespace BELLERIA.GUI.Win.Objects.STDMessageDict
{
    using System;
    using System.Collections.Specialized;
    using BELLERIA.GUI.Win.Common.ObjectRights;
    using BELLERIA.GUI.Win.Fields;
    using System.Reflection;

    /// <summary>
    /// Класс, реализующий интерфейс IGUIObjectManager
    /// </summary>
    public class GUIObjectManager : IGUIObjectManager
    {
        /// <summary>
        /// A new empty collection is built on every read, so no display mode is ever listed and
        /// callers cannot add one.
        /// </summary>
        public StringCollection ModeList
        {
            get
            {
	           StringCollection lResult = new StringCollection();

	           return lResult;
            }
        }

        /// <summary>
        /// Возвращает UserControl-представление документа с заданным типом отображения Mode
        /// </summary>
        /// <param name="Mode">Тип отображения документа</param>
        /// <returns>UserControl-представление документа.</returns>
        public IDocumentControl GetDocumentControl(string Mode)
        {
            // With ModeList empty, Contains is false for any Mode, including null, so this method
            // always returns the tab control.
            if (ModeList.Contains(Mode))
            {
	           string mode = Mode;
            }
            else
            {
	           return new STDMessageDictObjectControlTab(this);
            }

            return null;
        }

        /// <summary>
        /// Возвращает UserControl-представление документа по умолчанию 
        /// </summary>
        /// <returns>UserControl-представление документа.</returns>
        public IDocumentControl GetDefaultDocumentControl()
        {
            return new STDMessageDictObjectControlTab(this);
        }

        /// <summary>
        /// Возвращает UserControl-представление поля документа. По имени руководителя, имени
        /// типа документа (с учетом его назначения) и имени поля документа.
        /// </summary>
        /// <param name="PieceName">Имя руководителя</param>
        /// <param name="DocumentStructName">Имя самого документа</param>
        /// <param name="DocumentTypeMode">Имя типа структуры документа(с учетом его назначения)</param>
        /// <param name="FieldName">Имя поля документа</param>
        /// <returns>UserControl-представление поля документа</returns>
        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl result = null;

            // Builds the row view's type name, e.g. "STDMessageDict" + "Main" gives
            // "STDMessageDictMainRowControl"; a mode of "Edit" then makes it
            // "STDMessageDictMainRowControl_Edit".
            string RowControlName = DocumentStructName + PieceName + "RowControl";
            // A null, empty or whitespace-only mode adds no suffix.
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                RowControlName = RowControlName + "_" + DocumentTypeMode;
            }


            Assembly mAssembly = this.GetType().Assembly;
            if (mAssembly != null)
            {
                Type[] types = mAssembly.GetTypes();
                string correspondingTypeName = string.Empty;
                // Types are matched by short name only, and the first match in assembly order
                // wins.
                foreach (Type type in types)
                {
                    if (type.Name == RowControlName)
                    {
                        correspondingTypeName = type.FullName;
                        break;
                    }
                }

                if (!string.IsNullOrWhiteSpace(correspondingTypeName))
                {
                    // CreateInstance needs a public parameterless constructor. The cast throws
                    // InvalidCastException if the matched type does not implement IRowControl.
                    IRowControl mRC = (IRowControl)mAssembly.CreateInstance(correspondingTypeName);
                    if (mRC != null)
                    {
                        result = mRC.GetFieldControl(FieldName);
                    }
                }
            }

            // Null when no type in this assembly has the built name.
            return result;
        }
    }
}
