using System;
using System.Collections.Specialized;
using BELLERIA.Resources;
namespace BELLERIA.GUI.Win.Objects.FDInstall
{
    public class GUIObjectManager : IGUIObjectManager
    {
        #region Объявления и свойства
        /// <summary>
        /// A fresh empty collection is built on each read, so additions made by a caller are not
        /// kept.
        /// </summary>
        public StringCollection ModeList
        {
            get
            {
                StringCollection result = new StringCollection();
                return result;
            }
        }
        #endregion
        #region Методы
        /// <summary>
        /// Получить контрол документа в соответствии с указанным режимом
        /// </summary>
        public BELLERIA.GUI.Win.IDocumentControl GetDocumentControl(string Mode)
        {
            // ModeList is always a new empty collection, so this check always passes and the tab
            // control is always returned; the null below is never reached.
            if (!ModeList.Contains(Mode))
                return new FDInstallObjectControlTab(this);
            return null;
        }
        /// <summary>
        /// Получить контрол документа по умолчанию
        /// </summary>
        public BELLERIA.GUI.Win.IDocumentControl GetDefaultDocumentControl()
        {
            return new FDInstallObjectControlTab(this);
        }
        /// <summary>
        /// Возвращает объект поля по строковому представлению его английского наименования
        /// </summary>
        /// <param name="PieceName"></param>
        /// <param name="DocumentStructName"></param>
        /// <param name="DocumentTypeMode"></param>
        /// <param name="FieldName"></param>
        public BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string PieceName,
            string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl result = null;
            //формируем строку с именем класса контрола строки
            string ControlClassName = DocumentStructName + PieceName + "RowControl";
            // Example: struct "Doc", piece "Main", mode "Edit" gives "DocMainRowControl_Edit"; a
            // blank mode leaves "DocMainRowControl".
            if (!String.IsNullOrWhiteSpace(DocumentTypeMode))
                ControlClassName += "_" + DocumentTypeMode;
            //проверяем наличие элемента, представляющего собой тип структуры документа
            //в сборке приложения (да, сложный способ получить доступ к типу в сборке приложения,
            //но единственно доступный на данный момент
            System.Reflection.Assembly assembly = this.GetType().Assembly;
            if (assembly != null)
            {
                Type[] controlTypes = assembly.GetTypes();
                string ControlFullName = String.Empty;
                // Only this assembly is searched, and types are matched by short name, so the
                // first match wins if two namespaces share a name.
                foreach (var controlType in controlTypes)
                    if (controlType.Name == ControlClassName)
                    {
                        ControlFullName = controlType.FullName;
                        break;
                    }
                if (!String.IsNullOrWhiteSpace(ControlFullName))
                {
                    // The found type must implement IRowControl, or the cast throws.
                    IRowControl rowControl = (IRowControl)assembly.CreateInstance(ControlFullName);
                    if (rowControl != null)
                        result = rowControl.GetFieldControl(FieldName);
                }
            }
            // Null when no row control type matches or its instance gives no field control.
            return result;
        }
        #endregion
    }
}
