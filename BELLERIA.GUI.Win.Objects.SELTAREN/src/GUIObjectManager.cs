/*
 * Hands out document and field controls for SELTAREN objects. Field controls are found by building
 * a row-control type name, locating that type in this assembly by reflection, creating it and
 * asking it for the named field.
 */
using System;
using BELLERIA.Resources;
using static BELLERIA.GUI.Win.DocumentControlBase;
using BELLERIA.GUI.Win.Fields;
using System.Reflection;
using System.Collections.Specialized;

namespace BELLERIA.GUI.Win.Objects.SELTAREN
{
    public class GUIObjectManager : IGUIObjectManager
    {
        /// <summary>
        /// A new empty collection is built on every read, so no mode is ever listed.
        /// </summary>
        public StringCollection ModeList
        {
            get
            {
                StringCollection Result = new StringCollection();
                return Result;
            }

        }
        /// <summary>
        /// With ModeList empty, every Mode, null included, takes the else branch and gets a new tab
        /// bound to this manager.
        /// </summary>
        public IDocumentControl GetDocumentControl(string Mode)
        {
            if (ModeList.Contains(Mode))
            {
                switch (Mode)
                {
                }
            }
            else
                return new SELTARENObjectControlTab(this);
            return null;
        }
        public IDocumentControl GetDefaultDocumentControl()
        {
            return new SELTARENObjectControlTab(this);
        }
        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl Result = null;
            // Example: struct Order, piece Line and mode Edit give OrderLineRowControl_Edit; a
            // blank mode leaves OrderLineRowControl.
            string RowControlTypeName = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                RowControlTypeName = RowControlTypeName + "_" + DocumentTypeMode;
            }
            Assembly CurrentAssembly = this.GetType().Assembly;
            if (CurrentAssembly != null)
            {
                Type[] RowControlTypes = CurrentAssembly.GetTypes();
                string RowControlFullName = string.Empty;
                foreach (Type RowControlType in RowControlTypes)
                {
                    // Matches on the simple name only, so the first type with that name wins,
                    // whatever its namespace.
                    if (RowControlType.Name == RowControlTypeName)
                    {
                        RowControlFullName = RowControlType.FullName;
                        break;
                    }
                }
                // If no type matched, the name stays empty and null is returned.
                if (!string.IsNullOrWhiteSpace(RowControlFullName))
                {
                    // Needs a public parameterless constructor, and the cast throws if the type
                    // does not implement IRowControl.
                    IRowControl _GUIRowControl = (IRowControl)CurrentAssembly.CreateInstance(RowControlFullName);
                    if (_GUIRowControl != null)
                    {
                        Result = _GUIRowControl.GetFieldControl(FieldName);
                    }

                }

            }
            return Result;
        }
    }
}
