/*
 * Holds the settings of one site: server and database names, provider, a time string, two security
 * flags, SQL credentials and three paths. It also holds a dictionary of named attributes. Every
 * string starts empty and every flag starts false, so an instance that has never been filled in
 * still gives non-null strings. The attribute dictionary is created only on its first read. It has
 * no setter, so callers add and remove entries on the instance that is returned.
 */
namespace BELLERIA.BLL.ConfigurationProvider
{
    using System.Collections.Generic;
    
    public class SiteDescription : ISiteDescription
    {
        public bool ARMsecurity
        {
            get
            {
                return this.ARMsecurity_;
            }
            set
            {
                this.ARMsecurity_ = value;
            }
        }

        /// <summary>
        /// This value is only stored. Nothing in this class encrypts or decrypts SQLpassword or any
        /// other value based on it.
        /// </summary>
        public bool Crypted
        {
            get
            {
                return this.Crypted_;
            }
            set
            {
                this.Crypted_ = value;
            }
        }

        public bool NTsecurity
        {
            get
            {
                return this.NTsecurity_;
            }
            set
            {
                this.NTsecurity_ = value;
            }
        }

        public string Name
        {
            get
            {
                return this.Name_;
            }
            set
            {
                this.Name_ = value;
            }
        }

        public string NameDB
        {
            get
            {
                return this.NameDB_;
            }
            set
            {
                this.NameDB_ = value;
            }
        }

        public string NameProvider
        {
            get
            {
                return this.NameProvider_;
            }
            set
            {
                this.NameProvider_ = value;
            }
        }

        public string PathImage
        {
            get
            {
                return this.PathImage_;
            }
            set
            {
                this.PathImage_ = value;
            }
        }

        public string PathLayouts
        {
            get
            {
                return this.PathLayouts_;
            }
            set
            {
                this.PathLayouts_ = value;
            }
        }

        public string PathTemp
        {
            get
            {
                return this.PathTemp_;
            }
            set
            {
                this.PathTemp_ = value;
            }
        }

        /// <summary>
        /// Returned exactly as set. Whether the text is encrypted is recorded only by the separate
        /// Crypted flag.
        /// </summary>
        public string SQLpassword
        {
            get
            {
                return this.SQLpassword_;
            }
            set
            {
                this.SQLpassword_ = value;
            }
        }

        public string SQLuser
        {
            get
            {
                return this.SQLuser_;
            }
            set
            {
                this.SQLuser_ = value;
            }
        }

        public string ServerDB
        {
            get
            {
                return this.ServerDB_;
            }
            set
            {
                this.ServerDB_ = value;
            }
        }

        /// <summary>
        /// Kept as free text. This class neither parses nor range-checks it, so any string is
        /// accepted, including an empty one.
        /// </summary>
        public string Time
        {
            get
            {
                return this.Time_;
            }
            set
            {
                this.Time_ = value;
            }
        }

        private string Name_ = string.Empty;
        private bool Crypted_ = false;
        private string ServerDB_ = string.Empty;
        private string NameDB_ = string.Empty;
        private string NameProvider_ = string.Empty;
        private string Time_ = string.Empty;
        private bool NTsecurity_ = false;
        private bool ARMsecurity_ = false;
        private string SQLuser_ = string.Empty;
        private string SQLpassword_ = string.Empty;
        private string PathImage_ = string.Empty;
        private string PathLayouts_ = string.Empty;
        private string PathTemp_ = string.Empty;
        /// <summary>
        /// Stays null until Attributes is first read. This means a site with no attributes read
        /// never allocates a dictionary.
        /// </summary>
        private Dictionary<string, ISiteDescriptionAttribute> attributes_ = null;

        /// <summary>
        /// Uses the default string comparer, so keys are case-sensitive: "Name" and "name" are
        /// separate entries. Adding a key that is already present with Add throws
        /// ArgumentException, while the indexer overwrites the existing entry.
        /// </summary>
        public Dictionary<string, ISiteDescriptionAttribute> Attributes 
        {
            get
            {
                // Created on first access and reused afterwards. Every later read returns the same
                // instance, so entries added through one reference are visible through all of
                // them.
                if (this.attributes_ == null)
                    this.attributes_ = new Dictionary<string, ISiteDescriptionAttribute>();

                return this.attributes_;
            }
        }
    }
}
