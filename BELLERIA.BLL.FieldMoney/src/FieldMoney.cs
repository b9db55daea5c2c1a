using BELLERIA.BLL.Document;
using System;
using System.Data;

namespace BELLERIA.BLL.Fields
{
    /// <summary>
    /// Поле, содержащее денежную величину
    /// </summary>
    public class FieldMoney : FieldBase, IField
    {
        /// <summary>
        /// Конструктор класса <see cref="FieldMoney"/>
        /// </summary>
        public FieldMoney() : base()
        { }

        /// <summary>
        /// Конструктор класса <see cref="FieldMoney"/>
        /// </summary>
        /// <param name="fname">Имя поля</param>
        /// <param name="fvalue">Значение поля</param>
        public FieldMoney(string fname, Object[] fvalue) : base(fname, fvalue)
        { }

        /// <summary>
        /// Конструктор класса <see cref="FieldMoney"/>
        /// </summary>
        /// <param name="fname">Имя поля</param>
        /// <param name="fvalue">Значение поля</param>
        /// <param name="serviceField"><see cref="true"/>, если поле является сервисным</param>
        public FieldMoney(string fname, Object[] fvalue, bool serviceField) : base(fname, fvalue, serviceField)
        { }

        /// <summary>
        /// Тип элемента, возвращаемого в таблице данных класса <see cref="ViewValue"/>
        /// </summary>
        public override Type ViewType { get { return typeof(Decimal); } }

        /// <summary>
        /// Значени поля в виде объекта в таблицу данных
        /// </summary>
        public override object ViewValue { get { return Value; } }

        /// <summary>
        /// Значение поля
        /// </summary>
        public decimal Value
        {
            get
            {
                // Any FieldValue that cannot be unboxed as Decimal is swallowed by the empty
                // catch, so the getter returns 0 and never throws.
                Decimal val = default;
                try
                {
                    // A null value also reads as 0, so callers cannot tell an empty field from a
                    // zero amount through Value.
                    if (FieldValue != null) val = (Decimal)FieldValue;
                    else return 0;
                }
                catch
                { }
                return val;
            }
            set { FieldValue = value; }
        }

        /// <summary>
        /// Если <see cref="true"/> - значение не заполнено. Если AllowDBNull = false,
        /// всегда возвращает false (никогда нет пустых строк в в базе)
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // Only a nullable field can be empty; a non-nullable field with no value still
                // reports false and reads as 0.
                if (AllowDBNull && fieldValue_ == null) return true;
                else return false;
            }
        }

        /// <summary>
        /// Тип данных в контейнер для типизированного датасета
        /// </summary>
        public override DataColumn[] Container
        {
            get
            {
                DataColumn[] column = base.Container;
                // The column is non-nullable with default 0 because ViewValue returns Value, which
                // never yields null.
                column[0].DataType = typeof(Decimal);
                column[0].AllowDBNull = false;
                column[0].DefaultValue = 0;
                return column;
            }
        }

        /// <summary>
        /// Подготовка параметра. Добавление параметра в коллекцию параметров
        /// </summary>
        /// <param name="parameterCollection">Коллекция параметров</param>
        public override void PrepareParameter(FDParameterCollection parameterCollection)
        {
            // A nullable field with no value sends a null parameter value; otherwise FieldValue
            // goes as it is.
            if (fieldValue_ == null && AllowDBNull) parameterCollection.Add(new FDParameter(Name, DbType.Currency, null, ParameterDirection.Input));
            else parameterCollection.Add(new FDParameter(Name, DbType.Currency, FieldValue, ParameterDirection.Input));
        }

        /// <summary>
        /// Заполнить параметр, подготовленный методом <see cref="PrepareParameter(FDParameterCollection)"/>
        /// </summary>
        /// <param name="parameterCollection">Коллекция параметров</param>
        public override void FillParameters(FDParameterCollection parameterCollection)
        {
            // An existing parameter is reused and all its properties are overwritten, so it need
            // not come from PrepareParameter.
            FDParameter parameter = parameterCollection.Find(Name);
            if (parameter != null)
            {
                parameter.ParameterName = Name;
                parameter.DBType = DbType.Currency;
                parameter.ParameterDirection = ParameterDirection.Input;
                parameter.Value = FieldValue;
            }
            else
            {
                // With no parameter found, this adds one exactly as PrepareParameter does.
                if (fieldValue_ == null && AllowDBNull) parameterCollection.Add(new FDParameter(Name, DbType.Currency, null, ParameterDirection.Input));
                else parameterCollection.Add(new FDParameter(Name, DbType.Currency, FieldValue, ParameterDirection.Input));
            }
        }

        /// <summary>
        /// Краткое название типа поля
        /// </summary>
        public override string ShortTypeName { get { return "Money"; } }

        /// <summary>
        /// Создает копию объекта (при присвоении копируются все свойства и данные)
        /// </summary>
        /// <returns>Копия объекта</returns>
        public override FieldBase Copy()
        {
            // The constructor takes an object array, so the amount (as Decimal, or null when empty)
            // is wrapped as its single element.
            Object[] ooo = new object[1] { FieldValue == null ? null : (object)Convert.ToDecimal(FieldValue) };
            FieldMoney copyField = new FieldMoney(Name, ooo, ServiceField);
            // CopyTo runs after construction so the remaining properties are carried over onto the
            // copy.
            CopyTo(copyField);
            return copyField;
        }

        /// <summary>
        /// Представление значений поля для записи в XML документ
        /// </summary>
        /// <returns></returns>
        public override string FieldForXML()
        {
            // An empty field writes an empty string, which FieldFromXML reads back as null for a
            // nullable field.
            if (IsEmpty) return string.Empty;
            else return Value.ToString();
        }

        /// <summary>
        /// Формирование значений полей на основе XML представления
        /// </summary>
        /// <param name="value">Значения, считанные из XML документа</param>
        public override void FieldFromXML(string value)
        {
            // Blank text restores the empty state: null when nulls are allowed, otherwise 0, so a
            // non-nullable field never holds null.
            if (string.IsNullOrWhiteSpace(value))
            {
                // This writes fieldValue_ directly rather than going through the Value setter.
                if (AllowDBNull) fieldValue_ = null;
                else fieldValue_ = 0m;
                return;
            }
            // Both this conversion and Value.ToString use the current culture, so XML written
            // under one decimal separator may not parse under another.
            Value = Convert.ToDecimal(value);
        }
    }
}
