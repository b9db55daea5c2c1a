/*
 * Creates the controls for FDSTATUS documents: a tab document control for any mode, and field
 * controls found by building a row-control type name and creating that type by reflection from
 * this assembly.
 */
using System.Collections.Specialized;

using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FDSTATUS
{
    /// <summary>
    /// Фабрика элементов управления для документа типа FDSTATUS
    /// </summary>
    public class GUIObjectManager : IGUIObjectManager
    {
        /// <summary>
        /// Returns a new, empty collection on each read, so no mode is ever listed.
        /// </summary>
        public StringCollection ModeList
        {
            get
            {
                StringCollection c = new System.Collections.Specialized.StringCollection();

                return c;
            }
        }

        /// <summary>
        /// Because ModeList is empty, every Mode, null included, takes the else branch and gets a
        /// new FDSTATUSObjectControlTab; a listed mode would reach return null.
        /// </summary>
        public IDocumentControl GetDocumentControl(string Mode)
        {
            if (this.ModeList.Contains(Mode))
            {
                string res = string.Empty;
                switch (Mode)
                {
                    default:
                        {
                            res = Mode;
                        } break;
                }
            }
            else
                return new FDSTATUSObjectControlTab(this);
            return null;
        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            return new FDSTATUSObjectControlTab(this);
        }

        /// <summary>
        /// Builds the type name as DocumentStructName + PieceName + "RowControl", adding "_" and
        /// the mode when a mode is given. For example, "FDSTATUS", "_STEP" and an empty mode give
        /// FDSTATUS_STEPRowControl. The first type in this assembly with that simple name is
        /// created through its parameterless constructor, cast to IRowControl and asked for
        /// FieldName, so "NextStatus" returns its field control. If no type matches, the method
        /// returns null.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl ret = null;
            string rowControlName =  DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                rowControlName = rowControlName + "_" + DocumentTypeMode;
            }
            
            System.Reflection.Assembly asm = this.GetType().Assembly;
            
            if (asm != null)
            {
                System.Type[] t = asm.GetTypes();
                
                string assemblyStructName = string.Empty;
                
                foreach(System.Type asmType in t)
                {
                    if (asmType.Name == rowControlName)
                    {
                        assemblyStructName = asmType.FullName;
                        break;
                    }
                }
                if (!string.IsNullOrWhiteSpace(assemblyStructName))
                {
                    BELLERIA.GUI.Win.IRowControl rc = (BELLERIA.GUI.Win.IRowControl)asm.CreateInstance(assemblyStructName);
                    
                    if (rc != null)
                    {
                        ret = rc.GetFieldControl(FieldName);
                    }
                }
            }
            
            return ret;

        }

    }
}
