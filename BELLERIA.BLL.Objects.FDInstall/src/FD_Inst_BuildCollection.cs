using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Linq.Expressions;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.FDInstall;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDInstall
{
  /// <summary>
  /// Класс коллекции строк справочника: Сборки инсталляций
  /// </summary>
  public class FD_Inst_BuildCollection : RowCollection, IRowCollection
  {
    /// <summary>
    /// Guards against subscribing the same collection to the document twice if initialisation runs
    /// more than once.
    /// </summary>
    bool registered = false;
		/// <summary>
    /// Конструктор коллекции, используемый только платформенной частью
    /// </summary>
    /// <param name="name">Имя коллекции строк</param>
    /// <param name="document">Документ, к которому принадлежит данная коллекция строк</param>
    /// <param name="parent">Родительская строка, через которую данная коллекция входит в состав более крупного объекта</param>
    public FD_Inst_BuildCollection(string name, Document document, IRow parentRow)
      : base(name, document, parentRow)
    {
      initRowCollection();
    }
    /// <summary>
    /// Конструктор коллекции, используемый только платформенной частью
    /// </summary>
    /// <param name="name">Имя коллекции строк</param>
    /// <param name="document">Документ, к которому принадлежит данная коллекция строк</param>
    /// <param name="parent">Родительская строка, через которую данная коллекция входит в состав более крупного объекта</param>
    /// <param name="parentTreeRow">Родительская строка древовидного раздела</param>
    public FD_Inst_BuildCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
      : base(name, document, parentRow, parentTreeRow)
    {
      initRowCollection();
    }
    /// <summary>
    /// Конструктор коллекции, используемый только платформенной частью
    /// </summary>
    /// <param name="name">Имя коллекции строк</param>
    /// <param name="row">Строка, к которой принадлежит данная коллекция</param>
    /// <param name="parent">Родительская строка, через которую данная коллекция входит в состав более крупного объекта</param>
    public FD_Inst_BuildCollection(string name, IRow row, IRow parentRow)
      : base(name, row, parentRow)
    {
      initRowCollection();
    }

    /// <summary>
    /// Конструктор коллекции, используемый только платформенной частью
    /// </summary>
    /// <param name="name">Имя коллекции строк</param>
    /// <param name="row">Строка, к которой принадлежит данная коллекция</param>
    /// <param name="parent">Родительская строка, через которую данная коллекция входит в состав более крупного объекта</param>
    /// <param name="parentTreeRow">Родительская строка древовидного раздела</param>
    public FD_Inst_BuildCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
      : base(name, row, parentRow, parentTreeRow)
    {
      initRowCollection();
    }

    /// <summary>
    /// Конструктор коллекции, используемый только платформенной частью
    /// </summary>
    /// <param name="name">Имя коллекции строк</param>
    /// <param name="document">Документ, к которому принадлежит данная коллекция строк</param>
    /// <param name="parent">Родительская строка, через которую данная коллекция входит в состав более крупного объекта</param>
    /// <param name="isTemplate">Индикатор того, что данный объект является шаблоном строки</param>
    public FD_Inst_BuildCollection(string name, Document document, IRow parentRow, bool template)
      : base(name, document, parentRow, template)
    {
      initRowCollection();
    }
    /// <summary>
    /// Конструктор коллекции, используемый только платформенной частью
    /// </summary>
    /// <param name="name">Имя коллекции строк</param>
    /// <param name="document">Документ, к которому принадлежит данная коллекция строк</param>
    /// <param name="parent">Родительская строка, через которую данная коллекция входит в состав более крупного объекта</param>
    /// <param name="parentTreeRow">Родительская строка древовидного раздела</param>
    /// <param name="isTemplate">Индикатор того, что данный объект является шаблоном строки</param>
    public FD_Inst_BuildCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
      : base(name, document, parentRow, parentTreeRow, template)
    {
      initRowCollection();
    }
    /// <summary>
    /// Конструктор коллекции, используемый только платформенной частью
    /// </summary>
    /// <param name="name">Имя коллекции строк</param>
    /// <param name="row">Строка, к которой принадлежит данная коллекция</param>
    /// <param name="parent">Родительская строка, через которую данная коллекция входит в состав более крупного объекта</param>
    /// <param name="isTemplate">Индикатор того, что данный объект является шаблоном строки</param>
    public FD_Inst_BuildCollection(string name, IRow row, IRow parentRow, bool template)
      : base(name, row, parentRow, template)
    {
      initRowCollection();
    }

    /// <summary>
    /// Конструктор коллекции, используемый только платформенной частью
    /// </summary>
    /// <param name="name">Имя коллекции строк</param>
    /// <param name="row">Строка, к которой принадлежит данная коллекция</param>
    /// <param name="parent">Родительская строка, через которую данная коллекция входит в состав более крупного объекта</param>
    /// <param name="parentTreeRow">Родительская строка древовидного раздела</param>
    /// <param name="isTemplate">Индикатор того, что данный объект является шаблоном строки</param>
    public FD_Inst_BuildCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
      : base(name, row, parentRow, parentTreeRow, template)
    {
      initRowCollection();
    }
    /// <summary>
    /// Every constructor ends here, so each instance registers itself with its document as soon as
    /// it is built.
    /// </summary>
    private void initRowCollection()
    {
      registerRowCollection();
    }

    private void registerRowCollection()
    {
      if (registered) return;
      // Only documents that implement IObjectSubscriber are notified; for any other document the
      // collection is just marked as registered.
      if (document is IObjectSubscriber)
      {
        ((IObjectSubscriber)document).SubScribe_RowCollection((IRowCollection)this);
      }
      registered = true;
    }


    /// <summary>
    /// Определяет версию метаданных в текущей коллекции
    /// </summary>
    /// <valuetype>
    ///   Integer
    /// </valuetype>
    public override int Version
    {
      // Metadata version reported for this collection; it is fixed at 1.
      get { return 1; }
    }

    /// <summary>
    /// Сформировать тип объекта
    /// </summary>
    protected override string getTypeNameCaption()
    {
      // The type caption is stored as a Base64 encoded string and decoded on each call.
      return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQsdC+0YDQutC4");
    }

    /// <summary>
    /// Метод, удаляющий строку
    /// </summary>
    /// <param name="row">Строка, которую требуется удалить</param>
    /// <returns>Вернет true в случае успешного удаления строки</returns>
    public override bool Remove(IRow row)
    {
      // Virtual collections and read-only or detached documents refuse removal and return false
      // without calling the base class.
      if (virtual_) return false;
      if (document == null || document.ReadOnly)
      {
        return false;
      }

      if (row.IsNew)
      {
      }

      return base.Remove(row);
    }
    /// <summary>
    /// Добавление новой строки в коллекцию
    /// </summary>
    /// <returns></returns>
    IRow IRowCollection.NewRow()
    {
      return this.NewRow();
    }

    /// <summary>
    /// Добавление новой строки в коллекцию с заданным идентификатором
    /// </summary>
    /// <param name="rowID">Идентификатор строки</param>
    /// <returns></returns>
    IRow IRowCollection.NewRow(Guid rowID)
    {
      return this.NewRow(rowID);
    }

    /// <summary>
    /// Template collections never create rows, and any other collection gets a fresh random
    /// identifier.
    /// </summary>
    public FD_Inst_Build NewRow()
    {
      if (isTemplate_) return null;
      return NewRow(System.Guid.NewGuid());
    }
    /// <summary>
    /// Создать новую запись в коллекции строк
    /// </summary>
    public FD_Inst_Build NewRow(System.Guid rowID)
    {
      if (isTemplate_) return null;
      if (virtual_) return null;
      if (document == null) return null;
      // Creation is refused only when the document is both not loading and read-only; a
      // read-only document that is loading still accepts new rows.
      if ((document.DocumentStateMode != DocumentStateModeResult.loading) && Document.ReadOnly)
      {
        return null;
      }
      // While loading rows are added silently, while in any other state the before and after
      // new-row events are raised.
      bool requireEvents = true;
      if (document.DocumentStateMode == DocumentStateModeResult.loading)
      {
        requireEvents = false;
      }
      FD_Inst_Build newRow = new FD_Inst_Build(this, this.ParentRow, rowID);
      if (requireEvents)
      {
        RowCancelArgs eventArgs = new RowCancelArgs(newRow);
        // Subscribers may cancel the creation; the reason they give is reported as an error, and
        // the half-built row is disposed and never added.
        Rise_OnBeforeNewRow(this, eventArgs);
        if (eventArgs.Cancel)
        {
          Rise_OnInformation(this, new InfoEventArg(eventArgs.Reason, InfoEventArg.InfoEventType.error));
          newRow.Dispose();
          newRow = null;
          return null;
        }
      }

      // The row is marked new before it is added, so handlers of the new-row events already see it
      // as unsaved.
      newRow.IsNew = true;
      this.Add(newRow);

      if (requireEvents)
      {
        // The collection-level event is raised first, followed by the row's own event.
        Rise_OnNewRow(this, new RowArgs(newRow));
        newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
      }

      return newRow;
    }

    /// <summary>
    /// Получить шаблон строки справочника
    /// </summary>
    public override IRow getTemplateRow
    {
      get
      {
        // A fresh template row is built on every call, and no instance is cached.
        FD_Inst_Build template = new FD_Inst_Build(this, ParentRow, ParentTreeRow);
        return template;
      }
    }
		    /// <summary>
    /// Возвращает строку по ее идентификатору
    /// </summary>
    public FD_Inst_Build this[System.Guid id]
    {
      get
      {
        if (isTemplate_) return null;
        // The cast throws if the base collection returns a row of another type under this
        // identifier.
        return (FD_Inst_Build)base[id];
      }
    }

    /// <summary>
    /// Возвращает строку по ее номеру(нумерация начинается с 0)
    /// </summary>
    /// <valuetype>
    /// FD_Inst_Build
    /// </valuetype>
    public FD_Inst_Build this[System.Guid id, bool unfiltered]
    {
      get
      {
        if (isTemplate_) return null;
        return (FD_Inst_Build)base[id, unfiltered];
      }
    }

    /// <summary>
    /// Возвращает строку по ее номеру(нумерация начинается с 0)
    /// </summary>
    /// <valuetype>
    /// FD_Inst_Build
    /// </valuetype>
    public FD_Inst_Build this[int index]
    {
      get
      {
        if (isTemplate_) return null;
        return (FD_Inst_Build)base[index];
      }
    }

    /// <summary>
    /// Возвращает строку по ее номеру(нумерация начинается с 0)
    /// </summary>
    /// <valuetype>
    /// FD_Inst_Build
    /// </valuetype>
    public FD_Inst_Build this[int index, bool unfiltered]
    {
      get
      {
        if (isTemplate_) return null;
        return (FD_Inst_Build)base[index, unfiltered];
      }
    }

    /// <summary>
    /// Возвращает строку по ее ключу
    /// </summary>
    public new FD_Inst_Build this[string key]
    {
      get
      {
        if (isTemplate_) return null;
        return (FD_Inst_Build)base[key];
      }
    }

    /// <summary>
    /// Разрешить присутствие в коллекции более одной строки?
    /// </summary>
    public override bool AllowMultiRows { get { return true; } }

    /// <summary>
    /// Разрешить существование дочерних строк?
    /// </summary>
    public override bool AllowChildRows { get { return false; } }

    /// <summary>
    /// Базовый метод, освобождающий ресурсы, выделенные под строку
    /// </summary>
    protected override bool FreeRowResources(IRow row)
    {
      if (row.IsNew)
      {
      }

      return true;
    }


    /// <summary>
    /// Запрос для поддержки LINQ
    /// </summary>
    public IQueryable<FD_Inst_Build> RowsQueryable
    {
      // Provides LINQ to Objects over the rows currently in memory; queries built on it are not
      // translated to the database.
      get { return Rows.Cast<FD_Inst_Build>().AsQueryable(); }
    }
  }
}
