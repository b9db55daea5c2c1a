/*
 * Supplies GUI controls for this object module: document tabs chosen by a mode string, and field
 * controls found by reflection. Each document tab is built with this manager passed in, and its
 * Mode is set from the requested mode. Field controls come from composing a row-control class
 * name, finding that type in this assembly, instantiating it and asking it for the named field.
 */
using BELLERIA.GUI.Win.Fields;
using System;
using System.Collections.Specialized;
using System.Reflection;


namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    public class GUIObjectManager : IGUIObjectManager
    {
        /// <summary>
        /// A new collection is built on every read, so callers who change it do not affect later
        /// lookups.
        /// </summary>
        public StringCollection ModeList
        {
            get
            {
                StringCollection l = new StringCollection();
                l.Add("EDIT");
                l.Add("RO");

                return l;
            }
        }
        public IDocumentControl GetDocumentControl(String Mode)
        {
            // Matching is exact and case-sensitive; a mode not in the list falls through to the
            // base tab, whose Mode is left unset.
            if (this.ModeList.Contains(Mode))
                switch (Mode)
                {
                    case "EDIT":
                        {
                            IDocumentControl oT = new QUAVEVIAObjectControlTab_EDIT(this);
                            oT.Mode = "EDIT";
                            return oT;
                        }

                    case "RO":
                        {
                            IDocumentControl oT = new QUAVEVIAObjectControlTab_RO(this);
                            oT.Mode = "RO";
                            return oT;
                        }

                    default:
                        break;
                }
            else
            {
                return new QUAVEVIAObjectControlTab(this);
            }

            // Reached only when a mode is in ModeList but has no case above.
            return null;
        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            IDocumentControl oT = new QUAVEVIAObjectControlTab_EDIT(this);
            oT.Mode = "EDIT";
            return oT;
        }
        public IFieldControl GetFieldControl(String PieceName, String DocumentStructName, String DocumentTypeMode, String FieldName)
        {
            IFieldControl ofc = null;
            // Example: struct "Order", piece "Line" and mode "RO" give "OrderLineRowControl_RO"; a
            // blank mode leaves "OrderLineRowControl".
            String sfcName = DocumentStructName + PieceName + "RowControl";
            if (!String.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                sfcName += "_" + DocumentTypeMode;
            }
            Assembly oas = this.GetType().Assembly;
            if (oas != null)
            {
                Type[] types = oas.GetTypes();
                String sClassName = String.Empty;
                foreach (Type ot in types)
                {
                    // Only the simple type name is compared, so the first type with that name in
                    // any namespace is used.
                    if (ot.Name == sfcName)
                    {
                        sClassName = ot.FullName;
                        break;
                    }
                }
                if (!String.IsNullOrWhiteSpace(sClassName))
                {
                    // The found type needs a public parameterless constructor and must implement
                    // IRowControl for this cast; with no matching type, null is returned.
                    IRowControl orc = (IRowControl)oas.CreateInstance(sClassName);
                    if (orc != null)
                    {
                        ofc = orc.GetFieldControl(FieldName);
                    }
                }
            }
            return ofc;
        }
    }
}
