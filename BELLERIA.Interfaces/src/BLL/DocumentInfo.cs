/*
 * Holds a document's ID, type name, brief and description, and turns the first three into a text
 * of brace-wrapped Base64 parts and back. ToComplexBase64String writes type name, ID bytes and
 * brief in that order, and FromComplexBase64String reads them back from the same positions, so the
 * two methods must change together. Description never goes into the string.
 */
using System;
using System.Text;
using BELLERIA.BLL.Document;
namespace BELLERIA.BLL
{
    /// <summary>
    /// Информация о документе, полученная в результате выполнения запроса
    /// </summary>
    public class DocumentInfo : IDocumentInfo
    {
        private string brief_;
        private Guid id_;
        private string typeName_;
        private string description_;
        /// <summary>
        /// Returned in place of the whole string when the ID is empty; FromComplexBase64String
        /// matches it literally and resets the fields.
        /// </summary>
        const string TEMPLATE_STRING = @"{0}{0}{0}";

        public DocumentInfo()
        {
            id_ = Guid.Empty;
            typeName_ = string.Empty;
            brief_ = string.Empty;
            description_ = string.Empty;
        }
        /// <summary>
        /// Uses the first non-blank of description and brief, else the ID; for TypeName "Invoice",
        /// a blank description and brief "N12" the result is "Invoice:N12".
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrWhiteSpace(description_))
                return typeName_ + ":" + description_;
            if (!string.IsNullOrWhiteSpace(brief_))
                return typeName_ + ":" + brief_;
            return typeName_ + ":" + id_.ToString();
        }
        /// <summary>
        /// The parser sets only ID, type name and brief, so Description stays null through this
        /// constructor.
        /// </summary>
        public DocumentInfo(string complexBase64String)
        {
            this.FromComplexBase64String(complexBase64String);
        }

        public DocumentInfo(Guid id, string typeName, string brief)
        {
            id_ = id;
            typeName_ = typeName;
            brief_ = brief;
            description_ = string.Empty;
        }

        public DocumentInfo(Guid id, string typeName, string brief, string description)
        {
            id_ = id;
            typeName_ = typeName;
            brief_ = brief;
            description_ = description;
        }

        #region IDocumentInfo Members

        public string Description
        {
            get { return description_; }
            set { description_ = value; }
        }

        public string Brief
        {
            get { return brief_; }
            set { brief_ = value; }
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
        #endregion

        /// <summary>
        /// Returns true on every path. A part that isn't valid Base64 throws FormatException from
        /// Convert, and an ID part that doesn't decode to 16 bytes throws from the Guid
        /// constructor.
        /// </summary>
        public bool FromComplexBase64String(string base64string)
        {

            if (base64string == TEMPLATE_STRING|| string.IsNullOrWhiteSpace(base64string))
            {
                id_ = Guid.Empty;
                typeName_ = string.Empty;
                brief_ = string.Empty;

                return true;
            }
            else
            {
                // Splitting "{a}{b}{c}" on '}' gives "{a", "{b", "{c" and a trailing empty piece,
                // so a full string yields at least four pieces; fewer resets the fields instead of
                // failing.
                string[] r = base64string.Split('}');
                if (r == null || r.Length <4)
                {
                    id_ = Guid.Empty;
                    typeName_ = string.Empty;
                    brief_ = string.Empty;

                    return true;
                }

                // Substring(1) drops each part's leading '{'; Base64 text has no braces, so the
                // split cannot cut a part apart.
                typeName_ = new UTF8Encoding().GetString(Convert.FromBase64String(r[0].Substring(1)));
                id_ = new Guid(Convert.FromBase64String(r[1].Substring(1)));
                brief_ = new UTF8Encoding().GetString(Convert.FromBase64String(r[2].Substring(1)));

                return true;
            }
        }

        public string ToComplexBase64String()
        {
            string res = string.Empty;
            if (id_ == Guid.Empty)
            {
                return TEMPLATE_STRING;
            }
            else
            {
                UTF8Encoding encoding = new UTF8Encoding(); 
                res = "{" +Convert.ToBase64String(encoding.GetBytes(typeName_))+"}";
                res += "{" + Convert.ToBase64String(id_.ToByteArray()) + "}";
                encoding = new UTF8Encoding();
                res += "{" + Convert.ToBase64String(encoding.GetBytes(brief_)) + "}";
            }
            return res;
        }
    }
}
