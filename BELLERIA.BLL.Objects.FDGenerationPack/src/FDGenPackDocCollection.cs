using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using System;
using System.Linq;

namespace BELLERIA.BLL.Objects.FDGenerationPack
{
  /// <summary>Типы документов, допустимых для формирования интерфейсов</summary>
  public class FDGenPackDocCollection : RowCollection, IRowCollection
  {
    /// <summary>
    /// Guards against subscribing the same collection to the document twice.
    /// </summary>
    private bool registered = false;

    /// <summary>Создает новую коллекцию Типы документов, допустимых для формирования интерфейсов</summary>
    /// <param name="name">Имя строки коллекции, в которой создается коллекция (без учета регистра символов)</param>
    /// <param name="document">Документ, которому принадлежит строка</param>
    /// <param name="parentRow">Ссылка на строку src, в которой создается коллекция</param>
    public FDGenPackDocCollection(string name, Document document, IRow parentRow)
      : base(name, document, parentRow)
    {
      // All constructors finish with the same registration. The guard makes a repeat call do
      // nothing.
      initRowCollection();
    }

    /// <summary>Создает новую коллекцию Типы документов, допустимых для формирования интерфейсов на дереве строк</summary>
    /// <param name="name">Имя строки коллекции, в которой создается коллекция (без учета регистра символов)</param>
    /// <param name="document">Документ, которому принадлежит строка</param>
    /// <param name="parentRow">Ссылка на строку src, в которой создается коллекция</param>
    /// <param name="parentTreeRow">Ссылка на строку на дереве строк, в которой создается коллекция</param>
    public FDGenPackDocCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
      : base(name, document, parentRow, parentTreeRow)
    {
      initRowCollection();
    }

    /// <summary>Инициализирует экземпляр коллекции Типы документов, допустимых для формирования интерфейсов</summary>
    /// <param name="name">Имя строки коллекции, в которой создается коллекция (без учета регистра символов)</param>
    /// <param name="row">Строка, которой принадлежит коллекция</param>
    /// <param name="parentRow">Ссылка на строку src, в которой создается коллекция</param>
    public FDGenPackDocCollection(string name, IRow row, IRow parentRow)
      : base(name, row, parentRow)
    {
      initRowCollection();
    }

    /// <summary>Инициализирует экземпляр коллекции Типы документов, допустимых для формирования интерфейсов</summary>
    /// <param name="name">Имя строки коллекции, в которой создается коллекция (без учета регистра символов)</param>
    /// <param name="row">Строка, которой принадлежит коллекция</param>
    /// <param name="parentRow">Ссылка на строку src, в которой создается коллекция</param>
    /// <param name="parentTreeRow">Ссылка на строку на дереве строк, в которой создается коллекция</param>
    public FDGenPackDocCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
      : base(name, row, parentRow, parentTreeRow)
    {
      initRowCollection();
    }

    /// <summary>Инициализирует экземпляр коллекции шаблонов Типы документов, допустимых для формирования интерфейсов</summary>
    /// <param name="name">Имя строки коллекции, в которой создается коллекция (без учета регистра символов)</param>
    /// <param name="document">Документ, которому принадлежит строка</param>
    /// <param name="parentRow">Ссылка на строку src, в которой создается коллекция</param>
    public FDGenPackDocCollection(string name, Document document, IRow parentRow, bool template)
      : base(name, document, parentRow, template)
    {
      initRowCollection();
    }

    /// <summary>Инициализирует экземпляр коллекции шаблонов Типы документов, допустимых для формирования интерфейсов</summary>
    /// <param name="name">Имя строки коллекции, в которой создается коллекция (без учета регистра символов)</param>
    /// <param name="document">Документ, которому принадлежит строка</param>
    /// <param name="parentRow">Ссылка на строку src, в которой создается коллекция</param>
    /// <param name="parentTreeRow">Ссылка на строку на дереве строк, в которой создается коллекция</param>
    public FDGenPackDocCollection(
      string name,
      Document document,
      IRow parentRow,
      IRow parentTreeRow,
      bool template)
      : base(name, document, parentRow, parentTreeRow, template)
    {
      initRowCollection();
    }

    /// <summary>Инициализирует экземпляр коллекции шаблонов Типы документов, допустимых для формирования интерфейсов</summary>
    /// <param name="name">Имя строки коллекции, в которой создается коллекция (без учета регистра символов)</param>
    /// <param name="row">Строка, которой принадлежит коллекция</param>
    /// <param name="parentRow">Ссылка на строку src, в которой создается коллекция</param>
    public FDGenPackDocCollection(string name, IRow row, IRow parentRow, bool template)
      : base(name, row, parentRow, template)
    {
      initRowCollection();
    }

    /// <summary>Инициализирует экземпляр коллекции шаблонов Типы документов, допустимых для формирования интерфейсов</summary>
    /// <param name="name">Имя строки коллекции, в которой создается коллекция (без учета регистра символов)</param>
    /// <param name="row">Строка, которой принадлежит коллекция</param>
    /// <param name="parentRow">Ссылка на строку src, в которой создается коллекция</param>
    /// <param name="parentTreeRow">Ссылка на строку на дереве строк, в которой создается коллекция</param>
    public FDGenPackDocCollection(
      string name,
      IRow row,
      IRow parentRow,
      IRow parentTreeRow,
      bool template)
      : base(name, row, parentRow, parentTreeRow, template)
    {
      initRowCollection();
    }

    /// <summary>Производит первоначальную инициализацию коллекции строк, регистрацию на события</summary>
    private void initRowCollection()
    {
      registerRowCollection();
    }

    /// <summary>Регистрирует обработку событий строк коллекции</summary>
    private void registerRowCollection()
    {
      if (registered)
        return;
      // Only documents that implement IObjectSubscriber get collection events. The flag is set
      // either way, so no later attempt is made.
      if (document is IObjectSubscriber)
        ((IObjectSubscriber)document).SubScribe_RowCollection(this);
      registered = true;
    }

    /// <summary>Версия сущности Типы документов, допустимых для формирования интерфейсов</summary>
    /// <remarks>Обычно увеличивается при внесении изменений в структуру сущности</remarks>
    public override int Version
    {
      get
      {
        // Schema version of the row type. It is raised when the row structure changes.
        return 1;
      }
    }

    /// <summary>Заголовок сущности Типы документов, допустимых для формирования интерфейсов</summary>
    protected override string getTypeNameCaption()
    {
      return SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgtGL");
    }

    /// <summary>
    /// Удаляет <paramref name="row" /> из коллекции
    /// </summary>
    /// <param name="row">Удаляемая строка</param>
    /// <returns>Была ли удалена строка из коллекции</returns>
    public override bool Remove(IRow row)
    {
      // Virtual collections and read-only or detached documents refuse removal and return false
      // instead of throwing.
      if (virtual_)
        return false;
      if (document == null || document.ReadOnly)
        return false;
      // New rows take no separate path. Every row goes through the base removal.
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
    /// Создает новый экземпляр строки <see cref="FDGenPackDoc" /> и добавляет его в конец коллекции
    /// </summary>
    /// <returns>Созданный экземпляр строки <see cref="FDGenPackDoc" /></returns>
    public FDGenPackDoc NewRow()
    {
      if (isTemplate_)
        return null;
      // Each parameterless call gets a freshly generated ID.
      return NewRow(Guid.NewGuid());
    }

    /// <summary>
    /// Создает новый экземпляр строки <see cref="FDGenPackDoc" /> c определенным ID и добавляет его в конец коллекции
    /// </summary>
    /// <param name="rowID">ID новой строки</param>
    /// <returns>Созданный экземпляр строки <see cref="FDGenPackDoc" /></returns>
    public FDGenPackDoc NewRow(Guid rowID)
    {
      if (isTemplate_)
        return null;
      if (virtual_)
        return null;
      if (document == null)
        return null;
      // A read-only document still accepts new rows while it is loading, so stored rows can be
      // populated.
      if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
        return null;
      // flag is false during loading, so loaded rows raise no before-new or new-row events and
      // cannot be cancelled.
      bool flag = true;
      if (document.DocumentStateMode == DocumentStateModeResult.loading)
        flag = false;
      FDGenPackDoc row = new FDGenPackDoc(this, ParentRow, rowID);
      if (flag)
      {
        RowCancelArgs args = new RowCancelArgs(row);
        // Handlers can veto creation. A cancelled row is disposed and never added, and the reason
        // is reported as information.
        Rise_OnBeforeNewRow(this, args);
        if (args.Cancel)
        {
          Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.info));
          row.Dispose();
          row = null;
          return null;
        }
      }
      // The row is marked new and added before the new-row events fire, so handlers see it in the
      // collection.
      row.IsNew = true;
      Add(row);
      if (document.DocumentStateMode != DocumentStateModeResult.loading)
      {
      }
      if (flag)
      {
        Rise_OnNewRow(this, new RowArgs(row));
        row.Rise_OnNewRow(row, new RowArgs(row));
      }
      return row;
    }

    /// <summary>
    /// Возвращает шаблон строки <see cref="FDGenPackDoc" /> коллекции
    /// </summary>
    public override IRow getTemplateRow
    {
      get
      {
        // Each call builds a new template row. Callers do not share one instance.
        return new FDGenPackDoc(this, ParentRow, ParentTreeRow);
      }
    }

    public FDGenPackDoc this[Guid id]
    {
      get
      {
        if (isTemplate_)
          return null;
        // The indexers cast the base result. Any row found here is expected to be an FDGenPackDoc.
        return (FDGenPackDoc) base[id];
      }
    }

    public FDGenPackDoc this[Guid id, bool unfiltered]
    {
      get
      {
        if (isTemplate_)
          return null;
        return (FDGenPackDoc) base[id, unfiltered];
      }
    }

    public FDGenPackDoc this[int index]
    {
      get
      {
        if (isTemplate_)
          return null;
        return (FDGenPackDoc) base[index];
      }
    }

    public FDGenPackDoc this[int index, bool unfiltered]
    {
      get
      {
        if (isTemplate_)
          return null;
        return (FDGenPackDoc) base[index, unfiltered];
      }
    }

    public FDGenPackDoc this[string key]
    {
      get
      {
        if (isTemplate_)
          return null;
        return (FDGenPackDoc) base[key];
      }
    }

    /// <summary>Допускает ли коллекция несколько строк</summary>
    public override bool AllowMultiRows
    {
      get
      {
        // The collection holds many rows but no hierarchy.
        return true;
      }
    }

    /// <summary>Допускает ли коллекция дочерние строки</summary>
    /// <remarks>
    /// Если коллекция допускает дочерние строки, то позволяет иерархическое хранение данных
    /// </remarks>
    public override bool AllowChildRows
    {
      get
      {
        return false;
      }
    }

    /// <summary>Уничтожает специфические связи строк коллекции</summary>
    /// <param name="row">Строка подчиненной коллекции</param>
    /// <returns>Прошло ли уничтожение связей успешно</returns>
    protected override bool FreeRowResources(IRow row)
    {
      // No row-specific links have to be released, so releasing always succeeds.
      return true;
    }

    /// <summary>Возвращает коллекцию строк, реализуемую IQueryable</summary>
    public IQueryable<FDGenPackDoc> RowsQueryable
    {
      get
      {
        // Cast throws if the collection holds a row of another type.
        var labels = Rows.Cast<FDGenPackDoc>();
        return labels?.AsQueryable();
      }
    }
  }
}
