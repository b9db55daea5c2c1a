using System;
using System.Data;
using System.Collections.Generic;

using static BELLERIA.FDEnum;
using BELLERIA.Constants;
using BELLERIA;

namespace BELLERIA.BLL
{
    /// <summary>
    /// Возможные параметре для отображения журнала, с учетом прав текущей авторизированной записи. 
    /// </summary>
    public interface IFDBLLJournalParametersContainer : IFDJournalPermissions
    {
        /// <summary>
        /// Manager whose current account decides the journal rights.
        /// </summary>
        IDocumentManager  DocumentManager { get;}
        /// <summary>
        /// Имя типа документа (таблица журнала в журнале документов)
        /// </summary>
        string DocumentTypeName { get;set;}
        /// <summary>
        /// Имя журнала
        /// </summary>
        string JournalName { get; set;}
        /// <summary>
        /// Идентифицирующая последовательность, в случе когда это системный журнал (System_Journal_)   
        /// </summary>
        string CodeName { get; set; } 
        /// <summary>
        /// добавит колонку на уровне таблице
        /// </summary>
        Dictionary<string, IFDJournalParameterColumn> Columns { get; set; }
        /// <summary>
        /// Описание колонок для вьюшек
        /// </summary>
        Dictionary<string, Dictionary<string, IFDJournalParameterViewColumn>> ViewColumns { get; set; }
        /// <summary>
        /// Overloads add optional settings in a fixed order: sort type, visibility, system flag,
        /// language, database type, field type. The shorter forms leave the rest unset.
        /// </summary>
        IFDJournalParameterColumn AddJournalColumn(string Name, string DefaultCaption);
        /// <summary>
        /// Add a column with sort type, visibility and system flag.
        /// </summary>
        IFDJournalParameterColumn AddJournalColumn(string Name, string DefaultCaption, ColumnSortType sort_type, bool visible, bool system);
        /// <summary>
        /// Also sets the column language.
        /// </summary>
        IFDJournalParameterColumn AddJournalColumn(string Name, string DefaultCaption, ColumnSortType sort_type, bool visible, bool system, string language);
        /// <summary>
        /// Also sets the database type.
        /// </summary>
        IFDJournalParameterColumn AddJournalColumn(string Name, string DefaultCaption, ColumnSortType sort_type, bool visible, bool system, string language, System.Data.DbType dbType);
        /// <summary>
        /// Also sets the field type.
        /// </summary>
        IFDJournalParameterColumn AddJournalColumn(string Name, string DefaultCaption, ColumnSortType sort_type, bool visible, bool system, string language, System.Data.DbType dbType, Type fdFieldType);
        /// <summary>
        /// Добавить описание для колонки
        /// </summary>
        /// <param name="Journal_Column_Name">Имя колонки журнала (базы данных)</param>
        /// <param name="ViewName">код представления, к которму будет применены свойства</param>
        /// <param name="Name">Имя колонки представления</param>
        /// <returns></returns>
        IFDJournalParameterViewColumn AddViewColumn(string Journal_Column_Name, string ViewName, string Name);
        /// <summary>
        /// Добавить источник данных, с указанным именем и фильтром
        /// </summary>
        /// <param name="viewName">Имя представления</param>
        /// <param name="mandatoryFilter">Обязательный фильтр для источника данных</param>
        /// <returns>Параметр источника данных</returns>
        IFDJournalParameterSource AddSource(string viewName, IFDFilter mandatoryFilter);
        /// <summary>
        /// Список источников данных
        /// </summary>
        Dictionary<string, IFDJournalParameterSource> Sources { get; set; }
        /// <summary>
        /// Имя файла сохраненых значений по умолчанию (на каждый пользователя в отдельности под именем учетной записи)         /// </summary>
        string SettingsFile { get; set; } 
        /// <summary>
        /// Имя файла сохраненных фильтров журнала    
        /// </summary>
        string SettingsFilterFile { get; set; }         /// <summary>
        /// Имя файла данных фильров журнала    
        /// </summary>
        string SettingsFilterDataFile { get; set; } 
    }
}
