/*
 * Supplies controls for BRIVETRO documents: document requests get a tab bound to this manager,
 * while field requests are answered by finding, by name, a row control class in this assembly and
 * asking it for the field.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.BRIVETRO
{
    public class GUIObjectManager : IGUIObjectManager {
        public StringCollection ModeList {
			// Builds a new, empty collection on every read.
			get {
				var res = new StringCollection();
                
                return res;
			}
		}
		
		/// <summary>
		/// A mode not in ModeList gets a new tab bound to this manager.
		/// </summary>
		public IDocumentControl GetDocumentControl( string Mode ) {
			if( ModeList.Contains( Mode ) ) {
				string classname = Mode;
				return null;
			}
            else
				return new BRIVETROObjectControlTab(this);
		}
		public IDocumentControl GetDefaultDocumentControl()
		{
			return new BRIVETROObjectControlTab(this);
		}
		public IFieldControl GetFieldControl( string PieceName, string DocumentStructName, 
            string DocumentTypeMode, string FieldName )
        {
			IFieldControl result = null;
            // For example, struct "Order", piece "Head" and mode "Edit" give
            // "OrderHeadRowControl_Edit"; a blank mode drops the suffix.
            string rowcontrolname = DocumentStructName + PieceName + "RowControl";
            if (!String.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                rowcontrolname = rowcontrolname + "_" + DocumentTypeMode;
            }
            Assembly ass = this.GetType().Assembly;
            if (ass != null)
            {
                Type[] types = ass.GetTypes();
                string classname = String.Empty;
                foreach (Type type in types)
                {
                    // Only the simple name is compared, so the first matching type in any
                    // namespace wins.
                    if (type.Name == rowcontrolname)
                    {
                        classname = type.FullName;
                        break;
                    }
                }
                if (!String.IsNullOrWhiteSpace(classname))
                {
                    // The type needs a public parameterless constructor, and the cast throws if it
                    // does not implement IRowControl.
                    IRowControl rowcontrol = (IRowControl)ass.CreateInstance(classname);
                    if (rowcontrol != null)
                    {
                        result = rowcontrol.GetFieldControl(FieldName);
                    }
                }
            }
            return result;
		}
	}
}
