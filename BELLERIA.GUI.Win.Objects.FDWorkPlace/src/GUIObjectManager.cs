/*
 * Supplies document and field controls for the work-place object. GetDocumentControl and
 * GetDefaultDocumentControl return a new FDWorkPlaceObjectControlTab bound to this manager.
 * GetFieldControl finds a row control class in this assembly by a name built from its arguments,
 * creates it by reflection and asks it for the named field's control.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using BELLERIA.GUI.Win.Fields;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    public class GUIObjectManager : IGUIObjectManager
    {

        public GUIObjectManager()
        {
        }

        /// <summary>
        /// Builds a new empty collection on every read, so changes made to a returned instance are
        /// not kept.
        /// </summary>
        public StringCollection ModeList
        {
            get
            {
                StringCollection mode_list = new StringCollection();
                return mode_list;
            }
        }

        public IDocumentControl? GetDocumentControl(string Mode)
        {
            // With ModeList empty, Contains is false for any Mode, so every call takes the else
            // branch and returns a new tab control.
            if (ModeList.Contains(Mode))
            {
                switch (Mode)
                {
                    default:
                        break;
                }
            }
            else
                return new FDWorkPlaceObjectControlTab(this);
            return null;
        }

        public IDocumentControl? GetDefaultDocumentControl()
        {
            return new FDWorkPlaceObjectControlTab(this);
        }

        public IFieldControl? GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl? result = null;
            // For example, struct WorkPlace, piece Main and mode Edit give
            // WorkPlaceMainRowControl_Edit, while a blank or whitespace mode leaves
            // WorkPlaceMainRowControl.
            string rowcontrol_name = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                rowcontrol_name += "_" + DocumentTypeMode;
            }

            Assembly? current_assembly = this.GetType().Assembly;
            if (current_assembly != null)
            {
                Type[]? types = current_assembly.GetTypes();
                string fullname = string.Empty;
                // Matches on the short type name and stops at the first match, so same-named types
                // in different namespaces resolve to whichever one GetTypes lists first.
                foreach (Type t in types)
                {
                    if (t.Name == rowcontrol_name)
                    {
                        fullname = t.FullName;
                        break;
                    }
                }
                if(!string.IsNullOrWhiteSpace(fullname))
                {
                    // CreateInstance uses the type's public parameterless constructor. If the
                    // found type does not implement IRowControl, the cast throws.
                    IRowControl? rowcontroll = (IRowControl?)current_assembly.CreateInstance(fullname);
                    if (rowcontroll != null)
                    {
                        result = rowcontroll.GetFieldControl(FieldName);
                    }
                }
            }
            return result;
        }
    }
}
