/*
 * Routes subscription calls from document, row, row-collection and field controls to handlers
 * chosen by type name, and keeps four dictionaries of GUI action lists for one object type. Init
 * stores the managers and document control, then runs four registration steps in a fixed order.
 * The Get*ActionList helpers create one list per key on first request and return that same stored
 * list afterwards. Field subscription is two levels deep: the row's TypeName picks a
 * SubScribe_<TYPE>_Field or UnSubScribe_<TYPE>_Field method, and that method switches on
 * Field.Name. Every Field.Name switch ends in an empty default, and the document, row and
 * collection entry points attach nothing, so each call returns without touching its control.
 * Within this class, dictionary entries are added only by the Get helpers and are never removed.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Routes UI subscription calls for one object type's document by row type name, then by field
	/// name, and keeps per-key lists of field, row, collection and document actions.
	/// </summary>
	public class OBJECTTYPEUIEvents: IObjectUISubscriber
	{
		#region Protected Fields

		/// <summary>
		/// Document manager passed to Init, and null until Init runs. It is public and writable, so
		/// it holds whatever was assigned last, whether by Init or by a caller.
		/// </summary>
		public BELLERIA.BLL.IDocumentManager Manager = null;
		/// <summary>
		/// GUI manager from Init, and null before Init runs. Init does no null check, so a null
		/// argument is stored as it is.
		/// </summary>
		public IGUIManager GUIManager = null;
		/// <summary>
		/// Document control given to Init. The document-level subscribe methods take their own
		/// documentControl parameter and do not read this field.
		/// </summary>
		public IDocumentControl document_control = null;
		/// <summary>
		/// Field actions, keyed "&lt;part&gt;_&lt;field&gt;" by GetFieldActionList. The default
		/// string comparer is ordinal and case-sensitive, so "PART_NAME" and "Part_NAME" hold
		/// separate lists.
		/// </summary>
		protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IGUIFieldAction>> actions_field = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IGUIFieldAction>>();
		/// <summary>
		/// Row actions, keyed "&lt;part&gt;_Row". They are kept apart from field actions, so a
		/// field named "Row" on part "PART" gives "PART_Row" in actions_field without clashing with
		/// the row entry here.
		/// </summary>
		protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IGUIRowAction>> actions_row = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IGUIRowAction>>();
		/// <summary>
		/// Row-collection actions, keyed "&lt;part&gt;_RowCollection", with one list per part. Each
		/// list is created on first lookup by GetRowCollectionActionList.
		/// </summary>
		protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IGUIRowCollectionAction>> actions_rowcollection = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IGUIRowCollectionAction>>();
		/// <summary>
		/// Document actions, keyed by the event name exactly as passed to GetDocumentActionList.
		/// There is no part prefix, so one event name maps to one list for the whole document.
		/// </summary>
		protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IGUIDocumentAction>> actions_document = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IGUIDocumentAction>>();
		#endregion Protected Fields

		#region Public Methods

		/// <summary>
		/// Stores the managers and the document control before any Register* call runs, so
		/// registration code can use them. A second call runs registration again against the same
		/// dictionaries, which are never cleared here.
		/// </summary>
		public void Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
		{
			Manager = manager;
			GUIManager = guimanager;
			document_control = documentControl;

			// The four steps share this instance's dictionaries. A later step that asks for a key
			// an earlier step already used gets back the same list instance, with the earlier
			// additions still in it.
			RegisterFieldGUIActions();
			RegisterRowGUIActions();
			RegisterRowCollectionGUIActions();
			RegisterDocumentGUIActions();
		}
		#endregion Public Methods

		#region Public Methods

		/// <summary>
		/// Takes no action for any document, so subscribe and unsubscribe at document level are
		/// both no-ops.
		/// </summary>
		public void SubScribe_Document(IDocumentControl documentControl, IDocument document)
		{

		}
		/// <summary>
		/// Counterpart of SubScribe_Document, with the same empty body. Neither documentControl nor
		/// document is read, so null values pass without error.
		/// </summary>
		public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
		{

		}
		/// <summary>
		/// Field-level entry point: Row.TypeName picks a type handler, which then switches on
		/// Field.Name. FieldControl and Field are passed on unchecked. A null TypeName matches no
		/// case, so the call ends without error.
		/// </summary>
		public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// Dispatch is an exact, case-sensitive match on the row's type name. Mixed-case names
			// such as "FldExtenders", "ViewColumn" and "ExtenderInterface" must be matched exactly
			// as written. Any name not listed falls through without effect. A null Row throws
			// NullReferenceException.
			switch (Row.TypeName)
			{
				// Each case forwards the same three arguments unchanged. The handler name is
				// "SubScribe_" plus the type name plus "_Field"; for example, "PART" calls
				// SubScribe_PART_Field.
				case "OBJECTTYPE":
					SubScribe_OBJECTTYPE_Field(Row, FieldControl, Field);
					break;
				case "PART":
					SubScribe_PART_Field(Row, FieldControl, Field);
					break;
				case "FIELD":
					SubScribe_FIELD_Field(Row, FieldControl, Field);
					break;
				case "FIELDMENU":
					SubScribe_FIELDMENU_Field(Row, FieldControl, Field);
					break;
				case "FIELDPARAMMAP":
					SubScribe_FIELDPARAMMAP_Field(Row, FieldControl, Field);
					break;
				case "FIELDVALIDATOR":
					SubScribe_FIELDVALIDATOR_Field(Row, FieldControl, Field);
					break;
				case "FIELDSRCDEF":
					SubScribe_FIELDSRCDEF_Field(Row, FieldControl, Field);
					break;
				case "FldExtenders":
					SubScribe_FldExtenders_Field(Row, FieldControl, Field);
					break;
				case "FIELDEVENTS":
					SubScribe_FIELDEVENTS_Field(Row, FieldControl, Field);
					break;
				case "FIELDFILTERGROUP":
					SubScribe_FIELDFILTERGROUP_Field(Row, FieldControl, Field);
					break;
				case "FIELDFILTERITEM":
					SubScribe_FIELDFILTERITEM_Field(Row, FieldControl, Field);
					break;
				case "FIELDUIEVENTS":
					SubScribe_FIELDUIEVENTS_Field(Row, FieldControl, Field);
					break;
				case "FLDDEFAULT":
					SubScribe_FLDDEFAULT_Field(Row, FieldControl, Field);
					break;
				case "FIELD_BACKREF":
					SubScribe_FIELD_BACKREF_Field(Row, FieldControl, Field);
					break;
				case "PARTMENU":
					SubScribe_PARTMENU_Field(Row, FieldControl, Field);
					break;
				case "PARTPARAMMAP":
					SubScribe_PARTPARAMMAP_Field(Row, FieldControl, Field);
					break;
				case "UNIQUECONSTRAINT":
					SubScribe_UNIQUECONSTRAINT_Field(Row, FieldControl, Field);
					break;
				case "CONSTRAINTFIELD":
					SubScribe_CONSTRAINTFIELD_Field(Row, FieldControl, Field);
					break;
				case "UCCHECK_INTERVALS":
					SubScribe_UCCHECK_INTERVALS_Field(Row, FieldControl, Field);
					break;
				case "PARTVIEW":
					SubScribe_PARTVIEW_Field(Row, FieldControl, Field);
					break;
				case "ViewColumn":
					SubScribe_ViewColumn_Field(Row, FieldControl, Field);
					break;
				case "PARTVIEW_LNK":
					SubScribe_PARTVIEW_LNK_Field(Row, FieldControl, Field);
					break;
				case "ExtenderInterface":
					SubScribe_ExtenderInterface_Field(Row, FieldControl, Field);
					break;
				case "ROWUIEVENTS":
					SubScribe_ROWUIEVENTS_Field(Row, FieldControl, Field);
					break;
				case "ROWCOLLUIEVENTS":
					SubScribe_ROWCOLLUIEVENTS_Field(Row, FieldControl, Field);
					break;
				case "ROWEVENTS":
					SubScribe_ROWEVENTS_Field(Row, FieldControl, Field);
					break;
				case "ROWCOLLEVENTS":
					SubScribe_ROWCOLLEVENTS_Field(Row, FieldControl, Field);
					break;
				case "PARTCOLLMENU":
					SubScribe_PARTCOLLMENU_Field(Row, FieldControl, Field);
					break;
				case "PART_EXTENDER":
					SubScribe_PART_EXTENDER_Field(Row, FieldControl, Field);
					break;
				case "OBJECTMODE":
					SubScribe_OBJECTMODE_Field(Row, FieldControl, Field);
					break;
				case "STRUCTRESTRICTION":
					SubScribe_STRUCTRESTRICTION_Field(Row, FieldControl, Field);
					break;
				case "FIELDRESTRICTION":
					SubScribe_FIELDRESTRICTION_Field(Row, FieldControl, Field);
					break;
				case "FIELDMENURESTRICT":
					SubScribe_FIELDMENURESTRICT_Field(Row, FieldControl, Field);
					break;
				case "PARTCOLLMENURESTRICT":
					SubScribe_PARTCOLLMENURESTRICT_Field(Row, FieldControl, Field);
					break;
				case "PARTMENURESTRICT":
					SubScribe_PARTMENURESTRICT_Field(Row, FieldControl, Field);
					break;
				case "TYPEMENURESTRICT":
					SubScribe_TYPEMENURESTRICT_Field(Row, FieldControl, Field);
					break;
				case "METHODRESTRICTION":
					SubScribe_METHODRESTRICTION_Field(Row, FieldControl, Field);
					break;
				case "INSTANCEVALIDATOR":
					SubScribe_INSTANCEVALIDATOR_Field(Row, FieldControl, Field);
					break;
				case "TYPEMENU":
					SubScribe_TYPEMENU_Field(Row, FieldControl, Field);
					break;
				case "DOCEVENTS":
					SubScribe_DOCEVENTS_Field(Row, FieldControl, Field);
					break;
				case "DOCUIEVENTS":
					SubScribe_DOCUIEVENTS_Field(Row, FieldControl, Field);
					break;
				case "DOCSTATUS":
					SubScribe_DOCSTATUS_Field(Row, FieldControl, Field);
					break;
				// Last case. A new row type needs a case here, the same case in UnSubScribe_Field,
				// and a SubScribe/UnSubScribe handler pair. Without all of these, that type falls
				// through with no effect.
				case "DSSTEPOUT":
					SubScribe_DSSTEPOUT_Field(Row, FieldControl, Field);
					break;
			}
		}

		/// <summary>
		/// Reverse path of SubScribe_Field, meant to be called with the same row, control and
		/// field. Both methods switch on Row.TypeName, so a row whose type name differs between the
		/// two calls reaches a different handler or none.
		/// </summary>
		public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// The cases here must mirror those in SubScribe_Field one for one. Otherwise a control
			// subscribed by type name would have no matching unsubscribe path.
			switch (Row.TypeName)
			{
				// The case labels follow the same order as in SubScribe_Field, so the two lists
				// can be compared line by line when a type is added or removed.
				case "OBJECTTYPE":
					UnSubScribe_OBJECTTYPE_Field(Row, FieldControl, Field);
					break;
				case "PART":
					UnSubScribe_PART_Field(Row, FieldControl, Field);
					break;
				case "FIELD":
					UnSubScribe_FIELD_Field(Row, FieldControl, Field);
					break;
				case "FIELDMENU":
					UnSubScribe_FIELDMENU_Field(Row, FieldControl, Field);
					break;
				case "FIELDPARAMMAP":
					UnSubScribe_FIELDPARAMMAP_Field(Row, FieldControl, Field);
					break;
				case "FIELDVALIDATOR":
					UnSubScribe_FIELDVALIDATOR_Field(Row, FieldControl, Field);
					break;
				case "FIELDSRCDEF":
					UnSubScribe_FIELDSRCDEF_Field(Row, FieldControl, Field);
					break;
				case "FldExtenders":
					UnSubScribe_FldExtenders_Field(Row, FieldControl, Field);
					break;
				case "FIELDEVENTS":
					UnSubScribe_FIELDEVENTS_Field(Row, FieldControl, Field);
					break;
				case "FIELDFILTERGROUP":
					UnSubScribe_FIELDFILTERGROUP_Field(Row, FieldControl, Field);
					break;
				case "FIELDFILTERITEM":
					UnSubScribe_FIELDFILTERITEM_Field(Row, FieldControl, Field);
					break;
				case "FIELDUIEVENTS":
					UnSubScribe_FIELDUIEVENTS_Field(Row, FieldControl, Field);
					break;
				case "FLDDEFAULT":
					UnSubScribe_FLDDEFAULT_Field(Row, FieldControl, Field);
					break;
				case "FIELD_BACKREF":
					UnSubScribe_FIELD_BACKREF_Field(Row, FieldControl, Field);
					break;
				case "PARTMENU":
					UnSubScribe_PARTMENU_Field(Row, FieldControl, Field);
					break;
				case "PARTPARAMMAP":
					UnSubScribe_PARTPARAMMAP_Field(Row, FieldControl, Field);
					break;
				case "UNIQUECONSTRAINT":
					UnSubScribe_UNIQUECONSTRAINT_Field(Row, FieldControl, Field);
					break;
				case "CONSTRAINTFIELD":
					UnSubScribe_CONSTRAINTFIELD_Field(Row, FieldControl, Field);
					break;
				case "UCCHECK_INTERVALS":
					UnSubScribe_UCCHECK_INTERVALS_Field(Row, FieldControl, Field);
					break;
				case "PARTVIEW":
					UnSubScribe_PARTVIEW_Field(Row, FieldControl, Field);
					break;
				case "ViewColumn":
					UnSubScribe_ViewColumn_Field(Row, FieldControl, Field);
					break;
				case "PARTVIEW_LNK":
					UnSubScribe_PARTVIEW_LNK_Field(Row, FieldControl, Field);
					break;
				case "ExtenderInterface":
					UnSubScribe_ExtenderInterface_Field(Row, FieldControl, Field);
					break;
				case "ROWUIEVENTS":
					UnSubScribe_ROWUIEVENTS_Field(Row, FieldControl, Field);
					break;
				case "ROWCOLLUIEVENTS":
					UnSubScribe_ROWCOLLUIEVENTS_Field(Row, FieldControl, Field);
					break;
				case "ROWEVENTS":
					UnSubScribe_ROWEVENTS_Field(Row, FieldControl, Field);
					break;
				case "ROWCOLLEVENTS":
					UnSubScribe_ROWCOLLEVENTS_Field(Row, FieldControl, Field);
					break;
				case "PARTCOLLMENU":
					UnSubScribe_PARTCOLLMENU_Field(Row, FieldControl, Field);
					break;
				case "PART_EXTENDER":
					UnSubScribe_PART_EXTENDER_Field(Row, FieldControl, Field);
					break;
				case "OBJECTMODE":
					UnSubScribe_OBJECTMODE_Field(Row, FieldControl, Field);
					break;
				case "STRUCTRESTRICTION":
					UnSubScribe_STRUCTRESTRICTION_Field(Row, FieldControl, Field);
					break;
				case "FIELDRESTRICTION":
					UnSubScribe_FIELDRESTRICTION_Field(Row, FieldControl, Field);
					break;
				case "FIELDMENURESTRICT":
					UnSubScribe_FIELDMENURESTRICT_Field(Row, FieldControl, Field);
					break;
				case "PARTCOLLMENURESTRICT":
					UnSubScribe_PARTCOLLMENURESTRICT_Field(Row, FieldControl, Field);
					break;
				case "PARTMENURESTRICT":
					UnSubScribe_PARTMENURESTRICT_Field(Row, FieldControl, Field);
					break;
				case "TYPEMENURESTRICT":
					UnSubScribe_TYPEMENURESTRICT_Field(Row, FieldControl, Field);
					break;
				case "METHODRESTRICTION":
					UnSubScribe_METHODRESTRICTION_Field(Row, FieldControl, Field);
					break;
				case "INSTANCEVALIDATOR":
					UnSubScribe_INSTANCEVALIDATOR_Field(Row, FieldControl, Field);
					break;
				case "TYPEMENU":
					UnSubScribe_TYPEMENU_Field(Row, FieldControl, Field);
					break;
				case "DOCEVENTS":
					UnSubScribe_DOCEVENTS_Field(Row, FieldControl, Field);
					break;
				case "DOCUIEVENTS":
					UnSubScribe_DOCUIEVENTS_Field(Row, FieldControl, Field);
					break;
				case "DOCSTATUS":
					UnSubScribe_DOCSTATUS_Field(Row, FieldControl, Field);
					break;
				case "DSSTEPOUT":
					UnSubScribe_DSSTEPOUT_Field(Row, FieldControl, Field);
					break;
			}
		}
		/// <summary>
		/// Called once per row control, not once per field. RowControl is passed but not read, and
		/// every type name, including null, reaches the empty default.
		/// </summary>
		public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			// The switch has only a default branch, so every row type returns here without
			// attaching anything. The matching unsubscribe must stay symmetrical with it.
			switch (Row.TypeName)
			{
				default:
					break;
			}
		}

		/// <summary>
		/// Must stay symmetrical with SubScribe_RowControl, and both return at once for any row.
		/// Only a null Row throws, when TypeName is read.
		/// </summary>
		public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			switch (Row.TypeName)
			{
				default:
					break;
			}
		}


		/// <summary>
		/// Called once per row-collection control. rowCollectionControl is passed on but not read.
		/// </summary>
		public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			// Dispatches on the collection's type name rather than a row's. A null rowCollection
			// throws NullReferenceException when TypeName is read.
			switch (rowCollection.TypeName)
			{
				default:
					break;
			}
		}

		/// <summary>
		/// Reverse of SubScribe_RowCollectionControl, with the same shape. A null TypeName reaches
		/// default, while a null rowCollection throws before the switch.
		/// </summary>
		public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			switch (rowCollection.TypeName)
			{
				default:
					break;
			}
		}


		#endregion

		#region Private Methods


		/// <summary>
		/// Builds the key string three times on a miss and twice on a hit. Each build gives equal
		/// text, so ContainsKey, the indexer and Add all agree. A null partname or fieldname joins
		/// as empty; for example, (null, "NAME") gives "_NAME".
		/// </summary>
		System.Collections.Generic.List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			// The stored list itself is returned, not a copy, so callers register an action by
			// adding to it. The key is part and field joined by one underscore, e.g. "PART" and
			// "NAME" give "PART_NAME". Any two pairs that join to the same text share one list,
			// e.g. ("A_B", "C") and ("A", "B_C") both give "A_B_C".
			if (actions_field.ContainsKey(partname + "_" + fieldname))
				return actions_field[partname + "_" + fieldname];

			// On first request an empty list is created and stored, so later calls for the same
			// key return that same instance.
			var result = new System.Collections.Generic.List<IGUIFieldAction>();
			// ContainsKey has just reported this key absent, so when calls come one at a time, Add
			// does not meet a duplicate key here.
			actions_field.Add(partname + "_" + fieldname, result);
			return result;
		}

		/// <summary>
		/// Returns the stored list, not a copy, as the field helper does. A caller that adds an
		/// IGUIRowAction to it changes what later callers get for that part.
		/// </summary>
		System.Collections.Generic.List<IGUIRowAction> GetRowActionList(string partname)
		{
			// Row actions are keyed by the part name plus "_Row", e.g. "PART" gives "PART_Row".
			// They sit in their own dictionary, so these keys never mix with field keys.
			if (actions_row.ContainsKey(partname + "_Row"))
				return actions_row[partname + "_Row"];

			// The list is stored while still empty, before it is returned. The caller's later
			// additions are therefore visible through actions_row without any further write.
			var result = new System.Collections.Generic.List<IGUIRowAction>();
			actions_row.Add(partname + "_Row", result);
			return result;
		}

		/// <summary>
		/// Same lookup-or-create pattern as the row helper, against actions_rowcollection. Repeated
		/// calls with one part name return the same list instance.
		/// </summary>
		System.Collections.Generic.List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			// Keyed by the part name plus "_RowCollection", e.g. "FIELD" gives
			// "FIELD_RowCollection". A null part name concatenates as empty and gives
			// "_RowCollection".
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
				return actions_rowcollection[partname + "_RowCollection"];

			// For example, the first call with "FIELD" stores this list under
			// "FIELD_RowCollection". A second call returns it along with whatever was added in
			// between.
			var result = new System.Collections.Generic.List<IGUIRowCollectionAction>();
			actions_rowcollection.Add(partname + "_RowCollection", result);
			return result;
		}

		/// <summary>
		/// Document actions are grouped by event name only. Two calls with the same event name
		/// share one list, whatever part they concern.
		/// </summary>
		System.Collections.Generic.List<IGUIDocumentAction> GetDocumentActionList(string docevent)
		{
			// The event name is the key as given, with no suffix. A null name makes Dictionary
			// throw ArgumentNullException.
			if (actions_document.ContainsKey(docevent))
				return actions_document[docevent];

			// Stored before it is returned, so the next call with the same event name finds it
			// through ContainsKey and does not create a second list.
			var result = new System.Collections.Generic.List<IGUIDocumentAction>();
			actions_document.Add(docevent, result);
			return result;
		}


		/// <summary>
		/// First registration step in Init, run before the row, collection and document steps. A
		/// field action belongs under GetFieldActionList(part, field), which creates that list on
		/// first use.
		/// </summary>
		void RegisterFieldGUIActions()
		{
			IGUIFieldAction action = null;
		}

		/// <summary>
		/// Second step in Init. Row actions are fetched by part name through GetRowActionList,
		/// which appends "_Row" to form the key.
		/// </summary>
		void RegisterRowGUIActions()
		{
			IGUIRowAction action = null;
		}

		/// <summary>
		/// Third step in Init. Collection actions go through GetRowCollectionActionList, with one
		/// list per part.
		/// </summary>
		void RegisterRowCollectionGUIActions()
		{
			IGUIRowCollectionAction action = null;
		}

		/// <summary>
		/// Last step in Init, run after the field, row and collection steps have finished.
		/// </summary>
		void RegisterDocumentGUIActions()
		{
			IGUIDocumentAction action = null;
		}
		#endregion Private Methods

		void SubScribe_OBJECTTYPE_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			// Per-field handlers dispatch on Field.Name, so a null Field throws
			// NullReferenceException here. Each SubScribe_<TYPE>_Field has an UnSubScribe twin
			// whose field cases should match it.
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		/// <summary>
		/// Reached only from UnSubScribe_Field, when Row.TypeName is exactly "OBJECTTYPE". A field
		/// name added as a case in SubScribe_OBJECTTYPE_Field needs the same case here to undo it.
		/// </summary>
		void UnSubScribe_OBJECTTYPE_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		/// <summary>
		/// Reached only for rows whose TypeName is exactly "PART". The Field.Name switch is
		/// case-sensitive, and a null name goes to default.
		/// </summary>
		void SubScribe_PART_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_PART_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_FIELD_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_FIELD_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_FIELDMENU_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_FIELDMENU_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_FIELDPARAMMAP_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_FIELDPARAMMAP_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_FIELDVALIDATOR_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_FIELDVALIDATOR_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_FIELDSRCDEF_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_FIELDSRCDEF_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		/// <summary>
		/// Handler for the mixed-case type name "FldExtenders". The spelling must match the case
		/// label in SubScribe_Field exactly for this method to be reached.
		/// </summary>
		void SubScribe_FldExtenders_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_FldExtenders_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_FIELDEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_FIELDEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_FIELDFILTERGROUP_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_FIELDFILTERGROUP_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_FIELDFILTERITEM_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_FIELDFILTERITEM_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_FIELDUIEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_FIELDUIEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_FLDDEFAULT_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_FLDDEFAULT_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		/// <summary>
		/// "FIELD_BACKREF" is a separate type from "FIELD". The switch matches whole strings, so a
		/// row of type "FIELD" never reaches this handler.
		/// </summary>
		void SubScribe_FIELD_BACKREF_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_FIELD_BACKREF_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_PARTMENU_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_PARTMENU_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_PARTPARAMMAP_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_PARTPARAMMAP_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_UNIQUECONSTRAINT_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_UNIQUECONSTRAINT_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_CONSTRAINTFIELD_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_CONSTRAINTFIELD_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_UCCHECK_INTERVALS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_UCCHECK_INTERVALS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_PARTVIEW_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_PARTVIEW_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		/// <summary>
		/// Called for "ViewColumn" rows. "PARTVIEW" and "PARTVIEW_LNK" have their own handlers, and
		/// each is matched only as a whole name.
		/// </summary>
		void SubScribe_ViewColumn_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_ViewColumn_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_PARTVIEW_LNK_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_PARTVIEW_LNK_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		/// <summary>
		/// Reached only for the mixed-case "ExtenderInterface". Like every handler here it receives
		/// Row too, though only Field.Name drives the switch.
		/// </summary>
		void SubScribe_ExtenderInterface_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_ExtenderInterface_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_ROWUIEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_ROWUIEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_ROWCOLLUIEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_ROWCOLLUIEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_ROWEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_ROWEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_ROWCOLLEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_ROWCOLLEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_PARTCOLLMENU_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_PARTCOLLMENU_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		/// <summary>
		/// "PART_EXTENDER" rows come here, not to SubScribe_PART_Field, because a C# string switch
		/// compares whole strings and never matches a prefix.
		/// </summary>
		void SubScribe_PART_EXTENDER_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_PART_EXTENDER_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_OBJECTMODE_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_OBJECTMODE_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_STRUCTRESTRICTION_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_STRUCTRESTRICTION_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_FIELDRESTRICTION_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_FIELDRESTRICTION_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_FIELDMENURESTRICT_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_FIELDMENURESTRICT_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_PARTCOLLMENURESTRICT_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_PARTCOLLMENURESTRICT_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_PARTMENURESTRICT_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_PARTMENURESTRICT_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_TYPEMENURESTRICT_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_TYPEMENURESTRICT_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_METHODRESTRICTION_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_METHODRESTRICTION_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		/// <summary>
		/// For rows of type "INSTANCEVALIDATOR"; "FIELDVALIDATOR" rows have a handler of their own.
		/// No handler passes control on to another handler.
		/// </summary>
		void SubScribe_INSTANCEVALIDATOR_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_INSTANCEVALIDATOR_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_TYPEMENU_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_TYPEMENU_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		/// <summary>
		/// Despite the DOC prefix, this runs for each field of a row of that type, not once per
		/// document. Document-level calls go to SubScribe_Document instead.
		/// </summary>
		void SubScribe_DOCEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_DOCEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_DOCUIEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_DOCUIEVENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		void SubScribe_DOCSTATUS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		void UnSubScribe_DOCSTATUS_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
		/// <summary>
		/// Last subscribe handler, reached from the final case of SubScribe_Field for "DSSTEPOUT".
		/// Its UnSubScribe twin follows.
		/// </summary>
		void SubScribe_DSSTEPOUT_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}

		/// <summary>
		/// Final twin, reached from the last case of UnSubScribe_Field. Field cases added to
		/// SubScribe_DSSTEPOUT_Field need the same labels here, so that a control is detached the
		/// way it was attached.
		/// </summary>
		void UnSubScribe_DSSTEPOUT_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
				default:
					break;
			}
		}
	}
}
