/*
 * Supplies Windows GUI controls for the FIELDTYPE object. It hands out a tab control for the whole
 * document and builds field controls by finding a row control class by name in this assembly
 * through reflection.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using BELLERIA.BLL.Document;
using BELLERIA.GUI;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.FIELDTYPE
{
	public class GUIObjectManager : IGUIObjectManager
	{
		#region IGUIObjectManager members

		public StringCollection ModeList
		{
			get
			{
				// A new empty collection is built on every read, so no mode matches in
				// GetDocumentControl and each call returns a new tab control.
				StringCollection modes = new StringCollection();
				return modes;
			}
		}

		public IDocumentControl GetDocumentControl(string Mode)
		{
			if (ModeList.Contains(Mode))
				switch (Mode)
				{
					default: break;
				}
			else return new FIELDTYPEObjectControlTab(this);
			return null;
		}
		public IDocumentControl GetDefaultDocumentControl()
		{
			return new FIELDTYPEObjectControlTab(this);
		}

		public BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
		{
			IFieldControl FieldControl = null;
			// Example: struct "FIELDTYPE", piece "KEY" and mode "Edit" give
			// "FIELDTYPEKEYRowControl_Edit"; a blank or whitespace mode adds no suffix.
			string rowControlName = DocumentStructName + PieceName + "RowControl";
			if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
			{
				rowControlName += "_" + DocumentTypeMode;
			}
			Assembly asm = this.GetType().Assembly;
			if (asm != null)
			{
				Type[] tps = asm.GetTypes();
				string assemblyType = string.Empty;

				foreach (Type item in tps)
				{
					// Compares the simple type name without its namespace, and the first matching
					// type wins.
					if (item.Name == rowControlName)
					{
						assemblyType = item.FullName;
						break;
					}
				}

				if (!string.IsNullOrWhiteSpace(assemblyType))
				{
					// CreateInstance needs a public parameterless constructor. The row control is
					// only used to look up the field control and is not kept; if no type matches,
					// the method returns null.
					IRowControl rowControl = (IRowControl)asm.CreateInstance(assemblyType);
					if (rowControl != null)
					{
						FieldControl = rowControl.GetFieldControl(FieldName);
					}
				}
			}
			return FieldControl;
		}

		#endregion
	}
}
