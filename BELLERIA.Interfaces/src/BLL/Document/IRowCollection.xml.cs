using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using BELLERIA;
using BELLERIA.JSON;

namespace BELLERIA.BLL.Document
{
    /// <summary>
    /// Интерфейс коллекции строк
    /// </summary>
    public interface IRowCollection
    {
        #region Properties - Public

        /// <summary>
        /// Ссылка на самого себя
        /// </summary>
        IRowCollection IRowCollection { get; }

        /// <summary>
        /// Коллекция по которой созадется данная, или сам
        /// </summary>
        IRowCollection Template { get; }

        /// <summary>
        /// Количество строк в коллекции
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Не фильтрованное количество строк
        /// </summary>
        int UnfilteredCount { get; }

        /// <summary>
        ///     DataSource 
        /// </summary>
        System.Data.DataView DataSource { get; }

        /// <summary>
        ///     DataSource 
        /// </summary>
        System.Data.DataView DataSourceUnfiltered { get; }

        /// <summary>
        ///     ссылка на док
        /// </summary>
        IDocument Document { get; }

        /// <summary>
        /// Rows respects the current Filter and UnfilteredRows ignores it; Count and
        /// UnfilteredCount follow the same split.
        /// </summary>
        IEnumerable Rows { get; }

        IEnumerable UnfilteredRows { get; }

        #endregion

        #region Methods - Public

        /// <summary>
        /// A public GetEnumerator lets foreach work over the collection, even though the interface
        /// does not extend IEnumerable.
        /// </summary>
        IEnumerator GetEnumerator();

        /// <summary>
        /// Load(refresh, preserve) checks for records already present; the shorter overloads are
        /// convenience forms.
        /// </summary>
        bool Load(bool refresh);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="refresh"></param>
        /// <param name="preserve">проверить на сущетвующие записи</param>
        /// <returns></returns>
        bool Load(bool refresh, bool preserve);

        bool Load();

        bool LoadAll();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="reload">перезаружать</param>
        /// <returns></returns>
        bool LoadAll(bool reload);

        bool Unload();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="force">даже если изменен</param>
        /// <returns></returns>
        bool Unload(bool force);

        bool Save();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="recursive">напрямую в данный объект</param>
        /// <returns></returns>
        bool Save(bool recursive);

        bool Loaded { get; }

        /// <summary>
        /// NewRow(rowID) creates the row with an ID chosen by the caller, for example to keep IDs
        /// stable across imports.
        /// </summary>
        IRow NewRow();

        IRow NewRow(Guid rowID);

        IRow ParentRow { get; }

        IRow ParentTreeRow { get; }

        IRow TemplateRow { get; }

        /// <summary>
        /// The plain index works on the filtered view; pass unfiltered = true to index every row.
        /// </summary>
        IRow this[int index] { get; set; }

        IRow this[int index, bool unfiltered] { get; set; }

        /// <summary>
        /// The string key lookup sits beside the Guid lookup; only the Guid form has an unfiltered
        /// variant.
        /// </summary>
        IRow this[string id] { get; }

        IRow this[Guid id] { get; }

        IRow this[Guid id, bool unfiltered] { get; }

        string TypeName { get; }

        string TypeNameCaption { get; }

        bool Remove(IRow row);

        bool RemoveAll();

        /// <summary>
        /// Settable flag with no documented meaning in this interface; its effect depends on the
        /// implementation.
        /// </summary>
        bool Virtual { get; set; }

        bool AllowMultiRows { get; }

        bool AllowChildRows { get; }

        int Version { get; }

        bool SaveXML(XmlElement xmlElement);

        bool LoadXML(XmlElement xmlElement);

        /// <summary>
        /// RawFilter is the string form and Filter is the IFDFilter object form; ApplyFilter and
        /// ResetFilter change what Rows and Count return.
        /// </summary>
        string RawFilter { get; set; }

        BELLERIA.IFDFilter Filter { get; set; }

        bool ApplyFilter();

        bool ResetFilter();

        bool IsFiltered { get; }

        string Sort { get; set; }

        /// <summary>
        /// Walks tree rows by a list of row IDs; the list order is the route through the tree.
        /// </summary>
        IRow GetTreeRowByPath(List<Guid> path);

        /// <summary>
        /// получить все строки в виде JSON
        /// </summary>
        /// <param name="language">ЯВ значения, или для чего строить коллекции, если null - то первая существующая</param>
        /// <param name="FilteredOnly">В JSON включить только отфильттрованные строки (по текущему Filter)</param>
        /// <returns></returns>
        string GetCollectionJSON(string language, bool FilteredOnly);

        /// <summary>
        /// получить все строки в виде JSON
        /// </summary>
        /// <param name="language">ЯВ значения, или для чего строить коллекции, если null - то первая существующая</param>
        /// <param name="FilteredOnly">В JSON включить только отфильттрованные строки (по текущему Filter)</param>
        /// <param name="WithSpecial">включить специальные поля (PieceCollection, Templates и т.д.)</param>
        /// <param name="Recursive">Включить внутренние объекты (обьекты-поля, и Piece Collection)</param>
        /// <returns></returns>
        string GetCollectionJSON(string language, bool FilteredOnly, bool WithSpecial, bool Recursive);

        /// <summary>
        /// получить строки в виде JSON
        /// </summary>
        /// <param name="language">ЯВ значения, или для чего строить коллекции, если null - то первая существующая</param>
        /// <param name="FilteredOnly">В JSON включить только отфильттрованные строки (по текущему Filter)</param>
        /// <param name="WithSpecial">включить специальные поля (PieceCollection, Templates и т.д.)</param>
        /// <param name="Recursive">Включить внутренние объекты (обьекты-поля, и Piece Collection)</param>
        /// <param name="StartIndex">Индекс первой строки для включения</param>
        /// <param name="EndIndex">Индекс последней строки для включения, если -1 или 0<Count - то вкл. до конца, для 0 - вернет пустой массив</param>
        /// <returns>JSON строка</returns>
        string GetCollectionJSON(string language, bool FilteredOnly, bool WithSpecial, bool Recursive, int StartIndex, int EndIndex);

        /// <summary>
        /// получить полное представление строки (без дополнительных обьектов (handler, documentobjectscollection)) в формате JSON
        /// </summary>
        /// <param name="language">ЯВ значения, или для чего строить коллекции, если null - то первая существующая</param>
        /// <param name="FilteredOnly">В JSON включить только отфильттрованные строки (по текущему Filter)</param>
        /// <returns></returns>
        BELLERIA.JSON.IFDJsonableElement GetCollectionFDJSON(string language, bool FilteredOnly);

        /// <summary>
        /// получить полное представление строки (без дополнительных обьектов (handler, documentobjectscollection)) в формате JSON
        /// </summary>
        /// <param name="language">ЯВ значения, или для чего строить коллекции, если null - то первая существующая</param>
        /// <param name="FilteredOnly">В JSON включить только отфильттрованные строки (по текущему Filter)</param>
        /// <param name="WithSpecial">включить специальные поля (PieceCollection, Templates и т.д.)</param>
        /// <param name="Recursive">Включить внутренние объекты (обьекты-поля, и Piece Collection)</param>
        /// <returns></returns>
        BELLERIA.JSON.IFDJsonableElement GetCollectionFDJSON(string language, bool FilteredOnly, bool WithSpecial, bool Recursive);

        /// <summary>
        /// получить полное представление строки (без дополнительных обьектов (handler, documentobjectscollection)) в формате JSON
        /// </summary>
        /// <param name="language">ЯВ значения, или для чего строить коллекции, если null - то первая существующая</param>
        /// <param name="FilteredOnly">В JSON включить только отфильттрованные строки (по текущему Filter)</param>
        /// <param name="WithSpecial">включить специальные поля (PieceCollection, Templates и т.д.)</param>
        /// <param name="Recursive">Включить внутренние объекты (обьекты-поля, и Piece Collection)</param>
        /// <param name="StartIndex">Индекс первой строки для включения</param>
        /// <param name="EndIndex">Индекс последней строки для включения, если -1 или 0<Count - то вкл. до конца, для 0 - вернет пустой массив</param>
        /// <returns></returns>
        BELLERIA.JSON.IFDJsonableElement GetCollectionFDJSON(string language, bool FilteredOnly, bool WithSpecial, bool Recursive, int StartIndex, int EndIndex);

        #endregion
    }
}
