using System;

namespace BELLERIA.BLL.Document
{
	/// <summary>
	/// Содержит строку для события визуализации
	/// </summary>
	public class RowEventArgument : EventArgs
	{
		/// <summary>
		/// Read-only after construction; a null row is accepted.
		/// </summary>
		private IRow row = null;
		/// <summary>
		/// Строка визуализации
		/// </summary>
		public IRow Row
		{
			get { return row; }
		}
		
		public RowEventArgument(IRow row)
		{
			this.row = row;
		}

	}
}
