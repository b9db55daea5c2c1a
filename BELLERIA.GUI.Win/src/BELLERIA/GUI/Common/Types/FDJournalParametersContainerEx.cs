/*
 * Exposes an existing BLL journal parameters container to GUI code through
 * IFDJournalParametersContainer by holding it rather than inheriting from it. It also carries the
 * filter form, GUI manager and force mode, the same as the inheriting
 * FDJournalParametersContainer. Every document, journal, column, source, settings and permission
 * member forwards to the held container on each access. When no container is held, getters return
 * null, or false for permissions, and setters are silently ignored. The Add* methods work the same
 * way and return null. Because each access reads the public field anew, replacing the field
 * redirects all later reads and writes.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BELLERIA.GUI.Win;
using BELLERIA.BLL.Common;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Common.Types
{
	public class FDJournalParametersContainerEx : IFDJournalParametersContainer
	{
		/// <summary>
		/// Public and reassignable at any time. A null value is tolerated by every member below, so
		/// the wrapper degrades to empty values instead of throwing.
		/// </summary>
		public FDBLLJournalParametersContainer BLLJournalParametersContainer = null;

		private IGUIFilter2 filterForm_ = null;
		/// <summary>
		/// Held only by this wrapper and never passed to the held BLL container.
		/// </summary>
		public IGUIFilter2 FilterForm
		{
			get { return filterForm_; }
			set { filterForm_ = value; }
		}

		private IGUIManager GUIManager_ = null;
        /// <summary>
        /// Read-only after construction, with no setter, so the manager given to the constructor is
        /// the one the wrapper keeps.
        /// </summary>
        public IGUIManager GUIManager
		{
			get { return GUIManager_; }
		}

		/// <summary>
		/// Defaults to an empty string. This class stores the value and does not read it.
		/// </summary>
		protected string forceMode_ = String.Empty;

		/// <summary>
		/// The explicit cast accepts null, which leaves the wrapper empty. It also accepts an
		/// FDBLLJournalParametersContainer or a subclass. Any other implementation of the interface
		/// makes the cast throw InvalidCastException, so construction fails before the GUI manager
		/// is stored.
		/// </summary>
		public FDJournalParametersContainerEx(IFDBLLJournalParametersContainer fdBLLJournalParametersContainer, IGUIManager guiManager)
		{
            BLLJournalParametersContainer = (FDBLLJournalParametersContainer)fdBLLJournalParametersContainer;
			GUIManager_ = guiManager;
		}

		public string ForceMode
		{
			get { return forceMode_; }
			set { forceMode_ = value;}
		}

		#region IFDBLLJournalParametersContainer Members

		/// <summary>
		/// Pattern shared by every forwarding property below: the getter yields null (or false) if
		/// the field is null, and the setter writes through only when a container is present.
		/// Example: with no container, setting DocumentManager does nothing and the next get
		/// returns null.
		/// </summary>
		public IDocumentManager DocumentManager
		{
			get
			{
                return BLLJournalParametersContainer == null ? null : BLLJournalParametersContainer.DocumentManager;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.DocumentManager = value;
			}
		}

		public string DocumentTypeName
		{
			get
			{
                return BLLJournalParametersContainer == null ? null : BLLJournalParametersContainer.DocumentTypeName;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.DocumentTypeName = value;
			}
		}

		public string JournalName
		{
			get
			{
                return BLLJournalParametersContainer == null ? null : BLLJournalParametersContainer.JournalName;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.JournalName = value;
			}
		}

		public string CodeName
		{
			get
			{
                return BLLJournalParametersContainer == null ? null : BLLJournalParametersContainer.CodeName;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.CodeName = value;
			}
		}

		/// <summary>
		/// Returns whatever dictionary reference the held container exposes. The cast on null only
		/// gives the conditional expression a common type.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, IFDJournalParameterColumn> Columns
		{
			get
			{
                return BLLJournalParametersContainer == null ? (Dictionary<string, IFDJournalParameterColumn>)null : BLLJournalParametersContainer.Columns;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.Columns = value;
			}
		}

		/// <summary>
		/// Nested dictionary, forwarded as is. Callers get null, not an empty dictionary, when
		/// nothing is wrapped, so they must check before indexing.
		/// </summary>
		public Dictionary<string, Dictionary<string, IFDJournalParameterViewColumn>> ViewColumns
		{
			get
			{
                return BLLJournalParametersContainer == null ? (Dictionary<string, Dictionary<string, IFDJournalParameterViewColumn>>)null : BLLJournalParametersContainer.ViewColumns;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.ViewColumns = value;
			}
		}

		public Dictionary<string, IFDJournalParameterSource> Sources
		{
			get
			{
                return BLLJournalParametersContainer == null ? (Dictionary<string, IFDJournalParameterSource>)null : BLLJournalParametersContainer.Sources;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.Sources = value;
			}
		}

		/// <summary>
		/// The (String)null cast here and in the two settings-file properties below only types the
		/// null branch. The value itself comes from the held container.
		/// </summary>
		public string SettingsFile
		{
			get
			{
                return BLLJournalParametersContainer == null ? (String)null : BLLJournalParametersContainer.SettingsFile;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.SettingsFile = value;
			}
		}

		public string SettingsFilterFile
		{
			get
			{
                return BLLJournalParametersContainer == null ? (String)null : BLLJournalParametersContainer.SettingsFilterFile;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.SettingsFilterFile = value;
			}
		}

		public string SettingsFilterDataFile
		{
			get
			{
                return BLLJournalParametersContainer == null ? (String)null : BLLJournalParametersContainer.SettingsFilterDataFile;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.SettingsFilterDataFile = value;
			}
		}

		#endregion

		#region IFDJournalPermissions Members

		/// <summary>
		/// The permission properties here and below return false when no container is held, so an
		/// empty wrapper reports every permission as denied.
		/// </summary>
		public bool AllowJournal
		{
			get
			{
                return BLLJournalParametersContainer == null ? false : BLLJournalParametersContainer.AllowJournal;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.AllowJournal = value;
			}
		}

		public bool AllowAdd
		{
			get
			{
                return BLLJournalParametersContainer == null ? false : BLLJournalParametersContainer.AllowAdd;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.AllowAdd = value;
			}
		}

		public bool AllowOpen
		{
			get
			{
                return BLLJournalParametersContainer == null ? false : BLLJournalParametersContainer.AllowOpen;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.AllowOpen = value;
			}
		}

		public bool AllowEdit
		{
			get
			{
                return BLLJournalParametersContainer == null ? false : BLLJournalParametersContainer.AllowEdit;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.AllowEdit = value;
			}
		}

		public bool AllowDelete
		{
			get
			{
                return BLLJournalParametersContainer == null ? false : BLLJournalParametersContainer.AllowDelete;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.AllowDelete = value;
			}
		}

		public bool AllowAction
		{
			get
			{
                return BLLJournalParametersContainer == null ? false : BLLJournalParametersContainer.AllowAction;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.AllowAction = value;
			}
		}

		public bool AllowFilter
		{
			get
			{
                return BLLJournalParametersContainer == null ? false : BLLJournalParametersContainer.AllowFilter;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.AllowFilter = value;
			}
		}

		public bool AllowReport
		{
			get
			{
                return BLLJournalParametersContainer == null ? false : BLLJournalParametersContainer.AllowReport;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.AllowReport = value;
			}
		}

		public bool AllowSearch
		{
			get
			{
                return BLLJournalParametersContainer == null ? false : BLLJournalParametersContainer.AllowSearch;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.AllowSearch = value;
			}
		}

		public bool AllowSettings
		{
			get
			{
                return BLLJournalParametersContainer == null ? false : BLLJournalParametersContainer.AllowSettings;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.AllowSettings = value;
			}
		}

		public bool AllowDrop
		{
			get
			{
                return BLLJournalParametersContainer == null ? false : BLLJournalParametersContainer.AllowDrop;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.AllowDrop = value;
			}
		}

		/// <summary>
		/// Last of the permission flags. A set on an empty wrapper is lost, and a later get still
		/// returns false.
		/// </summary>
		public bool AllowRefresh
		{
			get
			{
                return BLLJournalParametersContainer == null ? false : BLLJournalParametersContainer.AllowRefresh;
			}
			set
			{
                if (BLLJournalParametersContainer != null) BLLJournalParametersContainer.AllowRefresh = value;
			}
		}

		#endregion

		/// <summary>
		/// Each AddJournalColumn overload passes its arguments through unchanged to the overload
		/// with the same parameters on the held container. Each returns null instead of throwing
		/// when nothing is wrapped, so callers must null-check the result.
		/// </summary>
		public IFDJournalParameterColumn AddJournalColumn(string Name, string DefaultCaption)
		{
            return BLLJournalParametersContainer == null ? null : BLLJournalParametersContainer.AddJournalColumn(Name, DefaultCaption);
		}

		public IFDJournalParameterColumn AddJournalColumn(string Name, string DefaultCaption, ColumnSortType sort_type, bool visible, bool system)
		{
            return BLLJournalParametersContainer == null ? null : BLLJournalParametersContainer.AddJournalColumn(Name, DefaultCaption, sort_type, visible, system);
		}

		public IFDJournalParameterColumn AddJournalColumn(string Name, string DefaultCaption, ColumnSortType sort_type, bool visible, bool system, string language)
		{
            return BLLJournalParametersContainer == null ? null : BLLJournalParametersContainer.AddJournalColumn(Name, DefaultCaption, sort_type, visible, system, language);
		}

		/// <summary>
		/// Adds the DbType argument to the forwarded call.
		/// </summary>
		public IFDJournalParameterColumn AddJournalColumn(string Name, string DefaultCaption, ColumnSortType sort_type, bool visible, bool system, string language, DbType dbType)
		{
            return BLLJournalParametersContainer == null ? null : BLLJournalParametersContainer.AddJournalColumn(Name, DefaultCaption, sort_type, visible, system, language, dbType);
		}

		/// <summary>
		/// Forwards viewName and mandatoryFilter unchanged, and returns null when nothing is
		/// wrapped.
		/// </summary>
		public IFDJournalParameterSource AddSource(string viewName, IFDFilter mandatoryFilter)
		{
            return BLLJournalParametersContainer == null ? null : BLLJournalParametersContainer.AddSource(viewName, mandatoryFilter);
		}

		/// <summary>
		/// Forwards its three names in the same order to the held container. No check is made here
		/// that a journal column with that name was added first.
		/// </summary>
		public IFDJournalParameterViewColumn AddViewColumn(string Journal_Column_Name, string ViewName, string Name)
		{
            return BLLJournalParametersContainer == null ? null : BLLJournalParametersContainer.AddViewColumn(Journal_Column_Name, ViewName, Name);
		}

		/// <summary>
		/// Widest overload, which adds the fdFieldType Type to the forwarded call. As with the
		/// others, it yields null without a held container.
		/// </summary>
		public IFDJournalParameterColumn AddJournalColumn(string Name, string DefaultCaption, ColumnSortType sort_type, bool visible, bool system, string language, DbType dbType, Type fdFieldType)
		{
            return BLLJournalParametersContainer == null ? null : BLLJournalParametersContainer.AddJournalColumn(Name, DefaultCaption, sort_type, visible, system, language, dbType, fdFieldType);
		}
	}
}
