/*
 * Supplies STDMail document and field controls: document requests return an
 * STDMailObjectControlTab bound to this manager, while field requests build a row-control class
 * name, find that class by short name in this assembly, create it and ask it for the named field
 * control.
 */
using System;
using System.Collections.Specialized;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.STDMail
{
    public class GUIObjectManager : IGUIObjectManager
    {
        public StringCollection ModeList
        {
            // A new, empty collection is built on each read, so Contains checks against it find
            // nothing.
            get
            {
                StringCollection sc = new StringCollection();
                return sc;
            }
        }

        public BELLERIA.GUI.Win.IDocumentControl GetDocumentControl(string Mode)
        {
            if (ModeList.Contains(Mode))
            {
            }
            else
            {
                return new STDMailObjectControlTab(this);
            }
            return null;
        }

        public BELLERIA.GUI.Win.IDocumentControl GetDefaultDocumentControl()
        {
            return new STDMailObjectControlTab(this);
        }

        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl fc = null;

            // For example, struct "Mail", piece "Header" and mode "Reply" give
            // "MailHeaderRowControl_Reply"; a blank mode drops the suffix.
            string rowControlName = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                rowControlName = rowControlName + "_" + DocumentTypeMode;
            }
            System.Reflection.Assembly a = this.GetType().Assembly;
            if (a != null)
            {
                var temp = a.GetTypes();
                string typeName = string.Empty;
                foreach (Type type in temp)
                {
                    // Only short names are compared, so the first type in assembly order wins
                    // regardless of namespace.
                    if (type.Name == rowControlName)
                    {
                        typeName = type.FullName;
                        break;
                    }
                }
                if (!string.IsNullOrWhiteSpace(typeName))
                {
                    // The type needs a public parameterless constructor, and the cast throws if it
                    // does not implement IRowControl.
                    IRowControl iRowControl = (IRowControl)a.CreateInstance(typeName);
                    if (iRowControl != null)
                    {
                        fc = iRowControl.GetFieldControl(FieldName);
                    }
                }
            }
            return fc;
        }
    }
}
