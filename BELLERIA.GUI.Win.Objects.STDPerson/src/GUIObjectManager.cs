/*
 * Supplies the person document tab and looks up field controls by reflection. It builds a
 * row-control type name from the struct, piece and optional mode. It then finds that type in its
 * own assembly, creates an instance and asks it for the named field.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
    public class GUIObjectManager : IGUIObjectManager
    {
        #region Implementation of IGUIObjectManager

        public StringCollection ModeList
        {
            get
            {
                StringCollection strs = new StringCollection();
                return strs;
            }
        }
        
        /// <summary>
        /// ModeList is always empty, so any Mode, including null, gets a new tab control.
        /// </summary>
        public IDocumentControl GetDocumentControl(String Mode)
        {
            if (!ModeList.Contains(Mode))
                return new STDPersonObjectControlTab(this);
            
            return null;
        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            return new STDPersonObjectControlTab(this);
        }

        public BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl ifc = null;

            // Example: struct "Doc", piece "Main", mode "Edit" gives "DocMainRowControl_Edit"; a
            // blank mode adds no suffix.
            string RowControlName = DocumentStructName + PieceName + "RowControl";
            if (!String.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                RowControlName = RowControlName + "_" + DocumentTypeMode;
            }
            Assembly ass = this.GetType().Assembly;
            if( ass != null)
            {
                Type[] types = ass.GetTypes();
                String FullName = String.Empty;
                foreach (Type t in types)
                {
                    // The match is on the simple name, so if names repeat across namespaces, the
                    // first type in GetTypes order is used.
                    if (t.Name == RowControlName)
                    {
                        FullName = t.FullName;
                        break;
                    }
                }
                if (!String.IsNullOrWhiteSpace(FullName))
                {
                    object o = ass.CreateInstance(FullName);
                    IRowControl irc = (IRowControl)o;
                    if (irc != null)
                    {
                        ifc = irc.GetFieldControl(FieldName);
                    }
                }
            }            
            // This stays null when no type name matches.
            return ifc;
        }

        #endregion
    }
}
