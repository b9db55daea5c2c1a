/*
 * Serves as this assembly's IGUIObjectManager: it hands out the tab document control and finds a
 * field control by building a row-control type name, then instantiating that type through
 * reflection. ModeList is always empty, so every mode maps to a new STDCountryObjectControlTab.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;

namespace BELLERIA.GUI.Win.Objects.STDCountry
{
	public class GUIObjectManager : IGUIObjectManager
	{
		public StringCollection ModeList
        {
            get
            {
                // A new empty collection is built on each read, so Contains on it is always false.
                StringCollection result = new StringCollection();
				return result;
			}
		}

		/// <summary>
		/// Because ModeList is empty, the else branch returns a new tab control for any mode, null
		/// included.
		/// </summary>
		public IDocumentControl GetDocumentControl(string Mode)
		{
			if (ModeList.Contains(Mode))
			{

			}
            else return new STDCountryObjectControlTab(this);

			return null;
		}

		public IDocumentControl GetDefaultDocumentControl()
		{
			return new STDCountryObjectControlTab(this);
		}
		
		public BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;
            // The name is struct name + piece name + "RowControl", plus "_mode" when a mode is
            // given: struct "" with piece "Country" gives "CountryRowControl", and mode "X" would
            // make it "CountryRowControl_X".
            string rowControlType = DocumentStructName + PieceName
                 + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            { 
                rowControlType += "_"+DocumentTypeMode;
            }
            Assembly currentAssembly = GetType().Assembly;
            if(currentAssembly !=null)
			{
                Type[] types = currentAssembly.GetTypes();
                string typeFullName = string.Empty;
                foreach (var type in types)
                {
                    // Matching uses the short type name, not the namespace, and the first match
                    // wins.
                    if (type.Name == rowControlType)
                    { 
                        typeFullName = type.FullName;
                        break;
                    }
                }
                if(!string.IsNullOrWhiteSpace(typeFullName))
                {
                    // CreateInstance calls the parameterless constructor, which for
                    // CountryRowControl means a null manager and no localization. A type that is
                    // not an IRowControl throws InvalidCastException; no matching type or an
                    // unknown field name leaves the result null.
                    IRowControl rowControl = (IRowControl)currentAssembly.CreateInstance(typeFullName);
					if(rowControl != null)
					{
                        fieldControl = rowControl.GetFieldControl(FieldName);
                    }
                }
            }
            return fieldControl;
		}
    }
}
