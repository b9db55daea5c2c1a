/*
 * Keeps one role's permissions for document types, journals and entry points, and answers
 * permission, opening and menu-visibility queries from them. Init stores the GUI manager, the
 * document manager and the role id. When both managers are set, it calls RegisterDocuments,
 * RegisterJournals and RegisterEntryPoints to fill the permission dictionaries from the manager's
 * role views. GetDocumentMode, GetDocumentAllows and OpenDocument then read allowedDocuments,
 * where a per-status entry can replace a type's common flags. ActualizeMenu and SynchroizeTree
 * apply entryPointsAllows to menu items and tree nodes tagged with entry-point Guids.
 * GetViewFieldsMap and GetViewFieldsMapByType build field-name maps for views and cache each one
 * for the object's lifetime.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;

using System.Windows.Forms;

using System.Collections.Specialized;
using System.Collections.Generic;
using System.Diagnostics;

using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;

namespace SoldeVo{

	/// <summary>
	/// Everything except the view field maps reads state that Init fills, so Init has to run before
	/// the other calls. Until then manager_ and guiManager_ are null and the permission
	/// dictionaries are empty.
	/// </summary>
	public class WorkPlaceController : IWorkPlace
	{
		//***********
		#region Реализация IWorkPlace
		//***********
		/// <summary>
		/// Содержит карту Имя типа - разрешенный тип
		/// </summary>
		protected Dictionary<string, AllowedDocument> allowedDocuments = new Dictionary<string, AllowedDocument>();

		/// <summary>
		/// Карта пикограмм
		/// </summary>
		protected Dictionary<string, Icon> activeIcons_ = null;
		/// <summary>
		/// Loads the icon map the first time it is read, by calling
		/// WorkPlaceResourcesManager.AllIconList with a fixed key. The setter replaces the map.
		/// Setting it to null makes the next read load it again.
		/// </summary>
		public Dictionary<string, Icon> ActiveIcons{
			get{
				if(this.activeIcons_ == null){
					this.activeIcons_ = WorkPlaceResourcesManager.AllIconList("IXRIFEN");
				}
				return this.activeIcons_;
			}
			set{
				this.activeIcons_ = value;
			}
		}
		/// <summary>
		/// Returns the same dictionary that RegisterJournals fills, keyed by journal id. If the
		/// setter replaces it before registration, RegisterJournals adds its rows to the new
		/// dictionary.
		/// </summary>
		public Dictionary<Guid, BELLERIA.BLL.IFDJournalPermissions> JournalAllows
		{
			get
			{
				return this.journalAllows;
			}
			set
			{
				this.journalAllows = value;
			}
		} 
		/// <summary>
		/// Guid.Empty means no role. Each Register method then returns without querying the
		/// manager, so no document type, journal or entry point is registered.
		/// </summary>
		protected Guid fdRole_ID;
		protected IGUIManager	guiManager_ = null;
		protected IDocumentManager manager_ = null;

		#region Registration
        /// <summary>
        /// Passed to RoleEntryPointsPermissions so that only this workplace's entry points are
        /// loaded for the role.
        /// </summary>
        public Guid WORKPLACEID = new Guid("5faf6e2a-9a79-419f-9545-b5df98a2ba22");
        /// <summary>
		/// Дополнительная карта журналов
		/// </summary>
		protected Dictionary<Guid, BELLERIA.BLL.IFDJournalPermissions> journalAllows = new Dictionary<Guid, BELLERIA.BLL.IFDJournalPermissions>();
		/// <summary>
		/// Maps an entry-point id to its visibility flag. Menu items and tree nodes whose Guid tag
		/// is not a key here are left as they are.
		/// </summary>
		protected Dictionary<Guid, bool> entryPointsAllows = new Dictionary<Guid, bool>();
		/// <summary>
		/// Turns each row of the role's document view into an AllowedDocument keyed by the trimmed
		/// TypeName. The Common_* columns are written again for every row of the same type, so the
		/// last row decides the type-level flags. A row with a non-empty State_ID also adds a
		/// per-status entry to StatusModeMap, keyed by State_TheState.
		/// </summary>
		public virtual void RegisterDocuments()
        {
			// Init can run this with an empty role. Returning here leaves allowedDocuments empty,
			// so every document type is later treated as unknown and denied.
			if(fdRole_ID == Guid.Empty) return;
			DataView dA = this.manager_.RoleDocumentsPermissions(this.fdRole_ID);
			if(dA == null) return;
			AllowedDocument ad = null;
			foreach(DataRowView rv in dA)
			{
				// Keys are trimmed, so "Doc " and "Doc" share one entry. Rows with a blank type
				// name are skipped.
				string typeName = rv["TypeName"].ToString().Trim();
				if(string.IsNullOrWhiteSpace(typeName)) continue;
				if(!this.allowedDocuments.ContainsKey(typeName))
				{
					ad = new AllowedDocument();
					ad.TypeName = typeName;
					this.allowedDocuments.Add(ad.TypeName, ad);
				}
				else
					ad = this.allowedDocuments[typeName];
				// Each flag column is unboxed as int and any non-zero value counts as allowed.
				// Unboxing throws if the column holds another numeric type or DBNull.
				ad.AllowRead = ((int)rv["Common_AllowRead"] != 0);
				ad.AllowWrite = ((int)rv["Common_AllowWrite"] != 0);
				ad.AllowDelete = ((int)rv["Common_AllowDelete"] != 0);
				ad.AllowStatusChange = ((int)rv["Common_AllowStatusChange"] != 0);
				ad.AllowPermissionChange = ((int)rv["Common_AllowPermissionChange"] != 0);

				// Only rows that name a state add a status override. The null, DBNull and empty
				// tests run in that order so that the Guid unbox only sees a real value.
				if(rv["State_ID"] != null && rv["State_ID"] != DBNull.Value && (Guid)rv["State_ID"] != Guid.Empty)
				{
					// The status map is created on the first state row for a type. Types that
					// never have a state row keep whatever StatusModeMap AllowedDocument starts
					// with.
					if(ad.StatusModeMap == null) ad.StatusModeMap = new Dictionary<Guid, IWPDocumentStatusModeAllows>();
					DocumentStatusModeMap sm = new DocumentStatusModeMap();
					// Mode is set only when the column holds non-blank text. Otherwise it keeps
					// the default of DocumentStatusModeMap.
					if(rv["State_Mode"] != null && !string.IsNullOrWhiteSpace(rv["State_Mode"].ToString()))
						sm.Mode = rv["State_Mode"].ToString();
					// The status key comes from State_TheState, not from State_ID. If
					// State_TheState is DBNull, StatusID keeps the default of
					// DocumentStatusModeMap.
					if(rv["State_TheState"] != DBNull.Value && rv["State_TheState"] != null)
						sm.StatusID = (Guid)rv["State_TheState"];
					sm.AllowRead = ((int)rv["State_AllowRead"] != 0);
					sm.AllowWrite = ((int)rv["State_AllowWrite"] != 0);
					sm.AllowDelete = ((int)rv["State_AllowDelete"] != 0);
					sm.AllowStatusChange = ((int)rv["State_AllowStatusChange"] != 0);
					sm.AllowPermissionChange = ((int)rv["State_AllowPermissionChange"] != 0);
					// Dictionary.Add throws on a status that is already present, and the empty
					// catch drops that row. So the first row for a given status wins, while the
					// Common_* flags follow the last row.
					try{
						ad.StatusModeMap.Add(sm.StatusID, (IWPDocumentStatusModeAllows)sm);
					}catch{}
				}
			}
        }
		/// <summary>
		/// Builds one JournalAllows per row, keyed by Journal_ID, and maps each int column to a
		/// bool (non-zero means allowed). There is no catch, so a repeated Journal_ID, or a second
		/// run on the same instance, makes Dictionary.Add throw.
		/// </summary>
		public virtual void RegisterJournals()
		{
			if(fdRole_ID == Guid.Empty) return;
			DataView jA=this.manager_.RoleJournalsPermissions(this.fdRole_ID);
			if(jA == null) return;
			foreach(DataRowView rv in jA)
			{
				JournalAllows ja = new JournalAllows();
				ja.JournalID = (Guid)rv["Journal_ID"];
				ja.AllowJournal = ((int)rv["AllowJournal"] != 0);
				ja.AllowAdd = ((int)rv["AllowAdd"] != 0);
				ja.AllowOpen = ((int)rv["AllowOpen"] != 0);
				ja.AllowEdit = ((int)rv["AllowEdit"] != 0);
				ja.AllowDelete = ((int)rv["AllowDelete"] != 0);
				ja.AllowAction = ((int)rv["AllowAction"] != 0);
				ja.AllowFilter = ((int)rv["AllowFilter"] != 0);
				ja.AllowReport = ((int)rv["AllowReport"] != 0);
				ja.AllowSearch = ((int)rv["AllowSearch"] != 0);
				ja.AllowSettings = ((int)rv["AllowSettings"] != 0);

				this.journalAllows.Add(ja.JournalID, ja);
			}
		}
		/// <summary>
		/// Stores the AllowEntryPoint flag for each entry point of this role and workplace. As with
		/// journals, a repeated EntryPointID makes Add throw.
		/// </summary>
		public virtual void RegisterEntryPoints()
		{
			if(fdRole_ID == Guid.Empty) return;
			DataView jA = this.manager_.RoleEntryPointsPermissions(this.fdRole_ID, WORKPLACEID);
			if(jA == null) return;
			foreach(DataRowView rv in jA)
			{
				Guid entryPointID = (Guid)rv["EntryPointID"];
				bool allowEntryPoint = ((int)rv["AllowEntryPoint"] != 0);

				this.entryPointsAllows.Add(entryPointID, allowEntryPoint);
			}
		}
		/// <summary>
		/// The managers and the role are stored even when null. Initialized becomes true, and the
		/// maps are filled, only when both managers are non-null.
		/// </summary>
		public void Init(IGUIManager guiManager, IDocumentManager manager, Guid role_id)
		{
			this.guiManager_ = guiManager;
			this.manager_ = manager;
			this.fdRole_ID = role_id;

			// The Register methods use manager_, which has just been stored, so this order must
			// hold. Initialized is set before registration, so it is already true if a
			// registration call throws.
			if(guiManager != null && manager != null)
			{
				this.inited_ = true;
				this.RegisterDocuments();
				this.RegisterJournals();
				this.RegisterEntryPoints();
				//
				// Если проинициализировался только WorkPlace, то привилегии не нужны
				// 
				if(this.fdRole_ID == Guid.Empty)
				{
                    return;
				}
				// The workplace is handed to the GUI manager only after all three maps are filled,
				// so anything it queries through WorkPlace sees the loaded permissions.
				guiManager.WorkPlace = this;
			}
		}
		#endregion
		protected bool inited_ = false;
		public bool Initialized
		{
			get{ return inited_;}
		}
		public BELLERIA.BLL.IDocumentManager Manager
		{
			get{ return manager_;}
		}
		public BELLERIA.GUI.Win.IGUIManager GUIManager
		{
			get{ return guiManager_;}
		}
		public Guid RoleID
		{
			get{return fdRole_ID;}
		}

		#region Document A.C.L.
		/// <summary>
		/// Returns the document's mode string and, through virtual_permission, an ACLItem built
		/// from this role's rights. A null document gives an empty string and a null item. A type
		/// that was not registered keeps the item exactly as the constructor sets it, and the mode
		/// stays empty.
		/// </summary>
		public string GetDocumentMode(IDocument document, out IACLItem virtual_permission)
		{
			string res = string.Empty;
			virtual_permission = null;
			if(document != null)
			{
				// The item is tied to the document id and this role. The ten trailing flags are
				// positional constructor arguments of ACLItem.
				virtual_permission = new ACLItem(document.DocumentID,
					Guid.Empty,
					fdRole_ID,
					Guid.Empty,
					false,
					false,
					false,
					false,
					false,
					false,
					true,
					true,
					true,
					true,
					true);
				if(document != null && this.allowedDocuments.ContainsKey(document.TypeName))
				{
					// Each Deny_* flag is the inverse of its common flag, and the matching
					// positive flag copies it. For example, AllowWrite = false gives Write = false
					// and Deny_Write = true.
					virtual_permission.Deny_Read = !this.allowedDocuments[document.TypeName].AllowRead;
					virtual_permission.Deny_Write = !this.allowedDocuments[document.TypeName].AllowWrite;
					virtual_permission.Deny_Delete = !this.allowedDocuments[document.TypeName].AllowDelete;
					virtual_permission.Deny_StatusChange = !this.allowedDocuments[document.TypeName].AllowStatusChange;
					virtual_permission.Deny_ACL = !this.allowedDocuments[document.TypeName].AllowPermissionChange;

                    virtual_permission.Read = this.allowedDocuments[document.TypeName].AllowRead;
                    virtual_permission.Write = this.allowedDocuments[document.TypeName].AllowWrite;
					virtual_permission.Delete = this.allowedDocuments[document.TypeName].AllowDelete;
					virtual_permission.StatusChange = this.allowedDocuments[document.TypeName].AllowStatusChange;
					virtual_permission.ACL = this.allowedDocuments[document.TypeName].AllowPermissionChange;

                    // Looks up document.StatusID even when it is Guid.Empty. A status entry
                    // replaces all five positive flags, clears every Deny_* flag, and sets
                    // Effective and Default. For example, a type with AllowWrite = true whose
                    // status entry has AllowWrite = false ends with Write = false and Deny_Write =
                    // false.
                    if (allowedDocuments[document.TypeName].StatusModeMap.ContainsKey(document.StatusID))
                    {
                        virtual_permission.ACL = ((IDocumentAllows)allowedDocuments[document.TypeName].StatusModeMap[document.StatusID]).AllowPermissionChange;
                        virtual_permission.Delete = ((IDocumentAllows)allowedDocuments[document.TypeName].StatusModeMap[document.StatusID]).AllowDelete;
                        virtual_permission.Read = ((IDocumentAllows)allowedDocuments[document.TypeName].StatusModeMap[document.StatusID]).AllowRead;
                        virtual_permission.StatusChange = ((IDocumentAllows)allowedDocuments[document.TypeName].StatusModeMap[document.StatusID]).AllowStatusChange;
                        virtual_permission.Write = ((IDocumentAllows)allowedDocuments[document.TypeName].StatusModeMap[document.StatusID]).AllowWrite;
                        virtual_permission.Deny_ACL = false;
                        virtual_permission.Deny_Delete = false;
                        virtual_permission.Deny_Read = false;
                        virtual_permission.Deny_StatusChange = false;
                        virtual_permission.Deny_Write = false;
                        virtual_permission.Effective = true;
                        virtual_permission.Default = true;
                        // Only a matching status entry supplies a mode. Without one the method
                        // returns string.Empty.
                        res = allowedDocuments[document.TypeName].StatusModeMap[document.StatusID].Mode;
                    }
				}
			}
			return res;
		}

		#endregion Document A.C.L.

		#region Открытие документа, с обработкой ролей
		/// <summary>
		/// Checks only the type-level AllowRead, not a per-status override. It returns false when
		/// the document is null, its type is not registered or read is not allowed. It also returns
		/// false when the GUI manager cannot supply a form for the document. It returns true once
		/// the form has been shown.
		/// </summary>
		public bool OpenDocument(IDocument document, System.Windows.Forms.Form parentForm, bool dialog, bool MDI)
		{
			if(document == null) return false;
			
			if(!this.allowedDocuments.ContainsKey(document.TypeName)) return false;
			if(!allowedDocuments[document.TypeName].AllowRead) return false;
				
			IDocumentForm form = this.guiManager_.DocumentTypedForm(document, false);
			if (form == null) return false;

			// The Parent and MdiParent assignments are independent. When MDI is true, MdiParent is
			// set even when parentForm is null.
			if(parentForm != null)
				form.GetWindowsForm().Parent = parentForm;
			if(MDI)
				form.GetWindowsForm().MdiParent = parentForm;
			// ShowDialog blocks until the form closes. Show returns at once, so the return value
			// never reflects what the user did in the form.
			if(dialog)
				form.ShowDialog();
			else
				form.Show();
			return true;
		}
		/// <summary>
		/// Открытие документа с проверкой прав и проверкой доступа
		/// </summary>
		/// <param name="TypeName"></param>
		/// <param name="ID"></param>
		public bool OpenDocument(string TypeName, Guid ID, System.Windows.Forms.Form parentForm, bool dialog, bool MDI)
		{
			// The type check runs before the load, so a type the role does not have is never
			// fetched. The read check happens in the other overload.
			if(!this.allowedDocuments.ContainsKey(TypeName)) return false;
			IDocument document = manager_.DocumentById(TypeName, ID);
			if(document == null) return false;
			return OpenDocument(document, parentForm, dialog, MDI);
        }
		#endregion

		#region Привилегии пользовательского интерфейса
		/// <summary>
		/// Скрывает недоступные пункты меню, при необходимости можно отображать их неравномерно, кроме того,
		/// логично было бы унести код из этого класса, но это невозможно в силу интерфейса.
		/// </summary>
		/// <param name="menuStripMain">Главное меню</param>
		public void ActualizeMenu(System.Windows.Forms.MenuStrip menuStripMain)
		{
			// Applies entry-point visibility to every top-level item and, through
			// actualizeMenuItem, to all nested drop-down items.
			foreach(ToolStripItem ent in menuStripMain.Items)
			{
				actualizeMenuItem(ent);
			}
        }
        /// <summary>
		/// Скрывает недоступный пункт меню и его подпункты
		/// </summary>
		/// <param name="menuItem">Элемент меню</param>
		private void actualizeMenuItem(ToolStripItem menuItem)
		{
			// Only an item tagged with a Guid that is a key in entryPointsAllows changes. Its
			// Visible is set to the stored flag, so an allowed entry point can also be made
			// visible. Untagged or unknown items keep their current visibility.
			if(menuItem.Tag is System.Guid)
			{
				if(entryPointsAllows.ContainsKey((Guid)menuItem.Tag))
				{
					menuItem.Visible = entryPointsAllows[(Guid)menuItem.Tag];
				}
			}
			// Recursion happens whether or not the parent is visible, so child items are updated
			// even under a hidden parent.
			if(menuItem is System.Windows.Forms.ToolStripMenuItem)
			{
				foreach(ToolStripItem subMenuItem in ((ToolStripMenuItem)menuItem).DropDownItems)
				{
					actualizeMenuItem(subMenuItem);
				}
			}
		}
		/// <summary>
		/// Walks the menu items and the tree nodes in parallel, one level at a time. Each item is
		/// matched to a node whose key equals the item's Name, searching this level only, because
		/// searchAllChildren is false. A match counts only when exactly one node is found; zero or
		/// several are ignored. A denied entry point removes its node together with all its
		/// children. Otherwise the method descends into the item's drop-down items and the node's
		/// children.
		/// </summary>
		public void SynchroizeTree(ToolStripItemCollection MenuStripCollection, TreeNodeCollection TreeNodeCollection)
		{
			foreach (ToolStripItem t_item in MenuStripCollection){
				TreeNode[] rt = TreeNodeCollection.Find(t_item.Name, false);
			    if (rt.Length == 1){
					// An item with a matching node must carry a Guid in Tag. Unboxing any other
					// value throws InvalidCastException, and unboxing null throws
					// NullReferenceException.
					if (
						entryPointsAllows.ContainsKey( (Guid)t_item.Tag ) &&
						!entryPointsAllows[ (Guid)t_item.Tag ]
						)
					{
						// Removing the node does not change the menu collection being looped over.
						// Only the tree changes.
						rt[0].Remove();
					}
					else
					{
						if (t_item is ToolStripMenuItem){
							if (rt[0].Nodes != null || rt[0].Nodes.Count != 0){
								this.SynchroizeTree((t_item as ToolStripMenuItem).DropDownItems, rt[0].Nodes);
							}
						}
					}
				}
			}
		}
		#endregion Привилегии пользовательского интерфейса
		#region Для интеграции с DocumentGuiController(CommonForms.Controls.Panel\UsersPanelControl.cs)
		/// <summary>
		/// A null document gets a result with every flag false. Otherwise the type name and status
		/// of the document are passed to the overload below.
		/// </summary>
		public IDocumentAllows GetDocumentAllows(IDocument document)
		{
			IDocumentAllows result = new AllowedDocument();
			if(document != null)
			{
				return GetDocumentAllows(document.TypeName, document.StatusID);
			}else{
				result.AllowRead = false;
				result.AllowWrite = false;
				result.AllowDelete = false;
				result.AllowStatusChange = false;
				result.AllowPermissionChange = false;
				return result;
			}
		}
		/// <summary>
		/// Starts from the type's common flags. A non-empty status id that has an entry in
		/// StatusModeMap then replaces all five flags with that entry's values. Unlike
		/// GetDocumentMode, Guid.Empty never selects a status entry here. For example, with common
		/// AllowDelete = true and a status entry whose AllowDelete = false, the result has
		/// AllowDelete = false.
		/// </summary>
		public IDocumentAllows GetDocumentAllows(string TypeName, Guid statusID)
		{
			IDocumentAllows result = new AllowedDocument();
			if(this.allowedDocuments.ContainsKey(TypeName))
			{
				result.AllowRead = this.allowedDocuments[TypeName].AllowRead;
				result.AllowWrite = this.allowedDocuments[TypeName].AllowWrite;
				result.AllowDelete = this.allowedDocuments[TypeName].AllowDelete;
				result.AllowStatusChange = this.allowedDocuments[TypeName].AllowStatusChange;
				result.AllowPermissionChange = this.allowedDocuments[TypeName].AllowPermissionChange;
				if(!statusID.Equals(Guid.Empty))
				{
					if (allowedDocuments[TypeName].StatusModeMap.ContainsKey(statusID))
					{
						result.AllowRead = ((IDocumentAllows)allowedDocuments[TypeName].StatusModeMap[statusID]).AllowRead;
						result.AllowWrite = ((IDocumentAllows)allowedDocuments[TypeName].StatusModeMap[statusID]).AllowWrite;
						result.AllowDelete = ((IDocumentAllows)allowedDocuments[TypeName].StatusModeMap[statusID]).AllowDelete;
						result.AllowStatusChange = ((IDocumentAllows)allowedDocuments[TypeName].StatusModeMap[statusID]).AllowStatusChange;
						result.AllowPermissionChange = ((IDocumentAllows)allowedDocuments[TypeName].StatusModeMap[statusID]).AllowPermissionChange;
					}
				}
			}else{
				// A type this role does not have gets every flag false, the same as a null
				// document.
				result.AllowRead = false;
				result.AllowWrite = false;
				result.AllowDelete = false;
				result.AllowStatusChange = false;
				result.AllowPermissionChange = false;
			}
			return result;
		}
		
		/// <summary>
		/// Loads a document control for the document's type and the given mode. The GUI assembly is
		/// found through the file location of the assembly that contains this class. A control that
		/// fails its Init is disposed, and the method returns null, the same as when no control is
		/// found. The document must not be null, because its TypeName is read before any check.
		/// </summary>
		public BELLERIA.GUI.Win.IDocumentControl GetDocumentControl(BELLERIA.BLL.Document.IDocument document, string ModeID, bool ReadOnly)
		{
			DocumentControlBase dcb = null;

			dcb = BELLERIA.GUI.Win.GUIManagerCommonCode.GetDocumentGuiAssembly(this.GetType().Assembly.Location, document.TypeName, ModeID);
			if (dcb != null )
			{
				// Init gets this object's GUI manager, so the control depends on Init having run
				// on this controller.
				dcb.Init(guiManager_, document, ReadOnly);
				if(!dcb.Initialized){
					dcb.Dispose();
					return null;
				}
			}
			return dcb;
		}
		#endregion
		#region EntryPoint and Journal operations in WorkPlaceController

		/// <summary>
		/// Выполнить или открыть журнал с проверкой привилегий
		/// </summary>
		/// <param name="menu_info"></param>
		internal void ExecuteMenuInfo(Menu_Info menu_info)
		{
			// Only executeWP entries do anything; every other menu type is ignored.
			Menu_Info.type_of_menu type_of_menu = menu_info.TypeOfMenu;
			switch(type_of_menu){
				case Menu_Info.type_of_menu.executeWP:
				{
					// The current account must hold at least one role in the workplace named by
					// menu_info.Key. A null or empty role map returns without starting anything.
					Dictionary<string, Guid> ur = this.manager_.UserWorkPlaceRoles(menu_info.Key, this.manager_.CurrentAccountRowInfo.ID);
					bool roles_ok=false;
					if(ur == null || ur.Count==0) return;
                    roles_ok = true;
					if(roles_ok){
						// The program name is menu_info.Code plus ".exe". A relative name is
						// resolved against the process's current directory. If the file is missing
						// nothing happens, and any exception from Process.Start is swallowed.
						if(File.Exists(menu_info.Code + ".exe")){
							try{
								System.Diagnostics.Process.Start(menu_info.Code + ".exe");
							}catch{}
						}
					}
				}
				break;
				default: break;
			}
		}
		#endregion
		#region View play
		/// <summary>
		/// Caches one field map per view name for the life of this object. Entries are never
		/// removed or rebuilt.
		/// </summary>
		protected Dictionary<string, StringDictionary> loaded_viewsfieldsMap_ = new Dictionary<string, StringDictionary>();
		/// <summary>
		/// Returns a StringDictionary that maps each field name of the view to the matching
		/// property of its SoldeVo.ViewResources class. A cached map is returned as the same
		/// instance each time, so a caller that changes it changes it for every later caller.
		/// StringDictionary stores keys in lower case, so enumerating "PersonName" yields
		/// "personname".
		/// </summary>
		public StringDictionary GetViewFieldsMap(string viewname)
		{
			if(loaded_viewsfieldsMap_.ContainsKey(viewname)) return loaded_viewsfieldsMap_[viewname];
			StringDictionary res = new StringDictionary();
			// A view name with no case falls through with an empty map. That empty map is cached
			// too, so it is not looked up again.
			switch(viewname){
				case "viewIXRIFEN_DISTRICT_DICT"	:	
					res.Add("Code",SoldeVo.ViewResources.viewIXRIFEN_DISTRICT_DICT.Code);
					res.Add("Name",SoldeVo.ViewResources.viewIXRIFEN_DISTRICT_DICT.Name);
				break;
				case "viewBRIVETRO"	:	
					res.Add("Code",SoldeVo.ViewResources.viewBRIVETRO.Code);
					res.Add("Name",SoldeVo.ViewResources.viewBRIVETRO.Name);
				break;
				case "viewIXRIFEN_OWNING_FORM"	:	
					res.Add("Code",SoldeVo.ViewResources.viewIXRIFEN_OWNING_FORM.Code);
					res.Add("Name",SoldeVo.ViewResources.viewIXRIFEN_OWNING_FORM.Name);
				break;
				case "viewGALSANIA"	:	
					res.Add("Code",SoldeVo.ViewResources.viewGALSANIA.Code);
					res.Add("Name",SoldeVo.ViewResources.viewGALSANIA.Name);
				break;
				case "viewSOLMERA"	:	
					res.Add("Code",SoldeVo.ViewResources.viewSOLMERA.Code);
					res.Add("Name",SoldeVo.ViewResources.viewSOLMERA.Name);
				break;
				case "viewDRAVOBEX"	:	
					res.Add("Name",SoldeVo.ViewResources.viewDRAVOBEX.Name);
					res.Add("Code",SoldeVo.ViewResources.viewDRAVOBEX.Code);
				break;
				case "viewSTDAcc_Account"	:	
					res.Add("Note",SoldeVo.ViewResources.viewSTDAcc_Account.Note);
					res.Add("PersonRef",SoldeVo.ViewResources.viewSTDAcc_Account.PersonRef);
					res.Add("PersonMiddleName",SoldeVo.ViewResources.viewSTDAcc_Account.PersonMiddleName);
					res.Add("PersonPhoneNumber",SoldeVo.ViewResources.viewSTDAcc_Account.PersonPhoneNumber);
					res.Add("PersonName",SoldeVo.ViewResources.viewSTDAcc_Account.PersonName);
					res.Add("BirthDate",SoldeVo.ViewResources.viewSTDAcc_Account.BirthDate);
					res.Add("PersonSurname",SoldeVo.ViewResources.viewSTDAcc_Account.PersonSurname);
					res.Add("Login",SoldeVo.ViewResources.viewSTDAcc_Account.Login);
					res.Add("PersonGender",SoldeVo.ViewResources.viewSTDAcc_Account.PersonGender);
					res.Add("PersonEMail",SoldeVo.ViewResources.viewSTDAcc_Account.PersonEMail);
					res.Add("IsActive",SoldeVo.ViewResources.viewSTDAcc_Account.IsActive);
				break;
				// The users view maps Login, DomainName and Password. Users_DefView further down
				// maps the same three fields.
				case "viewUsers"	:	
					res.Add("Login",SoldeVo.ViewResources.viewUsers.Login);
					res.Add("DomainName",SoldeVo.ViewResources.viewUsers.DomainName);
					res.Add("Password",SoldeVo.ViewResources.viewUsers.Password);
				break;
				case "viewLORRANIA_REPORT_TABLE"	:	
					res.Add("Sequence",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE.Sequence);
					res.Add("IsActive",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE.IsActive);
					res.Add("Name",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE.Name);
					res.Add("DBCode",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE.DBCode);
					res.Add("IsAutoNIT",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE.IsAutoNIT);
					res.Add("ControlCode",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE.ControlCode);
					res.Add("IsUseDataGraphOnly",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE.IsUseDataGraphOnly);
					res.Add("RowLastExcel",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE.RowLastExcel);
					res.Add("HeaderLastExcel",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE.HeaderLastExcel);
					res.Add("HeaderExcel",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE.HeaderExcel);
					res.Add("RowExcel",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE.RowExcel);
					res.Add("NextTablePart",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE.NextTablePart);
				break;
				case "viewLORRANIA_REPORT_TABLE_HEADER"	:	
					res.Add("Sequence",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.Sequence);
					res.Add("Note",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.Note);
					res.Add("DBCode",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.DBCode);
					res.Add("IsActive",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.IsActive);
					res.Add("Name",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.Name);
					res.Add("ExcelIndex",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.ExcelIndex);
					res.Add("HeaderType",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.HeaderType);
					res.Add("THData",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.THData);
					res.Add("ExcelMask",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.ExcelMask);
					res.Add("DataType",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.DataType);
				break;
				case "viewLORRANIA_REPORT_TABLE_ROW"	:	
					res.Add("Note",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_ROW.Note);
					res.Add("Sequence",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_ROW.Sequence);
					res.Add("IsActive",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_ROW.IsActive);
					res.Add("DBCode",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_ROW.DBCode);
					res.Add("Name",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_ROW.Name);
					res.Add("RowType",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_ROW.RowType);
					res.Add("ExcelIndex",SoldeVo.ViewResources.viewLORRANIA_REPORT_TABLE_ROW.ExcelIndex);
				break;
				case "viewRALDEVIK_PIECE"	:	
					res.Add("IsActive",SoldeVo.ViewResources.viewRALDEVIK_PIECE.IsActive);
					res.Add("Name",SoldeVo.ViewResources.viewRALDEVIK_PIECE.Name);
					res.Add("Code",SoldeVo.ViewResources.viewRALDEVIK_PIECE.Code);
					res.Add("Note",SoldeVo.ViewResources.viewRALDEVIK_PIECE.Note);
					res.Add("Sequence",SoldeVo.ViewResources.viewRALDEVIK_PIECE.Sequence);
				break;
				// This default view maps a single field, TypeEx.
				case "SydeVo_DefView"	:	
					res.Add("TypeEx",SoldeVo.ViewResources.SydeVo_DefView.TypeEx);
				break;
				case "IXRIFEN_DISTRICT_DICT_DefView"	:	
					res.Add("Name",SoldeVo.ViewResources.IXRIFEN_DISTRICT_DICT_DefView.Name);
					res.Add("Code",SoldeVo.ViewResources.IXRIFEN_DISTRICT_DICT_DefView.Code);
				break;
				case "BRIVETRO_DefView"	:	
					res.Add("Name",SoldeVo.ViewResources.BRIVETRO_DefView.Name);
					res.Add("Code",SoldeVo.ViewResources.BRIVETRO_DefView.Code);
				break;
				case "IXRIFEN_OWNING_FORM_DefView"	:	
					res.Add("Name",SoldeVo.ViewResources.IXRIFEN_OWNING_FORM_DefView.Name);
					res.Add("Code",SoldeVo.ViewResources.IXRIFEN_OWNING_FORM_DefView.Code);
				break;
				case "GALSANIA_DefView"	:	
					res.Add("Name",SoldeVo.ViewResources.GALSANIA_DefView.Name);
					res.Add("Code",SoldeVo.ViewResources.GALSANIA_DefView.Code);
				break;
				case "SOLMERA_DefView"	:	
					res.Add("Name",SoldeVo.ViewResources.SOLMERA_DefView.Name);
					res.Add("Code",SoldeVo.ViewResources.SOLMERA_DefView.Code);
				break;
				case "DRAVOBEX_DefView"	:	
					res.Add("Name",SoldeVo.ViewResources.DRAVOBEX_DefView.Name);
					res.Add("Code",SoldeVo.ViewResources.DRAVOBEX_DefView.Code);
				break;
				// The account default view lists the same eleven fields as viewSTDAcc_Account, in
				// a different order.
				case "STDAcc_Account_DefView"	:	
					res.Add("Note",SoldeVo.ViewResources.STDAcc_Account_DefView.Note);
					res.Add("IsActive",SoldeVo.ViewResources.STDAcc_Account_DefView.IsActive);
					res.Add("Login",SoldeVo.ViewResources.STDAcc_Account_DefView.Login);
					res.Add("PersonRef",SoldeVo.ViewResources.STDAcc_Account_DefView.PersonRef);
					res.Add("PersonSurname",SoldeVo.ViewResources.STDAcc_Account_DefView.PersonSurname);
					res.Add("PersonName",SoldeVo.ViewResources.STDAcc_Account_DefView.PersonName);
					res.Add("PersonMiddleName",SoldeVo.ViewResources.STDAcc_Account_DefView.PersonMiddleName);
					res.Add("PersonEMail",SoldeVo.ViewResources.STDAcc_Account_DefView.PersonEMail);
					res.Add("PersonGender",SoldeVo.ViewResources.STDAcc_Account_DefView.PersonGender);
					res.Add("BirthDate",SoldeVo.ViewResources.STDAcc_Account_DefView.BirthDate);
					res.Add("PersonPhoneNumber",SoldeVo.ViewResources.STDAcc_Account_DefView.PersonPhoneNumber);
				break;
				case "QUAVEVIA_DEPARTMENTS_DefView"	:	
					res.Add("Name",SoldeVo.ViewResources.QUAVEVIA_DEPARTMENTS_DefView.Name);
					res.Add("Code",SoldeVo.ViewResources.QUAVEVIA_DEPARTMENTS_DefView.Code);
				break;
				case "IXRIFEN_THERAPY_TYPE_DefView"	:	
					res.Add("Name",SoldeVo.ViewResources.IXRIFEN_THERAPY_TYPE_DefView.Name);
					res.Add("Code",SoldeVo.ViewResources.IXRIFEN_THERAPY_TYPE_DefView.Code);
				break;
				case "SELTARA_DefView"	:	
					res.Add("Name",SoldeVo.ViewResources.SELTARA_DefView.Name);
					res.Add("Code",SoldeVo.ViewResources.SELTARA_DefView.Code);
				break;
				case "Users_DefView"	:	
					res.Add("Password",SoldeVo.ViewResources.Users_DefView.Password);
					res.Add("DomainName",SoldeVo.ViewResources.Users_DefView.DomainName);
					res.Add("Login",SoldeVo.ViewResources.Users_DefView.Login);
				break;
				case "LORRANIA_REPORT_TABLE_DefView"	:	
					res.Add("Sequence",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.Sequence);
					res.Add("Name",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.Name);
					res.Add("Note",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.Note);
					res.Add("IsActive",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.IsActive);
					res.Add("DBCode",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.DBCode);
					res.Add("HeaderExcel",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.HeaderExcel);
					res.Add("RowExcel",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.RowExcel);
					res.Add("HeaderLastExcel",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.HeaderLastExcel);
					res.Add("RowLastExcel",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.RowLastExcel);
					res.Add("JSystemSettings",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.JSystemSettings);
					res.Add("ControlCode",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.ControlCode);
					res.Add("NextTablePart",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.NextTablePart);
					res.Add("IsUseDataGraphOnly",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.IsUseDataGraphOnly);
					res.Add("IsAutoNIT",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.IsAutoNIT);
					res.Add("NITTableFor",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_DefView.NITTableFor);
				break;
				case "LORRANIA_REPORT_TABLE_HEADER_DefView"	:	
					res.Add("Sequence",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.Sequence);
					res.Add("Name",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.Name);
					res.Add("Note",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.Note);
					res.Add("IsActive",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.IsActive);
					res.Add("DBCode",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.DBCode);
					res.Add("ExcelIndex",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.ExcelIndex);
					res.Add("DataType",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.DataType);
					res.Add("ExcelMask",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.ExcelMask);
					res.Add("HeaderType",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.HeaderType);
					res.Add("JSystemSettings",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.JSystemSettings);
					res.Add("THData",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.THData);
					res.Add("PreferedWidths",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.PreferedWidths);
					res.Add("PreferedHeights",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.PreferedHeights);
					res.Add("ControlCode",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.ControlCode);
					res.Add("ControlCodeLocal",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.ControlCodeLocal);
				break;
				case "LORRANIA_REPORT_TABLE_ROW_DefView"	:	
					res.Add("Sequence",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.Sequence);
					res.Add("Name",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.Name);
					res.Add("Note",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.Note);
					res.Add("DBCode",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.DBCode);
					res.Add("IsActive",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.IsActive);
					res.Add("ExcelIndex",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.ExcelIndex);
					res.Add("RowType",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.RowType);
					res.Add("JSystemSettings",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.JSystemSettings);
					res.Add("PreferedWidths",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.PreferedWidths);
					res.Add("PreferedHeights",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.PreferedHeights);
					res.Add("ControlCode",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.ControlCode);
					res.Add("ControlCodeLocal",SoldeVo.ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.ControlCodeLocal);
				break;
				case "SELROTRO_DefView"	:	
					res.Add("Sequence",SoldeVo.ViewResources.SELROTRO_DefView.Sequence);
					res.Add("Name",SoldeVo.ViewResources.SELROTRO_DefView.Name);
					res.Add("TheNote",SoldeVo.ViewResources.SELROTRO_DefView.TheNote);
					res.Add("LowValue",SoldeVo.ViewResources.SELROTRO_DefView.LowValue);
					res.Add("HighValue",SoldeVo.ViewResources.SELROTRO_DefView.HighValue);
					res.Add("IsSummary",SoldeVo.ViewResources.SELROTRO_DefView.IsSummary);
				break;
				case "STDPersonDocuments_DefView"	:	
					res.Add("Sequence",SoldeVo.ViewResources.STDPersonDocuments_DefView.Sequence);
					res.Add("IsActive",SoldeVo.ViewResources.STDPersonDocuments_DefView.IsActive);
					res.Add("DocumentSeries",SoldeVo.ViewResources.STDPersonDocuments_DefView.DocumentSeries);
					res.Add("DocumentNumber",SoldeVo.ViewResources.STDPersonDocuments_DefView.DocumentNumber);
					res.Add("DocumentType",SoldeVo.ViewResources.STDPersonDocuments_DefView.DocumentType);
					res.Add("DocumentFile",SoldeVo.ViewResources.STDPersonDocuments_DefView.DocumentFile);
					res.Add("DocumentImage",SoldeVo.ViewResources.STDPersonDocuments_DefView.DocumentImage);
				break;
				case "RALDEVIK_PIECE_DefView"	:	
					res.Add("Name",SoldeVo.ViewResources.RALDEVIK_PIECE_DefView.Name);
					res.Add("Code",SoldeVo.ViewResources.RALDEVIK_PIECE_DefView.Code);
					res.Add("Note",SoldeVo.ViewResources.RALDEVIK_PIECE_DefView.Note);
					res.Add("IsActive",SoldeVo.ViewResources.RALDEVIK_PIECE_DefView.IsActive);
					res.Add("Sequence",SoldeVo.ViewResources.RALDEVIK_PIECE_DefView.Sequence);
					res.Add("ExcelSheet",SoldeVo.ViewResources.RALDEVIK_PIECE_DefView.ExcelSheet);
					res.Add("JSystemSettings",SoldeVo.ViewResources.RALDEVIK_PIECE_DefView.JSystemSettings);
				break;
				// This view maps MCode and ReportRef only. No Name or Code entry is added.
				case "IXRIFEN_EXPORT_REPORTS_DefView"	:	
					res.Add("MCode",SoldeVo.ViewResources.IXRIFEN_EXPORT_REPORTS_DefView.MCode);
					res.Add("ReportRef",SoldeVo.ViewResources.IXRIFEN_EXPORT_REPORTS_DefView.ReportRef);
				break;
				case "STDPersonEMails_DefView"	:	
					res.Add("Sequence",SoldeVo.ViewResources.STDPersonEMails_DefView.Sequence);
					res.Add("EMail",SoldeVo.ViewResources.STDPersonEMails_DefView.EMail);
					res.Add("IsActive",SoldeVo.ViewResources.STDPersonEMails_DefView.IsActive);
				break;
				}
			// Add cannot meet a repeated key here, because a cached name returns at the top of the
			// method.
			loaded_viewsfieldsMap_.Add(viewname, res);
			return res;
		}
		/// <summary>
		/// Caches maps by row type name. The values are the same instances held in
		/// loaded_viewsfieldsMap_.
		/// </summary>
		protected Dictionary<string, StringDictionary> loaded_views_by_type_fieldsMap_ = new Dictionary<string, StringDictionary>();
		/// <summary>
		/// Row types with a case use their "view" + name map. Every other type falls back to name +
		/// "_DefView". For example, "SELTARA" resolves to "SELTARA_DefView" (Name, Code), and
		/// "Users" resolves to "Users_DefView", not to "viewUsers".
		/// </summary>
		public StringDictionary GetViewFieldsMapByType(string RowTypeName)
		{
			StringDictionary res = new StringDictionary();
			if(loaded_views_by_type_fieldsMap_.ContainsKey(RowTypeName)) 
				return loaded_views_by_type_fieldsMap_[RowTypeName];
			switch(RowTypeName){
				case "IXRIFEN_DISTRICT_DICT"	:	
					res = this.GetViewFieldsMap("viewIXRIFEN_DISTRICT_DICT");
				break;
				case "BRIVETRO"	:	
					res = this.GetViewFieldsMap("viewBRIVETRO");
				break;
				case "IXRIFEN_OWNING_FORM"	:	
					res = this.GetViewFieldsMap("viewIXRIFEN_OWNING_FORM");
				break;
				case "GALSANIA"	:	
					res = this.GetViewFieldsMap("viewGALSANIA");
				break;
				case "SOLMERA"	:	
					res = this.GetViewFieldsMap("viewSOLMERA");
				break;
				case "DRAVOBEX"	:	
					res = this.GetViewFieldsMap("viewDRAVOBEX");
				break;
				case "STDAcc_Account"	:	
					res = this.GetViewFieldsMap("viewSTDAcc_Account");
				break;
				case "LORRANIA_REPORT_TABLE"	:	
					res = this.GetViewFieldsMap("viewLORRANIA_REPORT_TABLE");
				break;
				case "LORRANIA_REPORT_TABLE_HEADER"	:	
					res = this.GetViewFieldsMap("viewLORRANIA_REPORT_TABLE_HEADER");
				break;
				case "LORRANIA_REPORT_TABLE_ROW"	:	
					res = this.GetViewFieldsMap("viewLORRANIA_REPORT_TABLE_ROW");
				break;
				case "RALDEVIK_PIECE"	:	
					res = this.GetViewFieldsMap("viewRALDEVIK_PIECE");
				break;
				default:
					// An unknown type such as "Foo" asks for "Foo_DefView". That name has no case,
					// so an empty map is cached under "Foo_DefView" in the view cache and under
					// "Foo" here.
					res = this.GetViewFieldsMap( RowTypeName + "_DefView" );
				break;
				}
			// The map is stored under the row type, so later calls skip the switch and return this
			// same object.
			loaded_views_by_type_fieldsMap_.Add(RowTypeName, res);
			return res;
		}
		#endregion View play
		#endregion

    }
	//********************************************************************
}
