/*
 * Supplies the controls for this object assembly. Every mode currently gets a new
 * SHAREDMETHODObjectControlTab bound to this manager. A field control is found by building a
 * row-control type name, finding that type in this same assembly by reflection, and asking a fresh
 * instance for the named field.
 */
#define DEBUG
using System;
using System.Collections.Specialized;
using System.Reflection;

namespace BELLERIA.GUI.Win.Objects.SHAREDMETHOD
{
    public class GUIObjectManager : IGUIObjectManager
    {
        public GUIObjectManager()
        {
        }

        public StringCollection ModeList
        {
            get
            {
                // A new, empty collection is built on every read, so the Contains check in
                // GetDocumentControl never finds a mode.
                StringCollection modes = new StringCollection();
                return modes;
            }
        }

        public IDocumentControl GetDocumentControl(string Mode)
        {
            // Only a listed mode yields null; with the empty list, every mode, including null,
            // falls through to a new tab.
            if (ModeList.Contains(Mode))
                return null;
            return new SHAREDMETHODObjectControlTab(this);
        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            return new SHAREDMETHODObjectControlTab(this);
        }

        public BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;
            // For example, struct "S", piece "P" and mode "M" give "SPRowControl_M"; a blank mode
            // gives just "SPRowControl".
            string rowControlName = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                rowControlName = rowControlName + "_" + DocumentTypeMode;
            }
            Assembly assembly = GetType().Assembly;
            if (assembly != null)
            {
                // Matching is on the simple type name only, ignoring the namespace, and the first
                // match in GetTypes order is used.
                Type[] types = assembly.GetTypes();
                string fullName = string.Empty;
                foreach (Type type in types)
                {
                    if (type.Name == rowControlName)
                    {
                        fullName = type.FullName;
                        break;
                    }
                }
                if (!string.IsNullOrWhiteSpace(fullName))
                {
                    // CreateInstance needs a public parameterless constructor, and the cast throws
                    // if the matched type is not an IRowControl.
                    IRowControl rowControl = (IRowControl)assembly.CreateInstance(fullName);
                    if (rowControl != null)
                    {
                        fieldControl = rowControl.GetFieldControl(FieldName);
                    }
                }
            }
            // Null when no type of that name exists or the row control has no control for the
            // field.
            return fieldControl;
        }
    }
}
