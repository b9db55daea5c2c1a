/*
 * Resolves the controls for a document's table section. ModeList is rebuilt empty on each read, so
 * GetDocumentControl always returns a new GALSANIAObjectControlTab bound to this manager, the same
 * as GetDefaultDocumentControl. GetFieldControl builds a row-control class name, finds that class
 * by reflection in this manager's assembly, creates an instance and asks it for the named field's
 * control.
 */
using System;
using System.Collections.Specialized;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.GALSANIA
{
    /// <summary>
    /// Объект контролов для табличной части
    /// </summary>
    public class GUIObjectManager: IGUIObjectManager
    {
        /// <summary>
        /// Список режимов
        /// </summary>
        public StringCollection ModeList
        {
            get
            {
                // Nothing a caller adds to the returned collection is kept, because each read
                // builds a new one.
                StringCollection result = new StringCollection();
               return result;
            }
        }
        /// <summary>
        /// Возвращает документooборотный контрол
        /// </summary>
        /// <param name="Mode">Режим</param>
        /// <returns>Контрол</returns>
        public IDocumentControl GetDocumentControl(string Mode)
        {
            // The list is empty, so Contains is false for any Mode, including null.
            if (ModeList.Contains(Mode))
            {
            }
            else
                return new GALSANIAObjectControlTab(this);

            return null;
        }
        /// <summary>
        /// Возвращает таблицу по умолчанию
        /// </summary>
        public IDocumentControl GetDefaultDocumentControl()
        {
            return new GALSANIAObjectControlTab(this);
        }
        /// <summary>
        /// возвращает контрол поля
        /// </summary>
        /// <param name="PieceName">Наименование раздела разлинованности</param>
        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl result = null;
            // For example, "Order", "Lines" and mode "Edit" give "OrderLinesRowControl_Edit". A
            // blank mode leaves "OrderLinesRowControl".
            string row_control_name = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                row_control_name = row_control_name + "_" + DocumentTypeMode;
            }
            System.Reflection.Assembly execute_assembly1 = this.GetType().Assembly;
            if (execute_assembly1 != null)
            {
                Type[] types = execute_assembly1.GetTypes();
                string row_control_name_full = string.Empty;
                foreach (Type type in types)
                {
                    // The match is on the short name only, and the loop stops at the first type
                    // with that name.
                    if (type.Name == row_control_name)
                    {
                        row_control_name_full = type.FullName;
                        break;
                    }
                }
                if (!string.IsNullOrWhiteSpace(row_control_name_full))
                {
                    // CreateInstance needs a public parameterless constructor. The cast throws if
                    // the type does not implement IRowControl.
                    IRowControl row_control = (IRowControl)execute_assembly1.CreateInstance(row_control_name_full);
                    if (row_control != null)
                    {
                        result = row_control.GetFieldControl(FieldName);
                    }
                }
            }
            // The result is null when no type has the built name.
            return result;

        }
    }
}
