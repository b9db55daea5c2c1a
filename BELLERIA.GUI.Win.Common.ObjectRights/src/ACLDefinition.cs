/*
 * Holds the editable state of one access-control entry: an allow flag and a deny flag for each of
 * five rights (ACL, Delete, Read, StatusChange, Write), all false by default. The rights control
 * copies these flags from a loaded entry, changes them through its allow and deny handlers, and
 * copies them back into Permissions on save.
 */
using System.Windows;

namespace BELLERIA.GUI.Win.Common.ObjectRights
{
    public class ACLDefinition
    {
        private bool ACL_ = false;
        public bool ACL
        {
            get { return ACL_; }
            set { ACL_ = value; }
        }

        private bool Deny_ACL_ = false;
        public bool Deny_ACL
        {
            get { return Deny_ACL_; }
            set { Deny_ACL_ = value; }
        }

        private bool Delete_ = false;
        public bool Delete
        {
            get { return Delete_; }
            set { Delete_ = value; }
        }

        private bool Deny_Delete_ = false;
        public bool Deny_Delete
        {
            get { return Deny_Delete_; }
            set { Deny_Delete_ = value; }
        }

        private bool Read_ = false;
        public bool Read
        {
            get { return Read_; }
            set { Read_ = value; }
        }

        private bool Deny_Read_ = false;
        public bool Deny_Read
        {
            get { return Deny_Read_; }
            set { Deny_Read_ = value; }
        }

        private bool StatusChange_ = false;
        public bool StatusChange
        {
            get { return StatusChange_; }
            set { StatusChange_ = value; }
        }

        private bool Deny_StatusChange_ = false;
        public bool Deny_StatusChange
        {
            get { return Deny_StatusChange_; }
            set { Deny_StatusChange_ = value; }
        }

        private bool Write_ = false;
        public bool Write
        {
            get { return Write_; }
            set { Write_ = value; }
        }

        private bool Deny_Write_ = false;
        public bool Deny_Write
        {
            get { return Deny_Write_; }
            set { Deny_Write_ = value; }
        }

        /// <summary>
        /// The entry these flags were loaded from. It stays null for entries added in the dialog
        /// until the first save creates one, and its ACLID is what deletion uses.
        /// </summary>
        public BLL.ACLItem Permissions = null;

    }
}
