/*
 * Supplies the document and field controls for the FDLIBs objects. A field control is found by
 * reflection: a row control type name is built from the struct and piece names plus an optional
 * mode suffix. That type is then looked up by simple name in this assembly, created and asked for
 * the named field. Document requests fall back to FDLIBsObjectControlTab.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;

using BELLERIA.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.FDLIBs
{
    public class GUIObjectManager : IGUIObjectManager
    {
        public StringCollection ModeList
        {
            get    {
                // A new, empty collection is built on every read.
                StringCollection sc = new StringCollection();

                return sc;
            }
        }

        public IDocumentControl GetDocumentControl(string Mode)
        {
            // Any mode not in ModeList gets the default tab control.
            if (ModeList.Contains(Mode))
            {
                switch (Mode)
                {
                   
                    default:
                        break;
                }
            }
            else
               return new FDLIBsObjectControlTab(this);
                           
            return null;
        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            return new FDLIBsObjectControlTab(this);
        }

        public IFieldControl GetFieldControl(String PieceName, String DocumentStructName, String DocumentTypeMode, String FieldName)
        {
            IFieldControl result = null;  
            
            // For example, struct "Order", piece "Head" and mode "Edit" give
            // "OrderHeadRowControl_Edit"; a blank mode adds no suffix.
            String rCName = DocumentStructName + PieceName + "RowControl";

            if (!String.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                rCName += "_" + DocumentTypeMode;
            }

            Assembly thisAssembly = this.GetType().Assembly;

            if (thisAssembly != null)
            {
                Type[] typelist = thisAssembly.GetTypes();

                string rCFullName = String.Empty;

                foreach (Type type in typelist)
                {
                    // Only the simple name is compared, so the first type found with that name
                    // wins, whatever its namespace.
                    if (type.Name == rCName)
                    {
                        rCFullName = type.FullName;
                        break;
                    }
                }

                if (!String.IsNullOrWhiteSpace(rCFullName))
                {
                    // The cast throws if the created type is not an IRowControl.
                    IRowControl rowControl = (IRowControl)thisAssembly.CreateInstance(rCFullName);

                    if (rowControl != null)
                    {
                        result = rowControl.GetFieldControl(FieldName);
                    }
                }
            }

            // Null when no type with that name exists.
            return result;
        }
    }
}
