/*
 * Supplies document and field controls: every document request yields a new
 * BRIVEVELObjectControlTab bound to this manager, while field controls come from a row control
 * class that is found by name in this assembly through reflection and created on each call.
 */
using System.Collections.Specialized;

namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
    public class GUIObjectManager : IGUIObjectManager
    {
        public StringCollection ModeList
        {
            get
            {
                // A fresh empty collection is built on every read, so no mode ever matches in
                // GetDocumentControl.
                StringCollection ModeListResult = new StringCollection();
                return ModeListResult;
            }
        }

        public BELLERIA.GUI.Win.IDocumentControl GetDocumentControl(string Mode)
        {
            // Because ModeList is empty, any Mode, null included, takes the else branch and gets a
            // new tab.
            if (ModeList.Contains(Mode))
            {
                string modeName;
                modeName = Mode;
            }
            else
            {
                return new BRIVEVELObjectControlTab(this);
            }
            return null;
        }

        public BELLERIA.GUI.Win.IDocumentControl GetDefaultDocumentControl()
        {
            return new BRIVEVELObjectControlTab(this);
        }

        public BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl ResultFieldControl = null;
            // For example, struct Order, piece Line and mode Edit give OrderLineRowControl_Edit,
            // while a blank mode leaves OrderLineRowControl.
            string rowControlClassName = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                rowControlClassName = rowControlClassName + "_" + DocumentTypeMode;
            }
            System.Reflection.Assembly LoadedAssembly = GetType().Assembly;
            if (LoadedAssembly != null)
            {
                System.Type[] allTypes = LoadedAssembly.GetTypes();
                string rowcontrolFullName = string.Empty;
                foreach (System.Type tp in allTypes)
                {
                    // Matching uses the simple name, so the first type with that name wins,
                    // whatever its namespace.
                    if (tp.Name == rowControlClassName)
                    {
                        rowcontrolFullName = tp.FullName;
                        break;
                    }
                }
                if (!string.IsNullOrWhiteSpace(rowcontrolFullName))
                {
                    // The cast throws if the type is not an IRowControl. If no type matched, null
                    // is returned.
                    IRowControl RowControlDynamic = (IRowControl)(LoadedAssembly.CreateInstance(rowcontrolFullName));
                    if (RowControlDynamic != null)
                    {
                        ResultFieldControl = RowControlDynamic.GetFieldControl(FieldName);
                    }
                }
            }
            return ResultFieldControl;
        }
    }
}
