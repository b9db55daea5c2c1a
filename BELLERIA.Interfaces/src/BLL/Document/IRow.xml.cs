using System;
using System.Collections;

namespace BELLERIA.BLL.Document
{
    /// <summary>
    /// A document row: identity, links to parent and tree, localisation, persistence, and XML or
    /// JSON round-tripping; its events come from IRowEvents.
    /// </summary>
    public interface IRow : IRowEvents
    {

        #region Properties - Public

        RowDataType RowDataType { get; }

        IRowInfo IRowInfo { get; }

        /// <summary>
        /// Self-reference, the same pattern used by IRowCollection.IRowCollection and
        /// IPieceCollection.IPieceCollection.
        /// </summary>
        IRow IRow { get; }

        Guid ID { get; }

        DateTime Changed { get; }

        DateTime Created { get; }

        /// <summary>
        /// ParentRowID is the owning row; ParentTreeRowID is the parent inside a tree collection
        /// (RowDataType.Tree).
        /// </summary>
        Guid ParentRowID { get; }

        Guid ParentTreeRowID { get; }

        Guid DocumentID { get; }

        string TypeName { get; }

        string Caption { get; set; }

        string DocumentTypeName { get; }

        string Summary { get; }

        string SummaryTemplate { get; set; }

        bool IsLoggable { get; }

        bool IsSynthetic { get; }

        string LogNote { get; set; }

        IDocument Document { get; }

        IRowCollection Parent { get; }

        IRow ParentRow { get; }

        IRow ParentTreeRow { get; }

        IDocumentManager Manager { get; }

        #endregion

        #region Methods - Public

        IRow Copy();

        /// <summary>
        /// копия
        /// </summary>
        /// <param name="with_localized">копировать локализованные объекты</param>
        /// <returns></returns>
        IRow Copy(bool with_localized);

        /// <summary>
        /// копировать свойства в заданную строку
        /// </summary>
        /// <param name="row"></param>
        void CopyTo(IRow row);

        /// <summary>
        /// копировать свойства в заданную строку
        /// </summary>
        /// <param name="row"></param>
        /// <param name="with_localized">копировать локализованные объекты</param>
        void CopyTo(IRow row, bool with_localized);

        /// <summary>
        /// скопировать данный объект в объект row, внутрь коллекции parent
        /// </summary>
        /// <param name="row"></param>
        /// <param name="parent"></param>
        void PasteTo(IRow row, IRowCollection parent);

        ArrayList FieldKeys { get; }

        IField FieldByName(string fieldKey);

        /// <summary>
        /// The longer overload loads one language version; singlerow is passed through to the
        /// implementation.
        /// </summary>
        bool LoadFrom(System.Data.DataRowView drv);

        bool LoadFrom(System.Data.DataRowView drv, string language, bool singlerow);

        /// <summary>
        /// возможно небезопасный, лучше загрузить объект целиком, чтобы избежать поврежденых объектов
        /// </summary>
        /// <returns></returns>
        bool LoadAll();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="reload">перезагрузить</param>
        /// <returns></returns>
        bool LoadAll(bool reload);

        bool Delete();

        bool Save();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="recursive">напрямую в данный объект</param>
        /// <returns></returns>
        bool Save(bool recursive);

        /// <summary>
        /// Fills a stored-procedure parameter collection from this row; onlyService restricts what
        /// is written.
        /// </summary>
        void ParametersFill(FDParameterCollection Parameters, bool onlyService);

        System.Data.DataTable CreateContainer { get; }

        System.Data.DataTable[] CreateDataContainer { get; }

        /// <summary>
        /// Both flags are settable, so callers can mark a row as new or changed by hand, which
        /// affects later saves.
        /// </summary>
        bool IsNew { get; set; }

        bool IsChanged { get; set; }

        /// <summary>
        /// Read-only, unlike IsChanged, so it cannot be set by hand.
        /// </summary>
        bool IsDBChanged { get; }

        bool RefreshRow();

        int Version { get; }

        Hashtable FieldEventCollection { get; }

        bool PieceCollectionNotEmpty { get; }

        bool SaveXML(System.Xml.XmlElement xmlParentElement);

        bool LoadXML(System.Xml.XmlElement xmlParentElement);

        IRow Template { get; }

        ICollection Fields { get; }

        string Language { get; set; }

        /// <summary>
        /// The overloads add flags in a fixed order: create a missing language version, copy values
        /// into it, and copy its localized objects as well.
        /// </summary>
        IRow GetLocalized(string language);

        IRow GetLocalized(string language, bool create);

        IRow GetLocalized(string language, bool create, bool copy);

        IRow GetLocalized(string language, bool create, bool copy, bool copy_Localized);

        RowType RowType { get; }

        bool IsDefaultObjectName { get; }

        bool IsHaveMultilanguageData { get; }

        IFDDisposable FDDisposable { get; }

        bool IsCopy { get; }

        /// <summary>
        /// получить полное представление строки (без дополнительных обьектов (handler, documentobjectscollection)) в формате JSON
        /// </summary>
        /// <returns></returns>
        string GetJSON();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="WithSpecial">включить значения, которые помечены как Special</param>
        /// <returns></returns>
        string GetJSON(bool WithSpecial);

        /// <summary>
        /// получить полное представление строки (без дополнительных обьектов (handler, documentobjectscollection)) в формате JSON
        /// </summary>
        /// <param name="WithSpecial">включить значения, которые помечены как Special</param>
        /// <param name="Recursive">Включить внутренние объекты (обьекты-поля)</param>
        /// <returns></returns>
        string GetJSON(bool WithSpecial, bool Recursive);

        /// <summary>
        /// получить полное представление строки (без дополнительных обьектов (handler, documentobjectscollection)) в формате JSON
        /// </summary>
        /// <param name="WithSpecial"></param>
        /// <param name="Recursive">Включить внутренние объекты (обьекты-поля)</param>
        /// <param name="language">Языковая версия для получения</param>
        /// <returns></returns>
        string GetJSON(bool WithSpecial, bool Recursive, string language);

        string GetSpecialField(string name);

        /// <summary>
        /// The value parameter is named value64, meaning callers pass a base64 string;
        /// AppendToSpecialField takes the same form.
        /// </summary>
        bool SetSpecialField(string filed, string value64);

        bool AppendToSpecialField(string filed, string value64);

        /// <summary>
        /// The GetFDJSON overloads mirror the GetJSON overloads but return the element tree rather
        /// than a string.
        /// </summary>
        BELLERIA.JSON.IFDJsonableElement GetFDJSON();

        BELLERIA.JSON.IFDJsonableElement GetFDJSON(bool WithSpecial);

        BELLERIA.JSON.IFDJsonableElement GetFDJSON(bool WithSpecial, bool Recursive);

        BELLERIA.JSON.IFDJsonableElement GetFDJSON(bool WithSpecial, bool Recursive, string language);

        /// <summary>
        /// Each LoadFrom*JSON overload takes the same flags as the matching Get overload, so output
        /// from GetJSON(WithSpecial, Recursive, language) can be loaded back with matching flags.
        /// </summary>
        bool LoadFromFDJSON(BELLERIA.JSON.IFDJsonableElement JSONRow);

        bool LoadFromFDJSON(BELLERIA.JSON.IFDJsonableElement JSONRow, bool WithSpecial);

        bool LoadFromFDJSON(BELLERIA.JSON.IFDJsonableElement JSONRow, bool WithSpecial, bool Recursive);

        bool LoadFromFDJSON(BELLERIA.JSON.IFDJsonableElement JSONRow, bool WithSpecial, bool Recursive, string language);

        bool LoadFromJSON(string JSONRow);

        bool LoadFromJSON(string JSONRow, bool WithSpecial);

        bool LoadFromJSON(string JSONRow, bool WithSpecial, bool Recursive);

        bool LoadFromJSON(string JSONRow, bool WithSpecial, bool Recursive, string language);

        #endregion
    }
}
