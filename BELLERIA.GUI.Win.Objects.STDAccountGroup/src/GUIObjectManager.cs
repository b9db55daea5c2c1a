/*
 * Supplies the GUI controls for one object kind. Document requests get a new
 * STDAccountGroupObjectControlTab bound to this manager. Field requests are resolved by building a
 * row-control class name from the request, finding that class in this manager's own assembly,
 * creating it, and asking it for the named field control.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Runtime;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.STDAccountGroup
{
    public class GUIObjectManager : IGUIObjectManager
    {
        #region IGUIObjectManager Members

        public StringCollection ModeList
        {
            get
            {
                // A new empty collection is built on each read, so no mode is ever listed.
                StringCollection result = new StringCollection();
                return result;
            }
        }

        public IDocumentControl GetDocumentControl(string Mode)
        {
            // With ModeList empty, this check is false for every Mode, so the tab is always
            // returned.
            if (ModeList.Contains(Mode))
            {
                return null;
            }
            else
            {
                return new STDAccountGroupObjectControlTab(this);
            }

        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            return new STDAccountGroupObjectControlTab(this);
        }


        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl result = null;

            // For example, "Invoice", "Line" and mode "Edit" give "InvoiceLineRowControl_Edit". A
            // blank or whitespace mode adds no suffix.
            string controlName = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                controlName += "_" + DocumentTypeMode;
            }

            Assembly currentAssembly = this.GetType().Assembly;
            if (currentAssembly != null)
            {
                Type[] types = currentAssembly.GetTypes();

                string typeName = string.Empty;
                foreach (Type currentType in types)
                {
                    // Types are compared by simple name and the first match wins. The full name is
                    // kept for CreateInstance.
                    if (currentType.Name == controlName)
                    {
                        typeName = currentType.FullName;
                        break;
                    }
                }

                if (!string.IsNullOrWhiteSpace(typeName))
                {
                    // CreateInstance needs a public parameterless constructor, and the cast throws
                    // if the type does not implement IRowControl.
                    IRowControl rowControl = (IRowControl)currentAssembly.CreateInstance(typeName);
                    if (rowControl != null)
                        result = rowControl.GetFieldControl(FieldName);
                }
            }

            // Stays null when no type in the assembly has the built name.
            return result;
        }

        #endregion
    }
}
