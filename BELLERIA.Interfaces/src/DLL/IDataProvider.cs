using System;
using System.Collections.Generic;
using System.Data.Common;
using BELLERIA.BLL.ConfigurationProvider;

namespace BELLERIA.DLL
{
    /// <summary>
    /// Интерфейс поставщика данных
    /// </summary>
    public interface IDataProvider
    {
        #region Properties - Public

        /// <summary>
        /// Версия базы
        /// </summary>
        int DBVersion { get; }

        /// <summary>
        /// Версия базы
        /// </summary>
        int DBSubVersion { get; }

        /// <summary>
        /// Номер сборки базы данных
        /// </summary>
        int DBBuild { get; }

        /// <summary>
        /// Размер "куска"
        /// </summary>
        int ProviderPartialDataSize { get; }

        /// <summary>
        /// Версия базы в удобной форме
        /// </summary>
        string DBVersionString { get; }

        /// <summary>
        /// Коментарий в базе
        /// </summary>
        string DBComment { get; }

        /// <summary>
        /// Владелец базы
        /// </summary>
        string DBOwner { get; }

        /// <summary>
        /// Имя поставщика
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Флаг подключения
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// Флаг отвечающий за возможность создания таблиц, используется для тестовых провайдеров
        /// </summary>
        bool AllowCreateTables { get; }

        /// <summary>
        /// Get and set, so the event level can be changed at runtime.
        /// </summary>
        FDEnum.FDEventLevel EventLevel { get; set; }
        #endregion

        #region Methods - Public

        /// <summary>
        /// Подключится
        /// </summary>
        /// <param name="connection_info">Параметры</param>
        /// <returns></returns>
        bool Connect(FDParameterCollection connection_info);
        /// <summary>
        /// Отключится
        /// </summary>
        /// <returns></returns>
        bool Disconnect();
        /// <summary>
        /// Выполняет процедуру возвращает ExecutionResultDataView
        /// </summary>
        /// <param name="SessionID"></param>
        /// <param name="Name"></param>
        /// <param name="ParametersCollection"></param>
        /// <returns></returns>
        BELLERIA.Common.ExecutionResultDataView ExecuteProc(System.Guid SessionID, string Name, FDParameterCollection ParametersCollection);
        /// <summary>
        /// Выполняет процедуру не выводящую данных
        /// </summary>
        /// <param name="SessionID"></param>
        /// <param name="Name"></param>
        /// <param name="ParametersCollection"></param>
        /// <returns>ExecutionResult</returns>
        BELLERIA.Common.ExecutionResult ExecuteProcNoData(System.Guid SessionID, string Name, FDParameterCollection ParametersCollection);
        /// <summary>
        /// Выполняет процедуру возвращает ExecutionResultFDParameterCollection
        /// </summary>
        /// <param name="SessionID"></param>
        /// <param name="Name"></param>
        /// <param name="ParametersCollection"></param>
        /// <returns></returns>
        BELLERIA.Common.ExecutionResultFDParameterCollection ExecuteProcParams(System.Guid SessionID, string Name, FDParameterCollection ParametersCollection);
        /// <summary>
        /// Выполняет процедуру возвращает ExecutionResultDataView, использует локально сохраняемую копию
        /// </summary>
        /// <param name="SessionID"></param>
        /// <param name="Name"></param>
        /// <param name="ParametersCollection"></param>
        /// <param name="Filter"></param>
        /// <returns></returns>
        BELLERIA.Common.ExecutionResultDataView ExecuteProc_Local(System.Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter);
        /// <summary>
        /// Выполняет процедуру не выводящую данных, использует локально сохраняемую копию
        /// </summary>
        /// <param name="SessionID"></param>
        /// <param name="Name"></param>
        /// <param name="ParametersCollection"></param>
        /// <param name="Filter"></param>
        /// <returns>ExecutionResult</returns>
        BELLERIA.Common.ExecutionResult ExecuteProcNoData_Local(System.Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter);
        /// <summary>
        /// Выполняет процедуру возвращает ExecutionResultFDParameterCollection, использует локально сохраняемую копию
        /// </summary>
        /// <param name="SessionID"></param>
        /// <param name="Name"></param>
        /// <param name="ParametersCollection"></param>
        /// <param name="Filter"></param>
        /// <returns></returns>
        BELLERIA.Common.ExecutionResultFDParameterCollection ExecuteProcParams_Local(System.Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter);
        /// <summary>
        ///     <para>Описание атрибутов описывает атрибуты таблицы, которые пренадлежат данному провайдеру.</para>
        ///     <para>Данные таблицы с атрибутами обращения к данным:</para>
        ///     <para>ProviderEntitys - список объектов, доступных даннму провайдеру</para>
        ///     <para>ProviderDataBinds - Поля объетов для поиска, получаются из ProviderEntitys</para>
        ///     <para></para>
        ///     <para>Атрибуты враппера:</para>
        ///     <para>Name</para>
        ///     <para>Description - описание, используется в случае передачи в модуль.</para>
        ///     <para>DataType - тип данных.</para>
        ///     <para>ProviderIterator</para>
        ///     <para>Owner</para>
        ///     <para>ErrorMessage</para>
        ///     <para>IDType</para>
        ///     <para>OutputType - тип данных для вывода.</para>
        ///     <para></para>
        ///     <para>Атрибуты провайдера данных:</para>
        ///     <para>Name</para>
        ///     <para>Value</para>
        ///     <para>TemplateType</para>
        ///     <para>TableName</para>
        ///     <para>Ordered - упорядоченный, в порядке описанном над атрибутом IConfBridgeAttribute(DataProviderSiteBridge)</para>
        ///     <para>ErrorMessage</para>
        /// </summary>
        /// <remarks>
        ///     <para>Для работы атрибутов необходимо разделить типы объетов списка атрибутов, по типу привязки.</para>
        ///     <para>Итератор (Iterator), получение (Getter)</para>
        ///     <para></para>
        ///     <para>Каждый объект описания провайдера данных (ProviderEntitys)</para>
        ///     <para>Method - привязка к функциям итератора (MoveFirst, MoveNext, IsEmpty, MoveTo)</para>
        ///     <para></para>
        ///     <para>Каждый объект получения (DataBinds)</para>
        ///     <para>Field - привязка к полям</para>
        /// </remarks>
        Dictionary<string, BELLERIA.BLL.ConfigurationProvider.ISiteDescriptionAttribute> AttributesTemplate { get; }

        /// <summary>
        /// Получение нового объекта DBParameter
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        DbParameter NewParameter();
        /// <summary>
        /// Получение новой коллекции параметров
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        DbParameterCollection NewParameterCollection();
        /// <summary>
        /// Создать форматированное представление даты
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        [Obsolete]
        string MakeDate(DateTime date);
        /// <summary>
        /// Создать форматированное представление даты и времени
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        [Obsolete]
        string MakeDateTime(DateTime date);
        /// <summary>
        /// Перевод уникального идентификатора в строку
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        [Obsolete]
        string GUID2String(Guid Data);
        #endregion
    }
}
