/*
 * Supplies document and field controls for this module: document requests get a new
 * SELROTROObjectControlTab bound to this manager, while field requests find a row-control class in
 * this assembly by a composed name, create it and ask it for the field's control.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;

using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.SELROTRO
{
    public class GUIObjectManager : IGUIObjectManager
    {

        #region IGUIObjectManager Members

        public StringCollection ModeList
        {
            // A new empty collection is built on every read, so no modes are ever listed and
            // additions are not kept.
            get 
            { 
                StringCollection objList = new StringCollection();
                return objList; 
            }
        }

        public IDocumentControl GetDocumentControl(string Mode)
        {
            if (ModeList.Contains(Mode))
            {
            }
            else return new SELROTROObjectControlTab(this);
            return null;
        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            return new SELROTROObjectControlTab(this);
        }

        public IFieldControl GetFieldControl(
            String PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl fldCtrl = null;
            // Example: struct "Order", piece "Line", mode "Edit" gives "OrderLineRowControl_Edit";
            // a blank mode leaves "OrderLineRowControl".
            string rowCtrlName = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                rowCtrlName += "_" + DocumentTypeMode;
            }

            Assembly assembly = this.GetType().Assembly;
            if (assembly != null)
            {
                Type[] types = assembly.GetTypes();

                string typeFullName = string.Empty;

                foreach (Type typ in types)
                {
                    // Matching uses the simple, case-sensitive type name, and the first match
                    // wins.
                    if (typ.Name == rowCtrlName)
                    {
                        typeFullName = typ.FullName;
                        break;
                    }
                }

                if (!string.IsNullOrWhiteSpace(typeFullName))
                {
                    // CreateInstance needs a parameterless constructor, and the cast throws if the
                    // type is not an IRowControl.
                    IRowControl row = (IRowControl)assembly.CreateInstance(typeFullName);
                    if (row != null)
                    {
                        fldCtrl = row.GetFieldControl(FieldName);
                    }
                }
            }

            // Null when no type has that name.
            return fldCtrl;
        }

        #endregion
    }
}
