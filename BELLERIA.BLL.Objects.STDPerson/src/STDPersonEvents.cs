/*
 * Holds the person object's business-rule actions and routes subscription calls for fields, rows,
 * row collections and the document. Init stores the manager and document, then runs four
 * registration steps that fill keyed action lists. The Get*List helpers look up a list by key, or
 * create and store an empty one. Field subscriptions are dispatched first on the row's type name
 * and then on the field name; row and collection subscriptions switch on the type name alone.
 * Dispose drops the manager and document references, disposes each registered action that
 * implements IDisposable, and empties all four maps.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;

using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.STDPerson
{
	public class STDPersonEvents: IObjectSubscriber, IDisposable
	{
		/// <summary>
		/// Tears down in place rather than replacing the maps: each list is cleared, then its map,
		/// and the maps stay allocated. A second call therefore finds them empty and does nothing
		/// more, and a later Get*List call would start a new list.
		/// </summary>
		public void Dispose()
		{
			// Both references are cleared first; nothing below reads them.
			Document = null;
			Manager=null;

			if (actions_field!=null)
			{
				foreach (var kvpair in actions_field)
				{
					// An indexed loop is enough because the list is not changed until the Clear
					// call after it, so every action in it is visited.
					for (var i=0;i<kvpair.Value.Count;i++)
					{
						var action = kvpair.Value[i];
						// Only actions that implement IDisposable are disposed; the rest are
						// simply dropped when the list is cleared.
						if (action is IDisposable)
							(action as IDisposable).Dispose();
						action = null;
					}
					// Clearing the inner list while the dictionary is being enumerated is allowed,
					// because the dictionary's own entries are not changed until the loop has
					// finished.
					kvpair.Value.Clear();
				}
				actions_field.Clear();
				
			}
			// Same teardown as for field actions, applied to row actions keyed by part name plus
			// "_Row".
			if (actions_row!=null)
			{

				foreach (var kvpair in actions_row)
				{
					for (var i=0;i<kvpair.Value.Count;i++)
					{
						var action = kvpair.Value[i];
						if (action is IDisposable)
							(action as IDisposable).Dispose();
						action = null;
					}
					kvpair.Value.Clear();
				}
				actions_row.Clear();

			}
			// Same teardown, applied to collection actions keyed by part name plus
			// "_RowCollection".
			if (actions_rowcollection!=null)
			{
				foreach (var kvpair in actions_rowcollection)
				{
					for (var i=0;i<kvpair.Value.Count;i++)
					{
						var action = kvpair.Value[i];
						if (action is IDisposable)
							(action as IDisposable).Dispose();
						action = null;
					}
					kvpair.Value.Clear();
				}
				actions_rowcollection.Clear();	
			}
			// Same teardown, applied to document actions keyed by event name.
			if (actions_document!=null)
			{
				foreach (var kvpair in actions_document)
				{
					for (var i=0;i<kvpair.Value.Count;i++)
					{
						var action = kvpair.Value[i];
						if (action is IDisposable)
							(action as IDisposable).Dispose();
						action = null;
					}
					kvpair.Value.Clear();
				}
				actions_document.Clear();
			}
		}

		
		/// <summary>
		/// Manager and Document are assigned before the registration steps so those steps can read
		/// them. The steps then run in a fixed order: field, row, row collection, document.
		/// </summary>
		public void Init(IDocumentManager manager,IDocument document)
		{
			this.Manager=manager;
			this.Document=document;
			
			RegisterFieldBLLActions();
			RegisterRowBLLActions();
			RegisterRowCollectionBLLActions();
			RegisterDocumentBLLActions();
			
		}

		/// <summary>
		/// Public fields that are set here only by Init and reset to null by Dispose.
		/// </summary>
		public IDocument Document=null;
		public IDocumentManager Manager = null;


		



		/// <summary>
		/// Lookup-or-create. The key joins part and field name with an underscore: partname
		/// "STDPersonPhones" and fieldname "Note" give "STDPersonPhones_Note". On a miss, an empty
		/// list is stored under that key and returned, so anything a caller appends to the result
		/// is kept.
		/// </summary>
		private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			if (actions_field.ContainsKey(partname + "_" + fieldname))
			{
				return actions_field[partname + "_" + fieldname];
			}
			List<IBLLFieldAction> action_list = new List<IBLLFieldAction>();
			actions_field.Add(partname + "_" + fieldname, action_list);
			return action_list;
		}

		/// <summary>
		/// Keys row actions as the part name plus "_Row", for example "STDPersonPhones_Row". A
		/// missing key gets a new empty list, which is stored and returned.
		/// </summary>
		private List<IBLLRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname + "_Row"))
			{
				return actions_row[partname + "_Row"];
			}
			List<IBLLRowAction> action_list = new List<IBLLRowAction>();
			actions_row.Add(partname + "_Row", action_list);
			return action_list;
		}

		/// <summary>
		/// Keys collection actions as the part name plus "_RowCollection". It creates and stores
		/// the list on a miss, like the other helpers.
		/// </summary>
		private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
			{
				return actions_rowcollection[partname + "_RowCollection"];
			}
			List<IBLLRowCollectionAction> action_list = new List<IBLLRowCollectionAction>();
			actions_rowcollection.Add(partname + "_RowCollection", action_list);
			return action_list;
		}

		/// <summary>
		/// Uses the document event name itself as the key, with no suffix added.
		/// </summary>
		private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			List<IBLLDocumentAction> action_list = new List<IBLLDocumentAction>();
			actions_document.Add(docevent, action_list);
			return action_list;
		}


		#region Действия с полями 

		/// <summary>
		/// Field actions keyed by "part_field". Each list is created on demand by
		/// GetFieldActionList and its actions are disposed by Dispose.
		/// </summary>
		protected Dictionary<String, List<IBLLFieldAction>> actions_field = new Dictionary<String, List<IBLLFieldAction>>();

		private void RegisterFieldBLLActions()
		{
			IBLLFieldAction action =null;

		}
		#endregion Действия с полями 


		#region Действия со строками 

		protected Dictionary<String, List<IBLLRowAction>> actions_row = new Dictionary<String, List<IBLLRowAction>>();

		private void RegisterRowBLLActions()
		{
			IBLLRowAction action =null;

		}
		#endregion Действия со строками 
		
		#region Действия с коллекциями 
		protected Dictionary<String, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<String, List<IBLLRowCollectionAction>>();

		private void RegisterRowCollectionBLLActions()
		{
			IBLLRowCollectionAction action =null;

		}
		#endregion Действия с коллекциями 

		#region Действия с документом 
		
		protected Dictionary<String, List<IBLLDocumentAction>> actions_document = new Dictionary<String, List<IBLLDocumentAction>>();

		private void RegisterDocumentBLLActions()
		{
			IBLLDocumentAction action =null;
		}
		#endregion Действия с документом 


		/// Перехват событий строк
		
		/// <summary>
		/// Подписка
		/// </summary>
		/// <param name="field"></param>
		public void SubScribe_Field(IRow row,IField field)
		{
			// Two-level dispatch: the row's TypeName picks a per-part handler, which then switches
			// on field.Name. A type name not listed matches no case and the call has no effect.
			// Matching is an exact, case-sensitive string comparison.
			switch (row.TypeName)
			{
			    case "STDPersonMain":
			        SubScribe_STDPersonMain_Field(row, field);
			        break;
			    case "STDPersonPassport":
			        SubScribe_STDPersonPassport_Field(row, field);
			        break;
			    case "STDPersonPassportRegistration":
			        SubScribe_STDPersonPassportRegistration_Field(row, field);
			        break;
			    case "STDPersonPassportMeritalStatus":
			        SubScribe_STDPersonPassportMeritalStatus_Field(row, field);
			        break;
			    case "STDPersonPassportPassportChildren":
			        SubScribe_STDPersonPassportPassportChildren_Field(row, field);
			        break;
			    case "STDPersonPassportOthers":
			        SubScribe_STDPersonPassportOthers_Field(row, field);
			        break;
			    case "STDPersonPassportImage":
			        SubScribe_STDPersonPassportImage_Field(row, field);
			        break;
			    case "STDPersonPhones":
			        SubScribe_STDPersonPhones_Field(row, field);
			        break;
			    case "STDPersonEMails":
			        SubScribe_STDPersonEMails_Field(row, field);
			        break;
			    case "STDPersonDocuments":
			        SubScribe_STDPersonDocuments_Field(row, field);
			        break;
			    case "STDPersonDocumentImages":
			        SubScribe_STDPersonDocumentImages_Field(row, field);
			        break;
			}
		}
		
		/// <summary>
		/// Отписка
		/// </summary>
		/// <param name="field"></param>
		public void UnSubScribe_Field(IRow row,IField field)
		{
			// Mirrors SubScribe_Field with the same eleven type names, so each part with a
			// subscribe handler has a matching unsubscribe handler.
			switch (row.TypeName)
			{
			    case "STDPersonMain":
			        UnSubScribe_STDPersonMain_Field(row, field);
			        break;
			    case "STDPersonPassport":
			        UnSubScribe_STDPersonPassport_Field(row, field);
			        break;
			    case "STDPersonPassportRegistration":
			        UnSubScribe_STDPersonPassportRegistration_Field(row, field);
			        break;
			    case "STDPersonPassportMeritalStatus":
			        UnSubScribe_STDPersonPassportMeritalStatus_Field(row, field);
			        break;
			    case "STDPersonPassportPassportChildren":
			        UnSubScribe_STDPersonPassportPassportChildren_Field(row, field);
			        break;
			    case "STDPersonPassportOthers":
			        UnSubScribe_STDPersonPassportOthers_Field(row, field);
			        break;
			    case "STDPersonPassportImage":
			        UnSubScribe_STDPersonPassportImage_Field(row, field);
			        break;
			    case "STDPersonPhones":
			        UnSubScribe_STDPersonPhones_Field(row, field);
			        break;
			    case "STDPersonEMails":
			        UnSubScribe_STDPersonEMails_Field(row, field);
			        break;
			    case "STDPersonDocuments":
			        UnSubScribe_STDPersonDocuments_Field(row, field);
			        break;
			    case "STDPersonDocumentImages":
			        UnSubScribe_STDPersonDocumentImages_Field(row, field);
			        break;
			}
		}
		
		
		/// <summary>
		/// Подписка
		/// </summary>
		/// <param name="row"></param>
		public void SubScribe_Row(IRow row)
		{
			switch (row.TypeName) {
			}
		}
		/// <summary>
		/// Отписка
		/// </summary>
		/// <param name="row"></param>
		public void UnSubScribe_Row(IRow row)
		{
			switch (row.TypeName) {
			}
		}
		
		/// <summary>
		/// Подписка
		/// </summary>
		/// <param name="rowCollection"></param>
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			switch (rowCollection.TypeName) {
			}
		}
		
		/// <summary>
		/// Отписка
		/// </summary>
		/// <param name="rowCollection"></param>
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			switch (rowCollection.TypeName) {
			}
		}

		#region Полная подписка (стабильная, однократно, при создании объекта), Т.е. для полей, которые присутствуют в документе вне зависимости от настроек.

		private void SubScribe_STDPersonMain_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void UnSubScribe_STDPersonMain_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void SubScribe_STDPersonPassport_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void UnSubScribe_STDPersonPassport_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void SubScribe_STDPersonPassportRegistration_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void UnSubScribe_STDPersonPassportRegistration_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void SubScribe_STDPersonPassportMeritalStatus_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void UnSubScribe_STDPersonPassportMeritalStatus_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void SubScribe_STDPersonPassportPassportChildren_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void UnSubScribe_STDPersonPassportPassportChildren_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void SubScribe_STDPersonPassportOthers_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void UnSubScribe_STDPersonPassportOthers_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void SubScribe_STDPersonPassportImage_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void UnSubScribe_STDPersonPassportImage_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void SubScribe_STDPersonPhones_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void UnSubScribe_STDPersonPhones_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void SubScribe_STDPersonEMails_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void UnSubScribe_STDPersonEMails_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void SubScribe_STDPersonDocuments_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void UnSubScribe_STDPersonDocuments_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void SubScribe_STDPersonDocumentImages_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		private void UnSubScribe_STDPersonDocumentImages_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		#endregion Полная подписка (стабильная, однократно, при создании объекта) 

		#region Полная подписка (стабильная, однократно, при создании объекта), Т.е. для событийных действий документа которые вызываются вне зависимости от настроек.
		

		public void SubScribe_Document(IDocument document)
		{
		}

		public void UnSubScribe_Document(IDocument document)
		{
		}

		#endregion Полная подписка (стабильная, однократно, при создании объекта), Т.е. для событийных действий документа которые вызываются вне зависимости от настроек.
	}
}
