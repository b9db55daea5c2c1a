using System;
using System.Collections.Specialized;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.STDSchedule
{
    /// <summary>
    /// Дополнительная информация для создания карточки документа
    /// </summary>
    public class GUIObjectManager : IGUIObjectManager
    {
        /// <summary>
        /// Набор возможных типов документов
        /// </summary>
        public StringCollection ModeList
        {
            get
            {
                StringCollection Modes = new StringCollection();
                return Modes;
            }
        }

        /// <summary>
        /// Возвращает необходимый контрол карточки документа при нестандартном интерфейсе 
        /// </summary>
        /// <param name="Mode">Тип документа</param>
        /// <returns>Если необходимо, то вместо стандартного контрола, возвращается нужный</returns>
        public IDocumentControl GetDocumentControl(string Mode)
        {
            // ModeList is always empty, so every mode, including null or an unknown name, gets the
            // standard tab control and the null branch is never reached.
            if (!ModeList.Contains(Mode))
                return new STDScheduleObjectControlTab(this);

            return null;
        }

        /// <summary>
        /// Вернуть дефолтный контрол
        /// </summary>
        /// <returns></returns>
        public IDocumentControl GetDefaultDocumentControl()
        {
            return new STDScheduleObjectControlTab(this);
        }

        /// <summary>
        /// Вернуть контрол для строки 
        /// </summary>
        /// <param name="PieceName">Имя части документа</param>
        /// <param name="DocumentStructName">Имя структуры</param>
        /// <param name="DocumentTypeMode">Тип Документа</param>
        /// <param name="FieldName">Имя поля</param>
        /// <returns></returns>
        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl FieldControl = null;
            // Row class is found by naming convention: struct "A" and piece "B" give
            // "ABRowControl", or "ABRowControl_M" when mode "M" is set.
            var ClassName = DocumentStructName + PieceName + @"RowControl";
            if (!String.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                ClassName = ClassName + @"_" + DocumentTypeMode;
            }

            System.Reflection.Assembly ass = this.GetType().Assembly;
            if (ass != null)
            {
                Type[] types = ass.GetTypes();
                string assemblyName = string.Empty;
                foreach (Type t in types)
                {
                    // Matches the short type name only, so the first type with that name wins
                    // regardless of namespace.
                    if (t.Name == ClassName)
                    {
                        assemblyName = t.FullName;
                        break;
                    }
                }
                if (!string.IsNullOrWhiteSpace(assemblyName))
                {
                    // The cast throws if the matched type does not implement IRowControl. A new
                    // row instance is created on every call.
                    IRowControl oInstance = (IRowControl)ass.CreateInstance(assemblyName);
                    if (oInstance != null)
                    {
                        FieldControl = oInstance.GetFieldControl(FieldName);
                    }
                }
            }

            // Stays null when no class matches the name, so callers must handle a missing field
            // control.
            return FieldControl;
        }
    }
}
