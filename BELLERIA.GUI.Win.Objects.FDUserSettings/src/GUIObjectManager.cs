/*
 * Supplies the document and field controls for this object. ModeList returns a new empty
 * collection on each read, so GetDocumentControl always takes the else branch and returns a new
 * FDUserSettingsObjectControlTab, as GetDefaultDocumentControl does. GetFieldControl finds a row
 * control type in this assembly by name, creates it and asks it for the named field control.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.FDUserSettings
{
	/// <summary>
	/// Менеджер объекта Настройки в профиле
	/// </summary>
	public class GUIObjectManager : IGUIObjectManager
	{
		public StringCollection ModeList
		{
            get
			{
				StringCollection retval = new StringCollection();
				return retval;
			}
		}
				
		public IDocumentControl GetDocumentControl(string Mode)
		{
			if (ModeList.Contains(Mode))
			{
				switch (Mode)
				{
				}
			}
			else
			{
				return new FDUserSettingsObjectControlTab(this);								
			}
			return null;
		}

		public IDocumentControl GetDefaultDocumentControl()
		{
			return new FDUserSettingsObjectControlTab(this);			
		}

		public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
		{
			IFieldControl retval = null;
			// The type name is built from the struct and piece names. For example,
			// DocumentStructName FDUS and PieceName WPSettings give FDUSWPSettingsRowControl, and
			// a DocumentTypeMode of X gives FDUSWPSettingsRowControl_X.
			string controlTypeName = DocumentStructName + PieceName + "RowControl";
			if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
			{
				controlTypeName += "_" + DocumentTypeMode;
			}

			Assembly currentAssambly = this.GetType().Assembly;
			if (currentAssambly != null)
			{
				Type[] allTypes = currentAssambly.GetTypes();
				string fullTypeName = string.Empty;

				// The first type whose short name matches is used; if none matches, fullTypeName
				// stays empty and the method returns null.
				foreach (Type aType in allTypes)
				{
					if (aType.Name == controlTypeName)
					{
						fullTypeName = aType.FullName;
						break;
					}
				}

				if (!string.IsNullOrWhiteSpace(fullTypeName))
				{
					// CreateInstance uses the parameterless constructor, so the row control is
					// built without a manager and is not localized.
					object instance = currentAssambly.CreateInstance(fullTypeName);
					IRowControl rowControl = (IRowControl)instance;
					if (rowControl != null)
					{
						retval = rowControl.GetFieldControl(FieldName);
					}
				}
			}
			return retval;
		}
	}
}
