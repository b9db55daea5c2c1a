/*
 * Hands out document and field editing controls for SydeVo objects. The field lookup builds a
 * row-control class name from its arguments, finds that class in this assembly by reflection,
 * creates an instance and asks it for the named field's control. The manager passes itself into
 * each SydeVoObjectControlTab it creates.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win.Objects.SydeVo
{
    public class GUIObjectManager : IGUIObjectManager
    {

        public StringCollection ModeList
        {
            get
            {
                // Each get builds a new, empty collection, so nothing added by a caller persists.
                StringCollection ModesTypes = new StringCollection();
                return ModesTypes;
            }

        }


        public BELLERIA.GUI.Win.IDocumentControl GetDocumentControl(string Mode)
        {
            // ModeList is always empty, so every Mode, null included, takes the else branch and
            // gets a new SydeVoObjectControlTab.
            if (this.ModeList.Contains(Mode))
            {
                string tMode = Mode;
                // зарезервировано на случай нескольких контролов редактирования

            }
            else
                return new BELLERIA.GUI.Win.Objects.SydeVo.SydeVoObjectControlTab(this);

            return null;
        }

        public BELLERIA.GUI.Win.IDocumentControl GetDefaultDocumentControl()
        {
            return new BELLERIA.GUI.Win.Objects.SydeVo.SydeVoObjectControlTab(this);
        }


        public BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl fieldCtrl = null;
            // Example: struct "Order", piece "Head" and mode "Edit" give
            // "OrderHeadRowControl_Edit"; a blank mode leaves "OrderHeadRowControl".
            string MECLassName = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                MECLassName = MECLassName + "_" + DocumentTypeMode;
            }

            System.Reflection.Assembly ass = this.GetType().Assembly;

            if (ass != null)
            {
                Type[] types = ass.GetTypes();
                string namespce = string.Empty;

                foreach (Type type in types)
                {
                    // Only the simple name is compared, so if several namespaces hold that name,
                    // the first type found wins.
                    if (type.Name == MECLassName)
                    {
                        namespce = type.FullName;
                        break;
                    }
                }

                if (!string.IsNullOrWhiteSpace(namespce))
                {
                    // A matching type that does not implement IRowControl makes this cast throw.
                    BELLERIA.GUI.Win.IRowControl RowControl = (IRowControl)ass.CreateInstance(namespce);

                    if (RowControl != null)
                    {
                        fieldCtrl = RowControl.GetFieldControl(FieldName);
                    }
                }
            }
            // Stays null when no type matches or no instance is created.
            return fieldCtrl;
        }

    }

}
