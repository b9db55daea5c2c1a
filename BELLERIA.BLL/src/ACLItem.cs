/*
 * Holds one access-control entry for a secured object: the subject it applies to, given as user,
 * role and group GUIDs, an optional state GUID, five grant flags with five independent deny flags,
 * and Default, Changed and Effective markers. The constructors fall into three kinds: the
 * parameterless one grants only ACL, the two short ones grant all five rights and mark the entry
 * Changed, and the long ones copy every flag from their arguments with Changed false. Each
 * property is a plain get/set over its field, so setting a flag leaves Changed untouched and no
 * rule between grants and denies is checked here.
 */
using System;


namespace BELLERIA.BLL
{

    public class ACLItem : IACLItem
    {


        /// <summary>
        /// Grant flags, each stored on its own and read back unchanged, with no combination with
        /// the deny flags below.
        /// </summary>
        private bool _ACL;
        private bool _Write;
        private bool _Read;
        private bool _Delete;
        private bool _StatusChange;


        /// <summary>
        /// Deny flags, kept apart from the grants; this class never lets one override the other, so
        /// a deny and its matching grant can both be true at once.
        /// </summary>
        private bool _Deny_ACL;
        private bool _Deny_Write;
        private bool _Deny_Read;
        private bool _Deny_Delete;
        private bool _Deny_StatusChange;

        /// <summary>
        /// True only after one of the two short constructors; every other constructor sets it
        /// false, and only the Changed setter alters it afterwards.
        /// </summary>
        private bool _Changed;

        /// <summary>
        /// Identifier of the entry itself, freshly generated unless a constructor takes it as an
        /// argument.
        /// </summary>
        private System.Guid _ACLID;
        private System.Guid _SecuredID;
        private bool _Default;
        /// <summary>
        /// Guid.Empty marks a subject kind that is not used; nothing here requires exactly one of
        /// user, role and group to be set.
        /// </summary>
        private System.Guid _UserID;
        private System.Guid _RoleID;
        private System.Guid _GroupID;

        /// <summary>
        /// Empty strings unless a constructor taking names supplies them, in which case the
        /// arguments are stored as given, null included.
        /// </summary>
        private string _UserName;
        private string _RoleName;
        private string _GroupName;

        /// <summary>
        /// Guid.Empty except in the two constructors that take a StateID, or after the setter runs.
        /// </summary>
        private System.Guid _StateID;
        /// <summary>
        /// Assigned only by the last two constructors; every other one leaves it at the bool
        /// default, false.
        /// </summary>
        private bool _Effective;

        /// <summary>
        /// Starts with ACL granted and all other grants and denies off, an empty subject, Changed
        /// false and a new ACLID, so the rest is filled in through the setters.
        /// </summary>
        public ACLItem()
        {
            _ACLID = System.Guid.NewGuid();
            _SecuredID = System.Guid.Empty;
            _ACL = true;
            _Read = false;
            _Write = false;
            _Delete = false;
            _StatusChange = false;
            _Deny_ACL = false;
            _Deny_Read = false;
            _Deny_Write = false;
            _Deny_Delete = false;
            _Deny_StatusChange = false;
            _UserID = System.Guid.Empty;
            _RoleID = System.Guid.Empty;
            _GroupID = System.Guid.Empty;
            _GroupName = System.String.Empty;
            _RoleName = System.String.Empty;
            _UserName = System.String.Empty;
            _Changed = false;
            _Default = false;
            _StateID = System.Guid.Empty;

        }

        /// <summary>
        /// Grants all five rights, denies none and marks Changed true, unlike the flag-taking
        /// constructors, which start with Changed false; the three names stay empty.
        /// </summary>
        public ACLItem(System.Guid SecuredID, System.Guid UserID, System.Guid RoleID, System.Guid GroupID, System.Guid StateID, bool Default)
        {
            _ACLID = System.Guid.NewGuid();
            _SecuredID = SecuredID;
            _ACL = true;
            _Read = true;
            _Write = true;
            _Delete = true;
            _StatusChange = true;
            _Deny_ACL = false;
            _Deny_Read = false;
            _Deny_Write = false;
            _Deny_Delete = false;
            _Deny_StatusChange = false;
            _UserID = UserID;
            _RoleID = RoleID;
            _GroupID = GroupID;
            _GroupName = System.String.Empty;
            _RoleName = System.String.Empty;
            _UserName = System.String.Empty;
            _Changed = true;
            _Default = Default;
            _StateID = StateID;
        }
        /// <summary>
        /// Same as the previous constructor but with StateID left as Guid.Empty. For example,
        /// passing an object GUID, a user GUID, Guid.Empty twice and false yields ACL, Read, Write,
        /// Delete and StatusChange all true, every deny false, Changed true and Default false.
        /// </summary>
        public ACLItem(System.Guid SecuredID, System.Guid UserID, System.Guid RoleID, System.Guid GroupID, bool Default)
        {
            _ACLID = System.Guid.NewGuid();
            _SecuredID = SecuredID;
            _ACL = true;
            _Read = true;
            _Write = true;
            _Delete = true;
            _StatusChange = true;
            _Deny_ACL = false;
            _Deny_Read = false;
            _Deny_Write = false;
            _Deny_Delete = false;
            _Deny_StatusChange = false;
            _UserID = UserID;
            _RoleID = RoleID;
            _GroupID = GroupID;
            _GroupName = System.String.Empty;
            _RoleName = System.String.Empty;
            _UserName = System.String.Empty;
            _Changed = true;
            _Default = Default;
            _StateID = System.Guid.Empty;
        }
        /// <summary>
        /// Copies all ten flags from the arguments and generates a new ACLID; names stay empty,
        /// StateID is Guid.Empty and Changed is false.
        /// </summary>
        public ACLItem(System.Guid SecuredID, System.Guid UserID, System.Guid RoleID, System.Guid GroupID, bool Defalut,
                                            bool ACL, bool Read, bool Write, bool Delete, bool StatusChange,
                                            bool Deny_ACL, bool Deny_Read, bool Deny_Write, bool Deny_Delete, bool Deny_StatusChange)
        {
            _ACLID = System.Guid.NewGuid();
            _SecuredID = SecuredID;
            _ACL = ACL;
            _Read = Read;
            _Write = Write;
            _Delete = Delete;
            _StatusChange = StatusChange;
            _Deny_ACL = Deny_ACL;
            _Deny_Read = Deny_Read;
            _Deny_Write = Deny_Write;
            _Deny_Delete = Deny_Delete;
            _Deny_StatusChange = Deny_StatusChange;
            _UserID = UserID;
            _RoleID = RoleID;
            _GroupID = GroupID;
            _GroupName = System.String.Empty;
            _RoleName = System.String.Empty;
            _UserName = System.String.Empty;
            _Changed = false;
            _Default = Defalut;
            _StateID = System.Guid.Empty;
        }
        /// <summary>
        /// As the previous constructor, but also stores the three display names as passed.
        /// </summary>
        public ACLItem(System.Guid SecuredID, System.Guid UserID, System.Guid RoleID, System.Guid GroupID, bool Defalut,
                                            bool ACL, bool Read, bool Write, bool Delete, bool StatusChange,
                                            bool Deny_ACL, bool Deny_Read, bool Deny_Write, bool Deny_Delete, bool Deny_StatusChange,
                                            string GroupName, string RoleName, string UserName)
        {
            _ACLID = System.Guid.NewGuid();
            _SecuredID = SecuredID;
            _ACL = ACL;
            _Read = Read;
            _Write = Write;
            _Delete = Delete;
            _StatusChange = StatusChange;
            _Deny_ACL = Deny_ACL;
            _Deny_Read = Deny_Read;
            _Deny_Write = Deny_Write;
            _Deny_Delete = Deny_Delete;
            _Deny_StatusChange = Deny_StatusChange;
            _UserID = UserID;
            _RoleID = RoleID;
            _GroupID = GroupID;
            _GroupName = GroupName;
            _RoleName = RoleName;
            _UserName = UserName;
            _Changed = false;
            _Default = Defalut;
            _StateID = System.Guid.Empty;
        }

        /// <summary>
        /// Takes the ACLID from the caller instead of generating one, so the entry keeps an
        /// existing identifier.
        /// </summary>
        public ACLItem(System.Guid SecuredID, System.Guid UserID, System.Guid RoleID, System.Guid GroupID, bool Defalut,
                                            bool ACL, bool Read, bool Write, bool Delete, bool StatusChange,
                                            bool Deny_ACL, bool Deny_Read, bool Deny_Write, bool Deny_Delete, bool Deny_StatusChange,
                                            string GroupName, string RoleName, string UserName,
                                            System.Guid ACLID)
        {
            _ACLID = ACLID;
            _SecuredID = SecuredID;
            _ACL = ACL;
            _Read = Read;
            _Write = Write;
            _Delete = Delete;
            _StatusChange = StatusChange;
            _Deny_ACL = Deny_ACL;
            _Deny_Read = Deny_Read;
            _Deny_Write = Deny_Write;
            _Deny_Delete = Deny_Delete;
            _Deny_StatusChange = Deny_StatusChange;
            _UserID = UserID;
            _RoleID = RoleID;
            _GroupID = GroupID;
            _GroupName = GroupName;
            _RoleName = RoleName;
            _UserName = UserName;
            _Changed = false;
            _Default = Defalut;
            _StateID = System.Guid.Empty;
        }
        /// <summary>
        /// Adds Effective to the previous constructor's arguments; StateID is still Guid.Empty.
        /// </summary>
        public ACLItem(System.Guid SecuredID, System.Guid UserID, System.Guid RoleID, System.Guid GroupID, bool Defalut,
                                            bool ACL, bool Read, bool Write, bool Delete, bool StatusChange,
                                            bool Deny_ACL, bool Deny_Read, bool Deny_Write, bool Deny_Delete, bool Deny_StatusChange,
                                            string GroupName, string RoleName, string UserName,
                                            System.Guid ACLID, bool Effective)
        {
            _ACLID = ACLID;
            _SecuredID = SecuredID;
            _ACL = ACL;
            _Read = Read;
            _Write = Write;
            _Delete = Delete;
            _StatusChange = StatusChange;
            _Deny_ACL = Deny_ACL;
            _Deny_Read = Deny_Read;
            _Deny_Write = Deny_Write;
            _Deny_Delete = Deny_Delete;
            _Deny_StatusChange = Deny_StatusChange;
            _UserID = UserID;
            _RoleID = RoleID;
            _GroupID = GroupID;
            _GroupName = GroupName;
            _RoleName = RoleName;
            _UserName = UserName;
            _Changed = false;
            _Default = Defalut;
            _Effective = Effective;
            _StateID = System.Guid.Empty;
        }
        /// <summary>
        /// The only flag-taking constructor that also stores a StateID; otherwise it matches the
        /// previous one.
        /// </summary>
        public ACLItem(System.Guid SecuredID, System.Guid UserID, System.Guid RoleID, System.Guid GroupID, System.Guid StateID, bool Defalut,
                                            bool ACL, bool Read, bool Write, bool Delete, bool StatusChange,
                                            bool Deny_ACL, bool Deny_Read, bool Deny_Write, bool Deny_Delete, bool Deny_StatusChange,
                                            string GroupName, string RoleName, string UserName,
                                            System.Guid ACLID, bool Effective)
        {
            _ACLID = ACLID;
            _SecuredID = SecuredID;
            _ACL = ACL;
            _Read = Read;
            _Write = Write;
            _Delete = Delete;
            _StatusChange = StatusChange;
            _Deny_ACL = Deny_ACL;
            _Deny_Read = Deny_Read;
            _Deny_Write = Deny_Write;
            _Deny_Delete = Deny_Delete;
            _Deny_StatusChange = Deny_StatusChange;
            _UserID = UserID;
            _RoleID = RoleID;
            _GroupID = GroupID;
            _StateID = StateID;
            _GroupName = GroupName;
            _RoleName = RoleName;
            _UserName = UserName;
            _Changed = false;
            _Default = Defalut;
            _Effective = Effective;
        }

        /// <summary>
        /// Set only from constructor arguments or this setter; nothing in the class computes it
        /// from the flags.
        /// </summary>
        public bool Effective
        {
            get { return _Effective; }
            set { _Effective = value; }
        }
        /// <summary>
        /// Stored as given; no other member of the class reads it.
        /// </summary>
        public bool Default
        {
            get
            {
                return _Default;
            }
            set
            {
                _Default = value;
            }
        }
        public bool StatusChange
        {
            get
            {
                return _StatusChange;
            }
            set
            {
                _StatusChange = value;
            }
        }
        public bool Write
        {
            get
            {
                return _Write;
            }
            set
            {
                _Write = value;
            }
        }
        public bool Read
        {
            get
            {
                return _Read;
            }
            set
            {
                _Read = value;
            }
        }
        public bool Delete
        {
            get
            {
                return _Delete;
            }
            set
            {
                _Delete = value;
            }
        }

        public bool Deny_ACL
        {
            get
            {
                return _Deny_ACL;
            }
            set
            {
                _Deny_ACL = value;
            }
        }
        public bool Deny_Write
        {
            get
            {
                return _Deny_Write;
            }
            set
            {
                _Deny_Write = value;
            }
        }
        public bool Deny_Read
        {
            get
            {
                return _Deny_Read;
            }
            set
            {
                _Deny_Read = value;
            }
        }
        public bool Deny_Delete
        {
            get
            {
                return _Deny_Delete;
            }
            set
            {
                _Deny_Delete = value;
            }
        }
        public bool Deny_StatusChange
        {
            get
            {
                return _Deny_StatusChange;
            }
            set
            {
                _Deny_StatusChange = value;
            }
        }
        /// <summary>
        /// Not touched by any other setter, so modifying a flag or identifier leaves it as it was.
        /// </summary>
        public bool Changed
        {
            get
            {
                return _Changed;
            }
            set
            {
                _Changed = value;
            }
        }
        /// <summary>
        /// Writable, so the identifier fixed or generated at construction can later be replaced.
        /// </summary>
        public System.Guid ACLID
        {
            get
            {
                return _ACLID;
            }
            set
            {
                _ACLID = value;
            }
        }
        public System.Guid SecuredID
        {
            get
            {
                return _SecuredID;
            }
            set
            {
                _SecuredID = value;
            }
        }
        /// <summary>
        /// The parameterless constructor leaves it Guid.Empty; every other constructor takes it
        /// from its arguments.
        /// </summary>
        public System.Guid UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                _UserID = value;
            }
        }
        public System.Guid RoleID
        {
            get
            {
                return _RoleID;
            }
            set
            {
                _RoleID = value;
            }
        }
        public System.Guid GroupID
        {
            get
            {
                return _GroupID;
            }
            set
            {
                _GroupID = value;
            }
        }
        /// <summary>
        /// Only two constructors accept a state, so entries built any other way keep Guid.Empty
        /// here unless this setter is used.
        /// </summary>
        public System.Guid StateID
        {
            get
            {
                return _StateID;
            }
            set
            {
                _StateID = value;
            }
        }
        /// <summary>
        /// May be null when a name-taking constructor or this setter received null.
        /// </summary>
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }
        public string RoleName
        {
            get
            {
                return _RoleName;
            }
            set
            {
                _RoleName = value;
            }
        }
        public string GroupName
        {
            get
            {
                return _GroupName;
            }
            set
            {
                _GroupName = value;
            }
        }
        /// <summary>
        /// The only flag the parameterless constructor sets true.
        /// </summary>
        public bool ACL
        {
            get
            {
                return _ACL;
            }
            set
            {
                _ACL = value;
            }
        }
    }
}
