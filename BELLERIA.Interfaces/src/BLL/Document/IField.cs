using System;
using System.Data;
using BELLERIA.BLL.Document.Events;
using BELLERIA.JSON;

namespace BELLERIA.BLL.Document
{
#nullable enable

    /// <summary>
    /// Says which side of an encoded field holds the current data: the raw byte array or the typed
    /// value.
    /// </summary>
    public enum EncodeStateEnum
    {
        /// <summary>
        /// Не определено, так как значения ещё не заполнялось
        /// </summary>
        None = 0,

        /// <summary>
        /// Обработано только содержимое байтового массива
        /// </summary>
        Encoded = 1,

        /// <summary>
        /// Обработано содержимое типизированного значения
        /// </summary>
        Decoded = 2,
    }

    /// <summary>
    /// FDField
    /// </summary>
    public interface IField
    {
        /// <summary>
        /// Поле допускает значение DBNull.
        /// </summary>
        bool AllowDBNull { get; }

        /// <summary>
        /// Признак режима фильтра.
        /// </summary>
        bool FilterMode { get; set; }

        /// <summary>
        /// Базовый тип данных поля (System.Object, System.Int32, etc.).
        /// </summary>
        string BaseTypeName { get; }

        /// <summary>
        /// Доступный короткий тип данных поля (для Int64 это FieldNameBigInt).
        /// </summary>
        string ShortBaseTypeName { get; }

        /// <summary>
        /// Расчетное поле.
        /// </summary>
        bool Calculated { get; set; }

        /// <summary>
        /// Надпись для поля
        /// </summary>
        string Caption { get; set; }

        /// <summary>
        /// Значение поля по умолчанию.
        /// </summary>
        object? DefaultValue { get; set; }

        /// <summary>
        /// Имя поля.
        /// </summary>
        string FieldName { get; }

        /// <summary>
        /// Тип данных поля (System.Object, System.Int32, etc.).
        /// </summary>
        string FieldTypeName { get; }

        /// <summary>
        /// Короткий тип данных поля (для Int64 это FieldNameBigInt).
        /// </summary>
        string ShortTypeName { get; }

        /// <summary>
        /// Значение поля
        /// </summary>
        object? FieldValue { get; set; }

        /// <summary>
        /// Было установлено значение DBNull.
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// Локализованное поле.
        /// </summary>
        bool Localized { get; }

        /// <summary>
        /// Максимально возможная длина значения.
        /// </summary>
        int MaxLength { get; set; }

        /// <summary>
        /// Имя типа данных заключающих переданные типизированные данные
        /// </summary>
        string NestedTypeName { get; }

        /// <summary>
        /// Display or alias name; separate from FieldName, which is fixed.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Поле, доступное только для чтения.
        /// </summary>
        bool ReadOnly { get; set; }

        /// <summary>
        /// Признак служебного поля.
        /// </summary>
        bool ServiceField { get; }

        /// <summary>
        /// Special fields are left out of JSON unless WithSpecial is set.
        /// </summary>
        bool SpecialField { get; }

        /// <summary>
        /// Type name of the field definition, not of its value.
        /// </summary>
        string TypeName { get; }

        /// <summary>
        /// Name used in generated code.
        /// </summary>
        string CodeName { get; set; }

        /// <summary>
        /// Уникальное ли поле
        /// </summary>
        bool Unique { get; set; }

        /// <summary>
        /// Тип значения
        /// </summary>
        Type ViewType { get; }

        /// <summary>
        /// Значение в представимом виде
        /// </summary>
        object? ViewValue { get; }

        /// <summary>
        /// Скопировать содержимое другого поля в нашу структуру
        /// </summary>
        /// <param name="value"></param>
        void Assign(IField value);

        /// <summary>
        /// Присвоить полю переданное значение
        /// </summary>
        /// <param name="value"></param>
        void AssignValue(object? value);

        /// <summary>
        /// Сравнить с другим полем
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
        int Compare(BELLERIA.BLL.Document.IField y);

        /// <summary>
        /// Returns an independent field object holding the same definition and value.
        /// </summary>
        BELLERIA.BLL.Document.IField Copy();

        /// <summary>
        /// Скопировать содержимое в другое поле структуры
        /// </summary>
        /// <param name="field"></param>
        void CopyTo(BELLERIA.BLL.Document.IField field);

        /// <summary>
        /// Сравнить переданное значение со значением поля
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        bool IsValueEqual(object? value);

        //Проверить корректность значения

        /// <summary>
        /// Правила проверки корректности значения
        /// </summary>
        string? ValidateRegexp { get; set; }

        /// <summary>
        /// Проверить корректность значения поля
        /// </summary>
        /// <param name="error">Возвращаемая ошибка</param>
        /// <returns>
        ///   <para>true - удачная проверка</para>
        ///   <para>false - неудачная, в <paramref name="error"/> содержится ошибка</para>
        /// </returns>
        bool Validate(ref string error);

        /// <summary>
        /// Имя поля при прямой записи
        /// в XML без посредничества стандартного 
        /// метода сериализации документа
        /// </summary>
        string? XMLFieldName { get; set; }

        //Данные поля для записи в XML
        string? FieldForXML();

        //Установка данных поля при загрузке из XML
        void FieldFromXML(string value);

        /// <summary>
        /// Заполнить поле из соответствующей колонки в таблице окружения
        /// </summary>
        /// <param name="drv">Таблица окружения</param>
        /// <returns>Успешность операции</returns>
        bool Read(DataRowView drv);

        /// <summary>
        /// Заполнить поле из соответствующей колонки в таблице окружения с указанием языка
        /// </summary>
        /// <param name="drv">Таблица окружения</param>
        /// <param name="system_language">Язык</param>
        /// <returns></returns>
        bool Read(DataRowView drv, string system_language);

        /// <summary>
        /// Записать содержимое поля в таблицу окружения
        /// </summary>
        /// <param name="drv">Таблица окружения</param>
        /// <returns>Успешность операции</returns>
        bool UpdateDRV(DataRowView drv);

        /// <summary>
        /// Получить колонки из базы данных, которые будут использованы 
        /// для чтения и записи данных при передаче данных между базой данных и строками.
        /// </summary>
        DataColumn[] Container { get; }

        /// <summary>
        /// Количество доступных используемых параметров хранимой процедуры
        /// </summary>
        int ParametersCount { get; }

        /// <summary>
        /// Подготовить соответствующие параметры к передаче необходимых данных поля в хранимую процедуру
        /// </summary>
        /// <param name="parameterCollection"></param>
        void PrepareParameter(FDParameterCollection parameterCollection);

        /// <summary>
        /// Заполнить соответствующие параметры значением и/или расчётным размером данных поля
        /// </summary>
        /// <param name="parameterCollection"></param>
        void FillParameters(FDParameterCollection parameterCollection);

        /// <summary>
        /// Тип значения поля -- простой тип или нет
        /// </summary>
        PartialTypeEnum PartialType { get; }

        /// <summary>
        /// Тип хранения значения поля, размер кадра, с которым выполняется дозагрузка
        /// </summary>
        StorageTypeEnum StorageType { get; }

        /// <summary>
        /// Является ли значение маркером игнорирования дозаписи или дочитывания
        /// </summary>
        SpecialTypeEnum SpecialType { get; }

        /// <summary>
        /// Управление тем, что считано из type_bytearray или других закодированных типов
        /// </summary>
        EncodeStateEnum EncodeState { get; }

        /// <summary>
        /// Длина в байтах последней записи или чтения (после PartialData_GetByte или PartialData_GetString
        /// </summary>
        long PartialData_LastLength { get; }

        #region Типизированные Методы простого поля

        /// <summary>
        /// Установить размер значения поля в байтах.
        /// </summary>
        /// <param name="NewSize">Новый размер</param>
        /// <returns>Удачна ли операция</returns>
        bool PartialData_SetSize(long NewSize);

        /// <summary>
        /// Допустимый размер порции в байтах
        /// </summary>
        /// <returns>Количество байт с которыми выполняется дополнительная загрузка и выгрузка</returns>
        long PartialData_GetActualSize();

        /// <summary>
        /// Количество частей загрузки по чтению любого типа поля
        /// </summary>
        /// <param name="Size">Доступный размер фрейма</param>
        /// <returns>Расчётное количество циклов чтения</returns>
        long PartialData_Count(long Size);

        /// <summary>
        /// Получение очередной порции байтов
        /// </summary>
        /// <param name="Part">Какую по счёту выгрузку нужно считать, 0 первая</param>
        /// <param name="Size">Максимальный размер порции для считывания</param>
        /// <returns>Сформированный байтовый массив</returns>
        byte[]? PartialData_GetByte(long Part, long Size);

        /// <summary>
        /// Получение очередной порции байтов в виде строки
        /// </summary>
        /// <param name="Part">Какую по счёту выгрузку нужно считать, 0 первая</param>
        /// <param name="Size">Максимальный размер порции для считывания</param>
        /// <returns>Сформированная строка</returns>
        string? PartialData_GetString(long Part, long Size);

        /// <summary>
        /// Дополнение имеющегося байтового массива полученными байтами
        /// </summary>
        /// <param name="partialdata">Получаемые данные в виде байтовой структуры</param>
        /// <returns>Успешность операции</returns>
        bool PartialData_AddBytes(byte[] partialdata);

        /// <summary>
        /// Дополнение строки
        /// </summary>
        /// <param name="partialdata">Получаемые данные в виде строки</param>
        /// <returns>Успешность операции</returns>
        bool PartialData_AddString(string? partialdata);
        #endregion

        /// <summary>
        /// Filter used when choosing values for this field; it may be null.
        /// </summary>
        IFDFilter? Filter { get; set; }

        /// <summary>
        /// Replaces the default filter; passing null clears it.
        /// </summary>
        void SetDefaultFilter(IFDFilter? filter);

        /// <summary>
        /// Добавить группу фильтров по умолчанию, не допуская дубликатов
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        bool AddDefaultFilterGroup(IFDFilterGroup filter);

        /// <summary>
        /// Builds a group with one condition left_value item_operand right_value; returns null if
        /// it was not added, for example as a duplicate.
        /// </summary>
        IFDFilterGroup? AddDefaultFilterGroup(FDFilterGroup_operand operand, int sequence, string? comment, string left_value, FDFilter_operand item_operand, object? right_value);

        /// <summary>
        /// Родительская строка для поля
        /// </summary>
        IRow? ParentRow { get; set; }

        /// <summary>
        /// When true, the value is loaded even when the document is loaded without AutoLoad.
        /// </summary>
        bool AllwaysLoad { get; }

        /// <summary>
        /// Признак изменения поля
        /// </summary>
        bool Changed { get; set; }

        //Дополнительные свойства
        //в соответствии с текущим типом поля
        object? EncodedValue { get; }

        /// <summary>
        /// EncodedValue, DecodedValue and TypedValue expose one value at different stages; which
        /// one is current depends on EncodeState.
        /// </summary>
        object? DecodedValue { get; }

        object? TypedValue { get; }

        /// <summary>
        /// Записать поле в переданный элемент JSON
        /// </summary>
        /// <param name="parent">Родитель этого поля в документе (строка документа)</param>
        /// <param name="WithPartial">С частично загружаемыми данными</param>
        /// <returns></returns>
        bool FieldForJSON(IFDJsonableElement parent, bool WithPartial);

        /// <summary>
        /// Заполнить поле из переданного элемента JSON
        /// </summary>
        /// <param name="parent">Элемент документа, которому принадлежит это строковое поле</param>
        /// <param name="WithPartial">С частично загружаемыми данными</param>
        /// <returns></returns>
        bool FieldFromJSON(IFDJsonableElement parent, bool WithPartial);

        /// <summary>
        /// Для соответствующего типа наполнить байтовый массив данными из строки
        /// кодируемой base64
        /// </summary>
        /// <param name="base64"></param>
        /// <returns></returns>
        bool FieldDataFromBase64(string base64);

        /// <summary>
        /// К тому, что уже находится в байтовом массиве для соответствующего
        /// типа дописываются данные из строки кодируемой base64
        /// </summary>
        /// <param name="base64"></param>
        /// <returns></returns>
        bool FieldAppendDataFromBase64(string base64);

        /// <summary>
        /// Получить содержимое поля в системе счисления base64
        /// </summary>
        /// <returns></returns>
        string? GetBase64Data();

        /// <summary>
        /// Тип данных поля в памяти
        /// </summary>
        Type PrimaryStorageType { get; }
    }
}
