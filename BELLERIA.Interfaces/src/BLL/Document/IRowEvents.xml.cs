/*
 * Declares the events a single row raises: new, before and after delete, change, before and after
 * save, load and information. It also declares field change events raised at row level. Each is
 * paired with a public Rise_ method taking the row as sender, and the before-events use cancel
 * args types.
 */
using System.Runtime.CompilerServices;
using BELLERIA;

namespace BELLERIA.BLL.Document
{
    public interface IRowEvents
    {
        #region Public

        event Events.RowEvent OnNewRow;

        void Rise_OnNewRow(IRow sender, Events.RowArgs e);

        event Events.RowCancelEvent OnBeforeDelete;

        void Rise_OnBeforeDelete(IRow sender, Events.RowCancelArgs e);

        event Events.RowEvent OnDelete;

        void Rise_OnDelete(IRow sender, Events.RowArgs e);

        event Events.RowEvent OnChange;

        void Rise_OnChange(IRow sender, Events.RowArgs e);

        event Events.RowCancelEvent OnBeforeSave;

        void Rise_OnBeforeSave(IRow sender, Events.RowCancelArgs e);

        event Events.RowEvent OnSave;

        void Rise_OnSave(IRow sender, Events.RowArgs e);

        event Events.RowEvent OnLoad;

        void Rise_OnLoad(IRow sender, Events.RowArgs e);

        event Events.InfoEvent OnInformation;

        void Rise_OnInformation(IRow sender, Events.InfoEventArg e);

        event Events.FieldEvent OnFieldChange;

        void Rise_OnFieldChange(IRow sender, Events.FieldArgs e);

        /// <summary>
        /// Uses FieldValueCancelArgs, the same type as IFieldEvents.OnBeforeChange, but the sender
        /// here is the row rather than the field.
        /// </summary>
        event Events.FieldValueCancelEvent OnBeforeFieldChange;

        void Rise_OnBeforeFieldChange(IRow sender, Events.FieldValueCancelArgs e);

        bool EventsEnabled { get;  }

        #endregion
    }
}
