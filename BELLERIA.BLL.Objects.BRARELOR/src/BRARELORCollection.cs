using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;


namespace BELLERIA.BLL.Objects.BRARELOR
{
    /// <summary>
    /// Класс представляет коллекцию строк "BRARELOR"
    /// Если у документа есть строки, то для создания обращения к строкам документа
    /// необходимо создать/использовать класс-наследник от данного класса.
    /// Данный класс содержит в себе все те же методы, публичные свойства,
    /// обработчики событий, что и класс-наследник
    /// </summary>
	public class BRARELORCollection : RowCollection, IRowCollection
    {            
		/// <summary>
        /// Флаг - показывает была ли создана ссылка в классе документа на данную коллекцию
        /// </summary>
        private bool registered = false;

        #region Constructors
        /// <summary>
        /// Every constructor ends in initRowCollection, so the collection is registered with the
        /// document whichever base constructor is used.
        /// </summary>
        public BRARELORCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow)
            : base(name, document, parentRow)
        {            
            initRowCollection();
        }
        public BRARELORCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {            
            initRowCollection();
        }
        public BRARELORCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {            
            initRowCollection();
        }
        public BRARELORCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {            
            initRowCollection();
        }
        public BRARELORCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {            
            initRowCollection();
        }
        public BRARELORCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {            
            initRowCollection();
        }
        public BRARELORCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {            
            initRowCollection();
        }
        public BRARELORCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {            
            initRowCollection();
        }
        #endregion

        #region Services methods       
        /// <summary>
        /// Метод инициализации объекта коллекции строк,
        /// вызывается в конструкторе и при копировании строки
        /// </summary>
        private void initRowCollection()
        {            
            
            registerRowCollection();
        }

        /// <summary>
        /// Метод добавляет ссылку на текущую коллекцию в класс документа
        /// </summary>
        private void registerRowCollection()
        {
            // The flag keeps the document from getting a second subscription when initialization
            // runs again, for example on row copy.
            if (registered)
                return ;

            // Registration is optional: a document that does not implement IObjectSubscriber still
            // gets a working collection, just without subscription.
            if(document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
            }

            // The flag is set even when nothing was subscribed, so a later change of document type
            // is not picked up.
            registered = true;
        }
        #endregion
        #region Public properties
        /// <summary>
        /// Возвращает версию файла данных
        /// </summary>		
		public override int Version { get { return 1; } }        
        #endregion
        #region Service methods


        protected override String getTypeNameCaption()
        {
            // The caption is stored encoded and decoded on each call.
            return SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDQv9GA0LDQstC40Lsg0L7RgtGH0ZHRgtCw");
        }


        /// <summary>
        /// Удаление строки
        /// Вызывается серверной частью в случае, если удаление разрешено
        /// </summary>
        /// <param name="row">Строка</param> 
        /// <returns>Истина - удаление выполнено</returns>
		public override bool Remove(IRow row)
        {
            // Virtual collections and missing or read-only documents refuse removal by returning
            // false instead of throwing.
            if (virtual_)
                return false;

			if(document == null || document.ReadOnly)
				return false;

            if (row.IsNew)
            {
            }

			return base.Remove(row);
		}        
       
        IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

        IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}
        /// <summary>
        /// Создает строку коллекции документа
        /// </summary>         
        public BRARELOR NewRow()
        {			
			// Template collections never create rows; callers must handle a null result.
			if (isTemplate_)
				return null;
			
			return NewRow(Guid.NewGuid());			
        }

        /// <summary>
        /// Создает строку коллекции документа
        /// </summary>
        /// <param name="rowID">Уникальный идетификатор строки</param> 
        public BRARELOR NewRow(Guid rowID)
        {
            if (isTemplate_)
                return null;
			
			if (virtual_)
                return null;

            if (document == null)
                return null;

			// While loading rows may be created even when the document is read-only; otherwise
			// read-only blocks creation.
			if(document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
                
                return null;
			}

			// Loading skips the before-new event and both new-row events, so handlers
			// cannot cancel or react to rows rebuilt from storage.
			bool NotAttachMode = true;
			if(document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				NotAttachMode = false;
			}

			//создаем объект Строки
            BRARELOR row = new BRARELOR(this, ParentRow, rowID);

			if(NotAttachMode)
			{
				//новый объект для событий Отмена
				RowCancelArgs eventArgsBeforeNewCancell = new RowCancelArgs(row);

				//вызываем событие Отмена новой строки Коллекции - Перед
				base.Rise_OnBeforeNewRow(this, eventArgsBeforeNewCancell);

				//если установлен признак отмены редактирования строки
				if (((System.ComponentModel.CancelEventArgs)eventArgsBeforeNewCancell).Cancel)
				{        		
					// On cancel the reason from the event arguments is reported as a warning, and
					// the half-built row is disposed before it is ever added.
					base.Rise_OnInformation(this, new InfoEventArg(((FDCancelEvetnArgs)eventArgsBeforeNewCancell).Reason, InfoEventArg.InfoEventType.warning));

					row.Dispose();
					row = null;
					return null;
				}
			}
			
			// IsNew is set before Add so that the collection sees the row as new when it is
			// inserted.
			row.IsNew = true;				

			//добавляем в список строк
			Add (row);

			if(document.DocumentStateMode != DocumentStateModeResult.loading)
			{              
			}
			
			// The new-row events fire only after the row is in the list, so handlers can already
			// find it through the collection.
			if(NotAttachMode)
			{
				//вызываем событие Новая строка для документа
				base.Rise_OnNewRow(this, new RowArgs(row));

				//вызываем событие новой строки для Строки
				row.Rise_OnNewRow(row, new RowArgs(row));
			}

			return row;			
		}

        /// <summary>
        /// Every read builds a fresh template row; it is not added to the collection and is not
        /// cached.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                BRARELOR row = new BRARELOR(this, ParentRow, ParentTreeRow);
				return row;
            }
        }

		
        /// <summary>
        /// All indexers return null for a template collection instead of reaching the base storage.
        /// </summary>
        public BRARELOR this[Guid id]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (BRARELOR)base[id];
            }
        }


        public BRARELOR this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (BRARELOR)base[id, unfiltered];
            }
        }


        public BRARELOR this[int index]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (BRARELOR)base[index];
            }
        }


        public BRARELOR this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (BRARELOR)base[index, unfiltered];
            }
        }


        public BRARELOR this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (BRARELOR)base[key];
            }
        }

		/// <summary>
		/// The collection declares that it allows neither multiple rows nor child rows.
		/// </summary>
		public override bool AllowMultiRows{ get { return false; } }
		public override bool AllowChildRows{ get { return false; } }
        #endregion
		
        #region Обработчики событий

        /// <summary>
        /// Обработка события при очистке ресурсов строки коллекции
        /// Вызывается в случае, если была удалена строка коллекции, либо
        /// Вызывается, если строка коллекции является строкой без идентификатора,
        /// т.е. создана, но не была сохранена
        /// Данный обработчик вызывается ДО РЕАЛЬНОГО удаления строки и перед сбросом
        /// параметров строки
        /// </summary>
        /// <param name="row">Удаляемая строка из коллекции</param>
        /// <returns>Окончательная отмена очистки ресурсов строки</returns>
		protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
            }

            // Returning true lets resource cleanup go ahead for every row, new or saved.
            return true;
        }
        #endregion

        #region Linq
        public IQueryable<BRARELOR> RowsQueryable
        {

            get
            {
                // The cast throws if the underlying rows contain anything other than BRARELOR rows.
                return Rows.Cast<BRARELOR>().AsQueryable();
            }
        }
		#endregion
	}
}
