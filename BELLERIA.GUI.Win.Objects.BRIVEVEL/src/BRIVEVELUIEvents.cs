using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.BRIVEVEL;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
  #region Пользовательские компоненты

  /// <summary>
  /// Класс настроек событий уровня пользовательского интерфейса для системного объекта "Фидуциарные карты для проверки"
  /// </summary>
  public class BRIVEVELUIEvents : IObjectUISubscriber
  {
    //============================================================================
    #region Поля
    //============================================================================
    /// <summary>
    /// Менеджер документа
    /// </summary>
    public BELLERIA.BLL.IDocumentManager Manager = null;

    /// <summary>
    /// Менеджер пользовательского интерфейса
    /// </summary>
    public IGUIManager GUIManager = null;

    /// <summary>
    /// Контрол документа
    /// </summary>
    public IDocumentControl document_control = null;

    /// <summary>
    /// Действия с полями по ключу "часть_поле"
    /// </summary>
    protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();

    /// <summary>
    /// Действия со строками по ключу "часть_Row"
    /// </summary>
    protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();

    /// <summary>
    /// Действия со строковыми коллекциями по ключу "часть_RowCollection"
    /// </summary>
    protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();

    /// <summary>
    /// Действия с документом по событию документа
    /// </summary>
    protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();
    #endregion
    //============================================================================

    //============================================================================
    #region Методы
    //============================================================================
    /// <summary>
    /// Конструктор класса
    /// </summary>
    public BRIVEVELUIEvents()
    {
    }


    /// <summary>
    /// Инициализация объекта
    /// </summary>
    /// <param name="manager">Интфейс манагера документа манагера документа м</param>
    /// <param name="guimanager">Интфейс ссылки на клиентский компонент - gui документа</param>
    /// <param name="documentControl">Интфейс ссылки на клиентский компонент - gui документа</param>
    public void Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
    {
      // The references are stored before the four Register calls so that any handler registered
      // there can already use Manager, GUIManager and document_control.
      Manager = manager;
      GUIManager = guimanager;
      document_control = documentControl;

      //Регистрация обработчиков событий интефрейса пользователя:
      RegisterFieldGUIActions();
      // The registration order is fixed at field, row, collection, then document. Each step only
      // fills its own dictionary, so reordering them changes nothing in the shown code.
      RegisterRowGUIActions();
      RegisterRowCollectionGUIActions();
      RegisterDocumentGUIActions();
    }


    /// <summary>
    /// Метод установки параметров пользовательского интерфейса для экземпляра системной коллекции строк Документа в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// </summary>
    /// <param name="documentControl">контрол документа</param>
    /// <param name="document">интерфейс документа</param>
    public void SubScribe_Document(IDocumentControl documentControl, IDocument document)
    {

    }

    /// <summary>
    /// Метод снятия параметров пользовательского интерфейса для экземпляра системной коллекции строк Документа в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// </summary>
    /// <param name="documentControl">контрол документа</param>
    /// <param name="document">интерфейс документа</param>
    public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
    {

    }


    /// <summary>
    /// Метод установки параметров пользовательского интерфейса для экземпляра системного поля в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// </summary>
    /// <param name="Row">интерфейс Row</param>
    /// <param name="FieldControl">контрол поля</param>
    /// <param name="Field">интерфейс поля</param>
    public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {      //Тут вызываем приватные обработчики событий для полей разных классов Row

      // Dispatch is by exact, case-sensitive match on Row.TypeName. The four names cover the check
      // record, its parts, tables and cells. A row of any other type matches no case and gets no
      // per-field set-up. A null Row throws here, before any dispatch.
      switch (Row.TypeName)
      {
      
        // The names here must stay identical to the cases in UnSubScribe_Field, so that whatever
        // is attached for a row type is also detached for it.
        case "QUAVEVIA_RPTCHECK":
          SubScribe_QUAVEVIA_RPTCHECK_Field(Row,FieldControl,Field);
          break;
      
        case "QUAVEVIA_RPTC_PIECE":
          SubScribe_QUAVEVIA_RPTC_PIECE_Field(Row,FieldControl,Field);
          break;
      
        case "QUAVEVIA_RPTC_TABLE":
          SubScribe_QUAVEVIA_RPTC_TABLE_Field(Row,FieldControl,Field);
          break;
      
        case "QUAVEVIA_RPTC_CELL":
          SubScribe_QUAVEVIA_RPTC_CELL_Field(Row,FieldControl,Field);
          break;
      }
    }

    /// <summary>
    /// Метод снятия параметров пользовательского интерфейса для экземпляра системного поля в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// </summary>
    /// <param name="Row">интерфейс Row</param>
    /// <param name="FieldControl">контрол поля</param>
    /// <param name="Field">интерфейс поля</param>
    public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      //Тут вызываем приватные обработчики событий для полей разных классов Row

      switch (Row.TypeName)
      {
      
        // This mirrors the switch in SubScribe_Field. A type added there without a case here would
        // keep its field set-up after unsubscription.
        case "QUAVEVIA_RPTCHECK":
          UnSubScribe_QUAVEVIA_RPTCHECK_Field(Row,FieldControl,Field);
          break;
      
        case "QUAVEVIA_RPTC_PIECE":
          UnSubScribe_QUAVEVIA_RPTC_PIECE_Field(Row,FieldControl,Field);
          break;
      
        case "QUAVEVIA_RPTC_TABLE":
          UnSubScribe_QUAVEVIA_RPTC_TABLE_Field(Row,FieldControl,Field);
          break;
      
        case "QUAVEVIA_RPTC_CELL":
          UnSubScribe_QUAVEVIA_RPTC_CELL_Field(Row,FieldControl,Field);
          break;
      }
    }




    /// <summary>
    /// Метод установки параметров пользовательского интерфейса для экземпляра системного объекта строки документа в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// </summary>
    /// <param name="Row">интерфейс Row</param>
    /// <param name="RowControl">контрол Row</param>
    public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
    {
      //Тут вызываем приватные обработчики событий для Row

      switch (Row.TypeName)
      {
       // No row type has row-control handling, so every TypeName, including unknown ones, ends
       // here with no effect.
       default:
          break;
      }
    }

    /// <summary>
    /// Метод снятия параметров пользовательского интерфейса для экземпляра системного объекта строки документа в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// </summary>
    /// <param name="Row">интерфейс Row</param>
    /// <param name="RowControl">контрол Row</param>
    public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
    {
      //Тут вызываем приватные обработчики событий для Row

      switch (Row.TypeName)
      {
       // This mirrors SubScribe_RowControl: no row type is handled, so every call ends here.
       default:
          break;
      }
    }



    
    /// <summary>
    /// Метод установки параметров пользовательского интерфейса для экземпляра системного объекта строковой коллекции документа в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// </summary>
    /// <param name="rowCollection">интерфейс rowCollection</param>
    /// <param name="rowCollectionControl">контрол rowCollectionControl</param>
    public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
    {
      //Тут вызываем приватные обработчики событий для Row

      switch (rowCollection.TypeName)
      {
       // No collection type has collection-control handling, so every call ends here with no
       // effect.
       default:
          break;
      }
    }
    /// <summary>
    /// Метод снятия параметров пользовательского интерфейса для экземпляра системного объекта строковой коллекции документа в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// </summary>
    /// <param name="rowCollection">интерфейс rowCollection</param>
    /// <param name="rowCollectionControl">контрол rowCollectionControl</param>
    public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
    {
      //Тут вызываем приватные обработчики событий для Row

      switch (rowCollection.TypeName)
      {
       // This mirrors SubScribe_RowCollectionControl: nothing was attached, so nothing is
       // detached.
       default:
          break;
      }
    }




    /// <summary>
    /// получить ссылку на список ассоциатов действий с полями по имени поля
    /// </summary>
    /// <param name="partname">имя части документа</param>
    /// <param name="fieldname">имя поля</param>
    /// <returns></returns>
    private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
    {
      // The key is part name, an underscore, then field name; for example part "P" and field "F"
      // give "P_F". A null part or field name concatenates as empty, so part null and field "F"
      // give "_F".
      if (this.actions_field.ContainsKey(partname + "_" + fieldname))
      { return this.actions_field[partname + "_" + fieldname]; }
      else
      {
        // The first request for a key creates an empty list and stores it. Every later call
        // returns that same instance, so actions added to the returned list are seen through the
        // dictionary. This class never removes lists.
        List<IGUIFieldAction> actions = new List<IGUIFieldAction>();
        this.actions_field.Add(partname + "_" + fieldname, actions);

        return actions;
      }
    }

    /// <summary>
    /// получить ссылку на список ассоциатов действий с строками по имени типу строки
    /// </summary>
    /// <param name="partname">имя части документа</param>
    private List<IGUIRowAction> GetRowActionList(string partname)
    {
      // The "_Row" suffix keeps row lists apart from field lists in naming; for example part "P"
      // gives the key "P_Row".
      if (this.actions_row.ContainsKey(partname + "_Row"))
      { return this.actions_row[partname + "_Row"]; }
      else
      {
        List<IGUIRowAction> actions = new List<IGUIRowAction>();
        this.actions_row.Add(partname + "_Row", actions);

        return actions;
      }
    }

    /// <summary>
    /// получить ссылку на список ассоциатов действий с строковыми коллекциями по имени типа строковой коллекции
    /// </summary>
    /// <param name="partname">имя части документа</param>
    private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
    {
      // The "_RowCollection" suffix is used as the key; for example part "P" gives
      // "P_RowCollection". Like the other getters, this returns the stored list rather than a
      // copy.
      if (this.actions_rowcollection.ContainsKey(partname + "_RowCollection"))
      { return this.actions_rowcollection[partname + "_RowCollection"]; }
      else
      {
        List<IGUIRowCollectionAction> actions = new List<IGUIRowCollectionAction>();
        this.actions_rowcollection.Add(partname + "_RowCollection", actions);

        return actions;
      }
    }

    /// <summary>
    /// получить ссылку на список ассоциатов действий с объектом документ по событию события
    /// </summary>
    /// <param name="docevent">имя типа события документа</param>
    private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
    {
      // The document event name is the key as given, with no suffix. A null docevent makes
      // Dictionary.ContainsKey throw ArgumentNullException.
      if (this.actions_document.ContainsKey(docevent))
      { return this.actions_document[docevent]; }
      else
      {
        List<IGUIDocumentAction> actions = new List<IGUIDocumentAction>();
        this.actions_document.Add(docevent, actions);

        return actions;
      }
    }

    /// <summary>
    /// Регистрация обработчиков событий уровня GUI по полям
    /// </summary>
    private void RegisterFieldGUIActions()
    {
      IGUIFieldAction action = null;
    }

    /// <summary>
    /// Регистрация обработчиков событий уровня GUI по строкам
    /// </summary>
    private void RegisterRowGUIActions()
    {
      IGUIRowAction action = null;
    }

    /// <summary>
    /// Регистрация обработчиков событий уровня GUI по строковым коллекциям
    /// </summary>
    private void RegisterRowCollectionGUIActions()
    {
      IGUIRowCollectionAction action = null;
    }

    /// <summary>
    /// Регистрация обработчиков событий уровня GUI по объекту "документ"
    /// </summary>
    private void RegisterDocumentGUIActions()
    {
      IGUIDocumentAction action = null;
    }

    #endregion
    //============================================================================

    #region обработчики событий системного объекта "QUAVEVIA_RPTCHECK - Проверки"

    /// <summary>
    /// Метод установки параметров пользовательского интерфейса для экземпляра системного объекта "Проверки" в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// Данные методы должны использовать только стандартные возможности интерфейсов (BLL + GUI) и не обращаться к встроенным дополнитльно возможностям контролов
    /// </summary>
    /// <param name="Row">интерфейс Row</param>
    /// <param name="FieldControl">контрол поля</param>
    /// <param name="Field">интерфейс поля</param>
    private void SubScribe_QUAVEVIA_RPTCHECK_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      string fieldname = Field.Name;


    }

    /// <summary>
    /// Метод снятия параметров пользовательского интерфейса для экземпляра системного объекта "Проверки" в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// Данные методы должны использовать только стандартные возможности интерфейсов (BLL + GUI) и не обращаться к встроенным дополнитльно возможностям контролов
    /// </summary>
    /// <param name="Row">интерфейс Row</param>
    /// <param name="FieldControl">контрол поля</param>
    /// <param name="Field">интерфейс поля</param>
    private void UnSubScribe_QUAVEVIA_RPTCHECK_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      string fieldname = Field.Name;


    }
    #endregion




    #region обработчики событий системного объекта "QUAVEVIA_RPTC_PIECE - Части проверки"

    /// <summary>
    /// Метод установки параметров пользовательского интерфейса для экземпляра системного объекта "Части проверки" в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// Данные методы должны использовать только стандартные возможности интерфейсов (BLL + GUI) и не обращаться к встроенным дополнитльно возможностям контролов
    /// </summary>
    /// <param name="Row">интерфейс Row</param>
    /// <param name="FieldControl">контрол поля</param>
    /// <param name="Field">интерфейс поля</param>
    private void SubScribe_QUAVEVIA_RPTC_PIECE_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      string fieldname = Field.Name;


    }

    /// <summary>
    /// Метод снятия параметров пользовательского интерфейса для экземпляра системного объекта "Части проверки" в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// Данные методы должны использовать только стандартные возможности интерфейсов (BLL + GUI) и не обращаться к встроенным дополнитльно возможностям контролов
    /// </summary>
    /// <param name="Row">интерфейс Row</param>
    /// <param name="FieldControl">контрол поля</param>
    /// <param name="Field">интерфейс поля</param>
    private void UnSubScribe_QUAVEVIA_RPTC_PIECE_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      string fieldname = Field.Name;


    }
    #endregion




    #region обработчики событий системного объекта "QUAVEVIA_RPTC_TABLE - Таблицы"

    /// <summary>
    /// Метод установки параметров пользовательского интерфейса для экземпляра системного объекта "Таблицы" в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// Данные методы должны использовать только стандартные возможности интерфейсов (BLL + GUI) и не обращаться к встроенным дополнитльно возможностям контролов
    /// </summary>
    /// <param name="Row">интерфейс Row</param>
    /// <param name="FieldControl">контрол поля</param>
    /// <param name="Field">интерфейс поля</param>
    private void SubScribe_QUAVEVIA_RPTC_TABLE_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      string fieldname = Field.Name;


    }

    /// <summary>
    /// Метод снятия параметров пользовательского интерфейса для экземпляра системного объекта "Таблицы" в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// Данные методы должны использовать только стандартные возможности интерфейсов (BLL + GUI) и не обращаться к встроенным дополнитльно возможностям контролов
    /// </summary>
    /// <param name="Row">интерфейс Row</param>
    /// <param name="FieldControl">контрол поля</param>
    /// <param name="Field">интерфейс поля</param>
    private void UnSubScribe_QUAVEVIA_RPTC_TABLE_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      string fieldname = Field.Name;


    }
    #endregion




    #region обработчики событий системного объекта "QUAVEVIA_RPTC_CELL - Ячейки"

    /// <summary>
    /// Метод установки параметров пользовательского интерфейса для экземпляра системного объекта "Ячейки" в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// Данные методы должны использовать только стандартные возможности интерфейсов (BLL + GUI) и не обращаться к встроенным дополнитльно возможностям контролов
    /// </summary>
    /// <param name="Row">интерфейс Row</param>
    /// <param name="FieldControl">контрол поля</param>
    /// <param name="Field">интерфейс поля</param>
    private void SubScribe_QUAVEVIA_RPTC_CELL_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      string fieldname = Field.Name;


    }

    /// <summary>
    /// Метод снятия параметров пользовательского интерфейса для экземпляра системного объекта "Ячейки" в случае, когда нужно индивидуальное описание пользовательского интферфейса для данного экземпляра объекта
    /// Данные методы должны использовать только стандартные возможности интерфейсов (BLL + GUI) и не обращаться к встроенным дополнитльно возможностям контролов
    /// </summary>
    /// <param name="Row">интерфейс Row</param>
    /// <param name="FieldControl">контрол поля</param>
    /// <param name="Field">интерфейс поля</param>
    private void UnSubScribe_QUAVEVIA_RPTC_CELL_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      string fieldname = Field.Name;


    }
    #endregion


  }
  #endregion
}
