/*
 * Decides how data-bound grid columns are shown, based on the column name: identifier columns such
 * as DocumentID or RowID are hidden, and known document or row fields get a caption looked up from
 * resource managers. CheckGridColumns walks every column of a DataGridView and applies
 * CheckGridColumn to each one in place. SetDefraultGridColumnName works on a bare name instead and
 * returns the caption plus a visibility flag. Both check exact names first, then names built by
 * DOCUMENTVIEW.LocalizedField for the given language, then the suffix rules. The two name lists
 * differ slightly, so a change to one does not carry over to the other.
 */
using System.Windows.Forms;
using BELLERIA.Common.ResourceManager;

namespace BELLERIA.GUI.Win.Common.Helpers
{
    /// <summary>
    /// Содержит методы для работы с таблицами
    /// </summary>
    public static class ColumnHelper
    {
        /// <summary>
        /// Производит изменения в колонке для UI в соответствии с системными настройками
        /// </summary>
        public static void CheckGridColumns(DataGridView dataGridView, string system_language)
        {
            // The true/false result of CheckGridColumn is ignored here, so columns it does not
            // recognise keep whatever the grid gave them.
            foreach (DataGridViewColumn c in dataGridView.Columns)
            {
                CheckGridColumn(c, system_language);
            }
        }
        /// <summary>
        /// Производит изменения в колонке для UI в соответствии с системными настройками
        /// Возвращает значение указывающие была ли колонка обработана
        /// </summary>
        public static bool CheckGridColumn(DataGridViewColumn dgvColumn, string system_language)
        {
            // Returns true when it changed the column, either by hiding it or by setting
            // HeaderText, and false when the name matched nothing, in which case the column is
            // untouched.
            switch (dgvColumn.Name)
            {
                case "DocumentID":
                case "Document_LockUserID":
                case "Document_LockSessionID":
                case "Document_OwnerDocumentType":
                case "Document_OwnerDocumentID":
                case "Document_OwnerPartName":
                case "Document_OwnerRowID":
                case "Document_StatusID":
                case "Document_TypeName":
                case "RowID":
                case "Row_TypeName":
                case "Row_ParentRowID":
                case "Row_ParentTreeRowID":
                case "_ID":
                    // These columns stay in the grid's Columns collection with their data and are
                    // only hidden, so code that reads cells by these names still finds them.
                    dgvColumn.Visible = false;
                    return true;

                case "Document_Description":
                    // Resource keys do not always match the column name; here Document_Description
                    // is captioned from DOCUMENT_DESCRIPTION_CAPTION.
                    dgvColumn.HeaderText = DocumentReferenceControl_ResourceManager.GetString("DOCUMENT_DESCRIPTION_CAPTION");
                    return true;

                case "Document_Name":
                    dgvColumn.HeaderText = DocumentReferenceControl_ResourceManager.GetString("Document_Name");
                    return true;

                case "Document_LockUserName":
                    dgvColumn.HeaderText = DocumentReferenceControl_ResourceManager.GetString("LockUserName");
                    return true;

                case "Document_Created":
                    dgvColumn.HeaderText = DocumentReferenceControl_ResourceManager.GetString("Created");
                    return true;

                case "Document_Changed":
                    dgvColumn.HeaderText = DocumentReferenceControl_ResourceManager.GetString("Changed");
                    return true;

                case "Document_StatusName":
                    dgvColumn.HeaderText = DocumentReferenceControl_ResourceManager.GetString("StatusName");
                    return true;

                case "Document_Archived":
                    dgvColumn.HeaderText = DocumentReferenceControl_ResourceManager.GetString("archived");
                    return true;

                case "Row_Description":
                    dgvColumn.HeaderText = RowReferenceControl_ResourceManager.GetString("_Brief.HeaderText");
                    return true;

                default:
                    // The suffix test runs before the localized-name checks, so any name ending in
                    // "_ID" is hidden even if it would also match a localized name; for example
                    // "Owner_ID" is hidden and true is returned.
                    if (dgvColumn.Name.EndsWith("_ID"))
                    {
                        dgvColumn.Visible = false;
                        return true;
                    }
                    else if (dgvColumn.Name == DOCUMENTVIEW.LocalizedField("Document_Name", system_language))
                    {
                        // The name is matched against DOCUMENTVIEW.LocalizedField for the given
                        // language, and the language string is passed to string.Format as argument
                        // {0}, so it appears wherever the resource text has that placeholder.
                        dgvColumn.HeaderText = string.Format(DocumentReferenceControl_ResourceManager.GetString("Document_Name_Localized"), system_language);
                        return true;
                    }
                    else if (dgvColumn.Name == DOCUMENTVIEW.LocalizedField("Document_Description", system_language))
                    {
                        dgvColumn.HeaderText = string.Format(DocumentReferenceControl_ResourceManager.GetString("Document_Description_Localized"), system_language);
                        return true;
                    }
                    else if (dgvColumn.Name == DOCUMENTVIEW.LocalizedField("Document_StatusName", system_language))
                    {
                        dgvColumn.HeaderText = string.Format(DocumentReferenceControl_ResourceManager.GetString("StatusName_Localized"), system_language);
                        return true;
                    }
                    else if (dgvColumn.Name.EndsWith("_Brief"))
                    {
                        // Any other name ending in "_Brief", such as "Row_Brief", gets the same
                        // caption as Document_Description; this check runs last, so exact and
                        // localized names take precedence.
                        dgvColumn.HeaderText = DocumentReferenceControl_ResourceManager.GetString("DOCUMENT_DESCRIPTION_CAPTION");
                        return true;
                    }
                    else
                        return false;
            }
        }

        /// <summary>
        /// Возвращает дефолтные значения для колонок
        /// </summary>
        /// <param name="visible">Указывает должна ли колонка быть видимой или нет</param>
        /// <returns>Новое название колонки</returns>
        public static string SetDefraultGridColumnName(string ColumnName, string system_language, out bool visible)
        {
            // visible starts as true and is cleared only for the hidden names, so every other
            // path, including unknown names, reports the column as visible.
            visible = true;
            switch (ColumnName)
            {
                case "DocumentID":
                case "Document_LockUserID":
                case "Document_LockSessionID":
                case "Document_OwnerDocumentType":
                case "Document_OwnerDocumentID":
                case "Document_OwnerPartName":
                case "Document_OwnerRowID":
                case "Document_StatusID":
                case "RowID":
                case "Row_TypeName":
                case "Row_ParentRowID":
                case "Row_ParentTreeRowID":
                case "_ID":
                    visible = false;
                    // Hidden names come back unchanged rather than as a caption.
                    return ColumnName;

                case "Document_Description":
                    return DocumentReferenceControl_ResourceManager.GetString("DOCUMENT_DESCRIPTION_CAPTION");

                case "Document_Name":
                    return DocumentReferenceControl_ResourceManager.GetString("Document_Name");

                case "Document_TypeName":
                    // CheckGridColumn only hides Document_TypeName, but this path both hides it
                    // and returns a localized caption.
                    visible = false;
                    return DocumentReferenceControl_ResourceManager.GetString("Document_TypeName");

                case "Document_LockUserName":
                    return DocumentReferenceControl_ResourceManager.GetString("LockUserName");

				case "Document_Created":
                    return DocumentReferenceControl_ResourceManager.GetString("Created");

				case "Document_Changed":
                    return DocumentReferenceControl_ResourceManager.GetString("Changed");

                case "Document_StatusName":
                    return DocumentReferenceControl_ResourceManager.GetString("StatusName");

                case "Document_Archived":
                    return DocumentReferenceControl_ResourceManager.GetString("archived");

                case "Row_Description":
                    return RowReferenceControl_ResourceManager.GetString("_Brief.HeaderText");

                default:
                    // Unlike CheckGridColumn, there is no "_ID" suffix rule here; only the exact
                    // name "_ID" is hidden, so "Owner_ID" comes back as "Owner_ID" with visible
                    // true.
                    if (ColumnName == DOCUMENTVIEW.LocalizedField("Document_Name", system_language))
                    {
                        return string.Format(DocumentReferenceControl_ResourceManager.GetString("Document_Name_Localized"), system_language);
                    }
                    else if (ColumnName == DOCUMENTVIEW.LocalizedField("Document_Description", system_language))
                    {
                        return string.Format(DocumentReferenceControl_ResourceManager.GetString("Document_Description_Localized"), system_language);
                    }
                    else if (ColumnName == DOCUMENTVIEW.LocalizedField("Document_StatusName", system_language))
                    {
                        return string.Format(DocumentReferenceControl_ResourceManager.GetString("StatusName_Localized"), system_language);
                    }
                    else if (ColumnName.EndsWith("_Brief"))
                    {
                        return DocumentReferenceControl_ResourceManager.GetString("DOCUMENT_DESCRIPTION_CAPTION");
                    }
                    else
                        return ColumnName;
            }
        }
    }
}
