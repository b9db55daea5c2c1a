/*
 * Supplies this document type's GUI controls. It returns a tab control as the document control,
 * and it gets field controls by building a row control class name and creating that class from
 * this assembly through reflection. ModeList builds a new, empty collection on every read, so
 * GetDocumentControl takes the else branch for any mode and returns a new tab control.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;

namespace BELLERIA.GUI.Win.Objects.FDApplication
{
    public class GUIObjectManager:IGUIObjectManager
    {

        public StringCollection ModeList
        {
            get
            {
                StringCollection s = new StringCollection();
                return s;
            }
        }

        public GUIObjectManager()
        {
        }
        public IDocumentControl GetDocumentControl(string Mode)
        {
            if (ModeList.Contains(Mode))
            {
                switch (Mode)
                {
                    default:
                        break;
                }
            }

            else return (IDocumentControl)new FDApplicationObjectControlTab(this);
            return null;

        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            return (IDocumentControl)new FDApplicationObjectControlTab(this);
        }
        public BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl Result = null;
            // The name is struct + piece + "RowControl", plus "_" and the mode when one is given;
            // for example, struct "FDApplication", piece "Version" and mode "Edit" give
            // "FDApplicationVersionRowControl_Edit".
            string rowtypename = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                rowtypename = rowtypename + "_" + DocumentTypeMode;
            }
            Assembly a = this.GetType().Assembly;
            if (a != null)
            {
                Type[] types = a.GetTypes();
                string rowcontrolclassname = string.Empty;
                // Compares the short type name and takes the full name of the first match, so the
                // namespace need not be known. With no match, Result stays null.
                foreach (var item in types)
                {
                    if (item.Name == rowtypename)
                    {
                        rowcontrolclassname = item.FullName;
                        break;
                    }
                }
                if (!string.IsNullOrWhiteSpace(rowcontrolclassname))
                {
                    // CreateInstance needs a public parameterless constructor. A new row control
                    // is created on each call just to obtain one field control, and a type that is
                    // not an IRowControl yields null.
                    IRowControl irowcontrol = a.CreateInstance(rowcontrolclassname) as IRowControl;
                    if (irowcontrol != null)
                    {
                        Result = irowcontrol.GetFieldControl(FieldName);
                    }
                }
            }
            return Result;

        }


    }
}
