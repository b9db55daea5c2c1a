/*
 * Implements the common behaviour of a single-valued field: it holds one value, routes every
 * assignment through a change pipeline that handlers can veto, and moves that value between
 * DataRowView rows, database parameters, XML strings and JSON elements. The protected onLoad_ flag
 * is the state all paths share: InitField, Read and AssignValueNoEvents set it before assigning so
 * the FieldValue setter skips the change events and the changed flag, then clear it. Validation
 * first runs the OnValidate handlers, then the null and pattern rules. Default value buttons are
 * read lazily from numbered resource keys. Dispose and ForceDispose release held objects, raise
 * the dispose events and then detach every handler.
 */
using IFDDisposable_ = BELLERIA.IFDDisposable;
using IFDFilter_ = BELLERIA.IFDFilter;
using IFDFilterGroup_ = BELLERIA.IFDFilterGroup;
namespace BELLERIA.BLL.Fields
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection.Emit;
    using System.Resources;
    using System.Text.RegularExpressions;

    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Fields;
    using BELLERIA.Common.ResourceManager;

    /// <summary>
    /// Базовый класс для всех полей
    /// </summary>
    [Serializable]
    public abstract class FieldBase : IField, 
        IFieldEvents, IFDDisposable_, IDisposable
    {
        /// <summary>
        /// Each concrete field builds its own copy; the explicit IField.Copy forwards here.
        /// </summary>
        public abstract FieldBase Copy();

        /// <summary>
        /// Filled lazily by InitDefaults through FieldDefaultAdd; CleanResources disposes its
        /// entries and sets it to null.
        /// </summary>
        private FieldDefaults fieldDefaults_ = new FieldDefaults();

        /// <summary>
        /// An empty collection is taken to mean "not loaded yet", so when the resources yield no
        /// defaults every read of this property scans the resources again.
        /// </summary>
        public FieldDefaults FieldDefaultsCollection
        {
            get
            {
                if (fieldDefaults_.Count == 0)
                {
                    InitDefaults();
                }

                return fieldDefaults_;
            }
        }

        /// <summary>
        /// Appends without checking for duplicates; InitDefaults calls it once per non-blank
        /// caption it finds.
        /// </summary>
        protected void FieldDefaultAdd(FieldDefault fieldDefault_)
        {
            fieldDefaults_.Add(fieldDefault_);
        }

        /// <summary>
        /// ID экземпляра обьекта. Формируется при создании обьекта.
        /// </summary>
        [FDKernel]
        protected Guid internal_instance_id_ = Guid.NewGuid();

        /// <summary>
        /// CopyTo copies this reference as is, so a copied field points at the same row;
        /// CleanResources sets it to null.
        /// </summary>
        protected IRow parentRow_ = null;
        public IRow ParentRow
        {
            get
            {
                return parentRow_;
            }
            set
            {
                parentRow_ = value;
            }
        }

        /// <summary>
        /// Stays null until Filter, SetDefaultFilter or AddDefaultFilterGroup assigns it; the
        /// Filter getter substitutes a fresh AND filter while it is null.
        /// </summary>
        IFDFilter_ filter_ = null;

        /// <summary>
        /// Value of field
        /// </summary>
        [FDKernel]
        protected Object fieldValue_ = null;

        /// <summary>
        /// Значение поля изменено
        /// </summary>
        [FDKernel]
        protected bool changed_ = false;

        /// <summary>
        /// Флаг того, что используется данное поле в фильтре
        /// </summary>
        [FDKernel]
        protected bool filterMode_ = false;

        /// <summary>
        /// Кодовое имя поля. Необходимо для группировки однородных полей
        /// </summary>
        [FDKernel]
        protected string codeName_ = String.Empty;

        /// <summary>
        /// Key by which the field is looked up: the column name in Read, UpdateDRV and Container,
        /// the parameter name and the JSON property name. Name and FieldName both read it.
        /// </summary>
        public string Name_ = string.Empty;

        /// <summary>
        /// Blank or whitespace turns the pattern check in Validate off.
        /// </summary>
        public string ValidateRegexp = string.Empty;

        /// <summary>
        /// While true, the FieldValue setter neither raises OnBeforeChange or OnChange nor sets
        /// changed_. Every method here that sets it resets it to false before returning.
        /// </summary>
        protected bool onLoad_ = false;

        /// <summary>
        /// When false, Validate rejects a field whose IsEmpty is true; Container copies it to the
        /// column's AllowDBNull.
        /// </summary>
        private bool allowDBNull = true;

        private bool calculated = false;

        /// <summary>
        /// Only read by Container, which puts it on the generated DataColumn; CopyTo does not copy
        /// it.
        /// </summary>
        public object DefaultValue = null;

        /// <summary>
        /// Zero or less means no limit in Container; FillParameters passes it unchanged as the
        /// parameter size.
        /// </summary>
        public int MaxLength = 0;

        public bool Unique = false;

        /// <summary>
        /// Blocks Assign, AssignValue and AssignValueNoEvents; setting FieldValue directly or
        /// FieldFromXML does not test it.
        /// </summary>
        public bool ReadOnly = false;

        /// <summary>
        /// Кодовое имя поля. Необходимо для группировки однородных полей
        /// </summary>
        [FDKernel]
        public virtual string CodeName
        {
            get
            {
                return codeName_;
            }
            set
            {
                codeName_ = value;
            }
        }
        /// <summary>
        /// Kept apart from Name and not copied by CopyTo.
        /// </summary>
        string _xmlName = string.Empty;
        /// <summary>
        /// The FieldValue setter sets the flag only outside loading; nothing in this class resets
        /// it to false except this setter.
        /// </summary>
        public virtual bool Changed
        {
            get
            {
                return changed_;
            }
            set
            {
                changed_ = value;
            }
        }

        /// <summary>
        /// The base class always asks for loading.
        /// </summary>
        public virtual bool AllwaysLoad
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Also the default PrimaryStorageType, so it decides the JSON database type mapping unless
        /// a subclass overrides one of them.
        /// </summary>
        public virtual System.Type ViewType
        {
            get
            {
                return typeof(System.Object);
            }
        }
        public virtual object ViewValue
        {
            get
            {
                // A null value is shown as an empty string, the same as ToString.
                return fieldValue_ == null ? string.Empty : fieldValue_.ToString();
            }
        }

        public bool FilterMode
        {
            get
            {
                return filterMode_;
            }
            set
            {
                filterMode_ = value;
            }
        }

        #region Property: FieldName
        /// <summary>
        /// Name of field
        /// </summary>
        public string Name
        {
            get
            {
                return Name_;
            }

            set
            {
                Name_ = value;
            }
        }

        #region Controlling:
        /// <summary>
        /// Set only by the constructor overload that takes it, through InitField, and by CopyTo;
        /// ServiceField exposes it read-only.
        /// </summary>
        private bool serviceField = false;
        #endregion
        #endregion

        public string FieldName
        {
            get
            {
                return Name_;
            }
        }

        #region XML Stuff:

        public string XMLFieldName
        {
            get
            {
                return _xmlName;
            }
            set
            {
                _xmlName = value;
            }
        }

        public virtual object FieldValue
        {
            get
            {
                return fieldValue_;
            }

            // Runs in this order: an equality test that ignores repeated values, the veto event,
            // storing the value, the changed flag, then the change event.
            set
            {
                // Uses Equals of the stored value, so a stored boxed int 5 set again to int 5
                // returns here with no events, while setting it to long 5 continues because
                // Int32.Equals of an Int64 is false.
                if ((fieldValue_ == null && value == null) ||
                    (fieldValue_ != null && fieldValue_.Equals(value)))
                    return;

                // The handlers get the proposed value; they can cancel the change and give a
                // reason.
                FieldValueCancelArgs e = new FieldValueCancelArgs(null, this, value);

                // During loading no handler is asked, so the assignment is not vetoed by
                // OnBeforeChange.
                if (!onLoad_)
                    Rise_OnBeforeChange(this, e);
                if (e.Cancel)
                {
                    // A cancel with a blank reason leaves the old value in place without telling
                    // anyone; only a non-blank reason is sent as an info message.
                    if (!string.IsNullOrWhiteSpace(e.Reason))
                    {
                        Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.info));
                    }
                    return;
                }

                fieldValue_ = value;
                // Loads keep the flag as it was, so reading from a row does not mark the field as
                // edited.
                if (!onLoad_)
                    changed_ = true;

                if (!onLoad_)
                    Rise_OnChange(this, new FieldArgs(null, this));
            }
        }

        /// <summary>
        /// Returns the value unconverted; subclasses can override it to give a typed value.
        /// </summary>
        public virtual object TypedValue
        {
            get
            {
                return FieldValue;
            }
        }

        /// <summary>
        /// Передает данные в XML в обменный формат
        /// </summary>
        /// <returns></returns>
        public virtual string FieldForXML()
        {
            // Null and an empty string both come out as an empty string, so the two cannot be told
            // apart after an export.
            if (fieldValue_ == null) 
                return string.Empty;
            else
                return fieldValue_.ToString();
        }


        /// <summary>
        /// Загузка данных из обменного формата
        /// </summary>
        /// <param name="value"></param>
        public virtual void FieldFromXML(string value)
        {
            // Stores the raw string directly: no equality test, no events, no changed flag and no
            // ReadOnly test.
            fieldValue_ = value;
        }
        #endregion

        #region Property ForService
        /// <summary>
        /// Is field for service purpose only
        /// </summary>
        public bool ServiceField
        {
            get
            {
                return serviceField;
            }
        }
        #endregion

        public virtual bool AllowDBNull
        {
            get
            {
                return allowDBNull;
            }
            set
            {
                allowDBNull = value;
            }
        }

        /// <summary>
        /// Only stored here; CopyTo does not copy it.
        /// </summary>
        public bool Calculated
        {
            get
            {
                return calculated;
            }
            set
            {
                calculated = value;
            }
        }

        public string Caption
        {
            get
            {
                return caption;
            }
            set
            {
                caption = value;
            }
        }

        public virtual bool Localized
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Копирует данные другого поля в текущее, сохраняя имя поля
        /// </summary>
        public virtual void Assign(IField value)
        {
            // A read-only field ignores the whole copy, name included.
            if (ReadOnly)
                return;
            // Нужно перее присваиванием запомить имя и присвоить его обратно,
            // так как имя является ключом, по которому ведется доступ к полю
            string fname = this.Name;
            // Goes through the source's CopyTo, which writes the value straight into the backing
            // field, so no change events fire and the changed flag is not touched.
            value.CopyTo(this);
            this.Name = fname;
        }

        /// <summary>
        /// Присвоить поле значение
        /// </summary>
        /// <param name="value"></param>
        public virtual void AssignValue(System.Object value)
        {
            // Goes through the FieldValue setter, so the equality test, the veto and the change
            // events all apply.
            if (ReadOnly)
                return;
            this.FieldValue = value;
        }

        /// <summary>
        /// Присвоить поле значение и, не вызывая событий на изменение значения
        /// </summary>
        /// <param name="value"></param>
        public virtual void AssignValueNoEvents(System.Object value)
        {
            if (ReadOnly)
                return;
            // With the flag raised no handler can veto, so the assignment cannot be cancelled.
            onLoad_ = true;
            this.FieldValue = value;
            // Set even when the setter returned early on an equal value, so assigning 5 to a field
            // already holding 5 still marks it changed.
            changed_ = true;
            onLoad_ = false;
        }

        /// <summary>
        /// Leaves the name empty and the value null; a subclass or caller fills them later.
        /// </summary>
        public FieldBase()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// fname - field name
        /// fvalue - field value
        public FieldBase(string fname, object[] fvalue)
        {
            InitField(fname, fvalue, false);
        }

        public FieldBase(string fname, object[] fvalue, bool serviceField)
        {
            InitField(fname, fvalue, serviceField);
        }

        private System.String caption = String.Empty;
        /// <summary>
        /// Runs under onLoad_, so the starting value neither raises events nor marks the field
        /// changed.
        /// </summary>
        private void InitField(string fname, object[] fvalue, bool serviceField)
        {
            onLoad_ = true;
            this.Name = fname;
            this.serviceField = serviceField;

            // Only a one-element array supplies a value: {"x"} stores "x", while an empty array or
            // one with two elements leaves the value null.
            if (fvalue.GetLength(0) == 1)
            {
                FieldValue = fvalue[0];
            }
            onLoad_ = false;
        }


        #region Default values logic:

        /// <summary>
        /// A new manager is created on each read, and InitDefaults reads this property once for the
        /// null test and once more per key inside ReadResource.
        /// </summary>
        protected virtual CommonResourceManager FieldDefaultsResourceManager
        {
            get
            {
                return new CommonResourceManager();
            }
        }
        /// <summary>
        /// Инициализирует набор кнопок Defaults для данного типа поля
        /// </summary>
        protected virtual void InitDefaults()
        {
            // Reads groups of four resource keys, each prefix with the index appended, for index
            // 1, 2, 3 and so on, and creates one default per group whose caption is not blank.
            String defaultCaption = String.Empty;
            String defaultValue = String.Empty;
            string defaultFieldType = string.Empty;
            bool defaultNeedControl = true;

            if (FieldDefaultsResourceManager == null)
            {
                return;
            }

            int i = 1;
            do
            {
                defaultCaption = ReadResource(FieldBaseDefaultValue_ResourceManager.DEFAULTVALUE_CAPTION + i.ToString());
                defaultValue = ReadResource(FieldBaseDefaultValue_ResourceManager.DEFAULTVALUE_VALUE + i.ToString());
                String defaultNeedControlString = ReadResource(FieldBaseDefaultValue_ResourceManager.DEFAULTVALUE_NEEDCONTROL + i.ToString());
                defaultFieldType = ReadResource(FieldBaseDefaultValue_ResourceManager.DEFAULTVALUE_FIELDTYPE + i.ToString());
                // Only the exact text "0" switches the control off; a missing entry or any other
                // text leaves it on.
                if (defaultNeedControlString == "0")
                {
                    defaultNeedControl = false;
                }
                else
                {
                    defaultNeedControl = true;
                }
                // Skipping a blank caption here and ending the loop on it below have the same
                // effect: the scan stops at the first gap.
                if (!String.IsNullOrWhiteSpace(defaultCaption))
                {
                    FieldDefault _new_FieldDefault_ = FieldDefaultCreate(defaultCaption, defaultNeedControl, defaultValue, defaultFieldType);

                    FieldDefaultAdd(_new_FieldDefault_);
                }
                // If captions exist for indexes 1 and 2 but not for 3, two defaults are made and
                // index 4 is never read, even if it exists.
                ++i;
            } while (!String.IsNullOrWhiteSpace(defaultCaption));
        } // InitDefaults

        /// <summary>
        /// Читает ресурс из текущего ресурсного файла поля <see cref="FieldBase.FieldDefaultsResourceManager"/>
        /// </summary>
        /// <param name="key">Имя ресура</param>
        /// <returns>Значение ресурса</returns>
        private string ReadResource(string key)
        {
            // Each call reads FieldDefaultsResourceManager again and so works with a new manager
            // instance.
            string ret = string.Empty;
            ret = FieldDefaultsResourceManager.GetString(key);
            return ret;
        }
        /// <summary>
        /// Создает экземпляр <see cref="FieldDefault"/> и заполняет его.
        /// Необходимо переопределить данный метод если наследник класса использует другой класс-наследник от <see cref="FieldDefault"/>
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="needControl"></param>
        /// <param name="value"></param>
        /// <param name="fieldType"></param>
        /// <returns>Возвращает экземпляр класса <see cref="FieldDefault"/> с заранее заполнеными свойствами</returns>
        public virtual FieldDefault FieldDefaultCreate(string caption, bool needControl, string value, string fieldType)
        {
            // InitDefaults creates every default through this method, so an override here changes
            // the type of all entries in FieldDefaultsCollection.
            return new FieldDefault(caption, needControl, value, fieldType);
        }

        #endregion

        /// <summary>
        /// Only null counts as empty, so an empty string passes the AllowDBNull check in Validate.
        /// </summary>
        public virtual bool IsEmpty
        {
            get
            {
                return this.FieldValue == null;
            }
        }

        #region Validation:

        /// <summary>
        /// Проверить поле на допустимость данных. Текст ошибки возвращается в errorMessage.
        /// </summary>
        /// <param name="errorMessage">Текст ошибки</param>
        public virtual bool Validate(ref string errorMessage)
        {
            // The handlers run first. Then a null value is rejected when nulls are not allowed,
            // and a non-null value is matched against ValidateRegexp.
            bool result = true;

            BELLERIA.BLL.Document.Events.FieldCancelArgs args = new BELLERIA.BLL.Document.Events.FieldCancelArgs(null, this);
            Rise_OnValidate(this, args);
            // A handler's cancel gives false and leaves errorMessage as the caller passed it.
            if (args.Cancel)
            {
                result = false;
            }
            else
            {
                if (!AllowDBNull)
                {
                    if (this.IsEmpty)
                    {
                        result = false;
                        // Значение не может быть NULL
                        errorMessage = FieldBase_ResourceManager.GetString(FieldBase_ResourceManager.VALUE_NOTBENULL);
                        // Returns at once, so the pattern check is not run and only the null
                        // message is reported.
                        return result;
                    }
                }
                // Regex.IsMatch finds a match anywhere in the text unless the pattern is anchored:
                // the pattern \d+ accepts "a1b", while ^\d+$ rejects it.
                if (!String.IsNullOrWhiteSpace(ValidateRegexp))
                    if (fieldValue_ != null)
                        if (!Regex.IsMatch(fieldValue_.ToString(), ValidateRegexp))// Checks pattern match
                        {
                            result = false;
                            // Значение не соответствует шаблону
                            errorMessage = FieldBase_ResourceManager.GetString(FieldBase_ResourceManager.ERROR_VALUE_REGEXP);
                        }
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Обновляет содержимое объекта DataRowView значением
        /// </summary>
        /// <param name="drv">объект DataRowView</param>
        /// <returns></returns>
        public virtual bool UpdateDRV(DataRowView drv)
        {
            // Only a column named like the field is written; the result tells the caller whether
            // such a column exists.
            if (drv.Row.Table.Columns.Contains(this.Name))
            {
                // A null value is not written, so the column keeps whatever it held before, rather
                // than becoming DBNull.
                if (this.FieldValue != null)
                    drv[this.Name] = this.FieldValue;
                // Raised whenever the column exists, even if nothing was written.
                Rise_OnSave(this, new FieldArgs(null, this));
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Читает значение поля из объекта DataRowView
        /// </summary>
        /// <param name="drv">объект DataRowView</param>
        /// <returns>true если данные были успешно прочитаны</returns>
        public virtual bool Read(DataRowView drv)
        {
            // Loading runs under onLoad_, so setting the value raises no change events and does
            // not mark the field changed.
            onLoad_ = true;
            if (drv.Row.Table.Columns.Contains(this.Name))
            {
                // DBNull becomes null so that IsEmpty and the equality test in the setter treat a
                // database null as no value.
                if (drv[this.Name] == DBNull.Value)
                    this.FieldValue = null;
                else
                    this.FieldValue = drv[this.Name];
                // The flag is cleared before OnLoad, so a handler that assigns FieldValue goes
                // through the normal change events.
                onLoad_ = false;
                Rise_OnLoad(this, new FieldArgs(null, this));
                return true;
            }
            else
            {
                onLoad_ = false;
                return false;
            }
        }

        /// <summary>
        /// Describes the field as one string column named after it, built anew on each read.
        /// </summary>
        public virtual System.Data.DataColumn[] Container
        {
            get
            {
                System.Data.DataColumn[] retdc = new System.Data.DataColumn[] { new DataColumn(this.Name) };
                retdc[0].AllowDBNull = this.AllowDBNull;
                retdc[0].DataType = typeof(System.String);
                retdc[0].Caption = this.Caption;
                retdc[0].DefaultValue = this.DefaultValue;
                // MaxLength 50 gives a 50-character column; 0 gives -1, which DataColumn treats as
                // no limit.
                if (this.MaxLength > 0)
                {
                    retdc[0].MaxLength = this.MaxLength;
                }
                else
                {
                    retdc[0].MaxLength = -1;
                }
                retdc[0].Unique = this.Unique;
                retdc[0].ReadOnly = this.ReadOnly;
                return retdc;
            }
        }

        /// <summary>
        /// Adds a parameter holding the raw value without looking for an existing one, unlike
        /// FillParameters.
        /// </summary>
        public virtual void PrepareParameter(FDParameterCollection parameterCollection)
        {
            parameterCollection.Add(
                new FDParameter(Name, fieldValue_)
                );

        } // PrepareParameter

        /// <summary>
        /// Updates the parameter with the field's name when one exists, resetting its type,
        /// direction, size and value; otherwise adds a new string input parameter.
        /// </summary>
        public virtual void FillParameters(FDParameterCollection parameterCollection)
        {
            FDParameter param = parameterCollection.Find(Name);
            if (param != null)
            {
                param.ParameterName = Name;
                param.DBType = System.Data.DbType.String;
                param.ParameterDirection = System.Data.ParameterDirection.Input;
                // Field size
                param.Size = MaxLength;
                // The value must be null or a string; any other type fails this cast with
                // InvalidCastException.
                param.Value = (String)fieldValue_;
            }
            else
            {
                parameterCollection.Add(
                    new FDParameter(Name, System.Data.DbType.String, (String)fieldValue_, System.Data.ParameterDirection.Input)
                    );
            }

        }
        /// <summary>
        /// Matches the single parameter that PrepareParameter and FillParameters add.
        /// </summary>
        public virtual int ParametersCount
        {
            get
            {
                return 1;
            }
        }
        #region Comparsion logic:

        /// <summary>
        /// The argument must be a FieldBase; any other IField fails the cast.
        /// </summary>
        public int Compare(IField y)
        {
            return Compare((FieldBase)y);
        }

        /// <summary>
        /// The base reports every pair as equal; subclasses override it for real ordering.
        /// </summary>
        public virtual int Compare(FieldBase y)
        {
            return (0);
        }
        #endregion Comparsion logic

        /// <summary>
        /// When true, FieldForJSON writes the field only if partial data is asked for.
        /// </summary>
        public virtual bool SpecialField
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Возвращает имя типа поля
        /// </summary>
        public virtual string FieldTypeName
        {
            get
            {
                return this.GetType().FullName;
            }
        }
        /// <summary>
        /// Возвращает имя типа поля
        /// </summary>
        public virtual string ShortTypeName
        {
            // Keeps the dot: for a type named A.B.C the result is ".C". A name with no dot, or one
            // whose only dot is at the start, is returned whole.
            get
            {
                if (string.IsNullOrWhiteSpace(FieldTypeName))
                    return string.Empty;
                else
                    return FieldTypeName.LastIndexOf('.') > 0 ? FieldTypeName.Substring(FieldTypeName.LastIndexOf('.')) : FieldTypeName;
            }
        }
        /// <summary>
        /// Возвращает имя типа поля
        /// </summary>
        public string TypeName
        {
            get
            {
                return this.GetType().FullName;
            }
        }
        /// <summary>
        /// Follows ShortTypeName unless overridden.
        /// </summary>
        public virtual string ShortBaseTypeName
        {
            get
            {
                return ShortTypeName;
            }
        }
        /// <summary>
        /// Возвращает имя типа поля
        /// </summary>
        public virtual string BaseTypeName
        {
            // Follows FieldTypeName unless overridden.
            get
            {
                return FieldTypeName;
            }
        }
        /// <summary>
        /// Возвращает имя типа обьекта поля в котором заодно хранится тип значения самого поля
        /// </summary>
        public virtual string NestedTypeName
        {
            // The base returns the runtime type name, the same as TypeName.
            get
            {
                return this.GetType().FullName;
            }
        }

        #region IField Members
        /// <summary>
        /// Копирует поле в другой экземпляр
        /// </summary>
        /// <param name="field"></param>
        public virtual void CopyTo(FieldBase field)
        {
            // Copies value, name and settings straight into the backing fields with no events.
            // DefaultValue, ReadOnly, Calculated, codeName_, the XML name, the filter and handlers
            // stay as they were on the target.
            field.allowDBNull = this.allowDBNull;
            field.caption = this.caption;
            field.fieldValue_ = this.fieldValue_;
            field.MaxLength = this.MaxLength;
            field.Name = this.Name;
            field.serviceField = this.serviceField;
            field.Unique = this.Unique;
            field.ValidateRegexp = this.ValidateRegexp;
            field.parentRow_ = this.parentRow_;
        }
        #endregion

        /// <summary>
        /// Checks that given value is equal to value of the field without converting
        /// to field value type and converting to string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public virtual bool IsValueEqual(object value)
        {
            // Values are compared with Equals, so two equal boxed numbers, or two equal strings
            // that are not the same instance, compare as equal.
            return object.Equals(this.fieldValue_, value);
        }

        /// <summary>
        /// The base field has no partial data: setting and adding report false, reads return null
        /// and the count is -1.
        /// </summary>
        public virtual bool PartialData_SetSize(long NewSize)
        {
            return false;
        }

        public virtual byte[] PartialData_GetByte(long Part, long Size)
        {
            return null;
        }

        public virtual bool PartialData_AddBytes(byte[] partialdata)
        {
            return false;
        }

        public virtual bool PartialData_AddString(string partialdata)
        {
            return false;
        }

        public virtual string PartialData_GetString(long Part, long Size)
        {
            return null;
        }

        /// <summary>
        /// Возвращает количество частей
        /// </summary>
        /// <param name="Size"></param>
        /// <returns></returns>
        public virtual long PartialData_Count(long Size)
        {
            return -1;
        }

        /// <summary>
        /// In the base class this is 0, through PartialData_LastLength.
        /// </summary>
        public virtual long PartialData_GetActualSize()
        {
            return PartialData_LastLength;
        }

        /// <summary>
        /// Возвращает размер до врезки последнего массива данных
        /// </summary>
        public virtual long PartialData_LastLength
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Byte unless a subclass says otherwise.
        /// </summary>
        public virtual BELLERIA.BLL.Document.PartialTypeEnum PartialType
        {
            get
            {
                return PartialTypeEnum.Byte;
            }
        }
        /// <summary>
        /// The base stores its value in the database.
        /// </summary>
        public virtual StorageTypeEnum StorageType
        {
            get
            {
                return StorageTypeEnum.DB;
            }
        }

        /// <summary>
        /// Lets IField callers copy a field through the abstract Copy.
        /// </summary>
        IField IField.Copy()
        {
            return Copy();
        }

        /// <summary>
        /// Needs a FieldBase target; other IField types fail the cast.
        /// </summary>
        public void CopyTo(IField field)
        {
            CopyTo((FieldBase)field);
        }

        /// <summary>
        /// The explicit IField members below read and write the public fields of the same names.
        /// </summary>
        object IField.DefaultValue
        {
            get
            {
                return DefaultValue;
            }
            set
            {
                DefaultValue = value;
            }
        }

        int IField.MaxLength
        {
            get
            {
                return MaxLength;
            }
            set
            {
                MaxLength = value;
            }
        }

        bool IField.ReadOnly
        {
            get
            {
                return ReadOnly;
            }
            set
            {
                ReadOnly = value;
            }
        }

        bool IField.Unique
        {
            get
            {
                return Unique;
            }
            set
            {
                Unique = value;
            }
        }

        string IField.ValidateRegexp
        {
            get
            {
                return ValidateRegexp;
            }
            set
            {
                ValidateRegexp = value;
            }
        }

        /// <summary>
        /// Converts field value to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Same text as ViewValue: a null value gives an empty string.
            if (fieldValue_ != null)
                return fieldValue_.ToString();
            else
                return string.Empty;
        }

        #region Events:
        public event FieldValueCancelEvent OnBeforeChange;
        public event InfoEvent OnInformation;
        public event FieldEvent OnLoad;
        public event FieldEvent OnSave;
        public event FieldCancelEvent OnValidate;
        public event FieldEvent OnChange;
        /// <summary>
        /// The sender argument is not used; handlers always receive this field as the sender, which
        /// holds for every Rise_ method below.
        /// </summary>
        public void Rise_OnChange(IField sender, FieldArgs e)
        {
            if (OnChange != null)
                OnChange(this, e);
        }

        public void Rise_OnBeforeChange(IField sender, FieldValueCancelArgs e)
        {
            if (OnBeforeChange != null)
                OnBeforeChange(this, e);
        }

        public void Rise_OnInformation(IField sender, InfoEventArg e)
        {
            if (OnInformation != null)
                OnInformation(this, e);
        }

        public void Rise_OnLoad(IField sender, FieldArgs e)
        {
            if (OnLoad != null)
                OnLoad(this, e);
        }

        public void Rise_OnSave(IField sender, FieldArgs e)
        {
            if (OnSave != null)
                OnSave(this, e);
        }

        public void Rise_OnValidate(IField sender, FieldCancelArgs e)
        {
            if (OnValidate != null)
                OnValidate(this, e);
        }

        /// <summary>
        /// Raised by the Filter getter so handlers can inspect or replace the filter being
        /// returned.
        /// </summary>
        public event FieldFilterEvent OnFieldFilter;

        public void Rise_OnFieldFilter(IField sender, FieldFilterArgs e)
        {
            if (OnFieldFilter != null)
                OnFieldFilter(this, e);
        }

        #endregion Events:

        #region IFilterable interface Members:

        /// <summary>
        /// Each read builds new args: the stored filter or, when none is stored, a new AND filter.
        /// Handlers may swap it, and the result is returned without being stored.
        /// </summary>
        public IFDFilter_ Filter
        {
            get
            {
                BELLERIA.BLL.Document.Events.FieldFilterArgs args = new BELLERIA.BLL.Document.Events.FieldFilterArgs(this);
                // init default filter implementation
                if (filter_ != null)
                    args.Filter = filter_;
                else
                    args.Filter = new FDFilter(FDFilterGroup_operand.AND);
                Rise_OnFieldFilter(this, args);
                return args.Filter;
            }
            // Stores the filter as the default for later reads; SetDefaultFilter does the same.
            set
            {
                filter_ = value;
            }
        }

        public void SetDefaultFilter(IFDFilter_ filter)
        {
            filter_ = filter;
        }

        /// <summary>
        /// A null group is refused with false and creates no filter; otherwise a filter made with
        /// the parameterless constructor is created if needed.
        /// </summary>
        public bool AddDefaultFilterGroup(IFDFilterGroup_ group)
        {
            if (group == null)
                return false;
            if (filter_ == null)
                filter_ = new BELLERIA.BLL.Common.FDFilter();
            filter_.AddFilterGroup(group);
            return true;
        }

        /// <summary>
        /// Creates the default filter when it is missing, then returns the group the filter builds
        /// from these values.
        /// </summary>
        public IFDFilterGroup_ AddDefaultFilterGroup(FDFilterGroup_operand operand, int sequence,
            string comment,
            string left_value,
            FDFilter_operand item_operand,
            object right_value
            )
        {
            if (filter_ == null)
                filter_ = new BELLERIA.BLL.Common.FDFilter();
            return filter_.AddFilterGroup(operand, sequence, comment, left_value, item_operand, right_value);
        }
        #endregion

        /// <summary>
        /// The language is ignored in the base class; reading is the same as Read(drv).
        /// </summary>
        public virtual bool Read(DataRowView drv, string system_language)
        {
            return Read(drv);
        }

        /// <summary>
        /// The encoding members report a plain field: no special type, no encoded value, the
        /// decoded value equals FieldValue and the state is always Decoded.
        /// </summary>
        public virtual SpecialTypeEnum SpecialType
        {
            get
            {
                return SpecialTypeEnum.None;
            }
        }

        public virtual object EncodedValue
        {
            get
            {
                return null;
            }
        }

        public virtual object DecodedValue
        {
            get
            {
                return FieldValue;
            }
        }

        public virtual EncodeStateEnum EncodeState
        {
            get
            {
                return EncodeStateEnum.Decoded;
            }
        } // EncodeState

        #region IFDDisposable implementation

        /// <summary>
        /// Set at the end of CleanResources and read by IsDisposed.
        /// </summary>
        protected bool disposed_ = false;

        public event EventHandler OnBeforeDispose;
        public event EventHandler OnDispose;
        public event CancelEventHandler TryDispose;

        /// <summary>
        /// Метод выполняет уничтожение ресурсов объекта. Реализует паттерн уничтожения ресурсов.
        /// </summary>
        /// <param name="force"></param>
        protected virtual void CleanResources(bool force)
        {
            // Cleanup order: each default entry is force-disposed and the list cleared, the filter
            // is disposed if it supports it, then value, default value and row references are
            // dropped.
            if (fieldDefaults_ != null && fieldDefaults_ is IDisposable)
            {
                (fieldDefaults_ as IDisposable).Dispose();
            }
            if (fieldDefaults_ != null)
            {
                foreach (FieldDefault fdefault in fieldDefaults_)
                {
                    // Each entry is released through its own IFDDisposable interface.
                    fdefault.FDDisposable.ForceDispose();
                }
                fieldDefaults_.Clear();
                fieldDefaults_ = null;
            }
            // filter_ is not set to null here, so Filter still returns the same object after
            // disposal.
            if (filter_ != null && filter_ is IDisposable) (filter_ as IDisposable).Dispose();

            fieldDefaults_ = null;
            DefaultValue = null;
            fieldValue_ = null;
            parentRow_ = null;

            disposed_ = true;
        }

        /// <summary>
        /// Выполняет уничтожение ресурсов.
        /// </summary>
        public virtual void Dispose()
        {
            // Order matters: OnBeforeDispose handlers see the field intact, OnDispose handlers see
            // it cleaned, and handlers are only detached after both events have run.
            if (OnBeforeDispose != null)
                OnBeforeDispose(this, new EventArgs());

            CleanResources(false);

            if (OnDispose != null)
                OnDispose(this, new EventArgs());

            unsubscribeEvents();
        }

        /// <summary>
        /// Walks each event's invocation list and removes its delegates one by one, so the field no
        /// longer holds references to its subscribers.
        /// </summary>
        private void unsubscribeEvents()
        {
            // Отписываем все подписки
            if (OnBeforeDispose != null)
            {
                foreach (var item in OnBeforeDispose.GetInvocationList())
                    OnBeforeDispose -= item as EventHandler;
            }
            if (OnDispose != null)
            {
                foreach (var item in OnDispose.GetInvocationList())
                    OnDispose -= item as EventHandler;
            }
            if (TryDispose != null)
            {
                foreach (var item in TryDispose.GetInvocationList())
                    TryDispose -= item as CancelEventHandler;
            }
            if (OnBeforeChange != null)
            {
                foreach (var item in OnBeforeChange.GetInvocationList())
                    OnBeforeChange -= item as FieldValueCancelEvent;
            }
            if (OnInformation != null)
            {
                foreach (var item in OnInformation.GetInvocationList())
                    OnInformation -= item as InfoEvent;
            }
            if (OnLoad != null)
            {
                foreach (var item in OnLoad.GetInvocationList())
                    OnLoad -= item as FieldEvent;
            }
            if (OnSave != null)
            {
                foreach (var item in OnSave.GetInvocationList())
                    OnSave -= item as FieldEvent;
            }
            if (OnValidate != null)
            {
                foreach (var item in OnValidate.GetInvocationList())
                    OnValidate -= item as FieldCancelEvent;
            }
            if (OnChange != null)
            {
                foreach (var item in OnChange.GetInvocationList())
                    OnChange -= item as FieldEvent;
            }
            if (OnFieldFilter != null)
            {
                foreach (var item in OnFieldFilter.GetInvocationList())
                    OnFieldFilter -= item as FieldFilterEvent;
            }
        }

        /// <summary>
        /// Возвращает состояние обьекта.
        /// </summary>
        public bool IsDisposed
        {
            // True once CleanResources has run through Dispose or ForceDispose.
            get { return disposed_; }
        }
        /// <summary>
        /// Возвращает интерфейс который позволяет управлять объектом.
        /// </summary>
        public IFDDisposable FDDisposable
        {
            // Returns the field itself, so callers reach the explicit IFDDisposable members
            // through this property.
            get { return this; }
        }

        /// <summary>
        /// Locking is not supported: every Lock and UnLock overload returns false and IsLockable is
        /// false.
        /// </summary>
        bool BELLERIA.IFDDisposable.Lock(object locker)
        {
            return false;
        }

        bool BELLERIA.IFDDisposable.Lock(object locker, bool readOnly)
        {
            return false;
        }

        bool BELLERIA.IFDDisposable.UnLock(object locker, bool readOnly)
        {
            return false;
        }

        bool BELLERIA.IFDDisposable.UnLock(object locker)
        {
            return false;
        }

        /// <summary>
        /// Same sequence as Dispose, but calls CleanResources with force set to true.
        /// </summary>
        void BELLERIA.IFDDisposable.ForceDispose()
        {
            if (OnBeforeDispose != null)
                OnBeforeDispose(this, new EventArgs());

            CleanResources(true);

            if (OnDispose != null)
                OnDispose(this, new EventArgs());

            unsubscribeEvents();
        }

        bool BELLERIA.IFDDisposable.IsDisposable
        {
            get { return true; }
        }

        bool BELLERIA.IFDDisposable.IsLockable
        {
            get { return false; }
        }
        /// <summary>
        /// Метод возвращает признак возможности выгрузки занятых ресурсов.
        /// </summary>
        /// <returns></returns>
        public bool CanDispose()
        {
            // The base field can always be released.
            return true;
        }
        #endregion

        #region BELLERIA.Jsonable

        public virtual bool FieldForJSON(BELLERIA.JSON.IFDJsonableElement parent, bool WithPartial)
        {
            // The value goes out under the field name, as FieldFromJSON reads it back. Special
            // fields are written only when partial data is asked for.
            if (parent == null || (SpecialField && !WithPartial))
                return true;
            System.Data.DbType dbType;
            // Types missing from the map are written as DbType.Object; in the base class the
            // storage type is System.Object through ViewType.
            if (!BELLERIA.JSON.TypeMapper.TypeMap.TryGetValue(PrimaryStorageType, out dbType))
                dbType = System.Data.DbType.Object;
            (parent as BELLERIA.JSON.IFDJsonableConstructor).AddProperty(Name, dbType, PrimaryStorageType, FieldValue);
            return true;
        }

        /// <summary>
        /// Assigns through the FieldValue setter, so the equality test, veto and change events
        /// apply; a missing property or a null element leaves the value as it was.
        /// </summary>
        public virtual bool FieldFromJSON(BELLERIA.JSON.IFDJsonableElement parent, bool WithPartial)
        {
            if (parent != null)
            {
                if (parent.PropertiesDictionary.ContainsKey(Name))
                {
                    FieldValue = parent.PropertiesDictionary[Name].Value;
                }
            }
            return true;
        }
        /// <summary>
        /// The base64 methods do nothing in the base class: the loaders report success and
        /// GetBase64Data returns an empty string.
        /// </summary>
        public virtual bool FieldDataFromBase64(string base64)
        {
            return true;
        }

        public virtual bool FieldAppendDataFromBase64(string base64)
        {
            return true;
        }

        public virtual string GetBase64Data()
        {
            return string.Empty;
        }

        /// <summary>
        /// Defaults to ViewType; FieldForJSON uses it both to choose the database type and as the
        /// type of the written value.
        /// </summary>
        public virtual System.Type PrimaryStorageType
        {
            get
            {
                return ViewType;
            }
        }
        #endregion BELLERIA.Jsonable
    }
}
