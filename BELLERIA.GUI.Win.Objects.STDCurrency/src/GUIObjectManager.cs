/*
 * Supplies the controls that display a currency document and its fields. Both document methods
 * build an STDCurrencyObjectControlTab bound to this manager, because ModeList is always empty and
 * every mode falls through to that tab. GetFieldControl builds a row-control class name from its
 * arguments, finds that class in this assembly, creates it and asks it for the named field's
 * control.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.STDCurrency
{
    /// <summary>
    /// Класс для реализации интерфейса IGUIObjectManager.
    /// </summary>
    public class GUIObjectManager : IGUIObjectManager
    {
        public StringCollection ModeList
        {
            get
            {
                // Each read builds a new empty collection, so no mode is ever listed and adding to
                // the returned collection has no lasting effect.
                StringCollection result = new StringCollection();
                return result;
            }
        }
        /// <summary>
        /// Реализация метода интерфейса IGUIObjectManager.
        /// Возвращает контрол, отображающий документ в соответствии с заданным типом представления Mode.
        /// </summary>
        /// <param name="Mode">Тип представления.</param>
        /// <returns>IDocumentControl - контрол представления объекта или null.</returns>
        public IDocumentControl GetDocumentControl(string Mode)
        {
            // With ModeList empty, Contains is false for any Mode, so the else branch returns the
            // tab.
            if (this.ModeList.Contains(Mode))
                switch (Mode)
                {
                    default:
                        break;
                }
            else
                return new STDCurrencyObjectControlTab(this);

            return null;
        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            return new STDCurrencyObjectControlTab(this);
        }

        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl result = null;
            // Example: DocumentStructName "Currency", PieceName "Main" and DocumentTypeMode "Edit"
            // give "CurrencyMainRowControl_Edit". A blank or whitespace mode leaves off the
            // suffix.
            string rowControlName = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                rowControlName = rowControlName + "_" + DocumentTypeMode;
            }
            Assembly currentAssembly = this.GetType().Assembly;
            if (currentAssembly != null)
            {
                Type[] types = currentAssembly.GetTypes();
                string rowFullClassName = string.Empty;
                foreach (Type t in types)
                {
                    // The match is on the short, case-sensitive type name, and the first hit in
                    // GetTypes order wins.
                    if (t.Name == rowControlName)
                    {
                        rowFullClassName = t.FullName;
                        break;
                    }
                }
                if (!string.IsNullOrWhiteSpace(rowFullClassName))
                {
                    // CreateInstance needs a public parameterless constructor, and the cast below
                    // throws if the found type does not implement IRowControl.
                    object InstanceOfRowDefine2 = currentAssembly.CreateInstance(rowFullClassName);
                    if ((IRowControl)InstanceOfRowDefine2 != null)
                    {
                        result = ((IRowControl)InstanceOfRowDefine2).GetFieldControl(FieldName);
                    }
                }
            }

            // Stays null when no type in the assembly has the built name.
            return result;
        }
    }
}
