/*
 * Hands out editing controls for documents and their fields. Document requests get a new
 * SELTARAObjectControlTab bound to this manager. Field requests build a row-control class name,
 * find a type with that short name in this assembly, create it as IRowControl and ask it for the
 * field's control.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.SELTARA
{
    public class GUIObjectManager : IGUIObjectManager
    {
        public StringCollection ModeList
        {
            get
            {
                // A new empty collection is built on each read, so GetDocumentControl's Contains
                // check finds nothing and the else branch runs.
                var list = new StringCollection();
                return list;
            }
        }

        public IDocumentControl GetDocumentControl(string Mode)
        {
            if (ModeList.Contains(Mode))
            {
                switch (Mode)
                { 
                    default: return null;
                }

            }
            else
                return new SELTARAObjectControlTab(this) ;
        }

        public IDocumentControl GetDefaultDocumentControl()
        {
            return new SELTARAObjectControlTab(this);
        }

        public IFieldControl GetFieldControl(string PieceName,string DocumentStructName, string DocumentTypeMode ,string FieldName)
        {
            IFieldControl fc = null;
            // Example: "Order", "Lines" and mode "Edit" give "OrderLinesRowControl_Edit"; a null
            // or blank mode adds no suffix.
            string className = DocumentStructName + PieceName+"RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                className += "_" + DocumentTypeMode;
            }

            Assembly myAssembly = this.GetType().Assembly;
            if (myAssembly != null)
            {
                Type[] types = myAssembly.GetTypes();
                string classFullName = string.Empty;
                // Only the short name is compared, so the first match wins whatever its namespace.
                foreach (Type type in types)
                {
                    if (type.Name == className)
                    {
                        classFullName = type.FullName;
                        break;
                    }
                }
                if (!string.IsNullOrWhiteSpace(classFullName))
                {//Получим обработчик для текущего типа документа
                    // The type needs a parameterless constructor, and the cast throws if it does
                    // not implement IRowControl.
                    IRowControl CT = (IRowControl)myAssembly.CreateInstance(classFullName);
                    if (CT != null)
                    {//Спросим у нашего документа контрол редактирования для интересующего нас поля
                        fc = CT.GetFieldControl(FieldName);
                    }

                }
            }
            // Null when no type matched or no instance was created.
            return fc;                                     
        }                       
    }
}
