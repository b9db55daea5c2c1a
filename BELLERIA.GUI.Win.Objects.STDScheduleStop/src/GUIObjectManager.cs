/*
 * Supplies document and field controls for the schedule-stop GUI object. Document requests get a
 * new STDScheduleStopObjectControlTab bound to this manager, while field requests find a
 * row-control type in this assembly by a composed name, create it and ask it for the named field.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.STDScheduleStop
{
    public class GUIObjectManager : IGUIObjectManager
    {
        public StringCollection ModeList
        {
            get
            {
                // A new empty collection is built on every read.
                StringCollection mList = new StringCollection();
                return mList;
            }
        }
        
        public IDocumentControl GetDocumentControl(string Mode)
        {
            // With ModeList empty, Contains is false for any mode, so the else branch runs.
            if (ModeList.Contains(Mode))
            {
            }
            else
            {
                return new STDScheduleStopObjectControlTab(this);
            }

            return null;
        }

        public IDocumentControl GetDefaultDocumentControl() { return new STDScheduleStopObjectControlTab(this); }

        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl rList = null;
            // Example: struct "Order", piece "Line", mode "Edit" gives "OrderLineRowControl_Edit";
            // a blank mode leaves "OrderLineRowControl".
            string mSearchRowControlName = DocumentStructName + PieceName + "RowControl";
            if (!String.IsNullOrWhiteSpace(DocumentTypeMode)) mSearchRowControlName += "_" + DocumentTypeMode;
            //
            Assembly mAssembly = this.GetType().Assembly;
            if (mAssembly != null)
            {
                Type[] mTypes = mAssembly.GetTypes();
                string mRowControlFullName = String.Empty;
                foreach (Type mType in mTypes)
                {
                    // Compares simple names only, ignoring namespace; the first match wins.
                    if (mType.Name == mSearchRowControlName)
                    {
                        mRowControlFullName = mType.FullName;
                        break;
                    }
                }

                if (!String.IsNullOrWhiteSpace(mRowControlFullName))
                {
                    IRowControl mRowControl = (IRowControl)mAssembly.CreateInstance(mRowControlFullName);
                    if (mRowControl != null)
                    {
                        rList = mRowControl.GetFieldControl(FieldName);
                    }
                }
            }

            // Null when no type matches or no instance is created.
            return rList;
        }
    }
}
