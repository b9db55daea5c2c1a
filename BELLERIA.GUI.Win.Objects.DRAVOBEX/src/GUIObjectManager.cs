/*
 * Supplies document tab controls and finds field controls by reflection. Both document-control
 * methods return a new DRAVOBEXObjectControlTab bound to this manager. GetFieldControl builds a
 * row-control class name, finds a type with that simple name in this assembly, creates it and asks
 * it for the named field's control.
 */
using BELLERIA.GUI.Win.Fields;
using System;
using System.Collections.Specialized;
using System.Reflection;
namespace BELLERIA.GUI.Win.Objects.DRAVOBEX
{
    public class GUIObjectManager : IGUIObjectManager
    {
        public StringCollection ModeList
        {
            get
            {
                // A new empty collection is built on every read, so it lists no modes and changes
                // made to the result are not kept.
                StringCollection modeList = new StringCollection();
                return modeList;
            }
        }

        public IDocumentControl GetDocumentControl(string Mode)
        {
            // ModeList is empty, so Contains is false for any Mode and the else branch returns a
            // new tab.
            if (ModeList.Contains(Mode))
            {
                switch (Mode)
                {
                }
            }
            else
                return new DRAVOBEXObjectControlTab(this);
            return null;
        }
        public IDocumentControl GetDefaultDocumentControl()
        {
            //Возвращаем компонет вкладки по умолчанию
            return new DRAVOBEXObjectControlTab(this);
        }

        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl fieldControl = null;
            // Example: struct "Order", piece "Item" and mode "Edit" give
            // "OrderItemRowControl_Edit"; a blank mode leaves "OrderItemRowControl".
            string rowControlClassFuulName = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
                rowControlClassFuulName = rowControlClassFuulName + "_" + DocumentTypeMode;

            Assembly diss = this.GetType().Assembly;
            if (diss != null)
            {
                Type[] dissTypes = diss.GetTypes();
                string classFullName = string.Empty;
                // The match is on the simple Name, so the first matching type wins if several
                // namespaces hold one.
                foreach (Type dt in dissTypes)
                    if (dt.Name == rowControlClassFuulName)
                    {
                        classFullName = dt.FullName;
                        break;
                    }

                if (!string.IsNullOrWhiteSpace(classFullName))
                {
                    IRowControl rowControl = (IRowControl)diss.CreateInstance(classFullName);
                    if (!ReferenceEquals(rowControl, null))
                    {
                        fieldControl = rowControl.GetFieldControl(FieldName);
                    }
                }
            }
            // This is null when no type matches, creation yields null, or the row control returns
            // null.
            return fieldControl;
        }
    }
}
