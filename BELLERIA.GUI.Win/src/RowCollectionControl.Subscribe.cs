/*
 * Keeps the grid in step with the shown collection by attaching two handlers to the collection's
 * events; each handler moves itself onto the UI thread before it touches the grid.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.GUI.Win
{
    public partial class RowCollectionControl
    {
        /// <summary>
        /// Follows the shown collection: a row deleted in the business object leaves the grid,
        /// and a reload of the collection updates the record count.
        /// </summary>
        private void internal_subscribe_collection(IRowCollection rowCollection)
        {
            // A collection without IRowCollectionEvents gets no handlers, and the grid won't
            // follow it.
            IRowCollectionEvents events = rowCollection as IRowCollectionEvents;
            if (events == null) return;
            events.OnDeleteRow += new RowEvent(rowCollection_OnDeleteRow);
            events.OnLoad += new RowCollectionEvent(rowCollection_OnLoad);
        }

        private void internal_unsubscribe_collection(IRowCollection rowCollection)
        {
            IRowCollectionEvents events = rowCollection as IRowCollectionEvents;
            if (events == null) return;
            // Removing a new delegate over the same method detaches the one attached earlier.
            events.OnDeleteRow -= new RowEvent(rowCollection_OnDeleteRow);
            events.OnLoad -= new RowCollectionEvent(rowCollection_OnLoad);
        }

        private void rowCollection_OnDeleteRow(object sender, RowArgs e)
        {
            // Invoke reruns this handler on the control's thread and waits, since grid rows may be
            // changed only there.
            if (InvokeRequired)
            {
                Invoke(new RowEvent(rowCollection_OnDeleteRow), sender, e);
                return;
            }
            if (e.Row == null) return;
            DataGridViewRow viewRow = searchRowInView(e.Row);
            // A row the grid doesn't show only updates the count.
            if (viewRow != null) dataGridViewMain.Rows.Remove(viewRow);
            setRecordCount();
        }

        private void rowCollection_OnLoad(object sender, RowCollectionArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new RowCollectionEvent(rowCollection_OnLoad), sender, e);
                return;
            }
            setRecordCount();
        }
    }
}
