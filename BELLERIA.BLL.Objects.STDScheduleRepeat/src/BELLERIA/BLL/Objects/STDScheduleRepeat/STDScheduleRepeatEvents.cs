/*
 * Releases the subscriber's state when it is torn down. It first drops the document and manager
 * references set by Init. It then walks the four action caches (field, row, row collection and
 * document), which the Get…ActionList readers fill. For each cache it disposes the entries that
 * can be disposed, empties every list and then empties the dictionary.
 */
using System;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDScheduleRepeat
{
    /// <summary>
    /// Класс подписки на события объектов и документа
    /// </summary>
    public partial class STDScheduleRepeatEvents : IObjectSubscriber, IDisposable
    {
        #region Инициализация и освобождение

        /// <summary>
        /// A second call finds every cache already empty, so no action is disposed twice. The
        /// dictionaries stay allocated, so a later Init can register into them again.
        /// </summary>
        public void Dispose()
        {
            Document = null;
            this.Manager = null;

            if(actions_field != null)
            {
                foreach(var kvp in actions_field)
                {
                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        var item = kvp.Value[i];
                        // Entries that do not implement IDisposable are not disposed; they are
                        // only dropped when the list is cleared below.
                        if(item is IDisposable) (item as IDisposable).Dispose();
                        item = null;
                    }
                    // The readers hand out these list objects themselves, so each list is emptied
                    // before the dictionary is cleared. That way any holder of a list also loses
                    // the actions.
                    kvp.Value.Clear();
                }
                actions_field.Clear();
            }

            if (actions_row != null)
            {
                foreach (var kvp in actions_row)
                {
                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        var item = kvp.Value[i];
                        if (item is IDisposable) (item as IDisposable).Dispose();
                        item = null;
                    }
                    kvp.Value.Clear();
                }
                actions_row.Clear();
            }


            if (actions_rowcollection != null)
            {
                foreach (var kvp in actions_rowcollection)
                {
                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        var item = kvp.Value[i];
                        if (item is IDisposable) (item as IDisposable).Dispose();
                        item = null;
                    }
                    kvp.Value.Clear();
                }
                actions_rowcollection.Clear();
            }

            if (actions_document != null)
            {
                foreach (var kvp in actions_document)
                {
                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        var item = kvp.Value[i];
                        if (item is IDisposable) (item as IDisposable).Dispose();
                        item = null;
                    }
                    kvp.Value.Clear();
                }
                actions_document.Clear();
            }

            
        }

        #endregion
    }
}
