using System.Collections.Generic;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;


namespace BELLERIA.BLL.Objects.FDGenerationPack
{
    /// <summary>
    /// Класс описывает структуру строки документа с типом "FDGenDocToDB".
    /// Класс автоматически генерируется поисстеме автоматически при каждой загрузке или обновлении конфигурации.
    /// Настройка правил генерации класса описаны в свойствах объекта раздела.
    /// Класс содержит вспомогательные константы и набор свойств, позволяяющих работать со строкой документа средствами
    /// языка программирования C#, с поддержкой опций времени разработки (IntelliSense, compile time error checking)
    /// Данный класс не рекомендуется модифицировать ввиду автоматического обновления класса при записи объекта раздела.
    /// Все изменения будут записаны. Для запрета перезаписи класса следует выставить опцию <b>AllowModifyDocumentClass</b>  объекта раздела конфигурации (ветвь Folders) в состояние FALSE.
    /// </summary>
    public class FDGenDocToDB : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Ссылка на объект-строки докуменат, содержащий описание структуру строки вычислимых полей
        /// </summary>
        protected IRow rowtemplate;

        /// <summary>
        /// Объявление константы с именем поля: DocumentRef. Данная константа регистрозависима. Данная константа доступна в строковом контексте (в скриптах и моделировании)
        /// </summary>
        public const string F_N_DocumentRef = "DocumentRef";

        /// <summary>
        /// Возвращает объект-свойство для поля словаря: Документ. Данное свойство следует использовать для работы с полем словаря в RAD приложениях.
        /// Подробную информацию об использовании GalbeTec см в описании класса GalbeTec
        /// </summary>
        public BELLERIA.BLL.Fields.GalbeTec FIELD_DocumentRef { get { return DocumentRef_; } }

        /// <summary>
        /// Свойство строки документа для доступа к текстовому содержанию поля "DocumentRef" 
        /// </summary>
        public string DocumentRef_Summary { get { return FIELD_DocumentRef.ViewValue == null ? string.Empty : FIELD_DocumentRef.ViewValue.ToString(); } }

        /// <summary>
        /// Свойство строки документа для доступа к значению поля "Documentref"
        /// </summary>
        public IDocument DocumentRef
        {
            get
            {
                // DocumentRef_ is non-null after any constructor, because every constructor calls
                // initRow. loadFieldsBack may later swap it for the field held in the collection.
                return DocumentRef_.Value;
            }
            set
            {
                DocumentRef_.Value = value;
            }
        }

        private BELLERIA.BLL.Fields.GalbeTec DocumentRef_ = null;

        /// <summary>Создает новый объект строки документа типа: "FDGenDocToDB"
        /// Не используйте конструктор для создания объекта в автоматическом режиме. Используйте метод Create(...) базового класса.
        /// Конструктор интерфейсов строк документов и строк определяется завивимостью реализации строки от модели документа.
        /// В текущее модели конструктор объекта выглядит следующим образом: <code>Row(IRowCollection parent, IRow parentRow, Guid ID)</code>
        /// В примере ниже приведен пример создания объекта строки коллекции строк документа (в данном примере строки dlUsers):
        /// <code>
        /// IRow row = dlUsers.NewRow();
        ///	... действия
        /// dlUsers.Rows.Remove(row);
        /// </code>
        /// </summary>
        /// <param name="parent">Владелец (коллекция) строки</param>
        /// <param name="parentRow">Строка -владелец данной строки</param>
        /// <param name="IDnew">Ключевое поле создаваемой строки</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2214:Do not call overridable methods in constructors")]
        public FDGenDocToDB(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            // The hook runs before typeName_, documentTypeName_ and the fields are set, so it sees
            // only the state left by the base constructor.
            BeforeConstructor_ManualCode();

            typeName_ = "FDGenDocToDB";
            documentTypeName_ = "FDGenerationPack";
            // Only this constructor marks the row as new, and it is the one NewRow uses. The other
            // constructors leave isNew as the base class sets it.
            isNew = true;

            // initRow must run before the ID write, because it sets up the row's fields and lowers
            // onload at its end.
            initRow(parent, parentRow);
            // The onload flag is raised again around the ID assignment, so the key is written in
            // load mode rather than as a user edit.
            onload = true;
            // ID is a base-class field; initRow adds only DocumentRef.
            FieldByName("ID").FieldValue = IDnew;
            onload = false;

            // The hook runs after the fields exist, so changes made there survive construction.
            AfterConstructor_ManualCode();
        }

        /// <summary>Создает новый объект строки документа типа: "FDGenDocToDB"
        /// Не используйте конструктор для создания объекта в автоматическом режиме. Используйте метод Create(...) базового класса.
        /// Конструктор интерфейсов строк документов и строк определяется завивимостью реализации строки от модели документа.
        /// В текущее модели конструктор объекта выглядит следующим образом: <code>Row(IRowCollection parent, IRow parentRow, Guid ID)</code>
        /// В примере ниже приведен пример создания объекта строки коллекции строк документа (в данном примере строки dlUsers):
        /// <code>
        /// IRow row = dlUsers.NewRow();
        ///	... действия
        /// dlUsers.Rows.Remove(row);
        /// </code>
        /// </summary>
        /// <param name="parent">Владелец (коллекция) строки</param>
        /// <param name="parentRow">Строка -владелец данной строки</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2214:Do not call overridable methods in constructors")]
        public FDGenDocToDB(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDGenDocToDB";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>Создает новый объект строки документа типа: "FDGenDocToDB"
        /// Не используйте конструктор для создания объекта в автоматическом режиме. Используйте метод Create(...) базового класса.
        /// Конструктор интерфейсов строк документов и строк определяется завивимостью реализации строки от модели документа.
        /// В текущее модели конструктор объекта выглядит следующим образом: <code>Row(IRowCollection parent, IRow parentRow, Guid ID)</code>
        /// В примере ниже приведен пример создания объекта строки коллекции строк документа (в данном примере строки dlUsers):
        /// <code>
        /// IRow row = dlUsers.NewRow();
        ///	... действия
        /// dlUsers.Rows.Remove(row);
        /// </code>
        /// </summary>
        /// <param name="parent">Владелец (коллекция) строки</param>
        /// <param name="parentRow">Строка -владелец данной строки</param>
        /// <param name="parentTreeRow">Строка предка библиотечного дерева</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2214:Do not call overridable methods in constructors")]
        public FDGenDocToDB(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDGenDocToDB";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>Создает новый объект строки документа типа: "FDGenDocToDB"
        /// Не используйте конструктор для создания объекта в автоматическом режиме. Используйте метод Create(...) базового класса.
        /// Конструктор интерфейсов строк документов и строк определяется завивимостью реализации строки от модели документа.
        /// В текущее модели конструктор объекта выглядит следующим образом: <code>Row(IRowCollection parent, IRow parentRow, Guid ID)</code>
        /// В примере ниже приведен пример создания объекта строки коллекции строк документа (в данном примере строки dlUsers):
        /// <code>
        /// IRow row = dlUsers.NewRow();
        ///	... действия
        /// dlUsers.Rows.Remove(row);
        /// </code>
        /// </summary>
        /// <param name="document">Документ-владелец строки (может не совпадать parent.Document, parentRow.Parent.Document или parentTreeRow.Document, например, при формировании страницы данных)</param>
        /// <param name="parent">Владелец (коллекция) строки</param>
        /// <param name="parentRow">Строка -владелец данной строки</param>
        /// <param name="parentTreeRow">Строка предка библиотечного дерева</param>
        /// <param name="template">Данная строка является временной (не добавлена в коллекцию строк документа)</param>
        public FDGenDocToDB(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDGenDocToDB";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>Создает новый объект строки документа типа: "FDGenDocToDB"
        /// Не используйте конструктор для создания объекта в автоматическом режиме. Используйте метод Create(...) базового класса.
        /// Конструктор интерфейсов строк документов и строк определяется завивимостью реализации строки от модели документа.
        /// В текущее модели конструктор объекта выглядит следующим образом: <code>Row(IRowCollection parent, IRow parentRow, Guid ID)</code>
        /// В примере ниже приведен пример создания объекта строки коллекции строк документа (в данном примере строки dlUsers):
        /// <code>
        /// IRow row = dlUsers.NewRow();
        ///	... действия
        /// dlUsers.Rows.Remove(row);
        /// </code>
        /// </summary>
        /// <param name="document">Документ-владелец строки (может не совпадать parent.Document, parentRow.Parent.Document , например, при формировании страницы данных)</param>
        /// <param name="parent">Владелец (коллекция) строки</param>
        /// <param name="parentRow">Строка -владелец данной строки</param>
        /// <param name="template">Данная строка является временной (не добавлена в коллекцию строк документа)</param>
        public FDGenDocToDB(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDGenDocToDB";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>Создает новый объект строки документа типа: "FDGenDocToDB"
        /// Не используйте конструктор для создания объекта в автоматическом режиме. Используйте метод Create(...) базового класса.
        /// Конструктор интерфейсов строк документов и строк определяется завивимостью реализации строки от модели документа.
        /// В текущее модели конструктор объекта выглядит следующим образом: <code>Row(IRowCollection parent, IRow parentRow, Guid ID)</code>
        /// В примере ниже приведен пример создания объекта строки коллекции строк документа (в данном примере строки dlUsers):
        /// <code>
        /// IRow row = dlUsers.NewRow();
        ///	... действия
        /// dlUsers.Rows.Remove(row);
        /// </code>
        /// </summary>
        /// <param name="manager">Менеджер документа регистрирующий и создаюйщий данную строку</param>
        /// <param name="document">Документ-владелец строки (может не совпадать parent.Document, parentRow.Parent.Document или parentTreeRow.Document, например, при формировании страницы данных)</param>
        /// <param name="parent">Владелец (коллекция) строки</param>
        /// <param name="parentRow">Строка -владелец данной строки</param>
        /// <param name="parentTreeRow">Строка предка библиотечного дерева</param>
        /// <param name="template">Данная строка является временной (не добавлена в коллекцию строк документа)</param>
        /// <param name="typeName">Имя типа строки, с которым она создается менеджером</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2214:Do not call overridable methods in constructors")]
        public FDGenDocToDB(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDGenDocToDB";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>Создает новый объект строки документа типа: "FDGenDocToDB"
        /// Не используйте конструктор для создания объекта в автоматическом режиме. Используйте метод Create(...) базового класса.
        /// Конструктор интерфейсов строк документов и строк определяется завивимостью реализации строки от модели документа.
        /// В текущее модели конструктор объекта выглядит следующим образом: <code>Row(IRowCollection parent, IRow parentRow, Guid ID)</code>
        /// В примере ниже приведен пример создания объекта строки коллекции строк документа (в данном примере строки dlUsers):
        /// <code>
        /// IRow row = dlUsers.NewRow();
        ///	... действия
        /// dlUsers.Rows.Remove(row);
        /// </code>
        /// </summary>
        /// <param name="manager">Менеджер документа регистрирующий и создаюйщий данную строку</param>
        /// <param name="document">Документ-владелец строки (может не совпадать parent.Document, parentRow.Parent.Document или parentTreeRow.Document, например, при формировании страницы данных)</param>
        /// <param name="parent">Владелец (коллекция) строки</param>
        /// <param name="parentRow">Строка -владелец данной строки</param>
        /// <param name="template">Данная строка является временной (не добавлена в коллекцию строк документа)</param>
        /// <param name="typeName">Имя типа строки, с которым она создается менеджером</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2214:Do not call overridable methods in constructors")]
        public FDGenDocToDB(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDGenDocToDB";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;

            // The caption is stored as a Base64 string and decoded at runtime. The collection's
            // getTypeNameCaption decodes the same string, so the row caption and the collection
            // caption stay equal only while both literals match.
            current_caption_ = SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgtGLINCyINGD0YHRgtCw0L3QvtCy0LrRgw==");

            // Template rows and rows without a document skip the template lookup, which leaves
            // rowtemplate null for them.
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("FDGenDocToDB");

            // The inherited ParentRowID field is removed before this type's own fields are added,
            // so FieldByName("ParentRowID") returns nothing on this row type.
            fieldRemove("ParentRowID");
            // The onload flag stays raised from here to the end of initRow, so field setup and the
            // ParentTreeRowID write happen in load mode. The ID constructor raises it again
            // separately after initRow has lowered it.
            onload = true;
            // With an empty summary template, Summary skips CalculatedSummary and builds its text
            // from DocumentRef instead.
            summary_template_ = "";
            // The field is registered under F_N_DocumentRef. loadFieldsBack looks it up by this
            // same key, so the name and the key must stay identical.
            DocumentRef_ = new BELLERIA.BLL.Fields.GalbeTec(F_N_DocumentRef, new object[] { "", this, System.Guid.Empty });
            DocumentRef_.Document_AllowChangeTypename = true;
            DocumentRef_.CodeName = "DocumentReference";
            // The field is declared non-nullable, so the row is expected to always reference a
            // document.
            DocumentRef_.AllowDBNull = false;
            DocumentRef_.Caption = SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3Rgg==");
            // The field is bound back to this row so that it can report changes to its owner.
            DocumentRef_.ParentRow = this;
            // The private DocumentRef_ reference and the collection entry point to the same object
            // until loadFieldsBack rebinds the reference.
            fieldAdd(F_N_DocumentRef, DocumentRef_);

            if (parent != null && !isTemplate_)
            {

            }

            // ParentTreeRowID exists only when the base row defines it. A row with no tree parent
            // gets Guid.Empty rather than null.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID;
            }
            // The subscription happens inside initRow, so every constructor registers the row with
            // a subscribing document exactly once.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }
            onload = false;
        }
        /// <summary>
        /// Выполняет запись объекта строки документа в базу данных с параметром: записывать внутренние строки или нет
        /// </summary>
        /// <param name="recursive">Параметр true/false - сохранить внутренние строки или нет при сохранени строки документа</param>
        /// <returns>Результат </returns>
        public override bool Save(bool recursive)
        {
            // A template row never reaches the database, yet it still reports true and still runs
            // both hooks.
            bool saveResult = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                // The recursive flag decides whether inner rows are saved together with this row.
                saveResult = base.Save(recursive);
            }
            // The hook receives the recursive flag, not saveResult.
            AfterSave_ManualCode(recursive);
            return saveResult;
        }

        /// <summary>
        /// Выполняет запись данных строки документа в базу данных
        /// </summary>
        /// <returns>Результат сохранения строки документа</returns>
        public override bool Save()
        {
            bool saveResult = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                saveResult = base.Save();
            }
            // This overload always passes false to the hook, which matches a non-recursive save.
            AfterSave_ManualCode(false);
            return saveResult;
        }

        /// <summary>
        /// Вспомогательный метод, осуществляющий запрос к коллекции строк документов.
        /// </summary>
        /// <param name="Key">Строка, соответствующая идентификатору первичного ключа строки документа.</param>
        /// <returns>Ссылка на коллекцию строк документа</returns>
        public override IRowCollection PieceByKey(string Key)
        {
            // Each path returns null, whether the row is a template or the key is blank or filled.
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;

            return null;
        }

        /// <summary>
        /// The explicit IRow member forwards to the override, so calls through the interface and
        /// through the class give the same text.
        /// </summary>
        string IRow.Summary { get { return this.Summary; } }

        /// <summary>
        /// Возвращает текстовое содержание строки документа типа: FDGenDocToDB.
        /// Данное свойство генерируется автоматически при генерации документов системы.
        /// Данное свойство не может использоваться для идентификации строки документа ввиду возможной неуникальности выводимого сообщения!
        /// </summary>
        /// <value>Текстовое содержание строки документа</value>
        public override string Summary
        {
            get
            {
                // A template row has no data, so its summary is just the type name.
                if (isTemplate_) return TypeName;

                string ret_result = string.Empty;
                // initRow sets summary_template_ to empty, so this branch runs only if the
                // template is assigned after construction. An empty calculated result falls
                // through to the DocumentRef text.
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    ret_result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(ret_result))
                    {
                        return ret_result;
                    }
                }

            
                // A filled reference yields its view text plus a trailing space; for example,
                // "Doc1" becomes "Doc1 ". An empty reference yields an empty string.
                ret_result = string.Empty + (FIELD_DocumentRef.IsEmpty ? string.Empty : DocumentRef_Summary + " ") + string.Empty;
                if (string.IsNullOrWhiteSpace(ret_result))
                {
                    // The Name fallback is tried only when the row has field keys. Otherwise the
                    // result stays empty.
                    if (FieldKeys.Count > 0)
                    {
                        // This row type does not add a Name field, so the lookup succeeds only if
                        // the base row defines one.
                        IField summaryField = FieldByName("Name");
                        if (summaryField != null && summaryField.FieldValue != null)
                        {
                            ret_result = summaryField.FieldValue.ToString();
                        }
                        else
                        {
        
							// DocumentRef_Summary is never null because it maps a null view value
							// to string.Empty. Text of 512 characters or more is cut to its first
							// 511, so 600 characters become 511, while 511 characters are kept
							// whole.
							if(this.DocumentRef_Summary != null)
								if (this.DocumentRef_Summary.Length < 512) 
									ret_result = this.DocumentRef_Summary; 
								else 
									ret_result = this.DocumentRef_Summary.Substring(0, 511);
														}
                    }
                }
                // Every non-template path ends in the manual hook, which may replace the computed
                // text.
                ret_result = GetSummary_ManualCode(ret_result); 
                return ret_result;
            }
        }

        /// <summary>
        /// Выполняет копирование данной строки в новую строку
        /// </summary>
        /// <returns>Новая строка</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2000:Dispose objects before losing scope", Justification = "<Pending>")]
        public override IRow Copy()
        {
            // The copy is created as a non-template row with the same manager, document,
            // collection, parents and type name as the source.
            IRow row = new FDGenDocToDB(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((FDGenDocToDB)row).isCopy_ = true;
            // The fields are copied by the base class. The new row is not added to any collection
            // here.
            CopyTo(row);
            return row;
        }

        /// <summary>
        /// Выполняет копирование данной строки в строку в параметре
        /// </summary>
        /// <param name="row">Строка-результат копирования</param>
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// After the base reloads the field collection, the private reference must point at the
        /// reloaded object. Otherwise DocumentRef would read a stale field.
        /// </summary>
        protected override void loadFieldsBack()
        {
            // The cast throws if the field stored under DocumentRef is not a GalbeTec.
            DocumentRef_ = ((GalbeTec)fieldcollection[F_N_DocumentRef]);
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        /// <summary>
        /// Данный тип строки имеет многоязыковые данные
        /// </summary>
        public override bool IsHaveMultilanguageData { get { return false; } }

        /// <summary>
        /// Данный тип строки имеет данные,  регистрирующиеся в журнале регистрации
        /// </summary>
        public override bool IsLoggable { get { return false; } }

        /// <summary>
        /// Метод, получающий строку-владельца(владелец ее коллекции) и выполняющий параметрические действия в зависимости от владельца
        /// </summary>
        /// <param name="row_in">Строка-владелец</param>
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

        /// <summary>
        /// Метод, исполняющийся до конструктора ТИПА. Этот метод предназначен для переопределения поведения конструирования строки "FDGenDocToDB".
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
            // This hook is called at the start of every constructor. Code placed here runs before
            // the type name and fields exist.
            return;
        }

        /// <summary>
        /// Метод, исполняющийся после конструктора ТИПА. Этот метод предназначен для переопределения поведения конструирования строки "FDGenDocToDB".
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {
            // This hook is called at the end of every constructor, after initRow.
            return;
        }

        /// <summary>
        ///  Выполняет создание строковго содержания объекта документа типа "FDGenDocToDB". Данный метод предназначен
        /// для переопределение способа создания строкового содержания для объекта данного типа.
        /// </summary>
        ///<param name="result">Строковое содержание по умолчанию</param>
        ///<returns>Строковое содержание объекта</returns>
        protected string GetSummary_ManualCode(string result)
        {
            // The value returned here is the final summary for all non-template rows.
            return result;
        }

        /// <summary>
        /// Метод, исполняющийся перед сохранением объекта типа "FDGenDocToDB". Этот метод предназначен для 
        /// переопределения поведения сохранения объекта данного типа.
        /// </summary>
        protected void BeforeSave_ManualCode()
        {
            // This hook also runs for template rows, which are never written.
            return;
        }

        /// <summary>
        /// Метод, исполняющийся после сохранения объекта типа "FDGenDocToDB". 
        /// Этот метод предназначен для переопределения поведения объекта данного типа после сохранения объекта.
        /// </summary>
        /// <param name="result">Результат сохранения объекта данного типа</param>
        protected void AfterSave_ManualCode(bool result)
        {
            // The parameter carries the recursive flag passed to Save, not the save outcome.
            return;
        }
    }
}
