/*
 * Holds one named value of a JsonableElement together with its DbType, CLR type, optional
 * annotation, free-form Tag and parent reference. The Value setter raises OnChange on every
 * assignment, and the owning element subscribes to it for its code property. Dispose drops the
 * parent, the value and all OnChange handlers.
 */
using System;
using System.Data;

namespace BELLERIA.JSON
{
    public  class JsonableProperty : IFDJsonableProperty,IDisposable
    {
        /// <summary>
        /// Raised on every Value assignment, even when the new value equals the old one.
        /// </summary>
        public event EventHandler OnChange;
        protected DbType DBType_;
        protected string Name_;
        protected string Annotation_;

        #region Disposable
        /// <summary>
        /// Чистка перед  IDispose чистить ли внутренние ссылки свойства?...там же почти всегда данные 
        /// </summary>
        public void Dispose()
        {
            CleanResources();
        }
        /// <summary>
        /// Afterwards the property keeps its name and types but has no value or parent, so anything
        /// still holding it sees Value as null.
        /// </summary>
        private void CleanResources()
        {

            Parent_ = null;
            Value_ = null;
            //подписки на события тоже отреремся... циклык уйдут
            if (OnChange != null)
            {
                foreach (var item in OnChange.GetInvocationList())
                    OnChange -= item as EventHandler ;
            }
        }
        #endregion

        /// <summary>
        /// Example: name "ID" and value 5 give "ID : 5"; a null value gives "ID : ", and a blank
        /// name gives only the value.
        /// </summary>
        public override string ToString()
        {
            string s = string.Empty;
            if (!string.IsNullOrWhiteSpace(Name_))
                s = s + Name_ + " : ";
            if (Value_ != null)
                s += Value_.ToString();
            return s;
        }



        #region publicInterfase
        public virtual object Tag
        {
            get
            {
                return tag_;
            }
            set
            {
                tag_ = value;
            }

        }
        /// <summary>
        /// Element copies share it by reference, and FillJSONObject does not write it to JSON.
        /// </summary>
        protected object tag_ = null;


        #endregion
        #region constructors...
        /// <summary>
        /// The CLR type is inferred from the value, falling back to string for null, and DbType is
        /// always Object here.
        /// </summary>
        public JsonableProperty(string name, IFDJsonable parent, object value)
        {
            this.DBType_ = DbType.Object;
            this.Name_ = name;
            this.Parent_ = parent;
            if (value != null)
                this.ValueType_ = value.GetType();
            else
                this.ValueType_ = typeof(string);
            this.Value_ = value;
            this.Annotation_ = string.Empty;

        }
        /// <summary>
        /// The given type is stored as is and not checked against the value.
        /// </summary>
        public JsonableProperty(DbType dBType, string name, IFDJsonable parent, Type valueType, object value)
        {
            this.DBType_ = dBType;
            this.Name_ = name;
            this.Parent_ = parent;
            this.ValueType_ = valueType;
            this.Value_ = value;
            this.Annotation_ = string.Empty;
        }
        public JsonableProperty(DbType dBType, string name, string annotation, IFDJsonable parent, Type valueType, object value)
        {
            this.DBType_ = dBType;
            this.Name_ = name;
            this.Parent_ = parent;
            this.ValueType_ = valueType;
            this.Value_ = value;
            this.Annotation_ = annotation;
        }
        #endregion

        #region properties
        public DbType DBType
        {
            get
            {
                return DBType_;
            }
            set
            {
                DBType_ = value;
            }
        }
        public string Annotation
        {
            get
            {
                return Annotation_;
            }
            set
            {
                Annotation_ = value;
            }
        }
        public string Name
        {
            get
            {
                return Name_;
            }
            set
            {
                Name_ = value;
            }
        }
        public IFDJsonable Parent
        {
            get
            {
                return Parent_;
            }
            set
            {
                Parent_ = value;
            }
        }
        public Type ValueType
        {
            get
            {
                return ValueType_;
            }
            set
            {
                ValueType_ = value;
            }
        }
        public object Value
        {
            get
            {
                return Value_;
            }
            set
            {
                // The value is neither converted nor checked against ValueType.
                Value_ = value;
                if (OnChange!=null)
                    OnChange(this, new EventArgs());
                
            }
        }

        

        protected IFDJsonable Parent_;

        protected Type ValueType_;

        protected object Value_;

        #endregion
    }
}
