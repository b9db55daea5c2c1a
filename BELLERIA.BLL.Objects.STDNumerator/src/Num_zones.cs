using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Constants;
using BELLERIA.Common;
using System.Data.Common;
using System.Linq.Expressions;

namespace BELLERIA.BLL.Objects.STDNumerator
{
	/// <summary>
	/// Класс, описывающй строку Num_zones. <br />
	/// </summary>
	public class Num_zones: Row, IRow
	{
    /// <summary>
    /// Template row for this type, fetched from the document in initRow only when a document is
    /// attached and this row is not itself a template; otherwise it stays null.
    /// </summary>
    protected IRow rowtemplate;
	    #region Константы, описывающие имена полей и справочные значения

    //имена полей
		/// <summary>
    /// Константа: ZoneMask
    /// </summary>
    public const string F_N_ZoneMask = "ZoneMask";
		/// <summary>
		/// Key under which the nested Num_Values collection is registered and looked up; initRow,
		/// PieceByKey and loadCollectionBack must all use this same key.
		/// </summary>
		public const string Num_ValuesKey = "Num_Values";
		#endregion

		#region Методы доступа к полям
		/// <summary>
		/// Свойство - ZoneMask: 
		/// </summary>
		public FieldString FIELD_ZoneMask
		{
		    get
		    {
		        return ZoneMask_;
		    }
		}
		/// <summary>
		/// Свойство - ZoneMask: 
		/// </summary>
		public string ZoneMask_Summary
		{
		    get
		    {
		        // A null view value becomes an empty string, so callers such as Summary never get
		        // null here.
		        return FIELD_ZoneMask.ViewValue == null?string.Empty:FIELD_ZoneMask.ViewValue.ToString();
		    }
		}
		/// <summary>
		/// Свойство - ZoneMask: 
		/// </summary>
		public string ZoneMask
		{
		    get
		    {
		        return ZoneMask_.Value;
		    }
		    set
		    {
		        // Null, empty and whitespace-only values are stored unchanged and never trimmed or
		        // replaced.
		        if(string.IsNullOrWhiteSpace(value))
		        {
					ZoneMask_.Value = value;
				}
		        else
		        {
			        // Longer values are cut to the field's MaxLength of 255 set in initRow; a
			        // 300-character mask keeps its first 255 characters. Change both limits
			        // together.
			        ZoneMask_.Value = value.Length > 255?value.Substring(0, 255):value;
		        }
		    }
		}
		#endregion

		#region Методы доступа к строкам пьес ведомой части
		/// <summary>
		/// Свойство, обеспечивающий доступ к коллекции строк пьес (Num_ValuesCollection) .
		/// </summary>
		public Num_ValuesCollection Num_ValuesCollection
		{
		    get
		    {
		        return Num_ValuesCollection_;
		    }
		
		}
		#endregion

		#region Поля класса, обеспечивающие хранение значений полей и переменных
		/// <summary>
		///  Объект, который содержит значение поля ZoneMask
		///  Зона:
		/// </summary>
		private FieldString ZoneMask_ = null;
		public string Num_ValuesCaption = SystemUtils.StringFromBase64String("0J3QvtC80LXRgNCw");
		/// <summary>
		/// Объект, который содержит строки коллекции Num_ValuesCollection_ коллекции документа
		/// </summary>
		private Num_ValuesCollection Num_ValuesCollection_ = null;
		#endregion
		#region Конструкторы
		/// <summary>
    /// Встроенная функция инициализации строки. Код ее не должен меняться при переноске кода с одного языка на другой, поэтому она встроенная, не обязательная для разработчиков в случае кастомизации! <br />
    /// Param: parent - коллекция строк, к которой будет принадлежать создаваемая строка. <br />
    /// Param: parentRow - строка-владелец коллекции строк, к которой будет принадлежать создаваемая строка. На входе должно быть null, если создается строка верхнего уровня, и не null для строк ведомых частей.<br />
    /// Param: IDnew - идентификатор строки для нового экземпляра данного объекта. Применяется при копировании объекта.<br />
    /// </summary>
    public Num_zones(IRowCollection parent,  IRow parentRow,Guid IDnew):base(parent, parentRow)
    {
      // The order matters: the type names are set before initRow, and the ID is written while
      // onload is true, so the assignment is treated as loading rather than as an edit.
      BeforeConstructor_ManualCode();
      typeName_ = "Num_zones";
      documentTypeName_ = "STDNumerator";
      // Only this constructor marks the row as new; the other constructors leave isNew to the base
      // class.
      isNew = true;
      initRow(parent, parentRow);
      onload = true;
      FieldByName("ID").FieldValue = IDnew;
      onload = false;
      AfterConstructor_ManualCode();
    }
    /// <summary>
		/// Конструктор для нового экземпляра объекта Num_zones
		///  Зоны для проставления номера по определенному отделу/году/субъекту:
		/// </summary>
		/// <param name="parent">Коллекция строк, к которой будет принадлежать создаваемая строка</param>
		/// <param name="parentRow">Строка-владелец коллекции строк, к которой будет принадлежать создаваемая строка. На входе должно быть null, если создается строка верхнего уровня, и не null для строк ведомых частей.</param>
		public Num_zones(IRowCollection parent,  IRow parentRow):base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "Num_zones";
			documentTypeName_ = "STDNumerator";
initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public Num_zones(IRowCollection parent,  IRow parentRow, IRow parentTreeRow): base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "Num_zones";
			documentTypeName_ = "STDNumerator";
initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public Num_zones(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template): base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "Num_zones";
			documentTypeName_ = "STDNumerator";
initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public Num_zones(IDocument document, IRowCollection parent, IRow parentRow, bool template): base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "Num_zones";
			documentTypeName_ = "STDNumerator";
initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}


		public Num_zones(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName): base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "Num_zones";
			documentTypeName_ = "STDNumerator";
initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public Num_zones(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName): base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "Num_zones";
			documentTypeName_ = "STDNumerator";
initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

        #endregion
		/// <summary>
		/// Инициализация полей и их свойств
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// Field setup runs with onload set to true, so the fields added here are registered as
			// loaded state; onload is cleared at the end of this method.
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0JfQvtC90Ys=");
			// A template row does not fetch another template, so building a template cannot
			// recurse into itself.
			if(this.document_ != null && !this.isTemplate_) rowtemplate= this.Document.GetRowTemplate("Num_zones");
			// This row type does not keep the ParentRowID field from the base row.
			fieldRemove("ParentRowID");
			onload = true;
			summary_template_ = @"";
			ZoneMask_ = new FieldString(F_N_ZoneMask, string.Empty);
			ZoneMask_.MaxLength = 255;
			ZoneMask_.CodeName = "String";
			// The mask may be empty but not DB null; the field starts as an empty string.
			ZoneMask_.AllowDBNull = false;
			ZoneMask_.Caption = SystemUtils.StringFromBase64String("0JzQsNGB0LrQsCDQt9C+0L3Riw==");
			ZoneMask_.ParentRow = this;
			fieldAdd(F_N_ZoneMask, ZoneMask_);
            // The nested collection is created only for real rows that belong to a collection.
            // Template rows and rows without a parent have no Num_Values collection, and
            // PieceByKey returns null for them.
            if (parent != null && !isTemplate_)
            {
                Num_ValuesCollection_ = new Num_ValuesCollection(Num_ValuesKey, (Document)parent.Document, this);
                PieceCollectionAdd(Num_ValuesKey, Num_ValuesCollection_);
            }
            // Rows whose field set has ParentTreeRowID take the tree parent's ID, or Guid.Empty
            // when there is no tree parent.
            if(FieldByName("ParentTreeRowID") != null)
			{
			    FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null?Guid.Empty:ParentTreeRow.ID);
			}
            // The document subscribes the row only after all fields and collections exist, so
            // handlers can reach them.
            if(this.Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)this.Document).SubScribe_Row(this);
            }
			onload = false;
		}
        #region SpecialMethod

        /// <summary>
        /// Template rows are never written to storage, yet the before and after hooks still run,
        /// and the result is true.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
    			result = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            return result;
        }

        
        public override bool Save()
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
    			result = base.Save();
            }
            AfterSave_ManualCode(false);
            return result;
        }


    public override IRowCollection PieceByKey(string Key)
    {
        // Templates own no nested collections, so any key gives null for them.
        if (this.isTemplate_) return null;
        if(string.IsNullOrWhiteSpace(Key)) return null;
        switch (Key)
        {
			case Num_ValuesKey:
				return Num_ValuesCollection_;
        }
        return null;
    }



		/// <summary>
		/// Свойство, генерирующие заголовки для строки документа
		/// </summary>
		string IRow.Summary {get{return Summary;}}
        /// <summary>
        /// Свойство, генерирующие заголовки для строки документа
        /// </summary>
        public override string Summary
		{
		    get
		    {
                // A template row's summary is its type name.
                if (isTemplate_) return base.TypeName;
				string result = string.Empty;
				if(!string.IsNullOrWhiteSpace(summary_template_))
				{
				    // A computed template result wins only if it is not blank; otherwise the mask
				    // is used.
				    result = CalculatedSummary(summary_template_);
				    if(!string.IsNullOrWhiteSpace(result))
				    {
				        return result;
				    }
				}
            	// A non-empty mask gives the mask followed by one space, for example "ABC" becomes
            	// "ABC ".
            	result =  string.Empty + (FIELD_ZoneMask.IsEmpty ? string.Empty : ZoneMask_Summary + " ")+ string.Empty;
			    if(string.IsNullOrWhiteSpace(result))
			    {
			        if(FieldKeys.Count > 0)
			        {
			            var fld = FieldByName("Name");
                        if(fld != null && fld.FieldValue != null)
                        {
						    result = fld.FieldValue.ToString();
                        }
                        else
                        {
						    // When there is no Name field, the summary is capped at 511
						    // characters.
						    if (ZoneMask_Summary != null)
						    {
							    if (ZoneMask_Summary.Length < 512)
								    result = ZoneMask_Summary;
							    else
								    result = ZoneMask_Summary.Substring(0, 511);
						    }
                    	}
			        }
			    }
				result = GetSummary_ManualCode(result);
				return result;
		    }
		}

		public override IRow Copy()
		{
			// The copy goes to the same parent and document, and it is marked as a copy before its
			// field values are copied in.
			IRow row = new Num_zones(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((Num_zones)row).isCopy_ = true;
			CopyTo(row);
			return row;
		}
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// After the fields are restored, the typed reference must point to the field instance in
		/// the collection again, or the properties would read a stale object.
		/// </summary>
		protected override void loadFieldsBack()
		{
			ZoneMask_ = (FieldString)fieldcollection[F_N_ZoneMask];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			// The nested collection is looked up again under Num_ValuesKey; a different key here
			// would leave the reference null.
			Num_ValuesCollection_ = (Num_ValuesCollection)PieceCollection_[Num_ValuesKey];
			base.loadCollectionBack();
		}

		public override bool IsHaveMultilanguageData
		{
			get
			{
				return false;
			}
		}
		
        public override bool IsLoggable
        {
            get
            {
				return false;
            }
        }

        /// <summary>
        /// The copy shares the same Num_Values collection instance; it is not a separate clone.
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
			(row_in as Num_zones).Num_ValuesCollection_ = Num_ValuesCollection_;
			base.setCollectionInCopy(row_in);
        }
        #endregion
        #region ManualCode
        protected void BeforeConstructor_ManualCode()
        {
        }

        protected void AfterConstructor_ManualCode()
        {
        }

        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }

        protected void BeforeSave_ManualCode()
        {
        }
        protected void AfterSave_ManualCode(bool result)
        {
        }

        #endregion
    }
}
