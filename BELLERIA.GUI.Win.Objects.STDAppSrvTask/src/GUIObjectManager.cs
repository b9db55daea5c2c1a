/*
 * Supplies document and field controls for STDAppSrvTask objects: document requests get a new
 * STDAppSrvTaskObjectControlTab bound to this manager, and field requests locate a row-control
 * class in this assembly by a composed name, instantiate it and ask it for the field.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.STDAppSrvTask
{
    public class GUIObjectManager : IGUIObjectManager
    {
        public StringCollection ModeList
        {
            get
            {
                // A new empty collection is built on every read, so any Mode fails the Contains
                // test below and gets the tab control.
                StringCollection rstr = new StringCollection();
                return rstr;
            }
        }
        public IDocumentControl GetDocumentControl(String Mode)
        {
            if (ModeList.Contains(Mode))
            {
                switch (Mode)
                {
                }
            }
            else
                return new STDAppSrvTaskObjectControlTab(this);
            return null;
        }
    
        public IDocumentControl GetDefaultDocumentControl()
        {
            return new STDAppSrvTaskObjectControlTab(this);
        }

        public IFieldControl GetFieldControl(String PieceName, String DocumentStructName, String DocumentTypeMode,
         String FieldName)
        {
            IFieldControl rFieldControl = null;
            String RowControlName = DocumentStructName + PieceName + 
                                    "RowControl"; 
             if (!String.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                // Example: struct "Order", piece "Head", mode "Edit" gives
                // "OrderHeadRowControl_Edit"; a blank mode leaves "OrderHeadRowControl".
                RowControlName = RowControlName + "_" + DocumentTypeMode;
            } 
            // Ищем RowControl по имени
            Assembly t_ass = this.GetType().Assembly;
 
            if (t_ass != null)
            {

                Type[] ts = t_ass.GetTypes();
                String t_Fullname = String.Empty;
                foreach (Type t in ts)
                {
                    // Compares the simple name only, ignoring namespace; the first match in
                    // GetTypes order wins.
                    if (t.Name == RowControlName)
                    {
                        t_Fullname = t.FullName;
                        break;
                    }
                }
 
                if (!string.IsNullOrWhiteSpace(t_Fullname))
                {
                    // A found type that does not implement IRowControl throws InvalidCastException
                    // here.
                    IRowControl ir = (IRowControl)t_ass.CreateInstance(t_Fullname);
                    if (ir != null)
                    {
                        rFieldControl = ir.GetFieldControl(FieldName);
                    }
                }
            }
            // Null when no type matches or the row control returns none.
            return rFieldControl;
        }
    }
}
