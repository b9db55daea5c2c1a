/*
 * Supplies the FDTypeList document control and finds field controls through reflection.
 * GetFieldControl builds a row-control type name, for example "Doc" + "Piece" + "RowControl" +
 * "_Edit" = "DocPieceRowControl_Edit", takes the first type with that simple name in this
 * assembly, creates it with its parameterless constructor and asks it for the named field. It
 * returns null when no type matches.
 */
using System;
using System.Reflection;
using System.Collections.Specialized;
using BELLERIA.BLL.Objects.FDTypeList;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	public class GUIObjectManager:IGUIObjectManager
	{
		public GUIObjectManager()
		{
		}

		public System.Collections.Specialized.StringCollection ModeList
		{
			get {
				// A new empty collection is built on every read.
				StringCollection SubControlNames = new StringCollection();
			
				return SubControlNames;
			}
		}

		public IDocumentControl GetDocumentControl(string Mode)
		{
			// Because ModeList is empty, Contains is false for any mode, so a new
			// FDTypeListObjectControlTab is returned.
			if (ModeList.Contains(Mode))
				switch (Mode)
				{
				}
			else return new FDTypeListObjectControlTab(this);
			return null;
		}

		public IDocumentControl GetDefaultDocumentControl()
		{
			return new FDTypeListObjectControlTab(this);
		}

		public BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
		{
			
			BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;
			string rowControlTypeName = DocumentStructName+PieceName + "RowControl"; 
			// A blank or whitespace-only mode adds no suffix.
			if (!String.IsNullOrWhiteSpace(DocumentTypeMode))
				rowControlTypeName += "_" + DocumentTypeMode;
			Assembly GUIObjectsAssembly = this.GetType().Assembly;
			if (GUIObjectsAssembly != null) 
			{
				Type[] types = GUIObjectsAssembly.GetTypes();
				string TypeFullName = string.Empty;
				foreach (Type type in types)
					if (type.Name == rowControlTypeName)
				{
					TypeFullName = type.FullName;
					break;
				}
				if (!String.IsNullOrWhiteSpace(TypeFullName))
				{
					// The cast throws if the matched type does not implement IRowControl.
					IRowControl rowControl = (IRowControl)GUIObjectsAssembly.CreateInstance(TypeFullName); 
					if (rowControl != null) 
					{
						fieldControl = rowControl.GetFieldControl(FieldName);
					}
				}
			}
			return fieldControl;
		}
	}
}
