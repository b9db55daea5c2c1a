using System;
using System.Data;
using System.Collections.Generic;

namespace BELLERIA.BLL.Fields
{
	/// <summary>
	/// Класс FieldDateTime реализует обработку полей фактов, имеющих тип данных DateTime.
	/// </summary>
	public class FieldDateTime: FieldBase, BELLERIA.BLL.Document.IField
	{
		/// <summary>
		/// Тип поля при работе с БД.
		/// </summary>
		public DbType common_db_type = DbType.DateTime;

	
		/// <summary>
		/// Конструктор класса FieldDateTime по умолчанию.
		/// </summary>
		public FieldDateTime()
		{
		}

		/// <summary>
		/// Конструктор класса FieldDateTime.
		/// </summary>
		/// <param name="fname">Имя поля.</param>
		/// <param name="fvalue">Массив значений поля.</param>
		public FieldDateTime(string fname, params Object[] fvalue) : base(fname, fvalue)
		{
		}
		
		/// <summary>
		/// Конструктор класса FieldDateTime.
		/// </summary>
		/// <param name="fname">Имя поля.</param>
		/// <param name="fvalue">Массив значений поля.</param>
		/// <param name="serviceField">Признак служебного поля.</param>
		public FieldDateTime(string fname, Object[] fvalue, bool serviceField) : base(fname, fvalue, serviceField)
		{
		}

	
		/// <summary>
		/// Тип поля для отображения.
		/// </summary>
		public override Type ViewType
		{
			get
			{
				return(typeof(DateTime));
			}
		}

	
		/// <summary>
		/// Текущее значение поля для отображения.
		/// </summary>
		public override Object ViewValue
		{
			get
			{
				return this.Value;
			}
		}

	
		/// <summary>
		/// Текущее значение поля DateTime.Возвращает или задает значение текущего поля в формате DateTime.
		/// </summary>
		public DateTime Value
		{
			get
			{
				// DateTime.MinValue stands for an empty field; it is returned for DBNull, null or
				// a value that is not a DateTime, since the cast failure is swallowed.
				DateTime result = DateTime.MinValue;
				try
				{
					if (this.FieldValue == DBNull.Value || this.fieldValue_ == null) 
						return result;
					result = (DateTime)this.FieldValue;
				}
				catch
				{
				}

				return result;
			}
			set
			{
				this.FieldValue = value;
			}
		}


		/// <summary>
		/// Менеджер ресурсов для значения по умолчанию поля.
		/// </summary>
		protected override BELLERIA.Common.ResourceManager.CommonResourceManager FieldDefaultsResourceManager
		{
			get
			{
				return BELLERIA.Common.ResourceManager.FieldDateTimeDefaultValue_ResourceManager.Instance();
			}
		}


		/// <summary>
		/// Контейнер DataColumn для таблицы данных. 
		/// </summary>
		public override DataColumn[] Container
		{
			get
			{
				DataColumn[] result = base.Container;
				result[0].DataType = typeof(DateTime);
				// Matches the empty-value convention: new rows start at DateTime.MinValue rather
				// than DBNull.
				result[0].DefaultValue = DateTime.MinValue;				
				return(result);
			}
		}

	
		/// <summary>
		/// Подготовливает параметры для работы с БД.
		/// </summary>
		/// <param name="parameterCollection">Коллекция параметров FDParameterCollection.</param>
		public override void PrepareParameter(FDParameterCollection parameterCollection)
		{
			Object tempValue=null;
			// DBNull, null and DateTime.MinValue are all sent to the database as a null parameter,
			// so the earliest possible date is stored as empty.
			if (this.FieldValue==DBNull.Value || this.fieldValue_==null) tempValue=null;
			else if ((DateTime)this.FieldValue == DateTime.MinValue) tempValue=null;
			else tempValue=this.FieldValue;

			parameterCollection.Add(new FDParameter(this.Name, this.common_db_type, tempValue, ParameterDirection.Input));
		}


		/// <summary>
		/// Заполняет параметры из полей для работы с БД.
		/// </summary>
		/// <param name="parameterCollection">Коллекция параметров FDParameterCollection.</param>
		public override void FillParameters(FDParameterCollection parameterCollection)
		{
			FDParameter param=parameterCollection.Find(this.Name);

			if (param != null)
			{
				param.ParameterName=this.Name;
				param.DBType=this.common_db_type;
				param.ParameterDirection=ParameterDirection.Input;
				
				if (this.FieldValue==DBNull.Value || this.fieldValue_==null) param.Value=null;
				else if ((DateTime)this.FieldValue == DateTime.MinValue) param.Value=null;
				else param.Value=this.FieldValue;
			}
			else 
			{
				// As in the branch above, DBNull, null and DateTime.MinValue are turned into null.
				Object tempValue=null;
				if (!(this.FieldValue==DBNull.Value || this.fieldValue_==null) && (DateTime)this.FieldValue != DateTime.MinValue) tempValue=this.FieldValue;
				parameterCollection.Add(new FDParameter(this.Name, this.common_db_type, tempValue, ParameterDirection.Input));
			}

		}

	
		/// <summary>
		/// Краткое наименование типа
		/// </summary>
		public override string ShortTypeName
		{
			get
			{
				return("DateTime");
			}
		}

	
		/// <summary>
		/// Копирует информацию о поле
		/// </summary>
		/// <returns>FieldBase - скопированное поле</returns>
		public override FieldBase Copy()
		{
			// Copies through Value, so a DBNull or non-DateTime value becomes DateTime.MinValue in
			// the copy.
			Object[] values = new Object[] {this.Value};
			FieldDateTime field = new FieldDateTime(this.Name, values, this.ServiceField);
			this.CopyTo(field);
			return(field);
		}

	
		/// <summary>
		/// Получить строковое представление поля для сохранения в XML
		/// </summary>
		public override string FieldForXML()
		{
			// Saves the raw tick count, so FieldFromXML restores the exact value; an empty field
			// is saved as "0" because Value returns DateTime.MinValue.
			return (this.Value.Ticks.ToString());
		}


		/// <summary>
		/// Задать значение поля из строки
		/// </summary>
		public override void FieldFromXML(string value)
		{
			long temp = 0;
			try
			{
				temp = Int64.Parse(value);
			}
			catch
			{
			}

			// An unparsable, null or empty string leaves temp at 0, so the field becomes
			// DateTime.MinValue, which every other member treats as empty. Writes the backing
			// field directly, bypassing the FieldValue setter.
			this.fieldValue_=new DateTime(temp);
		}


		/// <summary>
		/// Является ли поле пустым
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				Object val = this.Value;
				// Value never returns DBNull, so in practice only the DateTime.MinValue comparison
				// decides emptiness.
				return (val.Equals(DBNull.Value) || Convert.ToDateTime(val)==DateTime.MinValue); 
			}
		}

	
		/// <summary>
		/// Проверяет допустимость значения поля с учетом содержимого поля ErrorList. 
		/// </summary>
		/// <param name="errorMessage">сообщение об ошибке.</param>
		/// <returns>true - если значение допустимо, в противном случае false.</returns>
		public override bool Validate(ref string errorMessage)
		{
			return(base.Validate(ref errorMessage));
		}

	}
}
