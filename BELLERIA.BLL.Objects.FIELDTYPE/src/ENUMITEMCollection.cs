using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;


using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FIELDTYPE;
using BELLERIA.BLL.Objects.FIELDTYPE.Resources;
using BELLERIA.Common;


namespace BELLERIA.BLL.Objects.FIELDTYPE
{
               
    public static class ENUMITEM_Constants
    {
        public const string ENUMITEM_TypeName = "ENUMITEM";
        public const string Name = "Name";
        /// <summary>
        /// Each filter name is the same string as its field name, so filtering uses the field's own
        /// column name.
        /// </summary>
        public const string Name_Filter = "Name";
        public const string NameValue = "NameValue";
        public const string NameValue_Filter = "NameValue";
        public const string NameInCode = "NameInCode";
        public const string NameInCode_Filter = "NameInCode";
        #region Поля карточки

         public static string ENUMITEM_Caption(System.Globalization.CultureInfo Culture)
         {
             var fdr = Resources.Document.ResourceManager;
            // The caption comes from the Document resources under the key Caption;
            // ResourceManager.GetString returns null when the key is missing.
            return fdr.GetString("Caption", Culture);
    		
    		
    		}

        #endregion

        #region Колонки представлений

        #region Колонки представления .Default

        /// <summary>
        /// Получение коллекции системных параметров журнала по умолчанию
        /// </summary>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            var result = new FDJournalParameterColumn();
           
            // The system columns come first; the type's own columns are appended after them in the
            // order they are added here.
            List<IFDJournalParameterColumn> parameterColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, false,false);
            
            
            
            var fdr = Resources.ENUMITEM_DefView.ResourceManager;

            // A null culture gives an empty culture name for the column, while the caption is
            // still looked up with the null culture.
            result = new FDJournalParameterColumn("Name", fdr.GetString("Name", culture), ColumnSortType.AsString, (culture != null ? culture.Name : ""),
                                                  false, true, DbType.String,
                                                  typeof(FieldStringLocalized));
            
            parameterColumns.Add(result);

            // NameValue is the only column sorted descending, so larger numeric values come first;
            // it is typed Int64 and shown through FieldInt.
            result = new FDJournalParameterColumn("NameValue", fdr.GetString("NameValue", culture), ColumnSortType.AsNumeric, (culture != null ? culture.Name : ""),
                                                  false, true, DbType.Int64,
                                                  typeof(FieldInt));
            

            parameterColumns.Add(result);

            result = new FDJournalParameterColumn("NameInCode", fdr.GetString("NameInCode", culture), ColumnSortType.AsString, (culture != null ? culture.Name : ""),
                                                  false, true, DbType.String,
                                                  typeof(FieldString));
            
            parameterColumns.Add(result);


            return parameterColumns;
        }

        /// <summary>
        /// Получение коллекции системных параметров журнала viewENUMITEM
        /// </summary>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static List<IFDJournalParameterColumn> GetViewColumns_viewENUMITEM(CultureInfo culture)
        {
            var result = new FDJournalParameterColumn();
           
            // This view uses the same system columns as the default view; only its own columns and
            // their resource source differ.
            List<IFDJournalParameterColumn> parameterColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, false,false);
            
            
             
            var fdr = Resources.viewENUMITEM.ResourceManager;

            result = new FDJournalParameterColumn("NameInCode", fdr.GetString("NameInCode", culture), ColumnSortType.AsString, (culture != null ? culture.Name : ""),
                                                  false, true, DbType.String,
                                                  typeof(FieldString));
            
            parameterColumns.Add(result);

            result = new FDJournalParameterColumn("NameValue", fdr.GetString("NameValue", culture), ColumnSortType.AsNumeric, (culture != null ? culture.Name : ""),
                                                  false, true, DbType.Int64,
                                                  typeof(FieldInt));
            

            parameterColumns.Add(result);

            // EnumName is not one of the constants above; this view shows it in place of Name and
            // starts with NameInCode.
            result = new FDJournalParameterColumn("EnumName", fdr.GetString("EnumName", culture), ColumnSortType.AsString, (culture != null ? culture.Name : ""),
                                                  false, true, DbType.String,
                                                  typeof(FieldStringLocalized));
            
            parameterColumns.Add(result);


            return parameterColumns;
        }
        #endregion

        #endregion

    }

    public class ENUMITEMCollection : RowCollection, IRowCollection
    {
        private bool registered = false;

        /// <summary>
        /// Конструктор для нового порожденного RowCollection.
        /// </summary>
        /// <param name="name">Имя для новой RowCollection</param>
        /// <param name="document">IDocument, к которой принадлежит новая ENUMITEMCollection</param>
        /// <param name="parentRow">Родительская IRow новой ENUMITEMCollection</param>
        public ENUMITEMCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
            {
                initRowCollection();
            }

        public ENUMITEMCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
            {
                initRowCollection();
            }

        /// <summary>
        /// Конструктор вызывается в конструкторе IRow, при заполнении связанных коллекций текущей строки.
        /// </summary>
        /// <param name="name">Имя коллекции</param>
        /// <param name="row">Строка, для которой создается RowCollection</param>
        /// <param name="parentRow">Родительская IRow</param>
        public ENUMITEMCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
            {
                initRowCollection();
            }

        public ENUMITEMCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow,parentTreeRow)
            {
                initRowCollection();
            }

        public ENUMITEMCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
            {
                initRowCollection();
            }

        public ENUMITEMCollection(string name, Document document, IRow parentRow, IRow parentTreeRow,bool template)
            : base(name, document, parentRow, parentTreeRow, template)
            {
                initRowCollection();
            }

        public ENUMITEMCollection(string name, IRow row, IRow parentRow,bool template)
            : base(name, row, parentRow,template)
            {
                initRowCollection();
            }

        public ENUMITEMCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
            {
                initRowCollection();
            }

        private void initRowCollection()
        {
            registerRowCollection();

        }
        /// <summary>
        /// Регистрация связанной коллекции в документе.
        /// </summary>
        private void registerRowCollection()
        {
            // The flag makes registration happen at most once per collection, however many times
            // initialization runs.
            if (registered) return;
            // Only documents that implement IObjectSubscriber are subscribed to; for others the
            // collection is still marked as registered.
            if (document is IObjectSubscriber)
              {
                  ((IObjectSubscriber) document).SubScribe_RowCollection(this);
              }
            registered = true;
        }

        /// <summary>
        /// Версия HelperRows. Должна устанавливаться в потомках в зависимости от версии пользовательского кода.
        /// Используется для корректной работы с данными.
        /// Менять можно только в тех случаях, когда вносятся критические изменения, которые могут негативно отразиться на работе системы.
        /// </summary>
        public override int Version { get { return 1; } }    
        

        /// <summary>
        /// Получение значения свойство =Caption=, для интерфейсных функций, таких как GetObjectCaption возвращающей имя типа для объекта.
        /// Для каждой коллекции должна быть перегружена данная функция с возвращением строкового имени типа.
        /// </summary>
        /// <returns></returns>
        protected override string getTypeNameCaption() { return SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjRjw=="); }
               
        /// <summary>
        /// Удаление строки из коллекции.
        /// Все зарегистрированные обработчики OnBeforeRemove должны выполняться до
        /// удаления строки.
        /// </summary>
        /// <param name="row">Строка для удаления.</param>
        /// <returns></returns>
        public override bool Remove(IRow row)
        {
            // Virtual collections, collections without a document and read-only documents refuse
            // removal with false, and base.Remove is not called, so its handlers do not run.
            if (virtual_) return false;
            if (document == null || document.ReadOnly) return false;

            return base.Remove(row);
        }

        #region IRowCollection Members

        /// <summary>
        /// Создание новой строки и добавление её в коллекцию.
        /// </summary>
        /// <returns></returns>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        /// <summary>
        /// создание новой строки c гуидом, заданным пользователем, и добавление её в коллекцию.
        /// </summary>
        /// <param name="rowID"></param>
        /// <returns></returns>
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        /// <summary>
        /// Создание новой строки и добавление её в коллекцию.
        /// </summary>
        /// <returns></returns>
        public ENUMITEM NewRow()
        {
            // For template collections this returns null before a Guid is generated; otherwise a
            // fresh Guid is used as the row Id.
            if (isTemplate_)
                return null;
            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// создание новой строки c гуидом, заданным пользователем, и добавление её в коллекцию.
        /// Внимание! заполнение в строке значений прототипа должно быть скопировано в десериализацию строки.
        /// а также должны быть проверены все проверки значений, если строка десериализуется с данными.
        /// </summary>
        /// <param name="rowID"></param>
        /// <returns>Объект созданной строки, если строка создана, или null, если строка не создана по каким-либо причинам.</returns>
        public ENUMITEM NewRow(Guid rowID)
        {
            // Template collections, virtual collections and collections without a document never
            // create rows; callers must handle a null result.
            if (isTemplate_)
                return null;   	

            if (virtual_)
                return null;

            if (document == null)
                return null;

            // In External state mode the read-only check is skipped, so rows can be created in a
            // read-only document while it is being filled from outside; in every other mode a
            // read-only document gets no new rows.
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
                if (Document.ReadOnly)
                    {
                        return null;
                    }
            

            bool raise_event = true;
           
            // External mode also suppresses the before-create and after-create events, so
            // subscribers cannot cancel or react to rows loaded this way.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                    raise_event = false;
            }

 			// The row is built before the cancel check because subscribers to OnBeforeNewRow
 			// receive it through RowCancelArgs and can inspect it.
 			ENUMITEM result = new ENUMITEM(this, ParentRow, rowID);

          
            if (raise_event)
            {
                
                var e = new RowCancelArgs(result);

                // The before-create event runs before Add, so a cancelled row is never in the
                // collection; it is disposed here and null is returned with the cancel reason sent
                // as a warning.
                Rise_OnBeforeNewRow(this, e);
                if (e.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
                    result.Dispose();
                    result = null;
                    return null;
                }
            }
          
            // IsNew is set before Add so that anything the base Add does with the row already sees
            // it as new.
            result.IsNew = true;
            // The row is added to the collection before the after-create events fire, so
            // collection handlers can find it by its Id.
            Add(result);

            if (raise_event)
            {
                    // Collection-level subscribers are notified first, then the row's own
                    // subscribers.
                    Rise_OnNewRow(this, new RowArgs(result));
                    result.Rise_OnNewRow(result, new RowArgs(result));
            }
           return result;
        }

 		/// <summary>
        /// Получение новой(шаблонной) строки.
        /// Данные строки следует получать вызовом данного свойства, однако при
        /// возвращении созданной строки, коллекция должна быть помечена как isNew в false.
        /// </summary>
        public override IRow getTemplateRow
        {
 			get 
 			{
                
                // A new template row is created on every access, so two reads return different
                // objects; it gets both the parent row and the parent tree row.
                ENUMITEM TemplateRow = new ENUMITEM(this, ParentRow,ParentTreeRow);
                
 			    return TemplateRow;
 			}
        }

        #endregion

        /// <summary>
        /// Строка по индексу Id.
        /// </summary>
        public new ENUMITEM this[Guid id]
        {
            // On a template collection every indexer returns null rather than looking up a row.
            get { return isTemplate_ ? null : (ENUMITEM)base[id]; }
        }

        /// <summary>
        /// Строка по индексу Id.
        /// Если unfiltered=true, то механизм фильтрации по гуидам не применяется.
        /// </summary>
        public new ENUMITEM this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;

                  // The unfiltered flag is passed to the base lookup, which then skips the
                  // Id-based filtering.
                  return (ENUMITEM)base[id, unfiltered]; 
            }
        }

        /// <summary>
        /// Строка по индексу Index
        /// </summary>
        public new ENUMITEM this[int index]
        {
            get { return isTemplate_ ? null : (ENUMITEM)base[index]; }
        }

        /// <summary>
        /// Строка по индексу Index
        /// </summary>
        public new ENUMITEM this[int index, bool unfiltered]
        {           
            get
                {
                    if (isTemplate_)
                        return null;
                    return (ENUMITEM)base[index, unfiltered]; 
                }      
        }

        /// <summary>
        /// Строка по ключевому полю
        /// </summary>
        /// <param name="key"></param>
        public new ENUMITEM this[string key]
        {
            get { return isTemplate_ ? null : (ENUMITEM)base[key]; }
        }
        
        /// <summary>
        /// Разрешается множественность строк коллекции. По умолчанию - true.
        /// </summary>        
        public override Boolean AllowMultiRows
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Разрешает ТипСтроки.Дочерняя иметь дочерние строки, то есть быть ТипСтроки.Группировка
        /// по умолчанию - true Кроме случаев когда ТипСтроки.Дочернея может быть Группировка и свойство устабовлено в false 
        /// Должна быть перегружена при необходимости запрета использования вложенных дочерних строк.
        /// </summary>
        public override Boolean AllowChildRows
        {
            get
            {
                // Rows in this collection cannot have child rows, so they can never act as
                // grouping rows.
                return false;
            }
        }
               
        /// <summary>
        /// Освобождение ресурсов, связанных с объектом
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        protected override bool FreeRowResources(IRow row)
        {
            // Rows of this type hold no extra resources, so freeing always reports success.
            return true;
        }

        /// <summary>
        /// Преобразование коллекции к IQueryable. Фильтруется текущая коллекция строк (ключ и родительская строка).
        /// </summary>
        public IQueryable<ENUMITEM> RowsQueryable
        {
            // The query runs in memory over the current Rows each time it is enumerated; Cast
            // throws if a row is not an ENUMITEM.
            get { return (Rows.Cast<ENUMITEM>()).AsQueryable(); }
        }
        
    }
}
