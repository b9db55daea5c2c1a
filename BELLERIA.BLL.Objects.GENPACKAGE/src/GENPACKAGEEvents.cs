/*
 * Stores the manager and document given to Init and clears both in Dispose. All IObjectSubscriber
 * methods are empty, so subscribing a field, row, collection or document attaches nothing.
 */
using System;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.GENPACKAGE
{
	/// <summary>
	/// ОО "Пакет генерации": обработчик событий документа, как SHAREDMETHODEvents; у типа нет своих действий.
	/// </summary>
    public class GENPACKAGEEvents : IObjectSubscriber, IDisposable
	{
		public IDocument Document = null;

		public IDocumentManager Manager = null;

		//освобождение ресурсов
        public void Dispose()
        {
			Document = null;
			Manager = null;
		}

		//процедура инициализации событий
		public void Init(IDocumentManager manager, IDocument document)
		{
			Manager = manager;
			Document = document;
		}

        #region Подписка на события

		/// <summary>
		/// Subscribe and unsubscribe hooks have no body, so how they are paired or ordered never
		/// matters.
		/// </summary>
		public void SubScribe_Field(IRow row, IField field)
		{
		}

		public void UnSubScribe_Field(IRow row, IField field)
		{
		}

		public void SubScribe_Row(IRow row)
		{
		}

		public void UnSubScribe_Row(IRow row)
		{
		}

		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
		}

		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
		}

		public void SubScribe_Document(IDocument document)
		{
		}

		public void UnSubScribe_Document(IDocument document)
		{
		}

        #endregion
    }
}
