using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	public class OBJECTTYPEEvents : IObjectSubscriber, IDisposable
	{
		public IDocument Document = null;
		////////////////
		public IDocumentManager Manager = null;

		////////////////
		protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
		protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
		protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
		protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

        ////////////////
        public void Dispose()
		{
            this.Document = null;
            Manager = null;
			if (actions_field != null)
			{
				foreach (var item in actions_field)
				{
					for (int i = 0; i < item.Value.Count; i++)
					{
						IBLLFieldAction l = item.Value[i];
						if (l is IDisposable)
							(l as IDisposable).Dispose();
						l = null;
					}
					item.Value.Clear();
				}
				actions_field.Clear();
			}
			/////////////
			if (actions_row != null)
			{
				foreach (var item in actions_row)
				{
					for (int i = 0; i < item.Value.Count; i++)
					{
						IBLLRowAction l = item.Value[i];
						if (l is IDisposable)
							(l as IDisposable).Dispose();
						l = null;
					}
					item.Value.Clear();
				}
				actions_row.Clear();
			}
			/////////////
			if (actions_rowcollection != null)
			{
				foreach (var item in actions_rowcollection)
				{
					for (int i = 0; i < item.Value.Count; i++)
					{
						IBLLRowCollectionAction l = item.Value[i];
						if (l is IDisposable)
							(l as IDisposable).Dispose();
						l = null;
					}
					item.Value.Clear();
				}
				actions_rowcollection.Clear();
			}
			/////////////
			if (actions_document != null)
			{
				foreach (var item in actions_document)
				{
					for (int i = 0; i < item.Value.Count; i++)
					{
						IBLLDocumentAction l = item.Value[i];
						if (l is IDisposable)
							(l as IDisposable).Dispose();
						l = null;
					}
					item.Value.Clear();
				}
				actions_document.Clear();
			}
			/////////////
		}

		////////////////
		public void Init(IDocumentManager manager, IDocument document)
		{
			Manager = manager;
			this.Document = document;


			//////////////
			// register FieldBLLActions
			//////////////
			RegisterFieldBLLActions();

			//////////////
			// register RowBLLActions
			//////////////
			RegisterRowBLLActions();

			//////////////
			// register RowCollectionBLLActions
			//////////////
			RegisterRowCollectionBLLActions();

			//////////////
			// register DocumentBLLActions
			//////////////
			RegisterDocumentBLLActions();
		}

		////////////////
		private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			if (actions_field.ContainsKey(partname + "_" + fieldname))
			{
				return actions_field[partname + "_" + fieldname];
			}
			else
			{
				List<IBLLFieldAction> l_Return = new List<IBLLFieldAction>();
				actions_field.Add(partname + "_" + fieldname, l_Return);
				return l_Return;
			}
		}

		////////////////
		private List<IBLLRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname + "_Row"))
			{
				return actions_row[partname + "_Row"];
			}
			else
			{
				List<IBLLRowAction> l_Return = new List<IBLLRowAction>();
				actions_row.Add(partname + "_Row", l_Return);
				return l_Return;
			}
		}

		////////////////
		private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
			{
				return actions_rowcollection[partname + "_RowCollection"];
			}
			else
			{
				List<IBLLRowCollectionAction> l_Return = new List<IBLLRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", l_Return);
				return l_Return;
			}
		}

		////////////////
		private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			else
			{
				List<IBLLDocumentAction> l_Return = new List<IBLLDocumentAction>();
				actions_document.Add(docevent, l_Return);
				return l_Return;
			}
		}

		////////////////
		/// <summary>
		/// RegisterFieldBLLActions
		/// to use an action with a field : mapEvent.actions_field["partname_fieldname"].Add(p_Field_BLLAction_FUNCTIONS_INSTANCE.Field_BLLAction_FUNCTIONS_FUNCTIONNAME);
		/// </summary>
		private void RegisterFieldBLLActions()
		{
			IBLLFieldAction l_Field_BLLAction_FUNCTIONS_INSTANCE = null;
		}

		////////////////
		/// <summary>
		/// RegisterRowBLLActions
		/// to use an action with a row: mapEvent.actions_row["partname_Row"].Add(p_Row_BLLActions_Instance.Row_BLLAction_FUNCTIONS_FUNCTIONNAME);
		/// </summary>
		private void RegisterRowBLLActions()
		{
			IBLLRowAction l_Row_BLLActions_Instance = null;
		}

		////////////////
		/// <summary>
		/// RegisterRowCollectionBLLActions
		/// to use an action with a Row Collection : mapEvent.actions_rowcollection["partname_RowCollection"].Add(p_RowCollection_BLLActions_Instance.RowCollection_BLLAction_FUNCTIONS_FUNCTIONNAME);
		/// </summary>
		private void RegisterRowCollectionBLLActions()
		{
			IBLLRowCollectionAction l_RowCollection_BLLActions_Instance = null;
		}

		////////////////
		/// <summary>
		/// RegisterDocumentBLLActions
		/// to use an action with a Document : mapEvent.actions_document["eventName"].Add(p_Document_BLLActions_Instance.Document_BLLAction_FUNCTIONS_FUNCTIONNAME)
		/// </summary>
		private void RegisterDocumentBLLActions()
		{
			IBLLDocumentAction l_Document_BLLActions_Instance = null;
		}

		////////////////
		//// Subscribers
		////////////////

		public void SubScribe_Field(IRow row, IField field)
		{
			switch (row.TypeName)
			{
				case "OBJECTTYPE":
				SubScribe_OBJECTTYPE_Field(row, field); break;
				case "PART":
				SubScribe_PART_Field(row, field); break;
				case "FIELD":
				SubScribe_FIELD_Field(row, field); break;
				case "FIELDMENU":
				SubScribe_FIELDMENU_Field(row, field); break;
				case "FIELDPARAMMAP":
				SubScribe_FIELDPARAMMAP_Field(row, field); break;
				case "FIELDVALIDATOR":
				SubScribe_FIELDVALIDATOR_Field(row, field); break;
				case "FIELDSRCDEF":
				SubScribe_FIELDSRCDEF_Field(row, field); break;
				case "FldExtenders":
				SubScribe_FldExtenders_Field(row, field); break;
				case "FIELDEVENTS":
				SubScribe_FIELDEVENTS_Field(row, field); break;
				case "FIELDFILTERGROUP":
				SubScribe_FIELDFILTERGROUP_Field(row, field); break;
				case "FIELDFILTERITEM":
				SubScribe_FIELDFILTERITEM_Field(row, field); break;
				case "FIELDUIEVENTS":
				SubScribe_FIELDUIEVENTS_Field(row, field); break;
				case "FLDDEFAULT":
				SubScribe_FLDDEFAULT_Field(row, field); break;
				case "FIELD_BACKREF":
				SubScribe_FIELD_BACKREF_Field(row, field); break;
				case "PARTMENU":
				SubScribe_PARTMENU_Field(row, field); break;
				case "PARTPARAMMAP":
				SubScribe_PARTPARAMMAP_Field(row, field); break;
				case "UNIQUECONSTRAINT":
				SubScribe_UNIQUECONSTRAINT_Field(row, field); break;
				case "CONSTRAINTFIELD":
				SubScribe_CONSTRAINTFIELD_Field(row, field); break;
				case "UCCHECK_INTERVALS":
				SubScribe_UCCHECK_INTERVALS_Field(row, field); break;
				case "PARTVIEW":
				SubScribe_PARTVIEW_Field(row, field); break;
				case "ViewColumn":
				SubScribe_ViewColumn_Field(row, field); break;
				case "PARTVIEW_LNK":
				SubScribe_PARTVIEW_LNK_Field(row, field); break;
				case "ExtenderInterface":
				SubScribe_ExtenderInterface_Field(row, field); break;
				case "ROWUIEVENTS":
				SubScribe_ROWUIEVENTS_Field(row, field); break;
				case "ROWCOLLUIEVENTS":
				SubScribe_ROWCOLLUIEVENTS_Field(row, field); break;
				case "ROWEVENTS":
				SubScribe_ROWEVENTS_Field(row, field); break;
				case "ROWCOLLEVENTS":
				SubScribe_ROWCOLLEVENTS_Field(row, field); break;
				case "PARTCOLLMENU":
				SubScribe_PARTCOLLMENU_Field(row, field); break;
				case "PART_EXTENDER":
				SubScribe_PART_EXTENDER_Field(row, field); break;
				case "OBJECTMODE":
				SubScribe_OBJECTMODE_Field(row, field); break;
				case "STRUCTRESTRICTION":
				SubScribe_STRUCTRESTRICTION_Field(row, field); break;
				case "FIELDRESTRICTION":
				SubScribe_FIELDRESTRICTION_Field(row, field); break;
				case "FIELDMENURESTRICT":
				SubScribe_FIELDMENURESTRICT_Field(row, field); break;
				case "PARTCOLLMENURESTRICT":
				SubScribe_PARTCOLLMENURESTRICT_Field(row, field); break;
				case "PARTMENURESTRICT":
				SubScribe_PARTMENURESTRICT_Field(row, field); break;
				case "TYPEMENURESTRICT":
				SubScribe_TYPEMENURESTRICT_Field(row, field); break;
				case "METHODRESTRICTION":
				SubScribe_METHODRESTRICTION_Field(row, field); break;
				case "INSTANCEVALIDATOR":
				SubScribe_INSTANCEVALIDATOR_Field(row, field); break;
				case "TYPEMENU":
				SubScribe_TYPEMENU_Field(row, field); break;
				case "DOCEVENTS":
				SubScribe_DOCEVENTS_Field(row, field); break;
				case "DOCUIEVENTS":
				SubScribe_DOCUIEVENTS_Field(row, field); break;
				case "DOCSTATUS":
				SubScribe_DOCSTATUS_Field(row, field); break;
				case "DSSTEPOUT":
				SubScribe_DSSTEPOUT_Field(row, field); break;


			}
		}




		////////////////
		
		public void UnSubScribe_Field(IRow row, IField field)
		{
			switch (row.TypeName)
			{
				case "OBJECTTYPE":
				UnSubScribe_OBJECTTYPE_Field(row, field); break;
				case "PART":
				UnSubScribe_PART_Field(row, field); break;
				case "FIELD":
				UnSubScribe_FIELD_Field(row, field); break;
				case "FIELDMENU":
				UnSubScribe_FIELDMENU_Field(row, field); break;
				case "FIELDPARAMMAP":
				UnSubScribe_FIELDPARAMMAP_Field(row, field); break;
				case "FIELDVALIDATOR":
				UnSubScribe_FIELDVALIDATOR_Field(row, field); break;
				case "FIELDSRCDEF":
				UnSubScribe_FIELDSRCDEF_Field(row, field); break;
				case "FldExtenders":
				UnSubScribe_FldExtenders_Field(row, field); break;
				case "FIELDEVENTS":
				UnSubScribe_FIELDEVENTS_Field(row, field); break;
				case "FIELDFILTERGROUP":
				UnSubScribe_FIELDFILTERGROUP_Field(row, field); break;
				case "FIELDFILTERITEM":
				UnSubScribe_FIELDFILTERITEM_Field(row, field); break;
				case "FIELDUIEVENTS":
				UnSubScribe_FIELDUIEVENTS_Field(row, field); break;
				case "FLDDEFAULT":
				UnSubScribe_FLDDEFAULT_Field(row, field); break;
				case "FIELD_BACKREF":
				UnSubScribe_FIELD_BACKREF_Field(row, field); break;
				case "PARTMENU":
				UnSubScribe_PARTMENU_Field(row, field); break;
				case "PARTPARAMMAP":
				UnSubScribe_PARTPARAMMAP_Field(row, field); break;
				case "UNIQUECONSTRAINT":
				UnSubScribe_UNIQUECONSTRAINT_Field(row, field); break;
				case "CONSTRAINTFIELD":
				UnSubScribe_CONSTRAINTFIELD_Field(row, field); break;
				case "UCCHECK_INTERVALS":
				UnSubScribe_UCCHECK_INTERVALS_Field(row, field); break;
				case "PARTVIEW":
				UnSubScribe_PARTVIEW_Field(row, field); break;
				case "ViewColumn":
				UnSubScribe_ViewColumn_Field(row, field); break;
				case "PARTVIEW_LNK":
				UnSubScribe_PARTVIEW_LNK_Field(row, field); break;
				case "ExtenderInterface":
				UnSubScribe_ExtenderInterface_Field(row, field); break;
				case "ROWUIEVENTS":
				UnSubScribe_ROWUIEVENTS_Field(row, field); break;
				case "ROWCOLLUIEVENTS":
				UnSubScribe_ROWCOLLUIEVENTS_Field(row, field); break;
				case "ROWEVENTS":
				UnSubScribe_ROWEVENTS_Field(row, field); break;
				case "ROWCOLLEVENTS":
				UnSubScribe_ROWCOLLEVENTS_Field(row, field); break;
				case "PARTCOLLMENU":
				UnSubScribe_PARTCOLLMENU_Field(row, field); break;
				case "PART_EXTENDER":
				UnSubScribe_PART_EXTENDER_Field(row, field); break;
				case "OBJECTMODE":
				UnSubScribe_OBJECTMODE_Field(row, field); break;
				case "STRUCTRESTRICTION":
				UnSubScribe_STRUCTRESTRICTION_Field(row, field); break;
				case "FIELDRESTRICTION":
				UnSubScribe_FIELDRESTRICTION_Field(row, field); break;
				case "FIELDMENURESTRICT":
				UnSubScribe_FIELDMENURESTRICT_Field(row, field); break;
				case "PARTCOLLMENURESTRICT":
				UnSubScribe_PARTCOLLMENURESTRICT_Field(row, field); break;
				case "PARTMENURESTRICT":
				UnSubScribe_PARTMENURESTRICT_Field(row, field); break;
				case "TYPEMENURESTRICT":
				UnSubScribe_TYPEMENURESTRICT_Field(row, field); break;
				case "METHODRESTRICTION":
				UnSubScribe_METHODRESTRICTION_Field(row, field); break;
				case "INSTANCEVALIDATOR":
				UnSubScribe_INSTANCEVALIDATOR_Field(row, field); break;
				case "TYPEMENU":
				UnSubScribe_TYPEMENU_Field(row, field); break;
				case "DOCEVENTS":
				UnSubScribe_DOCEVENTS_Field(row, field); break;
				case "DOCUIEVENTS":
				UnSubScribe_DOCUIEVENTS_Field(row, field); break;
				case "DOCSTATUS":
				UnSubScribe_DOCSTATUS_Field(row, field); break;
				case "DSSTEPOUT":
				UnSubScribe_DSSTEPOUT_Field(row, field); break;


			}
		}

		////////////////
		public void SubScribe_Row(IRow row)
		{
			switch (row.TypeName)
			{


			}
		}

		////////////////
		public void UnSubScribe_Row(IRow row)
		{
			switch (row.TypeName)
			{


			}
		}

		////////////////
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			switch (rowCollection.TypeName)
			{


			}
		}

		////////////////
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			switch (rowCollection.TypeName)
			{


			}
		}


		
		private void SubScribe_OBJECTTYPE_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_OBJECTTYPE_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_PART_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_PART_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_FIELD_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_FIELD_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_FIELDMENU_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_FIELDMENU_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_FIELDPARAMMAP_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_FIELDPARAMMAP_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_FIELDVALIDATOR_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_FIELDVALIDATOR_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_FIELDSRCDEF_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_FIELDSRCDEF_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_FldExtenders_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_FldExtenders_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_FIELDEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_FIELDEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_FIELDFILTERGROUP_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_FIELDFILTERGROUP_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_FIELDFILTERITEM_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_FIELDFILTERITEM_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_FIELDUIEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_FIELDUIEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_FLDDEFAULT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_FLDDEFAULT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_FIELD_BACKREF_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_FIELD_BACKREF_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_PARTMENU_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_PARTMENU_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_PARTPARAMMAP_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_PARTPARAMMAP_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_UNIQUECONSTRAINT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_UNIQUECONSTRAINT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_CONSTRAINTFIELD_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_CONSTRAINTFIELD_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_UCCHECK_INTERVALS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_UCCHECK_INTERVALS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_PARTVIEW_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_PARTVIEW_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_ViewColumn_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_ViewColumn_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_PARTVIEW_LNK_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_PARTVIEW_LNK_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_ExtenderInterface_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_ExtenderInterface_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_ROWUIEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_ROWUIEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_ROWCOLLUIEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_ROWCOLLUIEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_ROWEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_ROWEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_ROWCOLLEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_ROWCOLLEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_PARTCOLLMENU_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_PARTCOLLMENU_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_PART_EXTENDER_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_PART_EXTENDER_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_OBJECTMODE_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_OBJECTMODE_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_STRUCTRESTRICTION_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_STRUCTRESTRICTION_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_FIELDRESTRICTION_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_FIELDRESTRICTION_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_FIELDMENURESTRICT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_FIELDMENURESTRICT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_PARTCOLLMENURESTRICT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_PARTCOLLMENURESTRICT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_PARTMENURESTRICT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_PARTMENURESTRICT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_TYPEMENURESTRICT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_TYPEMENURESTRICT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_METHODRESTRICTION_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_METHODRESTRICTION_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_INSTANCEVALIDATOR_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_INSTANCEVALIDATOR_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_TYPEMENU_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_TYPEMENU_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_DOCEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_DOCEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_DOCUIEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_DOCUIEVENTS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_DOCSTATUS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_DOCSTATUS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		
		private void SubScribe_DSSTEPOUT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}

		
		
		private void UnSubScribe_DSSTEPOUT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
					
				
			}
		}
		
		
		

		////////////////
		public void SubScribe_Document (IDocument document)
		{

			
		} 

		////////////////
		public void UnSubScribe_Document (IDocument document)
		{


		}

		////////////////
	}
}
