using System;
using System.Data;
using System.Linq;
using BELLERIA;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDTypeList
{
    /// <summary>
    /// Коллекция типа "ModeStructFieldCollection", хранит строки типа ModeStructField
    /// </summary>
    public class ModeStructFieldCollection : RowCollection, IRowCollection
    {
        #region Методы класса оболочки коллекции строк

        /// <summary>
        /// Конструктор для док-та
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <param name="parentRow"></param>
        public ModeStructFieldCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }
        /// <summary>
        /// Конструктор для док-та
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <param name="parentRow"></param>
        /// <param name="parentTreeRow"></param>
        public ModeStructFieldCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        /// <summary>
        /// Конструктор для док-та
        /// </summary>
        /// <param name="name"></param>
        /// <param name="row"></param>
        /// <param name="parentRow"></param>
        public ModeStructFieldCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }
        /// <summary>
        /// Конструктор для док-та
        /// </summary>
        /// <param name="name"></param>
        /// <param name="row"></param>
        /// <param name="parentRow"></param>
        /// <param name="parentTreeRow"></param>
        public ModeStructFieldCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        /// <summary>
        /// Конструктор для док-та
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <param name="parentRow"></param>
        /// <param name="template"></param>
        public ModeStructFieldCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow, Boolean template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        /// <summary>
        /// Конструктор для док-та
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <param name="parentRow"></param>
        /// <param name="parentTreeRow"></param>
        /// <param name="template"></param>
        public ModeStructFieldCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, Boolean template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        /// <summary>
        /// Конструктор для док-та
        /// </summary>
        /// <param name="name"></param>
        /// <param name="row"></param>
        /// <param name="parentRow"></param>
        /// <param name="template"></param>
        public ModeStructFieldCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, Boolean template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        /// <summary>
        /// Конструктор для док-та
        /// </summary>
        /// <param name="name"></param>
        /// <param name="row"></param>
        /// <param name="parentRow"></param>
        /// <param name="parentTreeRow"></param>
        /// <param name="template"></param>
        public ModeStructFieldCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, Boolean template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        private Boolean registered = false;
        /// <summary>
        /// registered makes repeated calls harmless, so the document subscribes this collection at
        /// most once.
        /// </summary>
        private void initRowCollection()
        {
            registerRowCollection();
        }

        private void registerRowCollection()
        {
            if (registered) return;

            // Подписка документа на ключевые события
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }


        /// <summary>
        /// Версия таблицы ModeStructField
        /// </summary>
        public override int Version
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Возвращает название строкового типа в коллекции на русском языке
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQv9C+0LvRjw==");
        }

        /// <summary>
        /// Переопределение Remove - освобождение номера, если строка новая
        /// </summary>
        /// <param name="row">Удаляемая строка</param>
        public override bool Remove(IRow row)
        {
            if (virtual_)
                return false;
            if (document == null || document.ReadOnly)
                return false;

            if (row.IsNew)
            {
                Int64 p_Sequence = 0;
                if (Int64.TryParse(((ModeStructField)row).FIELD_Sequence.FieldValue.ToString(), out p_Sequence))
                {
                    // The numerator GUID has to be the same one used in NewRow, or the number goes
                    // back to a different sequence.
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("6515480e-86da-48ee-b84c-c6310424255c"), p_Sequence);
                }
            }
            return base.Remove(row);
        }


        /// <summary>
        /// Возвращает новую строку коллекции, сформированную документом, без ID
        /// и ряда других важным свойств. Добавление такой строки в коллекцию строк НЕ ВОЗМОЖНО.
        /// </summary>
        /// <returns></returns>
        public override BELLERIA.BLL.Document.IRow getTemplateRow
        {
            get
            {
                IRow newModeStructField = new ModeStructField(this, this.ParentRow, this.ParentTreeRow);
                return newModeStructField;
            }
        }

        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        /// <summary>
        /// Метод для создания новой строки в коллекции ModeStructField
        /// </summary>
        public ModeStructField NewRow()
        {
            if (isTemplate_)
                return null;
            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// Метод для создания новой строки в коллекции ModeStructField
        /// </summary>
        /// <param name="rowID">ID создаваемой строки</param>
        public ModeStructField NewRow(Guid rowID)
        {
            if (isTemplate_)
                return null;

            if (virtual_)
                return null;

            if (document == null)
                return null;

            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }
            Boolean riseEvents = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                riseEvents = false;
            }
            ModeStructField newModeStructField = new ModeStructField(this, base.ParentRow, rowID);
            if (riseEvents)
            {
                RowCancelArgs e = new RowCancelArgs(newModeStructField);
                Rise_OnBeforeNewRow(this, e);
                // A cancelled creation reports the reason as an error, disposes the row and
                // returns null before the row is added, so no number is used up.
                if (e.Cancel)
                {
                    Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(e.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.error));
                    newModeStructField.Dispose();
                    newModeStructField = null;
                    return null;
                }
            }

            // The row is added before it is numbered, because the numerator gets the row itself
            // and may depend on it being in the collection.
            newModeStructField.IsNew = true;
            Add(newModeStructField);
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
                // The numerator's Int64 result is cast to Int32, since Sequence is an int field.
                newModeStructField.FIELD_Sequence.Value = (Int32)(document.Manager.NumeratorGetNewNumber(newModeStructField, new Guid("6515480e-86da-48ee-b84c-c6310424255c"), ""));
            }
            if (riseEvents)
            {
                // Events go first to the collection's subscribers, then to the row's own.
                Rise_OnNewRow(this, new RowArgs(newModeStructField));
                newModeStructField.Rise_OnNewRow(newModeStructField, new RowArgs(newModeStructField));
            }

            return newModeStructField;

        }

        public new ModeStructField this[Guid id]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (ModeStructField)base[id];
            }
        }
        public new ModeStructField this[Guid id, Boolean unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (ModeStructField)base[id, unfiltered];
            }
        }
        public new ModeStructField this[int index]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (ModeStructField)base[index];
            }
        }
        public new ModeStructField this[int index, Boolean unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (ModeStructField)base[index, unfiltered];
            }
        }
        public new ModeStructField this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (ModeStructField)base[key];
            }
        }

        /// <summary>
        /// Переопределенное свойство "AllowMultiRows",
        /// определяет состояние возможности добавления множества строк
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Переопределенное свойство "AllowChildRows",
        /// определяет состояние возможности добавления дочерних строк
        /// </summary>
        public override bool AllowChildRows
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Переопределение метода освобождения ресурсов строки - методы, вызываемого при помечании строки на удаление в батче
        /// </summary>
        /// <param name="row">Удаляемая коллекцией строка</param>
        protected override Boolean FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
                Int64 p_Sequence = 0;
                if (Int64.TryParse(((ModeStructField)row).FIELD_Sequence.FieldValue.ToString(), out p_Sequence))
                {
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("6515480e-86da-48ee-b84c-c6310424255c"), p_Sequence);
                }
            }
            return true;
        }

        public System.Linq.IQueryable<ModeStructField> RowsQueryable => Rows.Cast<ModeStructField>().AsQueryable();

        #endregion
    }
}
