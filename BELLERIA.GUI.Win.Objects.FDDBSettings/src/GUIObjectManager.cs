/*
 * Hands out the controls for the FDDBSettings object. Because ModeList is always empty,
 * GetDocumentControl returns a new FDDBSettingsObjectControlTab for every mode, like
 * GetDefaultDocumentControl. GetFieldControl finds a row-control type in this assembly by a name
 * made from its arguments, creates it and returns its field control for the given field.
 */
using System;
using System.Collections.Specialized;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win;

namespace BELLERIA.GUI.Win.Objects.FDDBSettings
{
    public class GUIObjectManager : IGUIObjectManager
    {
        public StringCollection ModeList
        {
            get 
            {
                // A new empty collection on each read; nothing added to it is kept.
                return new StringCollection();
            } 
        }

        public IDocumentControl GetDocumentControl(String Mode)
        {
            // No mode is ever in the empty list, so the else branch runs for any argument, null as
            // well.
            if (ModeList.Contains(Mode))
            {                
                switch (Mode)
                {
                    default:
                        break;
                }
            }
            else
                return new FDDBSettingsObjectControlTab(this);

            return null;
        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            return new FDDBSettingsObjectControlTab(this);
        }

        public IFieldControl GetFieldControl(String PieceName, String DocumentStructName, String DocumentTypeMode, String FieldName)
        {
            IFieldControl lFieldControl = null;
            // Example: struct "FDDBSettings", piece "DBSettings" and mode "View" give
            // "FDDBSettingsDBSettingsRowControl_View"; a blank mode adds no suffix.
            String lControlName = DocumentStructName + PieceName + "RowControl";

            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                lControlName += "_" + DocumentTypeMode;
            }

            var lAssembly = this.GetType().Assembly;

            if (lAssembly != null)
            {
                var lAssemblyTypes = lAssembly.GetTypes();

                String lClassName = String.Empty;
                // Matching is by simple name only and case-sensitive; the first match stops the
                // search.
                foreach (var item in lAssemblyTypes)
                {
                    if (item.Name == lControlName)
                    {
                        lClassName = item.FullName;
                        break;
                    }
                }
                                                
                if (!string.IsNullOrWhiteSpace(lClassName))
                {
                    // Requires a public parameterless constructor, and the cast throws for a type
                    // that is not an IRowControl.
                    IRowControl lRowControl = (IRowControl)lAssembly.CreateInstance(lClassName);

                    if (lRowControl != null)
                    {
                        lFieldControl = lRowControl.GetFieldControl(FieldName);
                    }
                }
            }
            
            // Stays null if no type matched or the row control had no such field.
            return lFieldControl;
        }
    }
}
