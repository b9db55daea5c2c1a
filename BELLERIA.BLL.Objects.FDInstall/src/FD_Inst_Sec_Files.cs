/*
 * Defines a data row of the FDInstall document that describes one file or directory entry: its
 * source path, run and uninstall switches with their command-line parameters, a target
 * subdirectory, menu shortcut data, references to an object-type row and to install and uninstall
 * script rows, and an integer order. Every constructor runs the empty before-hook, sets the type
 * and document type names, then calls initRow, which creates each typed field, sets its limits and
 * caption and registers it in the row's field collection under the F_N_ name constants. Typed
 * properties read and write through those field objects, string setters cut values to the field's
 * maximum length, and loadFieldsBack rebinds the private field references from the collection by
 * the same names. Summary builds a display text from the source and object fields with fallbacks,
 * and Save and Copy defer to the base Row with empty manual-code hooks around them.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.Common;


namespace BELLERIA.BLL.Objects.FDInstall
{
    /// <summary>
    /// Row subclass whose content is a fixed set of typed fields created in initRow; every typed
    /// property dereferences a private field reference set there, so none of them can be used
    /// before a constructor has finished initRow.
    /// </summary>
    public class FD_Inst_Sec_Files : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {
        /// <summary>
        /// Template row fetched from the document by type name in initRow; it stays null for
        /// template rows and for rows built without a document.
        /// </summary>
        protected BELLERIA.BLL.Document.IRow rowtemplate;

        /// <summary>
        /// Field name keys: initRow registers each field under one of these names and
        /// loadFieldsBack looks the same names up again, so a name must match in both places and in
        /// any stored data keyed by it.
        /// </summary>
        public const string F_N_TheSource = "TheSource";
        public const string F_N_HaveToRun = "HaveToRun";
        public const string F_N_CommanLineParams = "CommanLineParams";
        public const string F_N_SysstemObject = "SysstemObject";
        public const string F_N_SubDir = "SubDir";
        public const string F_N_IsShortcut = "IsShortcut";
        public const string F_N_ShortcutName = "ShortcutName";
        public const string F_N_ShortCutInfo = "ShortCutInfo";
        public const string F_N_DefaultInterface = "DefaultInterface";
        public const string F_N_HaveToRunDeinst = "HaveToRunDeinst";
        public const string F_N_DeinstallComandParam = "DeinstallComandParam";
        public const string F_N_IsCustomScript = "IsCustomScript";
        public const string F_N_CustomScriptInstall = "CustomScriptInstall";
        public const string F_N_CustomScriptUnInstall = "CustomScriptUnInstall";
        public const string F_N_SEQ = "SEQ";

        
        #region Поле TheSource - Файл или каталог
        /// <summary>
        /// Returns the field object itself rather than its value, for callers that need its
        /// metadata such as MaxLength, Caption, ViewValue or IsEmpty.
        /// </summary>
        public BELLERIA.BLL.Fields.FieldString FIELD_TheSource
        {
            get 
            { 
                return TheSource_; 
            }
        }
        /// <summary>
        /// Display text of the field: ViewValue converted with ToString, or an empty string when
        /// ViewValue is null, so this property never returns null.
        /// </summary>
        public string TheSource_Summary
        {
            get
            {
                return FIELD_TheSource.ViewValue == null ? string.Empty : FIELD_TheSource.ViewValue.ToString();
            }
        }

        public string TheSource
        {
            get
            {
                return TheSource_.Value;
            }
            set
            {
                // Null or whitespace-only values are stored exactly as given, without the length
                // cut applied below.
                if (string.IsNullOrWhiteSpace(value))
                {
                    TheSource_.Value = value;
                }
                else
                {
                                        // Non-blank values longer than 1024 characters keep only
                                        // their first 1024, the same limit initRow sets as
                                        // MaxLength; e.g. a 1030-character path is stored as
                                        // characters 0 to 1023.
                                        TheSource_.Value = value.Length > 1024 ? value.Substring(0, 1024) : value;
                }
            }
        }
        private BELLERIA.BLL.Fields.FieldString TheSource_=null;
        #endregion Поле TheSource - Файл или каталог
        #region Поле HaveToRun - Обязательно запустить
        public BELLERIA.BLL.Fields.FieldEnum FIELD_HaveToRun
        {
            get 
            { 
                return HaveToRun_; 
            }
        }
        public string HaveToRun_Summary
        {
            get
            {
                return FIELD_HaveToRun.ViewValue == null ? string.Empty : FIELD_HaveToRun.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Yes/No view of the enum field: the getter casts the stored integer to enumYesNo and the
        /// setter stores the enum's integer value, so the field and the property share one
        /// numbering.
        /// </summary>
        public enumYesNo HaveToRun
        {
            get
            {
                return (enumYesNo)HaveToRun_.Value;
            }
            set
            {
                HaveToRun_.Value = (int)value;
            }
        }
        /// <summary>
        /// Field object behind HaveToRun; created in initRow and rebound in loadFieldsBack.
        /// </summary>
        private BELLERIA.BLL.Fields.FieldEnum HaveToRun_=null;
        #endregion Поле HaveToRun - Обязательно запустить
        #region Поле CommanLineParams - Ключи запуска
        public BELLERIA.BLL.Fields.FieldString FIELD_CommanLineParams
        {
            get 
            { 
                return CommanLineParams_; 
            }
        }
        public string CommanLineParams_Summary
        {
            get
            {
                return FIELD_CommanLineParams.ViewValue == null ? string.Empty : FIELD_CommanLineParams.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Command-line parameters string; the setter below applies the same blank-passthrough and
        /// length rule as TheSource but with a 255-character limit.
        /// </summary>
        public string CommanLineParams
        {
            get
            {
                return CommanLineParams_.Value;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    CommanLineParams_.Value = value;
                }
                else
                {
                                        // Non-blank values are cut to 255 characters, matching
                                        // MaxLength in initRow; e.g. a 300-character parameter
                                        // string keeps characters 0 to 254.
                                        CommanLineParams_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
                }
            }
        }
        private BELLERIA.BLL.Fields.FieldString CommanLineParams_=null;
        #endregion Поле CommanLineParams - Ключи запуска
        #region Поле SysstemObject - Object
        public BELLERIA.BLL.Fields.FieldRow FIELD_SysstemObject
        {
            get 
            { 
                return SysstemObject_; 
            }
        }
        public string SysstemObject_Summary
        {
            get
            {
                return FIELD_SysstemObject.ViewValue == null ? string.Empty : FIELD_SysstemObject.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Reference to another row held by a FieldRow; assigning passes the IRow straight to the
        /// field, which initRow builds with OBJECTTYPE as both of its target name arguments.
        /// </summary>
        public BELLERIA.BLL.Document.IRow SysstemObject
        {
            get
            {
                return SysstemObject_.Value;
            }
            set
            {
                SysstemObject_.Value = value;
            }
        }
        private BELLERIA.BLL.Fields.FieldRow SysstemObject_=null;
        #endregion Поле SysstemObject - Object
        #region Поле SubDir - Подкаталог
        public BELLERIA.BLL.Fields.FieldString FIELD_SubDir
        {
            get 
            { 
                return SubDir_; 
            }
        }
        public string SubDir_Summary
        {
            get
            {
                return FIELD_SubDir.ViewValue == null ? string.Empty : FIELD_SubDir.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Subdirectory text; the setter leaves blank values untouched and cuts longer ones to 255
        /// characters.
        /// </summary>
        public string SubDir
        {
            get
            {
                return SubDir_.Value;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    SubDir_.Value = value;
                }
                else
                {
                                        SubDir_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
                }
            }
        }
        private BELLERIA.BLL.Fields.FieldString SubDir_=null;
        #endregion Поле SubDir - Подкаталог
        #region Поле IsShortcut - Ярлык в меню
        public BELLERIA.BLL.Fields.FieldEnum FIELD_IsShortcut
        {
            get 
            { 
                return IsShortcut_; 
            }
        }
        public string IsShortcut_Summary
        {
            get
            {
                return FIELD_IsShortcut.ViewValue == null ? string.Empty : FIELD_IsShortcut.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Unlike the other three Yes/No fields, initRow allows DB null here and gives this field
        /// no AssignValue(0) default.
        /// </summary>
        public enumYesNo IsShortcut
        {
            get
            {
                return (enumYesNo)IsShortcut_.Value;
            }
            set
            {
                IsShortcut_.Value = (int)value;
            }
        }
        private BELLERIA.BLL.Fields.FieldEnum IsShortcut_=null;
        #endregion Поле IsShortcut - Ярлык в меню
        #region Поле ShortcutName - Имя ярлыка
        public BELLERIA.BLL.Fields.FieldString FIELD_ShortcutName
        {
            get 
            { 
                return ShortcutName_; 
            }
        }
        public string ShortcutName_Summary
        {
            get
            {
                return FIELD_ShortcutName.ViewValue == null ? string.Empty : FIELD_ShortcutName.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Shortcut name text; same 255-character cut as the other short string fields.
        /// </summary>
        public string ShortcutName
        {
            get
            {
                return ShortcutName_.Value;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    ShortcutName_.Value = value;
                }
                else
                {
                                        ShortcutName_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
                }
            }
        }
        private BELLERIA.BLL.Fields.FieldString ShortcutName_=null;
        #endregion Поле ShortcutName - Имя ярлыка
        #region Поле ShortCutInfo - Комментарий ярлыка
        public BELLERIA.BLL.Fields.FieldString FIELD_ShortCutInfo
        {
            get 
            { 
                return ShortCutInfo_; 
            }
        }
        public string ShortCutInfo_Summary
        {
            get
            {
                return FIELD_ShortCutInfo.ViewValue == null ? string.Empty : FIELD_ShortCutInfo.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Shortcut comment text; same 255-character cut, with blank values stored as given.
        /// </summary>
        public string ShortCutInfo
        {
            get
            {
                return ShortCutInfo_.Value;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    ShortCutInfo_.Value = value;
                }
                else
                {
                                        ShortCutInfo_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
                }
            }
        }
        private BELLERIA.BLL.Fields.FieldString ShortCutInfo_=null;
        #endregion Поле ShortCutInfo - Комментарий ярлыка
        #region Поле DefaultInterface - Интерфейс по умолчанию
        public BELLERIA.BLL.Fields.FieldString FIELD_DefaultInterface
        {
            get 
            { 
                return DefaultInterface_; 
            }
        }
        public string DefaultInterface_Summary
        {
            get
            {
                return FIELD_DefaultInterface.ViewValue == null ? string.Empty : FIELD_DefaultInterface.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Default interface text; stored with the same 255-character cut in its setter.
        /// </summary>
        public string DefaultInterface
        {
            get
            {
                return DefaultInterface_.Value;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    DefaultInterface_.Value = value;
                }
                else
                {
                                        DefaultInterface_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
                }
            }
        }
        private BELLERIA.BLL.Fields.FieldString DefaultInterface_=null;
        #endregion Поле DefaultInterface - Интерфейс по умолчанию
        #region Поле HaveToRunDeinst - Запускать при деинсталляции
        public BELLERIA.BLL.Fields.FieldEnum FIELD_HaveToRunDeinst
        {
            get 
            { 
                return HaveToRunDeinst_; 
            }
        }
        public string HaveToRunDeinst_Summary
        {
            get
            {
                return FIELD_HaveToRunDeinst.ViewValue == null ? string.Empty : FIELD_HaveToRunDeinst.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Yes/No flag for uninstall; initRow makes it non-nullable and assigns 0 on creation.
        /// </summary>
        public enumYesNo HaveToRunDeinst
        {
            get
            {
                return (enumYesNo)HaveToRunDeinst_.Value;
            }
            set
            {
                HaveToRunDeinst_.Value = (int)value;
            }
        }
        private BELLERIA.BLL.Fields.FieldEnum HaveToRunDeinst_=null;
        #endregion Поле HaveToRunDeinst - Запускать при деинсталляции
        #region Поле DeinstallComandParam - Ключи деинсталляции
        public BELLERIA.BLL.Fields.FieldString FIELD_DeinstallComandParam
        {
            get 
            { 
                return DeinstallComandParam_; 
            }
        }
        public string DeinstallComandParam_Summary
        {
            get
            {
                return FIELD_DeinstallComandParam.ViewValue == null ? string.Empty : FIELD_DeinstallComandParam.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Uninstall parameters text; setter cuts non-blank values to 255 characters.
        /// </summary>
        public string DeinstallComandParam
        {
            get
            {
                return DeinstallComandParam_.Value;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    DeinstallComandParam_.Value = value;
                }
                else
                {
                                        DeinstallComandParam_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
                }
            }
        }
        private BELLERIA.BLL.Fields.FieldString DeinstallComandParam_=null;
        #endregion Поле DeinstallComandParam - Ключи деинсталляции
        #region Поле IsCustomScript - Польозвательский скрипт (см. поле Файл или каталог)
        public BELLERIA.BLL.Fields.FieldEnum FIELD_IsCustomScript
        {
            get 
            { 
                return IsCustomScript_; 
            }
        }
        public string IsCustomScript_Summary
        {
            get
            {
                return FIELD_IsCustomScript.ViewValue == null ? string.Empty : FIELD_IsCustomScript.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Yes/No flag that initRow makes non-nullable and sets to 0 on creation, like HaveToRun
        /// and HaveToRunDeinst.
        /// </summary>
        public enumYesNo IsCustomScript
        {
            get
            {
                return (enumYesNo)IsCustomScript_.Value;
            }
            set
            {
                IsCustomScript_.Value = (int)value;
            }
        }
        private BELLERIA.BLL.Fields.FieldEnum IsCustomScript_=null;
        #endregion Поле IsCustomScript - Польозвательский скрипт (см. поле Файл или каталог)
        #region Поле CustomScriptInstall - Custom Script Install
        public BELLERIA.BLL.Fields.FieldRow FIELD_CustomScriptInstall
        {
            get 
            { 
                return CustomScriptInstall_; 
            }
        }
        public string CustomScriptInstall_Summary
        {
            get
            {
                return FIELD_CustomScriptInstall.ViewValue == null ? string.Empty : FIELD_CustomScriptInstall.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Reference to the install script row; initRow configures the field with FD_Inst_Common
        /// and FDInstall as its target names, the latter equal to this row's documentTypeName_.
        /// </summary>
        public BELLERIA.BLL.Document.IRow CustomScriptInstall
        {
            get
            {
                return CustomScriptInstall_.Value;
            }
            set
            {
                CustomScriptInstall_.Value = value;
            }
        }
        private BELLERIA.BLL.Fields.FieldRow CustomScriptInstall_=null;
        #endregion Поле CustomScriptInstall - Custom Script Install
        #region Поле CustomScriptUnInstall - Custom Script UnInstall
        public BELLERIA.BLL.Fields.FieldRow FIELD_CustomScriptUnInstall
        {
            get 
            { 
                return CustomScriptUnInstall_; 
            }
        }
        public string CustomScriptUnInstall_Summary
        {
            get
            {
                return FIELD_CustomScriptUnInstall.ViewValue == null ? string.Empty : FIELD_CustomScriptUnInstall.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Reference to the uninstall script row, configured in initRow with the same target names
        /// as CustomScriptInstall.
        /// </summary>
        public BELLERIA.BLL.Document.IRow CustomScriptUnInstall
        {
            get
            {
                return CustomScriptUnInstall_.Value;
            }
            set
            {
                CustomScriptUnInstall_.Value = value;
            }
        }
        private BELLERIA.BLL.Fields.FieldRow CustomScriptUnInstall_=null;
        #endregion Поле CustomScriptUnInstall - Custom Script UnInstall
        #region Поле SEQ - Порядок
        public BELLERIA.BLL.Fields.FieldInt FIELD_SEQ
        {
            get 
            { 
                return SEQ_; 
            }
        }
        public string SEQ_Summary
        {
            get
            {
                return FIELD_SEQ.ViewValue == null ? string.Empty : FIELD_SEQ.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Integer order value; the field is non-nullable and starts at 0 as passed to its
        /// constructor in initRow.
        /// </summary>
        public int SEQ
        {
            get
            {
                return SEQ_.Value;
            }
            set
            {
                SEQ_.Value = value;
            }
        }
        private BELLERIA.BLL.Fields.FieldInt SEQ_=null;
        #endregion Поле SEQ - Порядок



        /// <summary>
        /// Constructor for a brand-new row with a caller-chosen ID; isNew is set to true before
        /// initRow, which only this constructor does in this class.
        /// </summary>
        public FD_Inst_Sec_Files(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
            : base( parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FD_Inst_Sec_Files";
			documentTypeName_ = "FDInstall";
            isNew = true;

            // Fields must exist before the ID write below; FieldByName("ID") returns a field that
            // initRow does not add, so it comes from the base Row.
            initRow( parent, parentRow);
            onload = true;
            // The ID is written between onload = true and onload = false, the same flag initRow
            // raises while it creates fields and assigns defaults.
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Constructor for a row attached to a parent collection and parent row; isNew is not
        /// touched here, so it keeps whatever value the base constructor leaves.
        /// </summary>
        public FD_Inst_Sec_Files(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FD_Inst_Sec_Files";
			documentTypeName_ = "FDInstall";


            initRow( parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Passes a tree parent to the base; initRow later copies that row's ID into
        /// ParentTreeRowID when such a field exists, or Guid.Empty when there is no tree parent.
        /// </summary>
        public FD_Inst_Sec_Files(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FD_Inst_Sec_Files";
			documentTypeName_ = "FDInstall";


            initRow( parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The template flag goes to the base; when it is set, initRow skips the template fetch,
        /// Save skips base.Save, Summary returns TypeName and PieceByKey returns null.
        /// </summary>
        public FD_Inst_Sec_Files(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FD_Inst_Sec_Files";
			documentTypeName_ = "FDInstall";


            initRow( parent, parentRow);
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Same as the constructor above but without a tree parent row.
        /// </summary>
        public FD_Inst_Sec_Files(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FD_Inst_Sec_Files";
			documentTypeName_ = "FDInstall";


            initRow( parent, parentRow);
            AfterConstructor_ManualCode();
        }


        /// <summary>
        /// Manager-aware constructor, the one Copy uses; the typeName argument goes to the base,
        /// but typeName_ is then set to FD_Inst_Sec_Files regardless.
        /// </summary>
        public FD_Inst_Sec_Files(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FD_Inst_Sec_Files";
			documentTypeName_ = "FDInstall";


            initRow( parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Manager-aware variant without a tree parent; as above, typeName_ is overwritten after
        /// the base constructor runs.
        /// </summary>
        public FD_Inst_Sec_Files(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FD_Inst_Sec_Files";
			documentTypeName_ = "FDInstall";


            initRow( parent, parentRow);
            AfterConstructor_ManualCode();
        }


        
        /// <summary>
        /// Builds every field in a fixed order while onload is true: each is constructed, given
        /// length, code name, nullability, caption and ParentRow, then registered with fieldAdd;
        /// non-nullable Yes/No fields get their default only after registration.
        /// </summary>
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
        {
                        // Marks this row's data as a collection of fields for the base Row.
                        rowDataType_ = RowDataType.Collection;
            // Captions in this class are stored Base64-encoded and decoded at run time by
            // SystemUtils.StringFromBase64String.
            current_caption_ = SystemUtils.StringFromBase64String("0KTQsNC50LvRiyDRgdC10LrRhtC40Lg=");
            // Template lookup needs a document and is skipped for template rows, so rowtemplate is
            // null in both of those cases.
            if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("FD_Inst_Sec_Files");
            // onload stays true through field creation and default assignment and is reset at the
            // end of this method.
            onload = true; 
            // With an empty template, Summary skips CalculatedSummary and builds its text from the
            // key fields instead.
            summary_template_ = ""; 
                        
            //Создадим поле Файл или каталог
            TheSource_ = new BELLERIA.BLL.Fields.FieldString(F_N_TheSource, string.Empty);
            // MaxLength of 1024 matches the cut done in the TheSource setter.
            TheSource_.MaxLength = 1024;
            TheSource_.CodeName = "String";
            TheSource_.AllowDBNull = true;
            TheSource_.Caption=SystemUtils.StringFromBase64String("0KTQsNC50Lsg0LjQu9C4INC60LDRgtCw0LvQvtCz");
            TheSource_.ParentRow = this;
            fieldAdd(F_N_TheSource, TheSource_);
            //Создадим поле Обязательно запустить
            HaveToRun_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_HaveToRun, -1);
                        // The Yes/No value table is loaded only when a Manager is available; with
                        // no Manager the field is left without one.
                        if (Manager != null) HaveToRun_.DataTable = this.Manager.EnumeratorToDataTable("YesNo", false);
            HaveToRun_.CodeName = "YesNo";
            // Non-nullable, so initRow gives it 0 with AssignValue after fieldAdd.
            HaveToRun_.AllowDBNull = false;
            HaveToRun_.Caption=SystemUtils.StringFromBase64String("0J7QsdGP0LfQsNGC0LXQu9GM0L3QviDQt9Cw0L/Rg9GB0YLQuNGC0Yw=");
            HaveToRun_.ParentRow = this;
            fieldAdd(F_N_HaveToRun, HaveToRun_);
            // Sets the starting value 0 once the field is registered in the collection.
            HaveToRun_.AssignValue(0);
            //Создадим поле Ключи запуска
            CommanLineParams_ = new BELLERIA.BLL.Fields.FieldString(F_N_CommanLineParams, string.Empty);
            CommanLineParams_.MaxLength = 255;
            CommanLineParams_.CodeName = "String";
            CommanLineParams_.AllowDBNull = true;
            CommanLineParams_.Caption=SystemUtils.StringFromBase64String("0JrQu9GO0YfQuCDQt9Cw0L/Rg9GB0LrQsA==");
            CommanLineParams_.ParentRow = this;
            fieldAdd(F_N_CommanLineParams, CommanLineParams_);
            //Создадим поле Object
            SysstemObject_ = new BELLERIA.BLL.Fields.FieldRow(F_N_SysstemObject, Guid.Empty, this.Manager, "OBJECTTYPE", "OBJECTTYPE", this);
            // Object reference field, created with Guid.Empty, the row's Manager and this row as
            // owner.
            SysstemObject_.CodeName = "RowReference";
            SysstemObject_.AllowDBNull = true;
            SysstemObject_.Caption=SystemUtils.StringFromBase64String("0J7QsdGK0LXQutGCINGB0LjRgdGC0LXQvNGL");
            SysstemObject_.ParentRow = this;
            fieldAdd(F_N_SysstemObject, SysstemObject_);
            //Создадим поле Подкаталог
            SubDir_ = new BELLERIA.BLL.Fields.FieldString(F_N_SubDir, string.Empty);
            SubDir_.MaxLength = 255;
            SubDir_.CodeName = "String";
            SubDir_.AllowDBNull = true;
            // Captions are decoded from Base64 like all others in this method.
            SubDir_.Caption=SystemUtils.StringFromBase64String("0J/QvtC00LrQsNGC0LDQu9C+0LM=");
            SubDir_.ParentRow = this;
            fieldAdd(F_N_SubDir, SubDir_);
            //Создадим поле Ярлык в меню
            IsShortcut_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsShortcut, -1);
                        // Passes true to EnumeratorToDataTable here, where the three non-nullable
                        // Yes/No fields pass false.
                        if (Manager != null) IsShortcut_.DataTable = this.Manager.EnumeratorToDataTable("YesNo", true);
            IsShortcut_.CodeName = "YesNo";
            // Nullable, and no AssignValue follows, so this field keeps its constructor value.
            IsShortcut_.AllowDBNull = true;
            IsShortcut_.Caption=SystemUtils.StringFromBase64String("0K/RgNC70YvQuiDQsiDQvNC10L3Rjg==");
            IsShortcut_.ParentRow = this;
            fieldAdd(F_N_IsShortcut, IsShortcut_);
            //Создадим поле Имя ярлыка
            ShortcutName_ = new BELLERIA.BLL.Fields.FieldString(F_N_ShortcutName, string.Empty);
            // 255-character limit, the same value the ShortcutName setter uses for its cut.
            ShortcutName_.MaxLength = 255;
            ShortcutName_.CodeName = "String";
            ShortcutName_.AllowDBNull = true;
            ShortcutName_.Caption=SystemUtils.StringFromBase64String("0JjQvNGPINGP0YDQu9GL0LrQsA==");
            ShortcutName_.ParentRow = this;
            fieldAdd(F_N_ShortcutName, ShortcutName_);
            //Создадим поле Комментарий ярлыка
            ShortCutInfo_ = new BELLERIA.BLL.Fields.FieldString(F_N_ShortCutInfo, string.Empty);
            ShortCutInfo_.MaxLength = 255;
            ShortCutInfo_.CodeName = "String";
            ShortCutInfo_.AllowDBNull = true;
            ShortCutInfo_.Caption=SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLRj9GA0LjQuSDRj9GA0LvRi9C60LA=");
            ShortCutInfo_.ParentRow = this;
            fieldAdd(F_N_ShortCutInfo, ShortCutInfo_);
            //Создадим поле Интерфейс по умолчанию
            DefaultInterface_ = new BELLERIA.BLL.Fields.FieldString(F_N_DefaultInterface, string.Empty);
            // Same 255 limit as in the DefaultInterface setter.
            DefaultInterface_.MaxLength = 255;
            DefaultInterface_.CodeName = "String";
            DefaultInterface_.AllowDBNull = true;
            DefaultInterface_.Caption=SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNGE0LXQudGBINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");
            DefaultInterface_.ParentRow = this;
            fieldAdd(F_N_DefaultInterface, DefaultInterface_);
            //Создадим поле Запускать при деинсталляции
            HaveToRunDeinst_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_HaveToRunDeinst, -1);
                        // Value table for the uninstall Yes/No flag, loaded only with a Manager
                        // present.
                        if (Manager != null) HaveToRunDeinst_.DataTable = this.Manager.EnumeratorToDataTable("YesNo", false);
            HaveToRunDeinst_.CodeName = "YesNo";
            HaveToRunDeinst_.AllowDBNull = false;
            HaveToRunDeinst_.Caption=SystemUtils.StringFromBase64String("0JfQsNC/0YPRgdGC0LjRgtGMINC/0YDQuCDQtNC10LjQvdGB0YLQsNC70LvRj9GG0LjQuA==");
            HaveToRunDeinst_.ParentRow = this;
            fieldAdd(F_N_HaveToRunDeinst, HaveToRunDeinst_);
            // Gives the uninstall flag a starting value of 0 after registration.
            HaveToRunDeinst_.AssignValue(0);
            //Создадим поле Ключи деинсталляции
            DeinstallComandParam_ = new BELLERIA.BLL.Fields.FieldString(F_N_DeinstallComandParam, string.Empty);
            DeinstallComandParam_.MaxLength = 255;
            DeinstallComandParam_.CodeName = "String";
            DeinstallComandParam_.AllowDBNull = true;
            DeinstallComandParam_.Caption=SystemUtils.StringFromBase64String("0JrQu9GO0YfQuCDQtNC10LjQvdGB0YLQsNC70LvRj9GG0LjQuA==");
            DeinstallComandParam_.ParentRow = this;
            fieldAdd(F_N_DeinstallComandParam, DeinstallComandParam_);
            //Создадим поле Польозвательский скрипт (см. поле Файл или каталог)
            IsCustomScript_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsCustomScript, -1);
                        // Value table loaded with false, as for the other non-nullable Yes/No
                        // fields.
                        if (Manager != null) IsCustomScript_.DataTable = this.Manager.EnumeratorToDataTable("YesNo", false);
            IsCustomScript_.CodeName = "YesNo";
            IsCustomScript_.AllowDBNull = false;
            IsCustomScript_.Caption=SystemUtils.StringFromBase64String("0J/QvtC70YzQt9C+0LLQsNGC0LXQu9GM0YHQutC40Lkg0YHQutGA0LjQv9GCICjRgdC8LiDQv9C+0LvQtSDQpNCw0LnQuyDQuNC70Lgg0LrQsNGC0LDQu9C+0LMp");
            IsCustomScript_.ParentRow = this;
            fieldAdd(F_N_IsCustomScript, IsCustomScript_);
            // Starting value 0 for the custom-script flag, assigned after fieldAdd.
            IsCustomScript_.AssignValue(0);
            //Создадим поле Custom Script Install
            CustomScriptInstall_ = new BELLERIA.BLL.Fields.FieldRow(F_N_CustomScriptInstall, Guid.Empty, this.Manager, "FD_Inst_Common", "FDInstall", this);
            // Install script reference field; created with Guid.Empty, the Manager,
            // FD_Inst_Common, FDInstall and this row.
            CustomScriptInstall_.CodeName = "RowReference";
            CustomScriptInstall_.AllowDBNull = true;
            CustomScriptInstall_.Caption=SystemUtils.StringFromBase64String("Q3VzdG9tIFNjcmlwdCBJbnN0YWxs");
            CustomScriptInstall_.ParentRow = this;
            fieldAdd(F_N_CustomScriptInstall, CustomScriptInstall_);
            //Создадим поле Custom Script UnInstall
            CustomScriptUnInstall_ = new BELLERIA.BLL.Fields.FieldRow(F_N_CustomScriptUnInstall, Guid.Empty, this.Manager, "FD_Inst_Common", "FDInstall", this);
            // Uninstall script reference field, configured the same way as the install one.
            CustomScriptUnInstall_.CodeName = "RowReference";
            CustomScriptUnInstall_.AllowDBNull = true;
            CustomScriptUnInstall_.Caption=SystemUtils.StringFromBase64String("Q3VzdG9tIFNjcmlwdCBVbkluc3RhbGw=");
            CustomScriptUnInstall_.ParentRow = this;
            fieldAdd(F_N_CustomScriptUnInstall, CustomScriptUnInstall_);
            //Создадим поле Порядок
            SEQ_ = new BELLERIA.BLL.Fields.FieldInt(F_N_SEQ, 0);
            // Order field; non-nullable with 0 given at construction, so it needs no AssignValue.
            SEQ_.CodeName = "Int";
            SEQ_.AllowDBNull = false;
            SEQ_.Caption=SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0Lo=");
            SEQ_.ParentRow = this;
            fieldAdd(F_N_SEQ, SEQ_);

            // ParentTreeRowID is looked up by name and set only if the base Row has that field;
            // Guid.Empty is stored when there is no tree parent.
            if (FieldByName("ParentTreeRowID") != null)
            {
            FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
            }
            // If the owning document implements IObjectSubscriber, this row is handed to it
            // through SubScribe_Row once all fields exist.
            if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
            }

            // Ends the load phase begun at the start of this method.
            onload = false;
        }
        #region Методы
        /// <summary>
        /// Template rows are never saved through the base: result stays true and only the hooks
        /// run; other rows return base.Save(recursive).
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                
                
                
                result = base.Save(recursive);
            }
            // The after-hook runs whether or not the base save happened and receives the recursive
            // flag.
            AfterSave_ManualCode(recursive);
            return result;
        }

        /// <summary>
        /// Same flow as Save(bool), with the after-hook always given false.
        /// </summary>
        public override bool Save()
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {

                

                
                result = base.Save();
            }
            AfterSave_ManualCode(false);
            return result;
        }
                 
        /// <summary>
        /// Returns null in every case, for templates, blank keys and any other key alike.
        /// </summary>
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;

            return null;
        }

        /// <summary>
        /// Explicit IRow implementation that forwards to the public Summary override.
        /// </summary>
        string BELLERIA.BLL.Document.IRow.Summary
        {
            get { return this.Summary; }
        }
        
        public override string Summary
        {
            get
            {
                // Template rows summarise as their type name.
                if (isTemplate_) return this.TypeName;
                                string result = string.Empty;
                // A non-blank summary template is evaluated first; its result is used only if it
                // is non-blank, otherwise the key-field text is built instead.
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                // Если нет шаблона сводки, сделаем её из ключевых полей

                result = string.Empty + (FIELD_TheSource.IsEmpty ?  string.Empty  : TheSource_Summary + " ") + (FIELD_SysstemObject.IsEmpty ?  string.Empty  : SysstemObject_Summary + " ")  + string.Empty;
                // Если и ключевые поля пусты, сделаем сводку из поля Имя или из поля Файл или каталог
                if (string.IsNullOrWhiteSpace(result))
                {
                    // The key-field text adds a trailing space after each non-empty part, e.g.
                    // source setup.exe and object X give "setup.exe X "; only when that is blank
                    // and the row has key fields does this fallback run, and with no key fields
                    // the result stays empty.
                    if (FieldKeys.Count > 0)
                    {
                        // A field named Name is used when the row has one with a non-null value;
                        // this class does not create it.
                        BELLERIA.BLL.Document.IField fldName = this.FieldByName("Name");
                        if (fldName != null && fldName.FieldValue != null)
                        {
                            result = fldName.FieldValue.ToString();
                        }
                        else
                        {
                            // Otherwise the source text is used, cut when it has 512 or more
                            // characters; e.g. 600 characters keep the first 511, while 511
                            // characters are kept whole.
                            if (TheSource_Summary != null) if (TheSource_Summary.Length < 512) result = TheSource_Summary; else result = TheSource_Summary.Substring(0, 511);
                        }

                    }
                }
                // The final text passes through the manual-code hook, which currently returns it
                // unchanged.
                result = GetSummary_ManualCode(result);
                                return result;

            }
        }
         /// <summary>
        /// Create copy document with memory (Load row fields)
        /// </summary>
        /// <returns>IRow</returns>
        public override BELLERIA.BLL.Document.IRow Copy()
        {
            // The copy is built with the same manager, document, parent collection, parent row and
            // tree parent, as a non-template row, and is flagged isCopy_ before values are copied.
            BELLERIA.BLL.Document.IRow _o = new FD_Inst_Sec_Files(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, TypeName);
            ((FD_Inst_Sec_Files)_o).isCopy_ = true;
            // Field values are copied by CopyTo, which here defers entirely to the base Row.
            CopyTo(_o);
            return _o;
        }
                /// <summary>
        /// Копируем документ в указанный документ
        /// </summary>
        public override void CopyTo(BELLERIA.BLL.Document.IRow row)
        {
            base.CopyTo(row);

        }                 
        
        /// <summary>
        /// Re-reads each typed field reference from fieldcollection by its name constant, so the
        /// properties point at the objects the collection currently holds; a stored field of a
        /// different type makes its cast throw InvalidCastException.
        /// </summary>
        protected override void loadFieldsBack()
        {
            TheSource_ = (BELLERIA.BLL.Fields.FieldString)this.fieldcollection[F_N_TheSource];
            HaveToRun_ = (BELLERIA.BLL.Fields.FieldEnum)this.fieldcollection[F_N_HaveToRun];
            CommanLineParams_ = (BELLERIA.BLL.Fields.FieldString)this.fieldcollection[F_N_CommanLineParams];
            SysstemObject_ = (BELLERIA.BLL.Fields.FieldRow)this.fieldcollection[F_N_SysstemObject];
            SubDir_ = (BELLERIA.BLL.Fields.FieldString)this.fieldcollection[F_N_SubDir];
            IsShortcut_ = (BELLERIA.BLL.Fields.FieldEnum)this.fieldcollection[F_N_IsShortcut];
            ShortcutName_ = (BELLERIA.BLL.Fields.FieldString)this.fieldcollection[F_N_ShortcutName];
            ShortCutInfo_ = (BELLERIA.BLL.Fields.FieldString)this.fieldcollection[F_N_ShortCutInfo];
            DefaultInterface_ = (BELLERIA.BLL.Fields.FieldString)this.fieldcollection[F_N_DefaultInterface];
            HaveToRunDeinst_ = (BELLERIA.BLL.Fields.FieldEnum)this.fieldcollection[F_N_HaveToRunDeinst];
            DeinstallComandParam_ = (BELLERIA.BLL.Fields.FieldString)this.fieldcollection[F_N_DeinstallComandParam];
            IsCustomScript_ = (BELLERIA.BLL.Fields.FieldEnum)this.fieldcollection[F_N_IsCustomScript];
            CustomScriptInstall_ = (BELLERIA.BLL.Fields.FieldRow)this.fieldcollection[F_N_CustomScriptInstall];
            CustomScriptUnInstall_ = (BELLERIA.BLL.Fields.FieldRow)this.fieldcollection[F_N_CustomScriptUnInstall];
            SEQ_ = (BELLERIA.BLL.Fields.FieldInt)this.fieldcollection[F_N_SEQ];
            // The base call runs after this class's own fields are rebound.
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            // No child collections to rebind beyond what the base handles.
            base.loadCollectionBack();
        }



        #endregion
        #region Вычисляемые атрибуты
          
                 /// <summary>
                 /// This row type reports no multilanguage data.
                 /// </summary>
                 public override bool IsHaveMultilanguageData {
             get { return false; }
         }
         /// <summary>
         /// This row type reports itself as not loggable.
         /// </summary>
         public override bool IsLoggable
         {
             get { return false; }
         }
        #endregion Вычисляемые атрибуты
        #region UserMethods
        /// <summary>
        /// Copy-time collection handling is left entirely to the base Row.
        /// </summary>
        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
            
            base.setCollectionInCopy(row_in);
        }



        #endregion
        #region ManualCode
 
        #region Constructors Code
        /// <summary>
        /// Hook run first in every constructor, before type names are set or fields exist;
        /// currently empty.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }
        /// <summary>
        /// Hook run last in every constructor, after initRow; currently empty.
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {
        }
        #endregion Constructors Code

        #region Get Summary Code

        /// <summary>
        /// Receives the computed summary and returns it unchanged; Summary returns whatever this
        /// hook gives back.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }

        #endregion Get Summary Code       
 
        #region Save Code
        
        /// <summary>
        /// Runs before any save, template or not; currently empty.
        /// </summary>
        protected void BeforeSave_ManualCode()
        {
        }

        /// <summary>
        /// Runs after any save; despite its parameter name it receives the recursive flag, and
        /// false from the parameterless Save.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
        }
        #endregion Save Code     

        #endregion ManualCode    
      
    }
}
