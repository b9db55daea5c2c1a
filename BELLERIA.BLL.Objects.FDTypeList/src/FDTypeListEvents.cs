/*
 * Keeps business-logic actions in four registries, one for each level an action can attach to:
 * field, row, row collection and document. Init stores the manager and document, then runs the
 * four registration steps in that order. The Get*ActionList helpers return the list kept under a
 * composed key, creating it on first request. The SubScribe_/UnSubScribe_ methods take rows,
 * fields, collections or documents; field calls are routed first by the row's type name and then
 * by the field name. Dispose disposes every registered action that implements IDisposable, then
 * empties all lists and dictionaries.
 */
#pragma warning disable 1591

namespace BELLERIA.BLL.Objects.FDTypeList
{
	using System;
	using System.Collections.Generic;
	using System.Data.Common;
	using System.Xml.Serialization;
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Fields;
	
	
    public class FDTypeListEvents : IObjectSubscriber, IDisposable
    {
        /// <summary>
        /// Document and Manager are public fields that Init sets and Dispose nulls; both stay null
        /// until Init runs.
        /// </summary>
        public IDocument Document = null;
        public IDocumentManager Manager = null;
		/// <summary>
		/// Keyed by part name and field name joined with an underscore, e.g. part "PartList" and
		/// field "Code" give "PartList_Code"; GetFieldActionList builds each value list.
		/// </summary>
		protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
		/// <summary>
		/// Keyed by part name plus "_Row". This is a separate dictionary from actions_field, so a
		/// field literally named "Row" cannot collide with a row key.
		/// </summary>
		protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
		/// <summary>
		/// Keyed by part name plus "_RowCollection", e.g. "TypeMode_RowCollection".
		/// </summary>
		protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
		/// <summary>
		/// Keyed by the document event name exactly as passed to GetDocumentActionList.
		/// </summary>
		protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

        /// <summary>
        /// All state comes from the field initializers; the registries start empty and Document and
        /// Manager stay null until Init.
        /// </summary>
        public FDTypeListEvents()
        {
			
        }

        /// <summary>
        /// Tears down in four passes of the same shape, one per dictionary. A second call finds
        /// only empty dictionaries, so it does no more than null the two references again.
        /// </summary>
        public void Dispose()
        {
			Document = null;
			Manager = null;
			if (actions_field != null)
			{
				foreach (var i in actions_field)
				{
					// Count is read once before the loop, so an action must not add to or remove
					// from this list while it is being disposed.
					int instsCount = i.Value.Count;
		            for (int j = 0; j < instsCount; j++)
		            {
		            	var action = i.Value[j];
		                // Only actions that implement IDisposable are disposed; the others are
		                // simply dropped when the list is cleared.
		                if (action is IDisposable)
		                {
		                    ((IDisposable)action).Dispose();
		                }
		                action = null;
		           	}
					// Clearing the value list inside the foreach is allowed because the dictionary
					// being enumerated is not modified; the dictionary itself is cleared after the
					// loop.
					i.Value.Clear();
				}
				actions_field.Clear();
			}
			if (actions_row != null)
			{
				foreach (var i in actions_row)
				{
					int instsCount = i.Value.Count;
		            for (int j = 0; j < instsCount; j++)
		            {
		            	var action = i.Value[j];
		                if (action is IDisposable)
		                {
		                    ((IDisposable)action).Dispose();
		                }
		                action = null;
		           	}
					i.Value.Clear();
				}
				actions_row.Clear();
			}
			if (actions_rowcollection != null)
			{
				foreach (var i in actions_rowcollection)
				{
					int instsCount = i.Value.Count;
		            for (int j = 0; j < instsCount; j++)
		            {
		            	var action = i.Value[j];
		                if (action is IDisposable)
		                {
		                    ((IDisposable)action).Dispose();
		                }
		                action = null;
		           	}
					i.Value.Clear();
				}
				actions_rowcollection.Clear();
			}
			if (actions_document != null)
			{
				foreach (var i in actions_document)
				{
					int instsCount = i.Value.Count;
		            for (int j = 0; j < instsCount; j++)
		            {
		            	var action = i.Value[j];
		                if (action is IDisposable)
		                {
		                    ((IDisposable)action).Dispose();
		                }
		                action = null;
		           	}
					i.Value.Clear();
				}
				actions_document.Clear();
			}
		}


        /// <summary>
        /// Manager and Document are stored first so the registration steps can reach them; the
        /// steps run field, row, collection, document. Calling Init again does not clear the
        /// dictionaries first.
        /// </summary>
        public void Init(IDocumentManager manager, IDocument document)
        {
           Manager = manager;
           this.Document = document;
		   RegisterFieldBLLActions();
		   RegisterRowBLLActions();
		   RegisterRowCollectionBLLActions();
		   RegisterDocumentBLLActions();
		}

		/// <summary>
		/// Returns the list stored under partname + "_" + fieldname, creating and storing an empty
		/// one on first request so that later callers share the same list. A null part name
		/// concatenates as empty, giving "_Code". Part "A_B" with field "C" and part "A" with field
		/// "B_C" both map to "A_B_C".
		/// </summary>
		private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{
   			if (actions_field.ContainsKey(partname + "_" + fieldname))
       		{
            	return actions_field[partname + "_" + fieldname];
			}
			else
			{
				List<IBLLFieldAction> list = new List<IBLLFieldAction>();
				actions_field.Add(partname + "_" + fieldname, list);
				return list;
			}
		}
		
		/// <summary>
		/// Same lazy lookup for row actions; part "TypeMode" uses key "TypeMode_Row".
		/// </summary>
		private List<IBLLRowAction> GetRowActionList(string partname)
		{
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
			}
			else
			{
                List<IBLLRowAction> list = new List<IBLLRowAction>();
				actions_row.Add(partname + "_Row", list);
				return list;
			}
		}
	
		/// <summary>
		/// ContainsKey is checked before Add, so each key gets exactly one list and Add never meets
		/// a duplicate.
		/// </summary>
		private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
			}
			else
			{
                List<IBLLRowCollectionAction> list = new List<IBLLRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", list);
				return list;
			}
		}
		/// <summary>
		/// The event name is used as the key unchanged, so a null docevent makes ContainsKey throw
		/// ArgumentNullException, unlike the concatenated keys above.
		/// </summary>
		private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
		{
   			if (actions_document.ContainsKey(docevent))
       		{
            	return actions_document[docevent];
			}
			else
			{
				List<IBLLDocumentAction> list = new List<IBLLDocumentAction>();
				actions_document.Add(docevent, list);
				return list;
			}
		}
		private void RegisterFieldBLLActions()
		{
			IBLLFieldAction action = null;
			
	 	}
	 	
		private void RegisterRowBLLActions()
		{
			IBLLRowAction action = null;
			
	 	}
	 	
		private void RegisterRowCollectionBLLActions()
		{
			IBLLRowCollectionAction action = null;
			
	 	}
	 	
		private void RegisterDocumentBLLActions()
		{
			IBLLDocumentAction action = null;
			
	 	}
	
		/// <summary>
		/// Routes by the row's TypeName to the handler for that row type, using ordinal,
		/// case-sensitive matching. A type name not listed here, or a null one, matches no case and
		/// nothing happens. A null row throws at row.TypeName.
		/// </summary>
		public void SubScribe_Field(IRow row, IField field)
		{
			switch (row.TypeName)
			{
				case "TypeList": {SubScribe_TypeList_Field(row, field); break;}
				case "PartList": {SubScribe_PartList_Field(row, field); break;}
				case "PartListField": {SubScribe_PartListField_Field(row, field); break;}
				case "FieldMethods": {SubScribe_FieldMethods_Field(row, field); break;}
				case "PartMethods": {SubScribe_PartMethods_Field(row, field); break;}
				case "TypeStatuses": {SubScribe_TypeStatuses_Field(row, field); break;}
				case "TypeMode": {SubScribe_TypeMode_Field(row, field); break;}
				case "TypeModeStruct": {SubScribe_TypeModeStruct_Field(row, field); break;}
				case "ModeStructField": {SubScribe_ModeStructField_Field(row, field); break;}
				case "StructFieldMethods": {SubScribe_StructFieldMethods_Field(row, field); break;}
				case "ModeStructMethods": {SubScribe_ModeStructMethods_Field(row, field); break;}
				case "TypeModeMethods": {SubScribe_TypeModeMethods_Field(row, field); break;}
				case "TypeMethods": {SubScribe_TypeMethods_Field(row, field); break;}
				case "JournalList": {SubScribe_JournalList_Field(row, field); break;}
				case "RegisteredProceduresList": {SubScribe_RegisteredProceduresList_Field(row, field); break;}
			}
		}
		
		/// <summary>
		/// Mirrors SubScribe_Field case for case; a row type added to one switch needs the same
		/// case in the other so its field subscriptions can be released.
		/// </summary>
		public void UnSubScribe_Field(IRow row, IField field)
		{
			switch (row.TypeName)
			{
				case "TypeList": {UnSubScribe_TypeList_Field(row, field); break;}
				case "PartList": {UnSubScribe_PartList_Field(row, field); break;}
				case "PartListField": {UnSubScribe_PartListField_Field(row, field); break;}
				case "FieldMethods": {UnSubScribe_FieldMethods_Field(row, field); break;}
				case "PartMethods": {UnSubScribe_PartMethods_Field(row, field); break;}
				case "TypeStatuses": {UnSubScribe_TypeStatuses_Field(row, field); break;}
				case "TypeMode": {UnSubScribe_TypeMode_Field(row, field); break;}
				case "TypeModeStruct": {UnSubScribe_TypeModeStruct_Field(row, field); break;}
				case "ModeStructField": {UnSubScribe_ModeStructField_Field(row, field); break;}
				case "StructFieldMethods": {UnSubScribe_StructFieldMethods_Field(row, field); break;}
				case "ModeStructMethods": {UnSubScribe_ModeStructMethods_Field(row, field); break;}
				case "TypeModeMethods": {UnSubScribe_TypeModeMethods_Field(row, field); break;}
				case "TypeMethods": {UnSubScribe_TypeMethods_Field(row, field); break;}
				case "JournalList": {UnSubScribe_JournalList_Field(row, field); break;}
				case "RegisteredProceduresList": {UnSubScribe_RegisteredProceduresList_Field(row, field); break;}
			}
		}
		
		/// <summary>
		/// FieldMethods.initRow passes each new row, while its onload flag is still set, to its
		/// document's SubScribe_Row when that document implements IObjectSubscriber, the interface
		/// this class implements. A null row throws at row.TypeName.
		/// </summary>
		public void SubScribe_Row(IRow row)
		{
			string rowtypename = row.TypeName;
			switch (rowtypename)
			{
			
			}
		}
		
		public void UnSubScribe_Row(IRow row)
		{
			string rowtypename = row.TypeName;
			switch (rowtypename)
			{
			
			}
		}
		
		/// <summary>
		/// Collections are dispatched on their own TypeName and paired with
		/// UnSubScribe_RowCollection below.
		/// </summary>
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			string collectionname = rowCollection.TypeName;
			switch (collectionname)
			{
			
			}
		}
		
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			string collectionname = rowCollection.TypeName;
			switch (collectionname)
			{
			
			}
		}

		/// <summary>
		/// Each per-row-type handler receives the row for context and dispatches on field.Name,
		/// which is matched case-sensitively.
		/// </summary>
		private void SubScribe_TypeList_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_TypeList_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		
		private void SubScribe_PartList_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_PartList_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		
		private void SubScribe_PartListField_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_PartListField_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		
		/// <summary>
		/// FieldMethods adds its own fields under "Caption" and "Code" (F_N_Caption, F_N_Code), so
		/// those are the names a case here would match.
		/// </summary>
		private void SubScribe_FieldMethods_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_FieldMethods_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		
		private void SubScribe_PartMethods_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_PartMethods_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		
		private void SubScribe_TypeStatuses_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_TypeStatuses_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		
		private void SubScribe_TypeMode_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_TypeMode_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		
		private void SubScribe_TypeModeStruct_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_TypeModeStruct_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		
		private void SubScribe_ModeStructField_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_ModeStructField_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		
		private void SubScribe_StructFieldMethods_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_StructFieldMethods_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		
		private void SubScribe_ModeStructMethods_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_ModeStructMethods_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		
		private void SubScribe_TypeModeMethods_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_TypeModeMethods_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		
		private void SubScribe_TypeMethods_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_TypeMethods_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		
		private void SubScribe_JournalList_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_JournalList_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		
		private void SubScribe_RegisteredProceduresList_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			
			}
		}
		private void UnSubScribe_RegisteredProceduresList_Field(IRow row, IField field)
		{
			string fieldName = field.Name;
			switch (fieldName)
			{
			}
		}
		public void SubScribe_Document(IDocument document)
		{
		}
		public void UnSubScribe_Document(IDocument document)
		{
		}
    }
}
