/*
 * Holds one workplace's permission tables and view caption maps for a role, and uses them to
 * decide how documents, journals and menu entry points are opened or shown. Init stores the GUI
 * manager, the document manager and the role, then calls RegisterDocuments, RegisterJournals and
 * RegisterEntryPoints. These fill the allowedDocuments, journalAllows and entryPointsAllows
 * dictionaries from the manager's permission views. Later queries read those dictionaries, not the
 * database. GetDocumentAllows and GetDocumentMode combine a type's common flags with an optional
 * per-status override, OpenDocument opens forms only for readable registered types, and
 * ActualizeMenu and SynchroizeTree hide menu items and tree nodes for denied entry points.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common.WPUtils;
using System.Data;
using System.IO;
using System.Diagnostics;

namespace ZalveVel
{
    /// <summary>
    /// Its tables are filled by Init and read by every later query. Before Init, or after Init with
    /// an empty role, no types are registered, so OpenDocument returns false and GetDocumentAllows
    /// reports every flag false.
    /// </summary>
    public class WorkPlaceController : IWorkPlace
    {
        /// <summary>
        /// Role whose permissions are loaded. Guid.Empty, its default until Init, makes every
        /// Register method return without loading anything.
        /// </summary>
        protected System.Guid fdRole_ID;
        
        #region Загрузка полей по типу и представлению
        /// <summary>
        /// Cache keyed by view name and filled by GetViewFieldsMap. A name with no case in that
        /// switch is cached as an empty map, so a repeated unknown name is answered from here too.
        /// </summary>
        protected Dictionary<string, StringDictionary> loaded_viewsfieldsMap_ = new Dictionary<string, StringDictionary>();
        /// <summary>
        /// Cache keyed by row type name and filled by GetViewFieldsMapByType. It holds the same
        /// StringDictionary instances as the view-name cache, so a caller that edits a returned map
        /// changes what both caches return afterwards.
        /// </summary>
        protected Dictionary<string, StringDictionary> loaded_views_by_type_fieldsMap_ = new Dictionary<string, StringDictionary>();
        
        /// <summary>
        /// Results are cached per row type name for the life of this controller. Known types map to
        /// a named "view…" caption set, and any other type falls back to "&lt;type&gt;_DefView".
        /// For example, "IXRIFEN_THERAPY_TYPE" resolves to "IXRIFEN_THERAPY_TYPE_DefView".
        /// </summary>
        public StringDictionary GetViewFieldsMapByType(string  RowTypeName)
        {
            StringDictionary viewFieldsMap = new StringDictionary();
            // A cache hit returns before the switch, so the view-name lookup and its cache are not
            // touched again for this type.
            if(loaded_views_by_type_fieldsMap_.ContainsKey(RowTypeName))
               return loaded_views_by_type_fieldsMap_[RowTypeName];
            // Only these ten types get a view-prefixed name. Types such as SydeVo, SELROTRO, Users
            // or QUAVEVIA_DEPARTMENTS reach the default branch and use their _DefView entry below.
            switch(RowTypeName)
            {
                case "STDAcc_Account":
                        viewFieldsMap = GetViewFieldsMap("viewSTDAcc_Account");
                        break;
                case "IXRIFEN_DISTRICT_DICT":
                        viewFieldsMap = GetViewFieldsMap("viewIXRIFEN_DISTRICT_DICT");
                        break;
                case "BRIVETRO":
                        viewFieldsMap = GetViewFieldsMap("viewBRIVETRO");
                        break;
                case "SOLMERA":
                        viewFieldsMap = GetViewFieldsMap("viewSOLMERA");
                        break;
                case "GALSANIA":
                        viewFieldsMap = GetViewFieldsMap("viewGALSANIA");
                        break;
                case "DRAVOBEX":
                        viewFieldsMap = GetViewFieldsMap("viewDRAVOBEX");
                        break;
                case "LORRANIA_REPORT_TABLE":
                        viewFieldsMap = GetViewFieldsMap("viewLORRANIA_REPORT_TABLE");
                        break;
                case "IXRIFEN_OWNING_FORM":
                        viewFieldsMap = GetViewFieldsMap("viewIXRIFEN_OWNING_FORM");
                        break;
                case "LORRANIA_REPORT_TABLE_HEADER":
                        viewFieldsMap = GetViewFieldsMap("viewLORRANIA_REPORT_TABLE_HEADER");
                        break;
                case "LORRANIA_REPORT_TABLE_ROW":
                        viewFieldsMap = GetViewFieldsMap("viewLORRANIA_REPORT_TABLE_ROW");
                        break;
                // Example: "SELROTRO" becomes "SELROTRO_DefView", which yields six captions. A
                // type with neither a case here nor a matching view name gets an empty map, and
                // that empty map is cached under the type.
                default:
                        viewFieldsMap = GetViewFieldsMap(RowTypeName + "_DefView");
                        break;
            }
            // The map stored here is the one GetViewFieldsMap returned and cached, so the type
            // cache and the view cache share it. Add follows the ContainsKey check above, so a key
            // is not added twice by sequential calls.
            loaded_views_by_type_fieldsMap_.Add(RowTypeName, viewFieldsMap);
            return viewFieldsMap;
        }
        /// <summary>
        /// Maps field names to caption strings read from ViewResources for one named view; the key
        /// is the field name and the value is the resource text. An unknown view name gives an
        /// empty map, and the result is cached under the view name either way.
        /// </summary>
        public StringDictionary GetViewFieldsMap(string viewname)
        {
            // A second request for the same name returns the same instance without reading
            // ViewResources again.
            if(loaded_viewsfieldsMap_.ContainsKey(viewname))
               return loaded_viewsfieldsMap_[viewname];
            StringDictionary viewFieldsMap = new StringDictionary();
            // The switch matches view names case-sensitively. StringDictionary stores its keys
            // case-insensitively, so callers may look fields up in any letter case.
            switch(viewname)
            {
                case "viewIXRIFEN_DISTRICT_DICT":
                             viewFieldsMap.Add("Code",ViewResources.viewIXRIFEN_DISTRICT_DICT.Code);
                             viewFieldsMap.Add("Name",ViewResources.viewIXRIFEN_DISTRICT_DICT.Name);
                    break;
                case "SOLMERA_DefView":
                             viewFieldsMap.Add("Name",ViewResources.SOLMERA_DefView.Name);
                             viewFieldsMap.Add("Code",ViewResources.SOLMERA_DefView.Code);
                    break;
                case "viewIXRIFEN_OWNING_FORM":
                             viewFieldsMap.Add("Code",ViewResources.viewIXRIFEN_OWNING_FORM.Code);
                             viewFieldsMap.Add("Name",ViewResources.viewIXRIFEN_OWNING_FORM.Name);
                    break;
                case "viewGALSANIA":
                             viewFieldsMap.Add("Code",ViewResources.viewGALSANIA.Code);
                             viewFieldsMap.Add("Name",ViewResources.viewGALSANIA.Name);
                    break;
                case "viewDRAVOBEX":
                             viewFieldsMap.Add("Name",ViewResources.viewDRAVOBEX.Name);
                             viewFieldsMap.Add("Code",ViewResources.viewDRAVOBEX.Code);
                    break;
                case "viewLORRANIA_REPORT_TABLE":
                             viewFieldsMap.Add("Sequence",ViewResources.viewLORRANIA_REPORT_TABLE.Sequence);
                             viewFieldsMap.Add("IsActive",ViewResources.viewLORRANIA_REPORT_TABLE.IsActive);
                             viewFieldsMap.Add("Name",ViewResources.viewLORRANIA_REPORT_TABLE.Name);
                             viewFieldsMap.Add("DBCode",ViewResources.viewLORRANIA_REPORT_TABLE.DBCode);
                             viewFieldsMap.Add("IsAutoNIT",ViewResources.viewLORRANIA_REPORT_TABLE.IsAutoNIT);
                             viewFieldsMap.Add("ControlCode",ViewResources.viewLORRANIA_REPORT_TABLE.ControlCode);
                             viewFieldsMap.Add("IsUseDataGraphOnly",ViewResources.viewLORRANIA_REPORT_TABLE.IsUseDataGraphOnly);
                             viewFieldsMap.Add("RowLastExcel",ViewResources.viewLORRANIA_REPORT_TABLE.RowLastExcel);
                             viewFieldsMap.Add("HeaderLastExcel",ViewResources.viewLORRANIA_REPORT_TABLE.HeaderLastExcel);
                             viewFieldsMap.Add("HeaderExcel",ViewResources.viewLORRANIA_REPORT_TABLE.HeaderExcel);
                             viewFieldsMap.Add("RowExcel",ViewResources.viewLORRANIA_REPORT_TABLE.RowExcel);
                             viewFieldsMap.Add("NextTablePart",ViewResources.viewLORRANIA_REPORT_TABLE.NextTablePart);
                    break;
                case "viewUsers":
                             viewFieldsMap.Add("Login",ViewResources.viewUsers.Login);
                             viewFieldsMap.Add("DomainName",ViewResources.viewUsers.DomainName);
                             viewFieldsMap.Add("Password",ViewResources.viewUsers.Password);
                    break;
                case "SydeVo_DefView":
                             viewFieldsMap.Add("TypeEx",ViewResources.SydeVo_DefView.TypeEx);
                    break;
                case "viewBRIVETRO":
                             viewFieldsMap.Add("Code",ViewResources.viewBRIVETRO.Code);
                             viewFieldsMap.Add("Name",ViewResources.viewBRIVETRO.Name);
                    break;
                case "BRIVETRO_DefView":
                             viewFieldsMap.Add("Name",ViewResources.BRIVETRO_DefView.Name);
                             viewFieldsMap.Add("Code",ViewResources.BRIVETRO_DefView.Code);
                    break;
                case "viewLORRANIA_REPORT_TABLE_HEADER":
                             viewFieldsMap.Add("Sequence",ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.Sequence);
                             viewFieldsMap.Add("Note",ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.Note);
                             viewFieldsMap.Add("DBCode",ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.DBCode);
                             viewFieldsMap.Add("IsActive",ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.IsActive);
                             viewFieldsMap.Add("Name",ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.Name);
                             viewFieldsMap.Add("ExcelIndex",ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.ExcelIndex);
                             viewFieldsMap.Add("HeaderType",ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.HeaderType);
                             viewFieldsMap.Add("THData",ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.THData);
                             viewFieldsMap.Add("ExcelMask",ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.ExcelMask);
                             viewFieldsMap.Add("DataType",ViewResources.viewLORRANIA_REPORT_TABLE_HEADER.DataType);
                    break;
                case "QUAVEVIA_DEPARTMENTS_DefView":
                             viewFieldsMap.Add("Name",ViewResources.QUAVEVIA_DEPARTMENTS_DefView.Name);
                             viewFieldsMap.Add("Code",ViewResources.QUAVEVIA_DEPARTMENTS_DefView.Code);
                    break;
                case "viewLORRANIA_REPORT_TABLE_ROW":
                             viewFieldsMap.Add("Note",ViewResources.viewLORRANIA_REPORT_TABLE_ROW.Note);
                             viewFieldsMap.Add("Sequence",ViewResources.viewLORRANIA_REPORT_TABLE_ROW.Sequence);
                             viewFieldsMap.Add("IsActive",ViewResources.viewLORRANIA_REPORT_TABLE_ROW.IsActive);
                             viewFieldsMap.Add("DBCode",ViewResources.viewLORRANIA_REPORT_TABLE_ROW.DBCode);
                             viewFieldsMap.Add("Name",ViewResources.viewLORRANIA_REPORT_TABLE_ROW.Name);
                             viewFieldsMap.Add("RowType",ViewResources.viewLORRANIA_REPORT_TABLE_ROW.RowType);
                             viewFieldsMap.Add("ExcelIndex",ViewResources.viewLORRANIA_REPORT_TABLE_ROW.ExcelIndex);
                    break;
                case "DRAVOBEX_DefView":
                             viewFieldsMap.Add("Name",ViewResources.DRAVOBEX_DefView.Name);
                             viewFieldsMap.Add("Code",ViewResources.DRAVOBEX_DefView.Code);
                    break;
                case "IXRIFEN_THERAPY_TYPE_DefView":
                             viewFieldsMap.Add("Name",ViewResources.IXRIFEN_THERAPY_TYPE_DefView.Name);
                             viewFieldsMap.Add("Code",ViewResources.IXRIFEN_THERAPY_TYPE_DefView.Code);
                    break;
                case "SELROTRO_DefView":
                             viewFieldsMap.Add("Sequence",ViewResources.SELROTRO_DefView.Sequence);
                             viewFieldsMap.Add("Name",ViewResources.SELROTRO_DefView.Name);
                             viewFieldsMap.Add("TheNote",ViewResources.SELROTRO_DefView.TheNote);
                             viewFieldsMap.Add("LowValue",ViewResources.SELROTRO_DefView.LowValue);
                             viewFieldsMap.Add("HighValue",ViewResources.SELROTRO_DefView.HighValue);
                             viewFieldsMap.Add("IsSummary",ViewResources.SELROTRO_DefView.IsSummary);
                    break;
                case "LORRANIA_REPORT_TABLE_DefView":
                             viewFieldsMap.Add("Sequence",ViewResources.LORRANIA_REPORT_TABLE_DefView.Sequence);
                             viewFieldsMap.Add("Name",ViewResources.LORRANIA_REPORT_TABLE_DefView.Name);
                             viewFieldsMap.Add("Note",ViewResources.LORRANIA_REPORT_TABLE_DefView.Note);
                             viewFieldsMap.Add("IsActive",ViewResources.LORRANIA_REPORT_TABLE_DefView.IsActive);
                             viewFieldsMap.Add("DBCode",ViewResources.LORRANIA_REPORT_TABLE_DefView.DBCode);
                             viewFieldsMap.Add("HeaderExcel",ViewResources.LORRANIA_REPORT_TABLE_DefView.HeaderExcel);
                             viewFieldsMap.Add("RowExcel",ViewResources.LORRANIA_REPORT_TABLE_DefView.RowExcel);
                             viewFieldsMap.Add("HeaderLastExcel",ViewResources.LORRANIA_REPORT_TABLE_DefView.HeaderLastExcel);
                             viewFieldsMap.Add("RowLastExcel",ViewResources.LORRANIA_REPORT_TABLE_DefView.RowLastExcel);
                             viewFieldsMap.Add("JSystemSettings",ViewResources.LORRANIA_REPORT_TABLE_DefView.JSystemSettings);
                             viewFieldsMap.Add("ControlCode",ViewResources.LORRANIA_REPORT_TABLE_DefView.ControlCode);
                             viewFieldsMap.Add("NextTablePart",ViewResources.LORRANIA_REPORT_TABLE_DefView.NextTablePart);
                             viewFieldsMap.Add("IsUseDataGraphOnly",ViewResources.LORRANIA_REPORT_TABLE_DefView.IsUseDataGraphOnly);
                             viewFieldsMap.Add("IsAutoNIT",ViewResources.LORRANIA_REPORT_TABLE_DefView.IsAutoNIT);
                             viewFieldsMap.Add("NITTableFor",ViewResources.LORRANIA_REPORT_TABLE_DefView.NITTableFor);
                    break;
                case "STDAcc_Account_DefView":
                             viewFieldsMap.Add("Note",ViewResources.STDAcc_Account_DefView.Note);
                             viewFieldsMap.Add("IsActive",ViewResources.STDAcc_Account_DefView.IsActive);
                             viewFieldsMap.Add("Login",ViewResources.STDAcc_Account_DefView.Login);
                             viewFieldsMap.Add("PersonRef",ViewResources.STDAcc_Account_DefView.PersonRef);
                             viewFieldsMap.Add("PersonSurname",ViewResources.STDAcc_Account_DefView.PersonSurname);
                             viewFieldsMap.Add("PersonName",ViewResources.STDAcc_Account_DefView.PersonName);
                             viewFieldsMap.Add("PersonMiddleName",ViewResources.STDAcc_Account_DefView.PersonMiddleName);
                             viewFieldsMap.Add("PersonEMail",ViewResources.STDAcc_Account_DefView.PersonEMail);
                             viewFieldsMap.Add("PersonGender",ViewResources.STDAcc_Account_DefView.PersonGender);
                             viewFieldsMap.Add("BirthDate",ViewResources.STDAcc_Account_DefView.BirthDate);
                             viewFieldsMap.Add("PersonPhoneNumber",ViewResources.STDAcc_Account_DefView.PersonPhoneNumber);
                    break;
                case "viewSTDAcc_Account":
                             viewFieldsMap.Add("Note",ViewResources.viewSTDAcc_Account.Note);
                             viewFieldsMap.Add("PersonRef",ViewResources.viewSTDAcc_Account.PersonRef);
                             viewFieldsMap.Add("PersonMiddleName",ViewResources.viewSTDAcc_Account.PersonMiddleName);
                             viewFieldsMap.Add("PersonPhoneNumber",ViewResources.viewSTDAcc_Account.PersonPhoneNumber);
                             viewFieldsMap.Add("PersonName",ViewResources.viewSTDAcc_Account.PersonName);
                             viewFieldsMap.Add("BirthDate",ViewResources.viewSTDAcc_Account.BirthDate);
                             viewFieldsMap.Add("PersonSurname",ViewResources.viewSTDAcc_Account.PersonSurname);
                             viewFieldsMap.Add("Login",ViewResources.viewSTDAcc_Account.Login);
                             viewFieldsMap.Add("PersonGender",ViewResources.viewSTDAcc_Account.PersonGender);
                             viewFieldsMap.Add("PersonEMail",ViewResources.viewSTDAcc_Account.PersonEMail);
                             viewFieldsMap.Add("IsActive",ViewResources.viewSTDAcc_Account.IsActive);
                    break;
                case "SELTARA_DefView":
                             viewFieldsMap.Add("Name",ViewResources.SELTARA_DefView.Name);
                             viewFieldsMap.Add("Code",ViewResources.SELTARA_DefView.Code);
                    break;
                case "Users_DefView":
                             viewFieldsMap.Add("Password",ViewResources.Users_DefView.Password);
                             viewFieldsMap.Add("DomainName",ViewResources.Users_DefView.DomainName);
                             viewFieldsMap.Add("Login",ViewResources.Users_DefView.Login);
                    break;
                case "IXRIFEN_OWNING_FORM_DefView":
                             viewFieldsMap.Add("Name",ViewResources.IXRIFEN_OWNING_FORM_DefView.Name);
                             viewFieldsMap.Add("Code",ViewResources.IXRIFEN_OWNING_FORM_DefView.Code);
                    break;
                case "GALSANIA_DefView":
                             viewFieldsMap.Add("Name",ViewResources.GALSANIA_DefView.Name);
                             viewFieldsMap.Add("Code",ViewResources.GALSANIA_DefView.Code);
                    break;
                case "viewSOLMERA":
                             viewFieldsMap.Add("Code",ViewResources.viewSOLMERA.Code);
                             viewFieldsMap.Add("Name",ViewResources.viewSOLMERA.Name);
                    break;
                case "IXRIFEN_DISTRICT_DICT_DefView":
                             viewFieldsMap.Add("Name",ViewResources.IXRIFEN_DISTRICT_DICT_DefView.Name);
                             viewFieldsMap.Add("Code",ViewResources.IXRIFEN_DISTRICT_DICT_DefView.Code);
                    break;
                case "LORRANIA_REPORT_TABLE_HEADER_DefView":
                             viewFieldsMap.Add("Sequence",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.Sequence);
                             viewFieldsMap.Add("Name",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.Name);
                             viewFieldsMap.Add("Note",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.Note);
                             viewFieldsMap.Add("IsActive",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.IsActive);
                             viewFieldsMap.Add("DBCode",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.DBCode);
                             viewFieldsMap.Add("ExcelIndex",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.ExcelIndex);
                             viewFieldsMap.Add("DataType",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.DataType);
                             viewFieldsMap.Add("ExcelMask",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.ExcelMask);
                             viewFieldsMap.Add("HeaderType",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.HeaderType);
                             viewFieldsMap.Add("JSystemSettings",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.JSystemSettings);
                             viewFieldsMap.Add("THData",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.THData);
                             viewFieldsMap.Add("PreferedWidths",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.PreferedWidths);
                             viewFieldsMap.Add("PreferedHeights",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.PreferedHeights);
                             viewFieldsMap.Add("ControlCode",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.ControlCode);
                             viewFieldsMap.Add("ControlCodeLocal",ViewResources.LORRANIA_REPORT_TABLE_HEADER_DefView.ControlCodeLocal);
                    break;
                case "LORRANIA_REPORT_TABLE_ROW_DefView":
                             viewFieldsMap.Add("Sequence",ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.Sequence);
                             viewFieldsMap.Add("Name",ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.Name);
                             viewFieldsMap.Add("Note",ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.Note);
                             viewFieldsMap.Add("DBCode",ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.DBCode);
                             viewFieldsMap.Add("IsActive",ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.IsActive);
                             viewFieldsMap.Add("ExcelIndex",ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.ExcelIndex);
                             viewFieldsMap.Add("RowType",ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.RowType);
                             viewFieldsMap.Add("JSystemSettings",ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.JSystemSettings);
                             viewFieldsMap.Add("PreferedWidths",ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.PreferedWidths);
                             viewFieldsMap.Add("PreferedHeights",ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.PreferedHeights);
                             viewFieldsMap.Add("ControlCode",ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.ControlCode);
                             viewFieldsMap.Add("ControlCodeLocal",ViewResources.LORRANIA_REPORT_TABLE_ROW_DefView.ControlCodeLocal);
                    break;
            }
            // Caching happens after the switch, so every name passed in, known or not, is cached
            // once and never rebuilt for the life of this controller.
            loaded_viewsfieldsMap_.Add(viewname, viewFieldsMap);
            return viewFieldsMap;
        }
        #endregion

        #region Иконки
        /// <summary>
        /// Stays null until the first read of ActiveIcons, which loads it.
        /// </summary>
        protected Dictionary<string, System.Drawing.Icon> activeIcons_ = null;
        public Dictionary<string, System.Drawing.Icon> ActiveIcons
        {
            get 
            {
                if (activeIcons_ == null)
                {
                    // Loaded once with these two fixed arguments. Later reads reuse the same
                    // dictionary until the setter replaces it.
                    activeIcons_ = WorkPlaceResourcesManager.AllIconList("IXRIFEN", "ZalveVel");
                }
                return activeIcons_;
            }
            // Assigning null makes the next read load the icon list again. Assigning a dictionary
            // makes the getter return it as is.
            set { activeIcons_ = value; }
        }
        #endregion

        #region Access
        /// <summary>
        /// Journal permissions keyed by journal ID, filled by RegisterJournals. The public setter
        /// can replace the whole table; RegisterJournals adds to whichever instance the field holds
        /// when it runs.
        /// </summary>
        protected Dictionary<Guid,IFDJournalPermissions> journalAllows = new Dictionary<Guid, IFDJournalPermissions>();
        public Dictionary<Guid, IFDJournalPermissions> JournalAllows
        {
            get { return journalAllows; }
            set { journalAllows = value; }
        }
        #endregion
        /// <summary>
        /// Set only by Init. RegisterDocuments, RegisterJournals, RegisterEntryPoints and the
        /// type-name OpenDocument call it directly, so they need Init to have received a non-null
        /// manager.
        /// </summary>
        protected IDocumentManager manager_ = null;
        public IDocumentManager Manager
        {
            get { return manager_; }
        }

        /// <summary>
        /// Set only by Init. OpenDocument and GetDocumentControl hand it to the forms and controls
        /// they create.
        /// </summary>
        protected IGUIManager guiManager_ = null;
        public IGUIManager GUIManager
        {
            get { return guiManager_; }
        }

        /// <summary>
        /// Returns the role given to Init. It is Guid.Empty until then.
        /// </summary>
        public Guid RoleID
        {
            get { return fdRole_ID; }
        }

        /// <summary>
        /// Becomes true as soon as Init gets both managers, before the Register calls run, so it
        /// stays true even if one of them throws.
        /// </summary>
        protected bool inited_ = false;
        public bool Initialized
        {
            get { return inited_; }
        }

        #region Загрузка данных разграничения прав из БД

        /// <summary>
        /// Document permissions keyed by trimmed type name. Each entry holds the type's common
        /// flags and, once a state row arrives, a StatusModeMap keyed by status ID.
        /// </summary>
        protected Dictionary<string, AllowedDocument> allowedDocuments = new Dictionary<string, AllowedDocument>();

        /// <summary>
        /// Reads the role's document permission view row by row. Rows for one type may repeat, one
        /// per state: the first creates the AllowedDocument, and later rows reuse it and overwrite
        /// its common flags, so the last row's Common_* values win.
        /// </summary>
        public virtual void RegisterDocuments()
        {
            // An empty role loads nothing and leaves allowedDocuments as it was.
            if (fdRole_ID == null) return;
            if (fdRole_ID == Guid.Empty) return;

            DataView dv = manager_.RoleDocumentsPermissions(fdRole_ID);

            // A null view from the manager is treated like a role with no document rights.
            if (dv == null) return;

            AllowedDocument allowedDocument = null;
            // Compared with each row's State_ID below. Because it stays Guid.Empty, a state entry
            // is built only for rows whose State_ID is a non-empty Guid.
            Guid lastDocumentID = Guid.Empty;
            Guid lastStateID = Guid.Empty;
            foreach (DataRowView drv in dv)
            {
                string TypeName = drv["TypeName"].ToString().Trim();
                // Rows with a blank or whitespace type name are skipped. Trimming means "Doc " and
                // "Doc" share one entry.
                if(String.IsNullOrWhiteSpace(TypeName)) continue;
                // An existing entry is reused, so a second call keeps earlier state entries and
                // only refreshes the common flags.
                if (!allowedDocuments.ContainsKey(TypeName))
                {
                    allowedDocument = new AllowedDocument();
                    allowedDocument.TypeName = TypeName;
                    allowedDocuments.Add(allowedDocument.TypeName, allowedDocument);
                }
                else
                    allowedDocument = allowedDocuments[TypeName];
                // Each flag column must hold an int: the cast throws on DBNull or on another
                // numeric type, and any nonzero value counts as allowed.
                allowedDocument.AllowRead = (int)drv["Common_AllowRead"] != 0;
                allowedDocument.AllowWrite = (int)drv["Common_AllowWrite"] != 0;
                allowedDocument.AllowDelete = (int)drv["Common_AllowDelete"] != 0;
                allowedDocument.AllowStatusChange = (int)drv["Common_AllowStatusChange"] != 0;
                allowedDocument.AllowPermissionChange = (int)drv["Common_AllowPermissionChange"] != 0;
                // State columns matter only when State_ID is present and non-empty. A row without
                // a state still updates the common flags above.
                if (allowedDocument != null)
                    if (drv["State_ID"] != null)
                        if (drv["State_ID"] != DBNull.Value && lastStateID != (Guid)drv["State_ID"])
                        {
                            // The map is created on the type's first state row and then shared by
                            // all later state rows of that type.
                            if (allowedDocument.StatusModeMap == null)
                                allowedDocument.StatusModeMap = new Dictionary<Guid, IWPDocumentStatusModeAllows>();

                            // Mode is set only when State_Mode is non-blank, and StatusID only
                            // when State_TheState is not DBNull; otherwise each keeps the value
                            // DocumentStatusModeMap starts with.
                            DocumentStatusModeMap documentStatusModeMap = new DocumentStatusModeMap();
                            if (drv["State_Mode"] != null)
                                if (!String.IsNullOrWhiteSpace(drv["State_Mode"].ToString()))
                                {
                                    documentStatusModeMap.Mode = drv["State_Mode"].ToString();
                                }

                            if(drv["State_TheState"] != DBNull.Value && drv["State_TheState"] != null)
                                documentStatusModeMap.StatusID = (Guid)drv["State_TheState"];
                            
                            // State flags are read like the common ones, and the same rules apply:
                            // the column must be an int, and nonzero means allowed.
                            documentStatusModeMap.AllowRead = (int)drv["State_AllowRead"] != 0;
                            documentStatusModeMap.AllowWrite = (int)drv["State_AllowWrite"] != 0;
                            documentStatusModeMap.AllowDelete = (int)drv["State_AllowDelete"] != 0;
                            documentStatusModeMap.AllowStatusChange = (int)drv["State_AllowStatusChange"] != 0;
                            documentStatusModeMap.AllowPermissionChange = (int)drv["State_AllowPermissionChange"] != 0;
                            // The entry is keyed by State_TheState, not State_ID. If a second row
                            // carries the same status for the type, Add throws, and the empty
                            // catch keeps the first entry and moves on.
                            try
                            {
                                allowedDocument.StatusModeMap.Add(documentStatusModeMap.StatusID, documentStatusModeMap);
                            }
                            catch { }
                        }
            }
        }

        /// <summary>
        /// Builds one JournalAllows per row of the role's journal permission view and stores it
        /// under Journal_ID. A repeated Journal_ID, whether in the view or from a second Init,
        /// makes Add throw out of this method and out of Init.
        /// </summary>
        public virtual void RegisterJournals()
        {
            if (fdRole_ID == null) return;
            if (fdRole_ID == Guid.Empty) return;
            DataView dv = manager_.RoleJournalsPermissions(fdRole_ID);
            // A null view leaves the journal table untouched.
            if (dv == null) return;

            foreach (DataRowView drv in dv)
            {
                // Every column is read without checks: Journal_ID must be a Guid and each flag an
                // int, with nonzero meaning allowed.
                JournalAllows ja = new JournalAllows();
                ja.JournalID    = (Guid)drv["Journal_ID"];
                ja.AllowJournal = (int)drv["AllowJournal"] != 0;
                ja.AllowAdd     = (int)drv["AllowAdd"] != 0;
                ja.AllowOpen    = (int)drv["AllowOpen"] != 0;
                ja.AllowEdit    = (int)drv["AllowEdit"] != 0;
                ja.AllowDelete  = (int)drv["AllowDelete"] != 0;
                ja.AllowAction  = (int)drv["AllowAction"] != 0;
                ja.AllowFilter  = (int)drv["AllowFilter"] != 0;
                ja.AllowReport  = (int)drv["AllowReport"] != 0;
                ja.AllowSearch  = (int)drv["AllowSearch"] != 0;
                ja.AllowSettings = (int)drv["AllowSettings"] != 0;
                // The stored object is the interface value later read through JournalAllows, keyed
                // by the same ID that was read from the row.
                journalAllows.Add(ja.JournalID, ja);
            }
        }
        /// <summary>
        /// Entry point visibility keyed by entry point ID. The menu and tree methods leave alone
        /// any item whose ID is absent here.
        /// </summary>
        protected Dictionary<Guid, bool> entryPointsAllows = new Dictionary<Guid,bool>();
        /// <summary>
        /// Passed together with the role to RoleEntryPointsPermissions to select the entry point
        /// rows for this workplace.
        /// </summary>
        public Guid WORKPLACEID = new Guid("bfe820b3-f1e7-469e-bdd1-f93bf5ab2930");
        /// <summary>
        /// Loads one visibility flag per entry point row. As with the journal table, a repeated
        /// EntryPointID makes Add throw.
        /// </summary>
        public virtual void RegisterEntryPoints()
        {
            if (fdRole_ID == null) return;
            if (fdRole_ID == Guid.Empty) return;
            DataView dv = manager_.RoleEntryPointsPermissions(fdRole_ID, WORKPLACEID);
            if (dv == null) return;

            foreach (DataRowView drv in dv)
            {
                // EntryPointID must be a Guid and AllowEntryPoint an int; nonzero means the item
                // stays visible.
                Guid @EntryPoint = (Guid)drv["EntryPointID"];
                bool @AllowEntryPoint = (int)drv["AllowEntryPoint"] != 0;
                entryPointsAllows.Add(@EntryPoint, @AllowEntryPoint);
            }
        }
        #endregion

        /// <summary>
        /// Инициализация.
        /// </summary>
        public void Init(IGUIManager guiManager, IDocumentManager manager, Guid role_id)
        {
            // All three fields are stored before the checks, because the Register methods read
            // manager_ and fdRole_ID rather than the parameters.
            guiManager_ = guiManager;
            manager_ = manager;
            fdRole_ID = role_id;

            // If either manager is null, nothing is registered and Initialized stays false, but
            // the fields still keep the values passed in.
            if (guiManager != null && manager != null)
            {
                inited_ = true;

                // Each call adds to its own table. A second Init reuses the document entries but
                // meets duplicate keys in the journal and entry point tables.
                RegisterDocuments();
                RegisterJournals();
                RegisterEntryPoints();

                // Only a non-empty role registers this controller as the GUI manager's workplace.
                // With Guid.Empty the tables stay empty and the GUI manager is not changed.
                if (fdRole_ID != null)
                    if (fdRole_ID != Guid.Empty)
                        guiManager.WorkPlace = this;
            }
        }
        /// <summary>
        /// метод GetDocumentMode()
        /// </summary>
        public string GetDocumentMode(IDocument document, out IACLItem virtual_permission)
        {            
            // Returns the Mode of the status entry that matches the document's status. It returns
            // an empty string when the document is null, its type is unregistered, or no entry
            // matches; virtual_permission always carries the rights that were computed.
            string mode = String.Empty;
            // A null document returns with virtual_permission still null.
            virtual_permission = null;

            if (document != null)
            {
                // Built before any lookup, so an unregistered type still yields a non-null item
                // that holds the constructor's defaults for this document and role.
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


                if(document != null && allowedDocuments.ContainsKey(document.TypeName))
                {
                    // Without a matching status entry, each Deny_* flag is the inverse of its
                    // common flag. For example, common AllowWrite false gives Write false and
                    // Deny_Write true.
                    virtual_permission.Deny_Read            = !allowedDocuments[document.TypeName].AllowRead;
                    virtual_permission.Deny_Write           = !allowedDocuments[document.TypeName].AllowWrite;
                    virtual_permission.Deny_Delete          = !allowedDocuments[document.TypeName].AllowDelete;
                    virtual_permission.Deny_StatusChange    = !allowedDocuments[document.TypeName].AllowStatusChange;
                    virtual_permission.Deny_ACL             = !allowedDocuments[document.TypeName].AllowPermissionChange;

                    virtual_permission.Read             = allowedDocuments[document.TypeName].AllowRead;
                    virtual_permission.Write            = allowedDocuments[document.TypeName].AllowWrite;
                    virtual_permission.Delete           = allowedDocuments[document.TypeName].AllowDelete;
                    virtual_permission.StatusChange     = allowedDocuments[document.TypeName].AllowStatusChange;
                    virtual_permission.ACL              = allowedDocuments[document.TypeName].AllowPermissionChange;

                    // Unlike GetDocumentAllows, this also looks up Guid.Empty, so an entry stored
                    // under an empty status applies to documents that have no status.
                    Guid stateID = document.StatusID;
                    if (allowedDocuments[document.TypeName].StatusModeMap.ContainsKey(stateID))
                    {
                        // A matching status replaces all five positive flags and clears every
                        // Deny_* flag, so a denial in the status entry shows only as a false
                        // positive flag. Example: common AllowWrite true and status AllowWrite
                        // false with Mode "X" give Write false, Deny_Write false, and a return
                        // value of "X".
                        virtual_permission.ACL              = allowedDocuments[document.TypeName].StatusModeMap[stateID].AllowPermissionChange;
                        virtual_permission.Delete           = allowedDocuments[document.TypeName].StatusModeMap[stateID].AllowDelete;
                        virtual_permission.Read             = allowedDocuments[document.TypeName].StatusModeMap[stateID].AllowRead;
                        virtual_permission.StatusChange     = allowedDocuments[document.TypeName].StatusModeMap[stateID].AllowStatusChange;
                        virtual_permission.Write            = allowedDocuments[document.TypeName].StatusModeMap[stateID].AllowWrite;

                        virtual_permission.Deny_ACL             = false;
                        virtual_permission.Deny_Delete          = false;
                        virtual_permission.Deny_Read            = false;
                        virtual_permission.Deny_StatusChange    = false;
                        virtual_permission.Deny_Write           = false;
                        // Effective and Default are set only on this path; the other paths keep
                        // the constructor's values.
                        virtual_permission.Effective            = true;
                        virtual_permission.Default              = true;

                        // Mode may come back empty if the state row had a blank State_Mode.
                        mode = allowedDocuments[document.TypeName].StatusModeMap[stateID].Mode;
                    }
                }
            }
            return mode;
        }
        /// <summary>
        /// метод OpenDocument()
        /// </summary>
        /// <returns>Открывает заданный документ (экранная форма открывается на основе типа документа).</returns>
        public bool OpenDocument(IDocument document, Form parentForm, bool dialog, bool MDI)
        {
            // Only the type's common AllowRead is checked here; per-status entries play no part in
            // this decision.
            if (document == null) return false;
            if (!allowedDocuments.ContainsKey(document.TypeName)) return false;
            if(!allowedDocuments[document.TypeName].AllowRead) return false;
            // The GUI manager picks the form from the document's type. A null form means none is
            // available, and the call reports failure without showing anything.
            IDocumentForm fdForm = guiManager_.DocumentTypedForm(document, false);
            if (fdForm == null) return false;
            
            // The owner or MDI parent is set before showing. With MDI, parentForm becomes the MDI parent, so it
            // must be an MDI container when MDI is true.
            if (parentForm != null && !MDI)
                fdForm.GetWindowsForm().Owner = parentForm;
            if (MDI)
                fdForm.GetWindowsForm().MdiParent = parentForm;
            // ShowDialog blocks until the form closes, while Show returns at once.
            if (dialog)
                fdForm.ShowDialog();
            else
                fdForm.Show();
            // True means a form was shown; it says nothing about what the user did in it.
            return true;
        }
        /// <summary>
        /// метод OpenDocument()
        /// </summary>
        /// <returns>Открывает заданный документ (экранная форма открывается на основе типа документа).</returns>
        public bool OpenDocument(string TypeName, Guid ID, Form parentForm, bool dialog, bool MDI)
        {
            // The registration check runs before the lookup, so unregistered types never reach the
            // document manager. The read check is left to the other overload.
            if (!allowedDocuments.ContainsKey(TypeName)) return false;
            IDocument document = manager_.DocumentById(TypeName, ID);
            if (document == null) return false;
            // The loaded document goes through the same registration, read and form checks as a
            // document passed in directly.
            return OpenDocument(document, parentForm, dialog, MDI);
        }
        /// <summary>
        /// Walks the top-level items of the menu strip and recurses into their drop-downs.
        /// </summary>
        public void ActualizeMenu(MenuStrip menuStripMain)
        {
            if (fdRole_ID == null) return;
            // Only the given strip's items are visited; items added later need another call.
            foreach(ToolStripItem tsi in menuStripMain.Items)
            {
                actualizeMenuItem(tsi);
            }
        }

        private void actualizeMenuItem(ToolStripItem menuItem)
        {
            // Items with no tag, or with a tag that is not a Guid, are left as they are.
            if (menuItem.Tag is Guid)
            {
                // The stored flag is assigned either way, so an allowed item hidden earlier is
                // shown again.
                if (entryPointsAllows.ContainsKey((Guid)menuItem.Tag))
                {
                    menuItem.Visible = entryPointsAllows[(Guid)menuItem.Tag];
                }
            }
            // Recursion continues through drop-downs even when the parent was just hidden, so
            // every nested tagged item is updated.
            if (menuItem is ToolStripMenuItem)
            {
                foreach (ToolStripItem tsi in (menuItem as ToolStripMenuItem).DropDownItems)
                {
                    actualizeMenuItem(tsi);
                }
            }
        }

        /// <summary>
        /// Mirrors menu permissions onto a tree whose nodes share the menu items' names. For each
        /// menu item, Find searches direct children only (its second argument is false) for nodes
        /// whose Name equals the item's Name.
        /// </summary>
        public void SynchroizeTree(ToolStripItemCollection MenuStripCollection, TreeNodeCollection TreeNodeCollection)
        {
            foreach (ToolStripItem tsi in MenuStripCollection)
            {
                TreeNode[] tn = TreeNodeCollection.Find(tsi.Name, false);
                // With zero matches or several matches, the item and its whole drop-down subtree
                // are skipped.
                if (tn.Length == 1)
                {
                    // Only an explicit false removes the node, and the node's children go with it.
                    // Untagged items, and IDs missing from the table, keep their nodes.
                    if (tsi.Tag is Guid && entryPointsAllows.ContainsKey((Guid)tsi.Tag) && entryPointsAllows[(Guid)tsi.Tag] == false)
                    {
                        tn[0].Remove();
                    }                       
                    else
                    {
                        if (tsi is ToolStripMenuItem)
                        {
                            // Otherwise the menu item's drop-downs are matched against the node's
                            // children, one level deeper.
                            if (tn[0].Nodes != null || tn[0].Nodes.Count != 0)
                            {
                                SynchroizeTree((tsi as ToolStripMenuItem).DropDownItems, tn[0].Nodes);
                            }
                        }
                    }
                }                
            }
        }
        
        /// <summary>
        /// A null document gets a fresh AllowedDocument with all five flags false. Any other
        /// document is answered by the type-and-status overload.
        /// </summary>
        public IDocumentAllows GetDocumentAllows(IDocument document)
        {
            IDocumentAllows allows = new AllowedDocument();

            if (document != null)
            {
                return GetDocumentAllows(document.TypeName, document.StatusID);
            }
            else
            {
                allows.AllowRead = false;
                allows.AllowWrite = false;
                allows.AllowDelete = false;
                allows.AllowStatusChange = false;
                allows.AllowPermissionChange = false;               
            }                

            return allows;
        }
        /// <summary>
        /// Starts from the type's common flags and replaces all five with the status entry's flags
        /// when statusID is non-empty and present in StatusModeMap. Example: common AllowDelete
        /// true with status AllowDelete false gives false; with Guid.Empty the common true is
        /// returned.
        /// </summary>
        public IDocumentAllows GetDocumentAllows(string TypeName, Guid statusID)
        {
            IDocumentAllows allows = new AllowedDocument();

            // The result is a new object each call, so callers may change it without touching the
            // stored tables.
            if (allowedDocuments.ContainsKey(TypeName))
            {
                allows.AllowRead = allowedDocuments[TypeName].AllowRead;
                allows.AllowWrite = allowedDocuments[TypeName].AllowWrite;
                allows.AllowDelete = allowedDocuments[TypeName].AllowDelete;
                allows.AllowStatusChange = allowedDocuments[TypeName].AllowStatusChange;
                allows.AllowPermissionChange = allowedDocuments[TypeName].AllowPermissionChange;

                // An empty status always yields the common flags, even if an entry exists under
                // Guid.Empty.
                if (!statusID.Equals(System.Guid.Empty))
                {
                    if (allowedDocuments[TypeName].StatusModeMap.ContainsKey(statusID))
                    {
                        allows.AllowRead = allowedDocuments[TypeName].StatusModeMap[statusID].AllowRead;
                        allows.AllowWrite = allowedDocuments[TypeName].StatusModeMap[statusID].AllowWrite;
                        allows.AllowDelete = allowedDocuments[TypeName].StatusModeMap[statusID].AllowDelete;
                        allows.AllowStatusChange = allowedDocuments[TypeName].StatusModeMap[statusID].AllowStatusChange;
                        allows.AllowPermissionChange = allowedDocuments[TypeName].StatusModeMap[statusID].AllowPermissionChange;
                    }
                }
            }
            else
            {
                // An unregistered type reports every right as false.
                allows.AllowRead = false;
                allows.AllowWrite = false;
                allows.AllowDelete = false;
                allows.AllowStatusChange = false;
                allows.AllowPermissionChange = false;
            }

            return allows;
        }
        /// <summary>
        /// Returns a control built for the document's type and mode, or null. The document must be
        /// non-null, because its TypeName is read before any check.
        /// </summary>
        public IDocumentControl GetDocumentControl(IDocument document, string ModeID, bool ReadOnly)
        {
            BELLERIA.GUI.Win.DocumentControlBase dcb = null;
            // The control is looked up by this assembly's file location, the document's type name
            // and ModeID.
            dcb = GUIManagerCommonCode.GetDocumentGuiAssembly(this.GetType().Assembly.Location, document.TypeName, ModeID);
            if (dcb != null)
            {
                dcb.Init(guiManager_, document, ReadOnly);
                // A control whose Init leaves Initialized false is disposed before null is
                // returned, so the caller only ever receives an initialized control.
                if (dcb.Initialized == false)
                {
                    ((IDisposable)dcb).Dispose();
                    return null;
                }
            }
            return dcb;
        }

        /// <summary>
        /// Only executeWP items act; every other menu type does nothing. The item's Key selects the
        /// workplace for the role lookup, and its Code names an executable.
        /// </summary>
        internal void ExecuteMenuInfo(Menu_Info menu_info)
        {
            switch (menu_info.TypeOfMenu)
            { 
                case Menu_Info.type_of_menu.executeWP:
                    {
                        // Roles are looked up for the current account's ID, so the manager must
                        // have an account row at this point.
                        Dictionary<string, Guid> roles = manager_.UserWorkPlaceRoles(menu_info.Key, manager_.CurrentAccountRowInfo.ID);
                        bool allowStart = false;
                        // An account with no roles for that workplace, or a null role table,
                        // starts nothing.
                        if (roles == null || roles.Count == 0) return;
                        allowStart = true;
                        if (allowStart)
                        {
                            // Code plus ".exe" is resolved against the current working directory,
                            // both by File.Exists and by Process.Start. A missing file starts
                            // nothing and raises no error.
                            if (File.Exists(menu_info.Code + ".exe"))
                            {
                                string path = Path.GetFullPath(menu_info.Code + ".exe");
                                try
                                {
                                    // Any exception thrown while starting the process is
                                    // swallowed, so the caller gets no sign of failure.
                                    System.Diagnostics.Process.Start(menu_info.Code + ".exe");
                                }
                                catch { }
                            }
                        }
                    }
                    break;
            }
        }
    }
}
