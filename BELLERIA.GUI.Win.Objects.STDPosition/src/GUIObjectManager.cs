using System;
using BELLERIA.GUI.Win.Common;
using System.Drawing.Design;
using System.Collections.Specialized;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.STDPosition;

namespace BELLERIA.GUI.Win.Objects.STDPosition {
    /// <summary>
    /// Менеджер, отвечающий за инициализацию объттектов пользовательского интерфейса 
    /// </summary>
    public class GUIObjectManager : IGUIObjectManager {
        public StringCollection ModeList {
            get {
                StringCollection mode_List = new StringCollection();
                return mode_List;
            }
        }

        public IDocumentControl GetDocumentControl(string Mode) {
            // ModeList is always a new empty collection, so every Mode, including null, gets a new
            // tab control.
            if (ModeList.Contains(Mode)) {
                switch (Mode) {
                    default:
                        break;
                }
            } else
                return new BELLERIA.GUI.Win.Objects.STDPosition.STDPositionObjectControlTab(this);

            return null;
        }

        public IDocumentControl GetDefaultDocumentControl() {

            return new BELLERIA.GUI.Win.Objects.STDPosition.STDPositionObjectControlTab(this);
        }

        /// <summary>
        /// Ищем в Mode="Edit" нужный контрол строки (класс), если заданы имя пьесы и типа документа
        /// </summary>
        /// <param name="PieceName">имя пьесы</param>
        /// <param name="DocumentStructName">тип документа</param>
        /// <param name="DocumentTypeMode">Дополнение к типу объекта класса документа: может быть "Row" и "Piece", если редактируем либо всю строку (так проще, без дополнения), либо отдельную пьесу</param>
        /// <param name="FieldName">имя поля для которого необходимо найти контрол в классе "BELLERIA.GUI.Win.Objects.STDPosition.FDPositionRowControl_Edit"</param>
        /// <returns>null, если не нашли контрол, а если нашли - то вернем контрол</returns>
        public BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName) {
            BELLERIA.GUI.Win.Fields.IFieldControl res = null;
            // The name is built as DocumentStructName + PieceName + "RowControl", e.g. "BELLERIA"
            // + "Position" gives "FDPositionRowControl", and with DocumentTypeMode "Edit" it gives
            // "FDPositionRowControl_Edit". A blank or whitespace-only mode adds no suffix.
            string classNameForSearch = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode)) {
                classNameForSearch = classNameForSearch + "_" + DocumentTypeMode;
            }

            System.Reflection.Assembly asm = this.GetType().Assembly;
            if (asm != null) {
                Type[] allTypes = asm.GetTypes();
                string fullClassNameForSearch = string.Empty;
                foreach (Type t in allTypes) {
                    // Only the short type name is compared, so the first type in the assembly with
                    // that name is used, whatever its namespace.
                    if (t.Name == classNameForSearch) {
                        fullClassNameForSearch = t.FullName;
                        break;
                    }
                }
                if (!string.IsNullOrWhiteSpace(fullClassNameForSearch)) {
                    // The parameterless constructor runs, so the control gets no manager and skips
                    // localization. A type found by name that does not implement IRowControl makes
                    // the cast throw.
                    IRowControl rowControl = (IRowControl)asm.CreateInstance(fullClassNameForSearch);
                    if (rowControl != null) {
                        res = rowControl.GetFieldControl(FieldName);
                    }
                }
            }

            return res;
        }
    }
}
