/*
 * Holds a row's ID, type name and brief together with the same three values for its document, and
 * turns all six into a text of brace-wrapped Base64 parts and back. The order is type name, ID,
 * brief, then document type name, document ID, document brief. The parser reads the same
 * positions, so the two methods must change together.
 */
using BELLERIA.BLL.Document;
using System;
using System.Text;

namespace BELLERIA.BLL
{
	/// <summary>
	/// Многоцелевая информация о строке
	/// </summary>
	public class RowInfo : IRowInfo
	{
		private string brief_;
		private System.Guid id_;
		private string typeName_;
		private string documentBrief_;
		private System.Guid documentID_;
		private string documentTypeName_;


		public RowInfo()
		{
			id_ = Guid.Empty;
			typeName_ = string.Empty;
			brief_ = string.Empty;

			documentID_ = Guid.Empty;
			documentTypeName_ = string.Empty;
			documentBrief_ = string.Empty;
		}
		/// <summary>
		/// The parser assigns every field on each path, so no field is left null here unless
		/// parsing throws.
		/// </summary>
		public RowInfo(string complexBase64String)
		{
			FromComplexBase64String(complexBase64String);
		}

		public RowInfo(Guid id, string typeName, string brief)
		{
			id_ = id;
			typeName_ = typeName;
			brief_ = brief;

			documentID_ = Guid.Empty;
			documentTypeName_ = string.Empty;
			documentBrief_ = string.Empty;
		}

		public RowInfo(Guid id, string typeName, string brief, 
			Guid documentID, string documentTypeName, string documentBrief)
		{
			id_ = id;
			typeName_ = typeName;
			brief_ = brief;

			documentID_ = documentID;
			documentTypeName_ = documentTypeName;
			documentBrief_ = documentBrief;
		}

		/// <summary>
		/// Copies the six values from another IRowInfo; a null argument throws
		/// NullReferenceException.
		/// </summary>
		public RowInfo(IRowInfo in_rowinfo)
		{
			id_ = in_rowinfo.ID;
			typeName_ = in_rowinfo.TypeName;
			brief_ = in_rowinfo.Brief;

			documentID_ = in_rowinfo.DocumentID;
			documentTypeName_ = in_rowinfo.DocumentTypeName;
			documentBrief_ = in_rowinfo.DocumentBrief;
		}

		// IRowInfo Members
		public string Brief
		{
			
            get { return brief_; }
			set { brief_ = value; }
		}

		public string DocumentBrief
		{
			get { return documentBrief_; }
			set { documentBrief_ = value; }
		}

		public Guid DocumentID
		{
			get { return documentID_; }
			set { documentID_ = value; }
		}

		public string DocumentTypeName
		{
			get { return documentTypeName_; }
			set { documentTypeName_ = value; }
		}

		public Guid ID
		{
			get { return id_; }
			set { id_ = value; }
		}

		public string TypeName
		{
			get { return typeName_; }
			set { typeName_ = value; }
		}

		/// <summary>
		/// When the row ID is empty this returns six empty groups even if document values are set,
		/// so those values do not survive a round trip.
		/// </summary>
		public string ToComplexBase64String()
        {
            string res = string.Empty;
            if (id_ == Guid.Empty)
            {
                return @"{0}{0}{0}{0}{0}{0}";
            }
            else
            {
                UTF8Encoding encoding = new UTF8Encoding(); 
                res = "{" +Convert.ToBase64String(encoding.GetBytes(typeName_))+"}";
                res += "{" + Convert.ToBase64String(id_.ToByteArray()) + "}";
                encoding = new UTF8Encoding();
                res += "{" + Convert.ToBase64String(encoding.GetBytes(brief_)) + "}";
                encoding = new UTF8Encoding();
                res += "{" + Convert.ToBase64String(encoding.GetBytes(documentTypeName_)) + "}";
                res += "{" + Convert.ToBase64String(documentID_.ToByteArray()) + "}";
                encoding = new UTF8Encoding();
                res += "{" + Convert.ToBase64String(encoding.GetBytes(documentBrief_)) + "}";
            }
            return res;
        }
		/// <summary>
		/// Returns true on every path. Invalid Base64 throws FormatException, and an ID part that
		/// doesn't decode to 16 bytes throws from the Guid constructor.
		/// </summary>
		public bool FromComplexBase64String(string base64string)
        {
            if (base64string == @"{0}{0}{0}{0}{0}{0}" || string.IsNullOrWhiteSpace(base64string))
            {
                id_ = Guid.Empty;
                typeName_ = string.Empty;
                brief_ = string.Empty;

                documentID_ = Guid.Empty;
                documentTypeName_ = string.Empty;
                documentBrief_ = string.Empty;

                return true;
            }
            else
            {
                // Six groups "{a}…{f}" split on '}' into six pieces plus a trailing empty one,
                // hence the check for seven; a shorter string resets everything instead of
                // failing.
                string[] r = base64string.Split('}');
                if (r == null || r.Length < 7)
                {
                    id_ = Guid.Empty;
                    typeName_ = string.Empty;
                    brief_ = string.Empty;

                    documentID_ = Guid.Empty;
                    documentTypeName_ = string.Empty;
                    documentBrief_ = string.Empty;

                    return true;
                }

                // Substring(1) strips each part's leading '{'; pieces past index 5 are ignored.
                typeName_ = new UTF8Encoding().GetString(Convert.FromBase64String(r[0].Substring(1)));
                id_ = new Guid(Convert.FromBase64String(r[1].Substring(1)));
                brief_ = new UTF8Encoding().GetString(Convert.FromBase64String(r[2].Substring(1)));

                documentTypeName_ = new UTF8Encoding().GetString(Convert.FromBase64String(r[3].Substring(1)));
                documentID_ = new Guid(Convert.FromBase64String(r[4].Substring(1)));
                documentBrief_ = new UTF8Encoding().GetString(Convert.FromBase64String(r[5].Substring(1)));

                return true;
            }
        }
	}
}
