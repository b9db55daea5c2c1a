/*
 * Declares the events a row collection raises: change, load, before and after adding a row, before
 * and after deleting a row, and information. Each is paired with a public Rise_ method taking the
 * collection as sender. The before-events use RowCancelArgs and the after-events use RowArgs.
 */
using System.Runtime.CompilerServices;

namespace BELLERIA.BLL.Document
{
    public interface IRowCollectionEvents
    {
        #region Public

        event Events.RowCollectionEvent OnChange;

        void Rise_OnChange(IRowCollection sender, Events.RowCollectionArgs e);
        event Events.RowCollectionEvent OnLoad;

        void Rise_OnLoad(IRowCollection sender, Events.RowCollectionArgs e);

        event Events.RowCancelEvent OnBeforeNewRow;

        void Rise_OnBeforeNewRow(IRowCollection sender, Events.RowCancelArgs e);
        event Events.RowEvent OnNewRow;

        void Rise_OnNewRow(IRowCollection sender, Events.RowArgs e);
        event Events.RowCancelEvent OnBeforeDeleteRow;

        void Rise_OnBeforeDeleteRow(IRowCollection sender, Events.RowCancelArgs e);
        event Events.RowEvent OnDeleteRow;

        void Rise_OnDeleteRow(IRowCollection sender, Events.RowArgs e);
        event Events.InfoEvent OnInformation;

        void Rise_OnInformation(IRowCollection sender, Events.InfoEventArg e);

        /// <summary>
        /// Read-only here, so this interface gives no way to switch events on or off.
        /// </summary>
        bool EventsEnabled { get;  }


        #endregion
    }
}
