using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Fields
{	/// <summary>
	/// Class for password field
	/// </summary>
	public class FieldPassword : FieldString, IField
	{
		/// <summary>
		/// Mask returned in place of the stored value while it is encoded; FieldForXML treats any
		/// value containing '*' as this mask.
		/// </summary>
		protected const string DEFAULT_VALUE = "******";
		protected bool isencoded_value = true;

		public FieldPassword() : base()
		{
		}
		public FieldPassword(string fname, params object[] fvalue) : base(fname, fvalue)
		{
		}

		public FieldPassword(string fname, object[] fvalue, bool serviceField) : base(fname, fvalue, serviceField)
		{
		}

		#region IField Members
		public override bool SpecialField
		{
			get
			{
				return true;
			}
		}

		public override bool Read(System.Data.DataRowView drv)
		{
			// A value read from the database is the encoded form, so the flag is set before the
			// base read assigns it.
			isencoded_value = true;
			return base.Read(drv);
		}


		public override bool Read(System.Data.DataRowView drv, string system_language)
		{
			isencoded_value = true;
			return base.Read(drv, system_language);
		}


		/// <summary>
		/// While encoded, reads return the mask, so FillParameters, ViewValue, Value and Validate
		/// all see the mask rather than the stored value.
		/// </summary>
		public override object FieldValue
		{
			get
			{
				if (isencoded_value)
					return DEFAULT_VALUE;
				else return base.fieldValue_;
			}
			set
			{
				// A value set during load is the stored encoded value and does not count as a
				// change; any other set is plain input and marks the field changed.
				if (onLoad_)
				{
					isencoded_value = true;
					base.FieldValue = value;
					base.changed_ = false;
				}
				else
				{
					isencoded_value = false;
					base.FieldValue = value;
					base.changed_ = true;
				}
			}
		}

		public override EncodeStateEnum EncodeState
		{
			get
			{
				if (isencoded_value)
					return EncodeStateEnum.Encoded;
				else
					return EncodeStateEnum.Decoded;
			}

		}

		/// <summary>
		/// Exactly one of EncodedValue and DecodedValue is non-null at a time, chosen by
		/// isencoded_value.
		/// </summary>
		public override object EncodedValue
		{
			get
			{
				if (isencoded_value)
					return fieldValue_;
				else
					return null;
			}
		}

		public override object DecodedValue
		{
			get
			{
				if (isencoded_value)
					return null;
				else
					return fieldValue_;
			}
		}

		void IField.Assign(IField value)
		{
			base.Assign((FieldBase) value);
		}

		/// <summary>
		/// Writes the backing value directly, leaving isencoded_value and changed_ untouched.
		/// </summary>
		public override void Assign(string data)
		{
			fieldValue_ = data;
		}

		public override Type ViewType
		{
			get
			{
				return typeof (string);
            }
		}

		public override object ViewValue
		{
			get
			{
				return FieldValue.ToString();
			}
		}

		/// <summary>
		/// Сериализует строку. Если значение равно null, возвращает null
		/// </summary>
		public override string Value
		{
			// Null stays null here instead of becoming the mask, so IsEmpty is true for an unset
			// field even while encoded.
			get
			{
				if (fieldValue_ == null)
					return null;
				else
					return FieldValue.ToString();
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
                return String.IsNullOrWhiteSpace(Value);
            }
        }

		/// <summary>
		/// Short type name in metadata database
		/// </summary>
		public override string ShortTypeName
		{
			get
			{
				return "String";
			}
		}

		/// <summary>
		/// Copies this field to destination
		/// </summary>
		/// <param name="field">Destination field</param>
		public override void CopyTo(FieldBase field)
		{
			// The casts assume the destination is a FieldPassword; any other type gives null and a
			// NullReferenceException.
			base.CopyTo(field);
			(field as FieldPassword).fieldValue_ = fieldValue_;
			(field as FieldPassword).changed_ = changed_;
			(field as FieldPassword).isencoded_value = isencoded_value;
		}

		/// <summary>
		/// Makes blank copy of field
		/// </summary>
		/// <returns></returns>
		public override FieldBase Copy()
		{
			// Casting the backing value to string throws if it holds a non-string object.
			var @params = new object[] { (string)fieldValue_ };
			FieldPassword field = new FieldPassword(Name, @params, ServiceField);
			this.CopyTo(field);
			return field;
		}

		/// <summary>
		/// Determinates if value assigned to the field is equal to object
		/// </summary>
		/// <param name="valueToCompare">Value to compare</param>
		/// <returns></returns>
		public override bool IsValueEqual(object valueToCompare)
		{
			return this.Value == valueToCompare.ToString();
		}
		#endregion

		#region Парамерты
		/// <summary>
		/// Prepares paramters for query
		/// </summary>
		/// <param name="parameterCollection">Paramters collection</param>
		public override void PrepareParameter(FDParameterCollection parameterCollection)
		{
		}

		/// <summary>
		/// Fills parameters for query
		/// </summary>
		/// <param name="parameterCollection">Parameters collection</param>
		public override void FillParameters(FDParameterCollection parameterCollection)
		{
			FDParameter p = parameterCollection.Find(Name);
			if (p != null)
			{
				p.ParameterName = Name;
				p.DBType = System.Data.DbType.String;
				p.ParameterDirection = System.Data.ParameterDirection.Input;
				// A MaxLength of zero or less falls back to a size of 255.
				p.Size = (MaxLength <= 0) ? 255 : MaxLength;
				// Sends FieldValue, so an encoded field sends the mask, not the stored value.
				p.Value = FieldValue;
			}
			else
			{
				parameterCollection.Add(
					new FDParameter(
					Name,
					System.Data.DbType.String,
					FieldValue,
					System.Data.ParameterDirection.Input,
					(MaxLength <= 0) ? 255 : MaxLength));
			}
		}

		/// <summary>
		/// Определяет значение которое выдается для строкового представления значения поля в xml формате. Для FieldPassword это пустая строка, если значение не задано или содержит знак *, иначе само значение поля.
		/// </summary>
		/// <returns></returns>
		public override string FieldForXML()
		{
			if (fieldValue_ == null)
				return String.Empty;
			else
			{
				string str = this.fieldValue_.ToString();
				// Если значение содержит знак *, то это маска, а не пароль
				if (str.Contains("*"))
					return String.Empty;
				else
					return str;
			}
		}

		/// <summary>Чтение значения поля из строкового представления из XML формата.
		/// Пустая строка или строка со знаком * устанавливает значение поля в null, иначе значение считается зашифрованным.
		/// </summary>
		/// <param name="value"></param>
		public override void FieldFromXML(string value)
		{
			// Если полное затирание (string.empty), либо знак *, то в null
            if (String.IsNullOrWhiteSpace(value) || value.Contains("*"))
			{
				isencoded_value = false;
				fieldValue_ = null;
			}
			else
			{
				isencoded_value = true;
				fieldValue_ = value;
			}
			// Both branches mark the field changed, including a clear.
			this.changed_ = true;
		}

		#endregion

		#region Validate

		/// <summary>
		/// Performs validation: non-empty or regular expression mismatch
		/// </summary>
		/// <param name="errorMessage"></param>
		/// <returns></returns>
		public override bool Validate(ref string errorMessage)
		{
			bool result = false;

			//check for empty
			result = base.Validate(ref errorMessage);
			//if not empty, apply regex if any
			if (result)
			{
				string checkValue = string.Empty;
				// Without a pattern checkValue stays empty, and the Regex built below from an
				// empty pattern matches any input.
				if (this.FieldValue != null && !string.IsNullOrWhiteSpace(ValidateRegexp))
				{
					checkValue = this.FieldValue.ToString();
				}

				// A null ValidateRegexp is treated as an empty pattern.
				var regex = new System.Text.RegularExpressions.Regex(this.ValidateRegexp ?? string.Empty);
				result = regex.IsMatch(checkValue);
				if (!result)
				{
					errorMessage = BELLERIA.Common.ResourceManager.FieldString_ResourceManager.GetString(BELLERIA.Common.ResourceManager.FieldString_ResourceManager.VALUE_NOTCORRECT);
				}

			}

			return result;
		}
		#endregion

		/// <summary>
		/// Via this property Default metadata is taken
		/// </summary>
		protected override BELLERIA.Common.ResourceManager.CommonResourceManager FieldDefaultsResourceManager =>
			BELLERIA.Common.ResourceManager.FieldStringDefaultValue_ResourceManager.Instance();

		/// <summary>
		/// Returns type of special field
		/// </summary>
		public override SpecialTypeEnum SpecialType => SpecialTypeEnum.Encoded;

		// Its value comes with the row (Read) and goes through the encoded-field save, so it is no partial data
		// that LoadSpecialFields reads after the row.
		public override PartialTypeEnum PartialType => PartialTypeEnum.None;
	}
}
