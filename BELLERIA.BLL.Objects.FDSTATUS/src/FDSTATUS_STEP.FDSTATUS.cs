using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.FDSTATUS
{
  public static class FDSTATUS_STEP_Constants
  {
    public const string FDSTATUS_STEP_TypeName = "FDSTATUS_STEP";
    public const string NextStatus = "NextStatus";
    public const string NextStatus_Filter = "NextStatus_ID";
    
    public static string FDSTATUS_STEP_Caption(System.Globalization.CultureInfo Culture)
    {
      System.Resources.ResourceManager resources = BELLERIA.BLL.Objects.FDSTATUS.Resources.Document.ResourceManager;
      return resources.GetString("Caption", Culture);
    }
    
    // Стандартные табличные колонки
    public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
    {
      IFDJournalParameterColumn column = null;

      // The system columns are placed first and the transition column is appended after them.
      List<IFDJournalParameterColumn> columns =
        RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
      
      System.Resources.ResourceManager c = BELLERIA.BLL.Objects.FDSTATUS.Resources.FDSTATUS_STEP_DefView.ResourceManager;
        
      // The column is built with the NextStatus name and localized caption from the default-view
      // resources; the culture name is passed as null when no culture is given.
      column = new BELLERIA.BLL.Common.FDJournalParameterColumn(FDSTATUS_STEP_Constants.NextStatus, c.GetString(FDSTATUS_STEP_Constants.NextStatus, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
      // Both attributes point the column at FDSTATUS rows, so the next status is a reference to a
      // row of that document.
      column.CustomAttributeSet("DocumentTypeName", "FDSTATUS");
      column.CustomAttributeSet("RowTypeName", "FDSTATUS");
      columns.Add(column);
      return columns;
    }
  }

  /// <summary>
  /// Коллекция строк таблицы "Переходы" FDSTATUS_STEP
  /// </summary>
  public class FDSTATUS_STEPCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
  {
    private bool registered = false;
    
    public FDSTATUS_STEPCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow) :
      base(name, document, parentRow)
    {
      initRowCollection();
    }

    public FDSTATUS_STEPCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) :
      base(name, document, parentRow, parentTreeRow)
    {
      initRowCollection();
    }

    // Конструкторы дочерних строк вдобавок к главной коллекции
    public FDSTATUS_STEPCollection(string name, IRow row, IRow parentRow) : 
      base(name, row, parentRow)
    {
      initRowCollection();
    }

    public FDSTATUS_STEPCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : 
      base(name, row, parentRow, parentTreeRow)
    {
      initRowCollection();
    }

    public FDSTATUS_STEPCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, bool template) : 
      base(name, document, parentRow, template)
    {
      initRowCollection();
    }

    public FDSTATUS_STEPCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow, bool template) : 
      base(name, document, parentRow, parentTreeRow, template)
    {
      initRowCollection();
    }

    // Конструкторы дочерних строк вдобавок к главной коллекции
    public FDSTATUS_STEPCollection(string name, IRow row, IRow parentRow, bool template) : 
      base(name, row, parentRow, template)
    {
      initRowCollection();
    }

    public FDSTATUS_STEPCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : 
      base(name, row, parentRow, parentTreeRow, template)
    {
      initRowCollection();
    }

    private void initRowCollection()
    {
      registerRowCollection();
    }
    
    private void registerRowCollection()
    {
      // Several constructors can run this for one instance only through a single call, but the
      // flag keeps the subscription to the document to at most one per collection.
      if (this.registered)
        return;
      
      // Documents that do not implement IObjectSubscriber are not told about this collection; the
      // flag is still set, so there is no later retry.
      if (document is IObjectSubscriber)
      {
        ((IObjectSubscriber)document).SubScribe_RowCollection(this);
      }

      this.registered = true;
    }


    public override int Version
    {
      get { return 1; }
    }

    // Переопределяем имя блока
    protected override string getTypeNameCaption()
    {
      // The caption is stored Base64-encoded and decoded on every call; any new value must be
      // valid Base64 of the intended text.
      return SystemUtils.StringFromBase64String("0J/QtdGA0LXRhdC+0LTRiw==");
    }


    public override bool Remove(IRow row)
    {
      // Virtual collections and missing or read-only documents reject removal by returning false
      // rather than throwing.
      if (this.virtual_)
        return false;

      if (document == null || document.ReadOnly)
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

    public new FDSTATUS_STEP NewRow()
    {
      // Template collections never create rows; callers must handle a null result.
      if (this.isTemplate_)
        return null;

      return NewRow(Guid.NewGuid());
    }

    public FDSTATUS_STEP NewRow(Guid rowID)
    {
      if (this.isTemplate_)
        return null;

      if (this.virtual_)
        return null;

      if (document == null)
        return null;

      // While loading, rows can be added even to a read-only document; in every other mode a
      // read-only document refuses new rows.
      if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
      {
        return null;
      }

      bool raiseEvents = true;
      // Loading builds rows silently: no cancel check and no new-row notifications are
      // raised.
      if (document.DocumentStateMode == DocumentStateModeResult.loading)
      {
          raiseEvents = false;
      }

      // Создаем объект строки
      FDSTATUS_STEP row = new FDSTATUS_STEP(this, ParentRow, rowID);
      
      // The row is created before the cancel check so handlers receive the actual row in the
      // arguments; on cancel it must be disposed because it was never added.
      if (raiseEvents)
      {
        // Проверка события на возможность добавления нового объекта
        BELLERIA.BLL.Document.Events.RowCancelArgs arg = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
        Rise_OnBeforeNewRow(this, arg);

        if (arg.Cancel)
        {
          // Информируем 
          Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(arg.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
          row.Dispose();
          row = null;
          return null;
        }
      }

      // Всё проверили, заполняем системные поля строки
      row.IsNew = true;

      // Добавляем строку в список
      this.Add(row);

      if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
      {
      }

      if (raiseEvents)
      {
        // Оповещаем подписчиков о том, что добавлен новый объект
        Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
        row.Rise_OnNewRow(row, new RowArgs(row));
      }
      return row;
    }

    /// <summary>
    /// Возвращает пустую строку.
    /// </summary>
    public override IRow getTemplateRow
    {
      get
      {
        // A detached row built with the parent tree row and no new ID; it is not added to the
        // collection.
        FDSTATUS_STEP row = new FDSTATUS_STEP(this, ParentRow, ParentTreeRow);
        return row;
      }
    }

    /// <summary>
    /// Получение дочерней строки по ID
    /// </summary>
    public new FDSTATUS_STEP this[Guid id]
    {
      get 
      {
        // Every indexer returns null for template collections instead of looking in the base list.
        if (this.isTemplate_)
           return null;

        return (FDSTATUS_STEP)base[id];
      }
    }

    /// <summary>
    /// Получение дочерней строки по ID с учётом или без учёта фильтра
    /// </summary>
    /// <param name="id">ID дочерней строки</param>
    /// <param name="unfiltered">Без учёта фильтра</param>
    /// <returns></returns>
    public new FDSTATUS_STEP this[Guid id, bool unfiltered]
    {
      get 
      {
        if (this.isTemplate_)
           return null;

        return (FDSTATUS_STEP)base[id, unfiltered];
      }
    }

    /// <summary>
    /// Получение строки по индексу
    /// </summary>
    public new FDSTATUS_STEP this[int index]
    {
      get 
      {
        if (this.isTemplate_)
           return null;

        return (FDSTATUS_STEP)base[index];
      }
    }

    /// <summary>
    /// Получение строки по индексу с учётом или без учёта фильтра
    /// </summary>
    public new FDSTATUS_STEP this[int index, bool unfiltered]
    {
      get 
      {
        if (this.isTemplate_)
           return null;

        return (FDSTATUS_STEP)base[index, unfiltered];
      }
    }

    /// <summary>
    /// Получение строки по ключу
    /// </summary>
    public new FDSTATUS_STEP this[string key]
    {
      get 
      {
        if (this.isTemplate_)
           return null;

        return (FDSTATUS_STEP)base[key];
      }
    }

    /// <summary>
    /// Признак, разрешающий содержать одну и более строк
    /// </summary>
    public override bool AllowMultiRows
    {
      get { return true; }
    }

    /// <summary>
    /// Признак, разрешающий строкам данной коллекции содержать дочернии строки
    /// </summary>
    public override bool AllowChildRows
    {
      get { return false; }
    }

    protected override bool FreeRowResources(IRow row)
    {
      if (row.IsNew)
      {
      }
      return true;
    }

    /// <summary>
    /// Доступ к строкам в Linq формате
    /// </summary>
    public IQueryable<FDSTATUS_STEP> RowsQueryable
    {
      get
      {
        // Cast throws InvalidCastException if the list holds a row of another type; the null check
        // cannot fire because Cast never returns null.
        IEnumerable<FDSTATUS_STEP> rows = this.Rows.Cast<FDSTATUS_STEP>();
        return null == rows ? null : rows.AsQueryable();
      }
    }
  }
}
