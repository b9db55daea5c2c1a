using System;

namespace BELLERIA.BLL.Objects.FDJournal
{
	/// <summary>
	/// Marks the properties of JournalSrc that carry the row's document data (its fields); it holds nothing itself.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class DocumentDataAttribute : Attribute
	{
	}
}
