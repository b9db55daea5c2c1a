using System;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.STDSMTPServer
{
    /// <summary>
    /// Класс, обслуживающий объект
    /// </summary>
    public class GUIObjectManager : IGUIObjectManager
    {
        /// <summary>
        /// Builds a new, empty collection on every read, so it never holds a mode and changes to
        /// the returned collection are not kept.
        /// </summary>
        public System.Collections.Specialized.StringCollection ModeList
        {
            get
            {
                System.Collections.Specialized.StringCollection mList = new System.Collections.Specialized.StringCollection();
                return mList;
            }
        }
        /// <summary>
        /// Because ModeList is empty, Contains is false for every Mode, so each call returns a new
        /// STDSMTPServerObjectControlTab bound to this manager.
        /// </summary>
        public IDocumentControl GetDocumentControl(string Mode)
        {
            if (ModeList.Contains(Mode))
            {
            }
            else
            {
                return new STDSMTPServerObjectControlTab(this);
            }

            return (IDocumentControl)null;
        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            return new STDSMTPServerObjectControlTab(this);
        }

        /// <summary>
        /// Finds the row control class by naming convention: DocumentStructName "Smtp", PieceName
        /// "Main" and mode "Edit" give "SmtpMainRowControl_Edit", while a null or whitespace mode
        /// leaves "SmtpMainRowControl".
        /// </summary>
        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl rControl = (IFieldControl)null;
            string ControlName = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
                ControlName = ControlName + "_" + DocumentTypeMode;
            System.Reflection.Assembly assembly = this.GetType().Assembly;
            if (assembly != (System.Reflection.Assembly)null)
            {
                Type[] rTypes = assembly.GetTypes();
                string typeName = string.Empty;
                foreach (Type type in rTypes)
                {
                    // Compares the short type name only, within this assembly, and the first match
                    // in GetTypes order wins.
                    if (type.Name == ControlName)
                    {
                        typeName = type.FullName;
                        break;
                    }
                }
                if (!string.IsNullOrWhiteSpace(typeName))
                {
                    // The instance comes from the parameterless constructor, and the cast throws
                    // if the found type does not implement IRowControl.
                    IRowControl rowControl = (IRowControl)assembly.CreateInstance(typeName);
                    if (rowControl != null)
                        rControl = rowControl.GetFieldControl(FieldName);
                }
            }
            // Null when this assembly has no type with that name.
            return rControl;
        }

    }

}
