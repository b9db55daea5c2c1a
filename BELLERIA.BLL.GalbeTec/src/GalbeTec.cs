using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Diagnostics;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;



/// <summary>
/// GalbeTec - класс поля типа Document для документов.
/// </summary>
/// 
namespace BELLERIA.BLL.Fields
{
    public class GalbeTec : FieldBase, IDisposable, BLL.Document.IField
    {
        #region Дополнительные статические данные класса

        protected bool document_allowchangetypename_ = true; //!< определяет, нужно ли контролировать соответствия типа правилам типа поля.

        private const int DESCRIPTION_MAX_SIZE = 255; //!< максимальная длина описания
        #endregion

        #region FieldBase Members

        #region Свойства GalbeTec

        /// <summary>
        /// Представление поля
        /// </summary>
        public string Summary
        {
            get
            {
                // The summary is fetched lazily from the manager only when it is blank, an id is
                // set and no document is loaded. This avoids loading the whole document just to
                // show it.
                if (string.IsNullOrWhiteSpace(summary) && Guid.Empty.Equals(document_id) == false && document == null)
                {
                    var info = Manager != null ? Manager.DocumentInfoById(document_typename, document_id) : null;
                    if (info != null)
                    {
                        summary = info.Brief;
                        // When the document info has no brief, the id text is used, so the view
                        // always shows something.
                        if (string.IsNullOrWhiteSpace(summary))
                            summary = info.ID.ToString();
                    }
                    else
                        return document_id.ToString();
                }
                return summary;
            }
            set
            {
                if (value != null)
                {
                    // Values are cut to DESCRIPTION_MAX_SIZE, which is 255 characters, the same
                    // limit used for the _Summary parameters. For example, a 300-character value
                    // keeps its first 255 characters.
                    if (value.Length > DESCRIPTION_MAX_SIZE)
                        summary = value.Substring(0, DESCRIPTION_MAX_SIZE);
                    else
                        summary = value;
                }
                else
                    summary = value;
            }
        }



        /// <summary>
        /// Тип поля.
        /// </summary>
        /// <remarks>
        /// Если возможно, то возвращает тип значения которое поле отображает, например - Double для суммы. 
        /// Если не возможно, то возвращает тип string.
        /// </remarks>
        public override Type ViewType
        {
            get { return typeof(string); }
        }

        /// <summary>
        /// Отображаемое значение поля.
        /// </summary>
        public override object ViewValue
        {
            get
            {
                return Summary;
            }
        }

        /// <summary>
        /// Определяет возможность изменения типа документа в выражениях типа
        /// </summary>
        public bool Document_AllowChangeTypename
        {
            get { return document_allowchangetypename_; }
            set { document_allowchangetypename_ = value; }
        }


        /// <summary>
        /// Тип документа который задан для поля
        /// </summary>
        public string DocumentTypename
        {
            get
            {
                return document_typename;
            }
            set
            {
                // When type changes are not allowed, assignments are silently ignored and no error
                // is raised.
                if (Document_AllowChangeTypename == true)
                {
                    document_typename = value;
                }
            }
        }
        #endregion
        #endregion

        #region Document and IDocumentInfo interface

        /// <summary>
        /// Документ на который ссылается поле.
        /// </summary>
        public BLL.Document.IDocument Document
        {
            get
            {
                if (document == null)
                {
                    if (document_id.Equals(Guid.Empty) == false)
                    {
                        LoadDocument();
                    }
                }
                return document;
            }
            set
            {
                // The previous document is released before the new one is held. This drops its
                // lock and unhooks its dispose handlers, so the old document does not keep calling
                // back into this field.
                documentRelease();
                document = value;
                if (document != null)
                {
                    // The lock and the handlers are attached before the id and type are copied.
                    // Setting null instead clears the id and the summary, but the type name stays
                    // as it was.
                    documentLock();
                    summary = document.Summary;
                    document_id = document.DocumentID;
                    fieldValue_ = document_id;
                    document_typename = document.TypeName;
                }
                else
                {
                    summary = string.Empty;
                    document_id = Guid.Empty;
                    fieldValue_ = Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Информация о документе на который ссылается поле.
        /// </summary>
        public BLL.Document.IDocumentInfo DocumentInfo
        {
            get
            {
                return new DocumentInfo(document_id, document_typename, summary);
            }
        }

        #endregion
        #region Загрузка

        /// <summary>
        /// Связанный документ 
        /// </summary>
        private BLL.Document.IDocument document = null;

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public GalbeTec()
        {
        }

        /// <summary>
        /// Конструктор поля
        /// </summary>
        /// <param name="fname">имя поля</param>
        /// <param name="fvalue">параметры поля: тип документа, родительская строка, id документа</param>
        public GalbeTec(string fname, params object[] fvalue)
            : base(fname, fvalue)
        {
            InitGalbeTec(fname, fvalue, false);
        }

        /// <summary>
        /// Конструктор поля
        /// </summary>
        /// <param name="fname">имя поля</param>
        /// <param name="fvalue">параметры поля: тип документа, родительская строка, id документа</param>
        /// <param name="isServiceField">служебное поле</param>
        public GalbeTec(string fname, object[] fvalue, bool isServiceField)
            : base(fname, fvalue, isServiceField)
        {
            InitGalbeTec(fname, fvalue, isServiceField);
        }

        /// <summary>
        /// Конструктор поля по информации о документе
        /// </summary>
        /// <param name="fname">имя поля</param>
        /// <param name="parent_row">родительская строка</param>
        /// <param name="document_info">информация о документе</param>
        /// <param name="isServiceField">служебное поле</param>
        public GalbeTec(string fname, IRow parent_row, BLL.Document.IDocumentInfo document_info, bool isServiceField)
            : base(fname, (object[])null, isServiceField)
        {
            parentRow_ = parent_row;
            document_id = document_info.ID;
            document_typename = document_info.TypeName;
            summary = document_info.Brief;
        }

        /// <summary>
        /// Разбор параметров конструктора
        /// </summary>
        /// <param name="fname">имя поля</param>
        /// <param name="fvalue">параметры поля: тип документа, родительская строка, id документа</param>
        /// <param name="isServiceField">служебное поле</param>
        private void InitGalbeTec(string fname, object[] fvalue, bool isServiceField)
        {
            string typeName = string.Empty;
            IRow parent = null;
            Guid id = Guid.Empty;
            // Fewer than three parameters leave the type empty, the parent null and the id empty.
            if (fvalue.GetLength(0) >= 3)
            {
                if (fvalue[0] is string)
                    typeName = fvalue[0].ToString();
                if (fvalue[1] is IRow)
                    parent = fvalue[1] as IRow;
                if (fvalue[2] is Guid)
                    id = (Guid)fvalue[2];
                else if (fvalue[2] is string)
                {
                    try
                    {
                        // A guid string that cannot be parsed is swallowed, and the id stays
                        // empty.
                        id = new Guid(fvalue[2] as string);
                    }
                    catch
                    {
                    }
                }
            }
            document_typename = typeName;
            Init(id, typeName, parent);
        }

        /// <summary>
        /// Менеджер документов для документооборота которому принадлежит поле документа
        /// </summary>
        private IDocumentManager Manager
        {
            get
            {
                // A loaded document supplies the manager first; otherwise the parent row's manager
                // is used. With neither, this returns null, and callers such as LoadDocument then
                // fail when they use it.
                if (document != null)
                    return document.Manager;
                else if (parentRow_ != null)
                    return parentRow_.Manager;
                else
                    return null;
            }
        }


        /// <summary>
        /// Дополнительная инициализация поля
        /// </summary>
        /// <param name="id">id документа</param>
        /// <param name="typeName">тип документа</param>
        /// <param name="parent">родительская строка</param>
        private void Init(Guid id, string typeName, Object parent)
        {
            // A null parent keeps any parent row that was already set.
            if (parent != null)
            {

                parentRow_ = (IRow)parent;
            }
            document_typename = typeName;
            document_id = id;
        }

        #endregion
        #region FieldData

        #region Данные



        /// <summary>
        /// Информация о документе на который ссылается поле.
        /// </summary>
        private string summary;

        /// <summary>
        /// id документа 
        /// </summary>
        private Guid document_id;

        /// <summary>
        /// Тип документа
        /// </summary>
        private string document_typename;
        #endregion

        #region Свойства ссылки на связанный документ
        /// <summary>
        /// Значение поля.
        /// </summary>
        /// <remarks>
        /// Возвращает Гуид объекта содержащегося в поле.
        /// Для установки значения может принимать Гуид, IDocument
        /// или ранее установленный объект DocumentInfo
        /// Так же аналогично полю Value позволят устанавливать Null.
        /// </remarks>
        public override object FieldValue
        {
            get
            {
                return base.FieldValue;
            }
            set
            {
                FieldValueCancelArgs args = new FieldValueCancelArgs(null, this, value);
                // During loading no before-change event is raised, so args.Cancel stays false and
                // the assignment always goes ahead.
                if (onLoad_ == false)
                    Rise_OnBeforeChange(this, args);
                if (args.Cancel == true)
                {
                    if (string.IsNullOrWhiteSpace(args.Reason) == false)
                        Rise_OnInformation(this, new BLL.Document.Events.InfoEventArg(args.Reason, BLL.Document.Events.InfoEventArg.InfoEventType.warning));
                    return;
                }
                else 
                if (value is BLL.Document.IDocument)
                {
                    // A document replaces the current one only when no type is fixed yet, when
                    // type changes are allowed, or when its type matches the current type.
                    // Otherwise the value is dropped without notice.
                    if (
                        string.IsNullOrWhiteSpace(document_typename)
                        || document_allowchangetypename_ == true
                        || document_typename == (value as BLL.Document.IDocument).TypeName)
                        Value = value as BLL.Document.IDocument;
                }
                else
                    if (value is BLL.Document.IDocumentInfo)
                    AssignValue(value as BLL.Document.IDocumentInfo);
                else
                    if (value is Guid)
                {
                    // Assigning the same guid does nothing: no events are raised and the loaded
                    // document is kept.
                    bool id_changed = !document_id.Equals((Guid)value);
                        
                    if (id_changed != true)
                        return;
                    // A new id invalidates the loaded document. It is released here and loaded
                    // again lazily from the new id. The summary is cleared so it is fetched again.
                    documentRelease();
                    summary = string.Empty;
                    document_id = (Guid)value;
                    fieldValue_ = value;
                    if (onLoad_ == false)
                        Rise_OnChange(this, new FieldArgs(null, this));
                }
                

            }
        }

        /// <summary>
        /// Значение поля в его реальном типе.
        /// </summary>
        /// <remarks>
        /// Одинаковое с полем Value
        /// </remarks>

        public override object TypedValue
        {
            // геттер нужен так как при назначении нового значения или сохранении
            // новыье текущие значения сравниваются со старыми
            get
            {
                return Value;
            }
        }



        /// <summary>
        /// Значение поля.
        /// </summary>
        /// <remarks>
        /// Возвращает или, для установки, принимает значение IDocument.
        /// На запись так же можно передать Null, при этом документ будет освобожден.
        /// </remarks>
        public BLL.Document.IDocument Value
        {
            get
            {
                if (document != null)
                    return document;
                else if (document_id.Equals(Guid.Empty))
                    return null;
                else
                {
                    if (LoadDocument())
                        return document;
                    else
                        return null;
                }
            }
            set
            {
                if (value != null)
                {
                    // Assigning a document with the same id is a no-op, even when it is a
                    // different instance.
                    if (document!=null && document.DocumentID == value.DocumentID)
                        return;
                    FieldValueCancelArgs args = new FieldValueCancelArgs(null, this, value);
                    if (onLoad_ == false)
                        Rise_OnBeforeChange(this, args);
                    if (args.Cancel == true)
                    {
                        if (string.IsNullOrWhiteSpace(args.Reason) == false)
                            Rise_OnInformation(this, new BLL.Document.Events.InfoEventArg(args.Reason, BLL.Document.Events.InfoEventArg.InfoEventType.warning));
                        return;
                    }

                    documentRelease();
                    document = value;
                    document_id = document.DocumentID;
                    fieldValue_ = document_id;
                    document_typename = document.TypeName;
                    // This setter takes Description for the summary, while the Document setter and
                    // AssignValue(IDocument) take Summary.
                    summary = document.Description;

                    documentLock();
                    changed_ = true;
                    if (onLoad_ == false)
                        Rise_OnChange(this, new FieldArgs(null, this));
                }
                else
                {
                    // Clearing is skipped when fieldValue_ is already null, even if an id is still
                    // held, for example after setting DocumentID.
                    if (fieldValue_ == null)
                        return;
                    FieldValueCancelArgs args = new FieldValueCancelArgs(null, this, value);
                    if (onLoad_ == false)
                        Rise_OnBeforeChange(this, args);
                    if (args.Cancel == true)
                    {
                        if (string.IsNullOrWhiteSpace(args.Reason) == false)
                            Rise_OnInformation(this, new BLL.Document.Events.InfoEventArg(args.Reason, BLL.Document.Events.InfoEventArg.InfoEventType.warning));
                        return;
                    }

                    // The type name is kept on clear, so the field keeps its document type for
                    // later assignments.
                    fieldValue_ = null;
                    documentRelease();

                    document_id = Guid.Empty;
                    summary = string.Empty;
                    if (onLoad_ == false)
                        Rise_OnChange(this, new FieldArgs(null, this));
                }
            }
        }



        /// <summary>
        /// Guid документа на который ссылается поле.
        /// </summary>
        public Guid DocumentID
        {
            get
            {
                Guid db_guid = Guid.Empty;
                try
                {
                    db_guid = document_id;
                }
                catch
                {
                }
                return db_guid;
            }
            set
            {
                // Setting an id releases a loaded document, so the new one loads lazily from the
                // id, and raises no events.
                if (value.Equals(Guid.Empty))
                {
                    summary = string.Empty;
                    document_id = Guid.Empty;
                    documentRelease();
                }
                else
                {
                    fieldValue_ = null;
                    summary = string.Empty;
                    document_id = value;
                    documentRelease();
                }

            }
        }
        #endregion


        /// <summary>
        /// Закрепляем документ за полем
        /// </summary>
        private void documentLock()
        {
            if (document != null)
            {
                document.FDDisposable.Lock(this);
                document.FDDisposable.OnDispose += Document_FDDisposable_OnDispose;
                document.FDDisposable.TryDispose += FDDisposable_TryDispose;
            }
        }

        /// <summary>
        /// When the document asks to be disposed, the field lets go of its hold so that the dispose
        /// can go ahead.
        /// </summary>
        private void FDDisposable_TryDispose(object sender, CancelEventArgs e)
        {
            documentRelease();
        }

        /// <summary>
        /// Освобождаем документ.
        /// </summary>
        private void documentRelease()
        {
            if (document != null)
            {
                // The handlers are detached before UnLock so that the unlock cannot call back into
                // this field.
                document.FDDisposable.OnDispose -= Document_FDDisposable_OnDispose;
                document.FDDisposable.TryDispose -= FDDisposable_TryDispose;
                document.FDDisposable.UnLock(this);
                document = null;
            }
        }

        /// <summary>
        /// При необходимости - загружает связанный документ
        /// </summary>
        /// <remarks>Возвращает true, если документ загружен, false в случае ошибки.</remarks>
        private bool LoadDocument()
        {
            try
            {
                if (document != null)
                    documentRelease();
                // An id or type that is missing means nothing can be loaded. The call returns
                // false and leaves the summary and the field value as they are.
                if ((document_id == Guid.Empty) || document_typename == string.Empty)
                {
                    return false;
                }
                if (string.IsNullOrWhiteSpace(document_typename) == true)
                    return false;

                document = Manager.DocumentById(document_typename, document_id);
                // A document that is not found counts as a successful load: the reference is
                // cleared, with an empty id and summary, and true is returned. Value then returns
                // null.
                if (document == null)
                {
                    summary = string.Empty;
                    fieldValue_ = document_id = Guid.Empty;
                }
                else
                {
                    documentLock();
                    summary = document.Summary;
                    fieldValue_ = document_id;
                }
                return true;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                return false;
            }
            
        }



       
        /// <summary>
        /// Обработчик события краша(после удаления) документа. 
        /// Если возникает это событие, документ со всеми ссылками уже не существует в системе.
        /// </summary>
        /// <param name="sender">Документ, в котором возникло событие</param>
        /// <param name="e">Параметры события</param>
        private void Document_FDDisposable_OnDispose(object sender, EventArgs e)
        {
            if( document != null)
            {
                documentRelease();
            }
        }
        #endregion

        #region Сервисные методы

        /// <summary>
        /// Пустое поле или нет?
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                return (document == null && document_id.Equals(Guid.Empty));
            }
        }

        #region Отображение полей в таблице

        /// <summary>
        /// Данные для добавления соотвествующих колонок в таблицу View 
        /// </summary>
        public override DataColumn[] Container
        {
            get
            {
                // тип Гуид, тип - описание, тип - документ
                DataColumn[] dcs = { new DataColumn(Name), // тип документа ссылается
                                   new DataColumn(Name + "_DocumentTypeName"),
                                   new DataColumn(Name + "_Summary")
                                 };
                // These columns must match the names written by UpdateDRV: Name,
                // Name_DocumentTypeName and Name_Summary.
                dcs[0].DataType = typeof(Guid);
                dcs[1].DataType = typeof(string);
                dcs[2].DataType = typeof(string);

                // работа вьюв будет терять значения по умолчанию
                DefaultValue = DBNull.Value;
                MaxLength = 0; // гуиды не используют, но для порядка сбросим
                return dcs;
            }
        }



        #endregion

        #region Параметры

        /// <summary>
        /// Заполняет список параметров требуемыми для вызова хранимых процедур параметрами.
        /// </summary>
        /// <remarks>
        /// Если параметр с заданным именем найден, заполняет его, иначе добавляет новый.
        /// </remarks>
        /// <param name="parameterCollection">список для заполнения </param>
        public override void FillParameters(BELLERIA.FDParameterCollection parameterCollection)
        {
            // An existing parameter is overwritten in place rather than added again, so repeated
            // calls do not duplicate Name, Name_DTN or Name_Summary.
            FDParameter param = (FDParameter)parameterCollection.Find(Name);
            if (param != null)
            {
                param.ParameterName = Name;
                param.DBType = DbType.Guid;
                param.ParameterDirection = ParameterDirection.Input;
                param.Value = document_id;
            }
            else
            {
                parameterCollection.Add(new FDParameter(Name,
                                DbType.Guid,
                                document_id,
                                ParameterDirection.Input));
            }
            
            param = (FDParameter)parameterCollection.Find(Name + "_DTN");
            if (param != null)
            {
                param.ParameterName = Name + "_DTN";
                param.DBType = DbType.String;
                param.ParameterDirection = ParameterDirection.Input;
                param.Value = document_typename;
            }
            else
            {
                parameterCollection.Add(new FDParameter(Name + "_DTN",
                                DbType.String,
                                document_typename,
                                ParameterDirection.Input));
            }


            param = (FDParameter)parameterCollection.Find(Name + "_Summary");
            if (param != null)
            {

                param.ParameterName = Name + "_Summary";
                param.DBType = DbType.String;
                param.ParameterDirection = ParameterDirection.Input;
                if (summary != null && summary.Length > DESCRIPTION_MAX_SIZE)
                    param.Value = summary.Substring(0, DESCRIPTION_MAX_SIZE);
                else
                    param.Value = summary;
            }
            else
            {
                if (summary != null && summary.Length > DESCRIPTION_MAX_SIZE)
                {
                    parameterCollection.Add(new FDParameter(Name + "_Summary",
                          DbType.String,
                          summary.Substring(0, DESCRIPTION_MAX_SIZE),
                          ParameterDirection.Input));
                }
                else
                {
                    parameterCollection.Add(new FDParameter(Name + "_Summary",
                    DbType.String,
                    summary,
                    ParameterDirection.Input));
                }
            }
        }

        /// <summary>
        /// Поготавливает атамарные параметры для вызова хранимых процедур, без привязки к имени поля.
        /// </summary>
        /// <remarks>
        /// Формат спсика: параметр с данными поля. Следует иметь ввиду, что этот параметр может не один.
        /// </remarks>
        /// <param name="parameterCollection">список для заполнения </param>
        public override void PrepareParameter(BELLERIA.FDParameterCollection parameterCollection)
        {
            // guid не может быть null
            if (document_id == Guid.Empty)
                parameterCollection.Add(new FDParameter(Name,
                        DbType.Guid,
                        null,
                        ParameterDirection.Input));
            else

                parameterCollection.Add(new FDParameter(Name,
                        DbType.Guid,
                        document_id,
                        ParameterDirection.Input));
            
            parameterCollection.Add(new FDParameter(Name + "_DTN",
                    DbType.String,
                    document_typename,
                    ParameterDirection.Input));
            if (summary != null && summary.Length > DESCRIPTION_MAX_SIZE)
            {
                parameterCollection.Add(new FDParameter(Name + "_Summary",
                      DbType.String,
                      summary.Substring(0, DESCRIPTION_MAX_SIZE),
                      ParameterDirection.Input));
            }
            else
            {
                parameterCollection.Add(new FDParameter(Name + "_Summary",
                      DbType.String,
                      summary,
                      ParameterDirection.Input));
            }
        }

        #endregion

        #region Чтение полей

        /// <summary>
        /// Читает неопределенный тип объекта
        /// </summary>
        /// <remarks>Внутри вызывает версии функции чтения для IDocumentInfo</remarks>
        /// <param name="doc_info">Тип считываемого документа</param>
        public bool Read(BLL.Document.IDocumentInfo doc_info)
        {
            if (ReadOnly == true)
                return false;
            FieldValueCancelArgs args = new FieldValueCancelArgs(null, this, doc_info);
            if (onLoad_ == false)
                Rise_OnBeforeChange(this, args);
            if (args.Cancel == true)
            {
                if (string.IsNullOrWhiteSpace(args.Reason) == false)
                    Rise_OnInformation(this, new BLL.Document.Events.InfoEventArg(args.Reason, BLL.Document.Events.InfoEventArg.InfoEventType.warning));
                return false;
            }
            // Only a loaded document with a different, non-empty previous id is released. A read
            // into an empty field keeps any loaded document.
            if (document_id != doc_info.ID && Guid.Empty.Equals(document_id) == false)
            {
                documentRelease();
            }
            document_id = doc_info.ID;

            // The type is taken from the info only when type changes are allowed.
            if (document_allowchangetypename_ == true && doc_info.TypeName != document_typename)
                document_typename = doc_info.TypeName;

            summary = doc_info.Brief;

            if (onLoad_ == false)
                Rise_OnChange(this, new FieldArgs(null, this));

            return true;
        }

        /// <summary>
        /// Обновить строку в DataRowView из значения поля.
        /// </summary>
        /// <remarks> Эту функцию нужно вызывать после каждого изменения данных в поле.</remarks>
        /// <param name="drv">Строка представления данных</param>
        /// <returns>Удалось ли выполнить обновление</returns>
        public override bool UpdateDRV(DataRowView drv)
        {
            try
            {
                // Missing columns are skipped, so a partial view is updated only where it has
                // matching columns.
                if (drv.Row.Table.Columns.Contains(Name))
                {
                    drv[Name] = document_id;
                }
                if (drv.Row.Table.Columns.Contains(Name + "_DocumentTypeName"))
                {
                    drv[Name + "_DocumentTypeName"] = document_typename;
                }
                if (drv.Row.Table.Columns.Contains(Name + "_Summary"))
                {
                    drv[Name + "_Summary"] = summary;
                }

                return true;
            }
            catch
            {
                return base.UpdateDRV(drv);
            }
        }

        /// <summary>
        /// Читает значение независимо от регистра.
        /// </summary>
        /// <param name="drv">Строка представления с которой читаем. В случае успеха обновляется.</param>
        /// <param name="system_language">Системный язык.</param>
        /// <returns>Успешность чтения.</returns>
        public override bool Read(DataRowView drv, string system_language)
        {
            if (drv.Row.Table.Columns.Contains(Name))
            {

                string temp_string = string.Empty;
                // An empty cell or DBNull clears the id. Any other text must be a valid guid, or
                // the constructor throws.
                if (drv[Name].ToString().Trim() == "" || drv[Name].ToString().Trim() == string.Empty)
                    document_id = Guid.Empty;
                else
                    document_id = new Guid(drv[Name].ToString());

                // The type is read from the _DTN column only when that column exists and the id is
                // non-empty. Otherwise the current type is kept.
                if (drv.DataView.Table.Columns.Contains(Name + "_DTN")
                    && document_id != Guid.Empty)
                    temp_string = drv[Name + "_DTN"].ToString();

                if (string.IsNullOrWhiteSpace(temp_string) == false)
                {
                        document_typename = temp_string;
                }

                string language = system_language;

                if(parentRow_!=null)
                {
                    // The language is mapped through the manager. When the field has no manager of
                    // its own, the parent row's manager or its document's manager is used.
                    if (Manager != null)
                        language = Manager.Language2SystemLanguage(language);
                    else
                    {
                        if (parentRow_.Manager!=null)
                            language = parentRow_.Manager.Language2SystemLanguage(language);
                        else
                            language = parentRow_.Document.Manager.Language2SystemLanguage(language);

                    }
                }
                summary = string.Empty;

                // A language-specific Name_Summary_<language> column takes precedence over the
                // plain Name_Summary column.
                if (string.IsNullOrWhiteSpace(language) == false)
                {
                    if (drv.Row.Table.Columns.Contains(Name + "_Summary_" + language))
                    {
                        summary = drv[Name + "_Summary_" + language].ToString();
                    }
                    else
                    if (drv.Row.Table.Columns.Contains(Name + "_Summary"))
                    {
                        summary = drv[Name + "_Summary"].ToString();
                    }
                }

                // When the summary is still blank for a set id, the plain summary column is used.
                // If that column is missing, the summary is built as "<type> <guid>".
                if (string.IsNullOrWhiteSpace(summary) && document_id.Equals(Guid.Empty) == false)
                {
                    if (drv.Row.Table.Columns.Contains(Name + "_Summary"))
                    {
                        summary = drv[Name + "_Summary"].ToString();
                        if (string.IsNullOrWhiteSpace(summary) && document_id.Equals(Guid.Empty))
                        {
                            summary = document_typename;
                        }
                    }
                    else
                    {
                        summary = document_typename + " " + document_id.ToString();
                    }
                }

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Читает данные поля из строкы представления данных на языке документа содержащего поле
        /// </summary>
        /// <param name="drv">Строка представления данных</param>
        /// <returns>True в случае успешного чтения данных</returns>
        public override bool Read(DataRowView drv)
        {
            if (parentRow_ != null)
                return Read(drv, parentRow_.Language);
            else
                return Read(drv, string.Empty);
        }

        #endregion

        #region Назначение значения
        /// <summary>
        /// Назначения значения необходимои функция для того чтобы у всех полей  
        /// имелась возможность назначить по значения без необходимости знать тип поля, и не бить 
        /// удачные назначения в зависимости от типов, приемлимых в конкретных случаях полей.
        /// </summary>
        /// <param name="value">Об'ект для назначения</param>
        public override void AssignValue(object value)
        {
            Guid old = document_id;
            // Cancelling a before-change here exits silently, without the warning that other
            // setters show.
            if (onLoad_ == false)
            {
                FieldValueCancelArgs args = new FieldValueCancelArgs(parentRow_, this, value);
                Rise_OnBeforeChange(this, args);
                if (args.Cancel == true)
                    return;
            }            
            if (value == null)
            {
                fieldValue_ = null;
                documentRelease();
                document_id = Guid.Empty;
                summary = string.Empty;
                changed_ = true;
                if (onLoad_ == false && old.Equals(Guid.Empty) == false)
                    Rise_OnChange(this, new FieldArgs(parentRow_, this));
            }
            else
            {

                if (value is BLL.Document.IDocumentInfo)
                    AssignValue((BLL.Document.IDocumentInfo)value);
                else
                if (value is BLL.Document.IRowInfo)
                    AssignValue((BLL.Document.IRowInfo)value);
                else
                if (value is BLL.Document.IRow)
                    AssignValue((BLL.Document.IRow)value);
                else
                if (value is BLL.Document.IDocument)
                    AssignValue((BLL.Document.IDocument)value);
                else
                if (value is Guid)
                {
                    // A bare guid is resolved through the manager only when TypeName is set.
                    // Without it, the guid is ignored, but the value is still marked as changed.
                    if (string.IsNullOrWhiteSpace(TypeName) == false)
                    {
                        BLL.Document.IDocumentInfo doc_info = Manager.DocumentInfoById(TypeName, (Guid)value);
                        if (doc_info != null)
                            AssignValue(doc_info);
                    }
                }
                else
                if(value is string)
                {
                    FieldFromXML((string)value);
                }
                changed_ = true;
                if (onLoad_ == false)
                {
                    // No change event is raised when the id was empty before and is still empty.
                    if ((old.Equals(Guid.Empty) == true && document_id.Equals(Guid.Empty) == true))
                        return;
                    Rise_OnChange(this, new FieldArgs(parentRow_, this));
                }
            }
        }


        /// <summary>
        /// Назначить поле полное описание документа
        /// </summary>
        /// <param name="doc">Документ</param>
        public void AssignValue(BLL.Document.IDocument doc)
        {
            if (doc == null && document_id.Equals(Guid.Empty))
                return;
            if (onLoad_ == false)
            {
                FieldValueCancelArgs args = new FieldValueCancelArgs(parentRow_, this, doc);
                Rise_OnBeforeChange(this, args);
                if (args.Cancel == true)
                    return;
            }

            if (doc == null)
            {
                fieldValue_ = null;
                documentRelease();
                document_id = Guid.Empty;
                summary = string.Empty;
            }
            else
            {
                fieldValue_ = doc.DocumentID;
                documentRelease();
                document = doc;
                documentLock();

                document_id = doc.DocumentID;
                document_typename = doc.TypeName;
                summary = doc.Summary;
                changed_ = true;
                if (onLoad_ == false)
                {
                    Rise_OnChange(this, new FieldArgs(parentRow_, this));
                }
            }
        }

        private void assignValue(BLL.Document.IDocumentInfo doc_info)
        {
            
            fieldValue_ = doc_info.ID;

            if (document_id != doc_info.ID)
                documentRelease();
            document_id = doc_info.ID;

            document_typename = doc_info.TypeName;
            
            summary = doc_info.Brief;
            
            changed_ = true;
        }


        /// <summary>
        /// Назначить поле информацию о документе
        /// </summary>
        /// <param name="doc_info">Информация</param>
        public void AssignValue(BLL.Document.IDocumentInfo doc_info)
        {
            // An id equal to the current one is a no-op, so a new brief or type for the same id is
            // not applied through this path.
            if (doc_info.ID == Guid.Empty && document_id.Equals(Guid.Empty)
                 || doc_info.ID.Equals(document_id) == true)
                return;
            if (onLoad_ == false)
            {
                FieldValueCancelArgs args = new FieldValueCancelArgs(parentRow_, this, doc_info);
                Rise_OnBeforeChange(this, args);
                if (args.Cancel == true)
                    return;
            }

            assignValue(doc_info);

            if (onLoad_ == false)
            {
                Rise_OnChange(this, new FieldArgs(parentRow_, this));
            }

        }

        /// <summary>
        /// Назначить поле информацию о документе через интерфейс строки (информации).
        /// </summary>
        /// <param name="row_info"></param>
        public void AssignValue(BLL.Document.IRowInfo row_info)
        {
            AssignValue(new DocumentInfo(row_info.DocumentID, row_info.DocumentTypeName, row_info.DocumentBrief));
        }

        /// <summary>
        /// Назначить поле информацию о документе через интерфейс строки
        /// </summary>
        /// <param name="row"></param>
        public void AssignValue(BLL.Document.IRow row)
        {
            AssignValue(row.Document);
        }

        /// <summary>
        /// Назначить поле другое поле
        /// </summary>
        /// <param name="value">Присваиваемое поле</param>
        public override void Assign(BLL.Document.IField value)
        {
            if (ReadOnly == true)
                return;
            if (value is GalbeTec)
            {
                if ((value as GalbeTec).DocumentID.Equals(document_id))
                    return;
            }
            if (onLoad_ == false)
            {
                FieldValueCancelArgs args = new FieldValueCancelArgs(parentRow_, this, value);
                Rise_OnBeforeChange(this, args);
                if (args.Cancel == true)
                    return;
            }
            // The parent row is kept across base.Assign so that the field stays attached to its
            // own row.
            IRow t = parentRow_;
            base.Assign(value);
            parentRow_ = t; // чтобы не заменить на неизвестную строку
            changed_ = true;
            if (onLoad_ == false)
            {
               Rise_OnChange(this, new FieldArgs(parentRow_, this));
            }

        }
        #endregion

        #region Описание методов для особенностей сериализации и копия поля

        /// <summary>
        /// Строковый идентификационный тип поля
        /// </summary>
        public override string ShortTypeName
        {
            get { return "Document"; }
        }

        /// <summary>
        /// Создает копию поля с тем же типом.
        /// </summary>
        /// <returns>Куча</returns>
        public override FieldBase Copy()
        {
            // The copy is built from the id and type, then CopyTo shares the loaded document with
            // it.
            object[] param = new object[] { document_typename, parentRow_, document_id };
            FieldBase nfd = new GalbeTec(Name, param, ServiceField);
            CopyTo(nfd);
            return nfd;
        }

        /// <summary>
        /// Копирует значения из себя в поле
        /// </summary>
        /// <param name="field">Целевое поле</param>
        public override void CopyTo(FieldBase field)
        {
            if (field is GalbeTec)
            {
                
                base.CopyTo(field);
                // The target gets this document only when its id already matches. The lock is
                // taken for the target only when the target had no document, so both fields keep
                // their own hold on the shared instance.
                if ((field as GalbeTec).document_id == document_id)
                {
                    if ((field as GalbeTec).document == null && document != null)
                    {
                        (field as GalbeTec).document = document;
                        (field as GalbeTec).documentLock();
                    }
                    else
                        (field as GalbeTec).document = document;
                }
                (field as GalbeTec).document_id = document_id;
                (field as GalbeTec).document_typename = document_typename;
                (field as GalbeTec).summary = summary;
                (field as GalbeTec).document_allowchangetypename_ = document_allowchangetypename_;
                return;
            }
            else
            {
                base.CopyTo(field);
            }
        }

        #region XML

        /// <summary>
        /// Создает строку с информацией для вкладывания в XML-представление поля.
        /// </summary>
        /// <remarks>
        ///    <para>Формат строки:</para>
        ///    <para>{type:Name}{Value}</para>
        ///    <para>где Name это тип поля, а Value значение соответствующее этому типу.</para>
        ///    <para>Значение может нести любой тип нформации, вплоть до запятых. 
        ///    Но если в строке используется слово {type: , то она считается новым полем 
        ///    и старый тип/значение не использовать при восстановлении состояния поля из строки.</para>
        /// </remarks>
        /// <returns>Строка для записи в XML атрибут</returns>
        public override string FieldForXML()
        {
            // This writes the same markers that FieldFromXML reads: the id first, then the type,
            // then the summary. The summary goes last and runs to the end of the text, so it may
            // contain any characters.
            return
                   "{DocumentID:}" + document_id.ToString() +
                   "{DocumentType:}" + document_typename +
                   "{Summary:}" + summary;
        }

        /// <summary>
        /// Инициализирует себя из строки, в том формате в котором его создавала процедура FieldForXML()
        /// </summary>
        /// <param name="value">Строка, содержащая информацию об объекте.</param> 
        public override void FieldFromXML(string value)
        {
            // Empty text clears the id, the type and the summary. It goes through the Summary
            // setter, which applies the length limit.
            if (value == string.Empty || value == "")
            {
                document_id = Guid.Empty;
                document_typename = string.Empty;
                Summary = string.Empty;
            }
            else
            {
                const string strDID = "{DocumentID:}";
                const string strTypename = "{DocumentType:}";
                const string strSummary = "{Summary:}"; 
                const string strRowId = "{RowID:}";
                int didfirst;
                int typenamefirst;
                int summaryfirst;

                didfirst = value.IndexOf(strDID);
                typenamefirst = value.IndexOf(strTypename);
                summaryfirst = value.IndexOf(strSummary);
                // старый формат
                if (didfirst == -1 )
                {
                    try { document_id = new Guid(value); }
                    catch { document_id = Guid.Empty; Summary = string.Empty; }
                }
                else
                {
                    string temp_typename = string.Empty;
                    if(value.Contains(strRowId) )
                    {
                        // When the text carries a {RowID:} marker the id is taken from just after
                        // {DocumentID:} wherever it sits; otherwise the text must start with
                        // {DocumentID:}. In both cases the id ends where {DocumentType:} begins,
                        // so that marker has to follow the id.
                        document_id = new Guid(value.Substring(didfirst + strDID.Length,
                                                            typenamefirst - didfirst - strDID.Length));

                    }
                    else
                        document_id = new Guid(value.Substring(strDID.Length,
                                                         typenamefirst - strDID.Length));

                    if (typenamefirst != -1)
                    {
                        if (value.Contains(strRowId))
                        {
                            // With a {RowID:} marker the type name runs to the end of the text, so
                            // any {Summary:} part after it becomes part of the type name.
                            temp_typename = value.Substring(typenamefirst + strTypename.Length);
                        }
                        else
                            temp_typename = value.Substring(typenamefirst + strTypename.Length,
                                                         summaryfirst - typenamefirst - strTypename.Length);
                        // An empty type name in the text leaves the current type name unchanged.
                        if (string.IsNullOrWhiteSpace(temp_typename) == false)
                            document_typename = temp_typename;
                    }
                    if (summaryfirst != -1)
                    {
                        summary = value.Substring(summaryfirst + strSummary.Length);
                    }
                    // The stored field value follows the parsed id, and an empty id is stored as
                    // null.
                    if (document_id.Equals(Guid.Empty))
                    {
                        fieldValue_ = null;
                    }
                    else
                    {
                        fieldValue_ = document_id;
                    }
                }
            }
            // A loaded document of another id is released, so Value loads the new one.
            if (document != null && document.DocumentID.Equals(document_id) == false)
                documentRelease();
        }
        #endregion

        /// <summary>
        /// Метод для получения строкового представления документа при сериализации
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {

            return Summary;   
        }
        #endregion
        #region Освобождение ресурсов при прекращении использования поля

        /// <summary>
        /// Вызывает освобождение документа на который ссылается поле.
        /// </summary>
        protected override void CleanResources(bool force)
        {
            // The document's lock and handlers are released before the base cleanup runs.
            documentRelease();
            base.CleanResources(force);
        }

        #endregion

        #region Значения по умолчанию

        /// <summary>
        /// Менеджер ресурсов для значений по умолчанию.
        /// </summary>
        protected override BELLERIA.Common.ResourceManager.CommonResourceManager FieldDefaultsResourceManager
        {
            get
            {
                return BELLERIA.Common.ResourceManager.GalbeTecDefaultValue_ResourceManager.Instance();
            }
        }

        #endregion

        #region загрузка и выгрузка

        /// <summary>
        /// Пишет поле в JSON строкой в формате FieldForXML, как её читает FieldFromJSON.
        /// </summary>
        public override bool FieldForJSON(BELLERIA.JSON.IFDJsonableElement parent, bool WithPartial)
        {
            if (parent != null)
                (parent as BELLERIA.JSON.IFDJsonableConstructor).AddProperty(Name, System.Data.DbType.String, typeof(string), FieldForXML());
            return true;
        }

        /// <summary>
        /// Читает поле из JSON
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="WithPartial"></param>
        /// <returns></returns>
        public override bool FieldFromJSON(BELLERIA.JSON.IFDJsonableElement parent, bool WithPartial)
        {
            if (parent != null)
            {
                if (parent.PropertiesDictionary.ContainsKey(Name))
                {
                    // в строке просто guid, по уду определить не получится нужно делать загрузку.
                    FieldFromXML(parent.PropertiesDictionary[Name].Value as string);
                }
            }
            return true;
        }
        #endregion
        #endregion
    }
}
