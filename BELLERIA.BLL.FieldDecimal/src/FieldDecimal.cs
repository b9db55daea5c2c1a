/*
 * Wraps a decimal value as a document field and exposes it as a typed property, a non-null decimal
 * data column, database command parameters and XML text. A null value survives only when the field
 * allows DB nulls. The parameter methods and XML output treat that null as empty; elsewhere the
 * Value getter reads it as zero.
 */
using BELLERIA.BLL.Document;
using System;
using System.Data;

namespace BELLERIA.BLL.Fields
{
	public class FieldDecimal : FieldBase, IField
	{
		#region Constructors
		public FieldDecimal()
		{ }
		public FieldDecimal(string fname, object[] fvalue) : base(fname, fvalue)
		{}
		public FieldDecimal(string fname, object[] fvalue, bool serviceField) : base(fname, fvalue, serviceField)
		{ }
		#endregion
		#region Properties
		public override Type ViewType
		{
			get { return typeof(decimal); }
		}
		public override object ViewValue
		{
			get { return Value; }
		}
		public decimal Value
		{
			get
			{
				// Unboxing needs a boxed decimal exactly. A stored int or string makes the cast
				// throw, the catch swallows it, and zero is returned.
				decimal result = decimal.Zero;
				try
				{
					if (FieldValue != null)
						result = (decimal)FieldValue;
				}
				catch
				{

				}
				return result;
			}
			set
			{
				FieldValue = value;
			}
		}
		public override bool IsEmpty
		{
			get
			{
				// A null value on a field that disallows nulls is not empty; it reads as zero.
				return (AllowDBNull && (fieldValue_ == null));
			}
		}
		public override DataColumn[] Container
		{
			get
			{
				var result = base.Container;
				result[0].DataType = typeof(decimal);
				result[0].AllowDBNull = false;
				// A column that rejects nulls needs a default, so new rows start at zero.
				result[0].DefaultValue = 0;
				return result;
			}
		}
		public override void PrepareParameter(FDParameterCollection parameterCollection)
		{
			if ((fieldValue_ == null) && (AllowDBNull))
			{
				parameterCollection.Add(
					new FDParameter(Name, DbType.Decimal, null, ParameterDirection.Input)
				);
			}
			else
				// Устанавливаем значение 
				parameterCollection.Add(
					new FDParameter(Name, DbType.Decimal, FieldValue, ParameterDirection.Input)
				);
		}
		public override void FillParameters(FDParameterCollection parameterCollection)
		{
			FDParameter parameter = parameterCollection.Find(Name);
			// Если есть готовый 
			if (parameter != null)
			{
				// An existing parameter is reused in place and typed as currency; a new one gets
				// the decimal type.
				parameter.ParameterName = Name;
				parameter.DBType = DbType.Currency;
				parameter.ParameterDirection = ParameterDirection.Input;
				parameter.Value = FieldValue;
			}
			else
			{
				if ((fieldValue_ == null) && (AllowDBNull))
					parameterCollection.Add(
						new FDParameter(Name, DbType.Decimal, null, ParameterDirection.Input)
					);
				else
					// Устанавливаем значение 
					parameterCollection.Add(
						new FDParameter(Name, DbType.Decimal, FieldValue, ParameterDirection.Input)
					);
			}
		}
		public override string ShortTypeName
		{
			get
			{
				return "Money";
			}
		}
		#endregion

		public override FieldBase Copy()
		{
			// Convert.ToDecimal turns an int 5 into 5m, so the copy always holds a boxed decimal.
			object[] o = new object[] { FieldValue == null ? null : (object)Convert.ToDecimal(FieldValue) };
			var result = new FieldDecimal(Name, o, ServiceField);
			CopyTo(result);
			return result;
		}
		public override string FieldForXML()
		{
			if (IsEmpty)
				return string.Empty;
			// Formats with the current culture, and FieldFromXML parses with it.
			return Value.ToString();
		}
		public override void FieldFromXML(string value)
		{
			if (string.IsNullOrWhiteSpace(value))
			{
				// Blank text becomes null or 0m; unparsable text throws FormatException from
				// Convert.ToDecimal.
				if (AllowDBNull)
					fieldValue_ = null;
				else
					fieldValue_ = 0m;
			}
			else
				Value = Convert.ToDecimal(value);
		}


	}
}
