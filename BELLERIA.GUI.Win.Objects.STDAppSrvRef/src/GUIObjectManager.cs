/*
 * Hands out the controls for this object type. ModeList is always empty, so every mode gets a new
 * tab control bound to this manager. Field controls are found by composing a row-control type
 * name, finding that type in this assembly, creating it and asking it for the named field's
 * control.
 */
using System;
using System.Collections.Specialized;

using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.STDAppSrvRef
{
    public class GUIObjectManager : IGUIObjectManager
    {

        #region Public Propertyes

        /// <summary>
        /// Возвращает список поддерживаемых список объектов режимов представления
        /// </summary>
        public StringCollection ModeList
        {
            get
            {
                // A new empty collection is built on each read, so callers cannot add modes
                // through it.
                StringCollection RetVal = new StringCollection();
                return RetVal;
            }
        }

        public IDocumentControl GetDocumentControl(string Mode)
        {

            if (!ModeList.Contains(Mode))
                return new STDAppSrvRefObjectControlTab(this);

            return null;

        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            return new STDAppSrvRefObjectControlTab(this);
        }


        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {

            IFieldControl RetVal = null;

            // Example: struct "Order", piece "Lines", mode "Edit" gives
            // "OrderLinesRowControl_Edit". A blank or whitespace mode adds no suffix.
            string typename = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                typename += "_" + DocumentTypeMode;
            }

            System.Reflection.Assembly asm = this.GetType().Assembly;
            if (asm != null)
            {
                Type[] types = asm.GetTypes();
                string search_type_name = string.Empty;
                foreach (Type type in types)
                {
                    // Only the simple name is compared, and the first match wins.
                    if (type.Name == typename)
                    {
                        search_type_name = type.FullName;
                        break;
                    }
                }

                if (!string.IsNullOrWhiteSpace(search_type_name))
                {
                    // The type needs a parameterless constructor, and the cast throws if the type
                    // does not implement IRowControl.
                    IRowControl rc = (IRowControl)asm.CreateInstance(search_type_name);
                    if (rc != null)
                    {
                        RetVal = rc.GetFieldControl(FieldName);
                    }
                }

            }

            // Stays null when no type of that name exists.
            return RetVal;
        }
        #endregion


    }
}
