/*
 * Describes a menu entry by a code string, a kind from type_of_menu and a Guid key, all set by the
 * constructor and read back through get-only properties.
 */
using System;

namespace SoldeVo
{
    public class Menu_Info
    {
        public enum type_of_menu { nothing, executeWP, executeCode };
        
        /// <summary>
        /// Protected, so derived classes can change it; the constructor replaces this default.
        /// </summary>
        protected type_of_menu typeofmenu_ = type_of_menu.nothing;

        public Guid Key
        {
            get { return key_; }
        }
        protected string code_ = string.Empty;
        protected Guid key_ = Guid.Empty;
        public string Code
        {
            get
            {
                return code_;
            }
        }
        public type_of_menu TypeOfMenu
        {
            get
            {
                return typeofmenu_;
            }
        }


        public Menu_Info(string code, type_of_menu menuType, Guid key)
        {
            typeofmenu_ = menuType;
            code_ = code;
            key_ = key;
        }

    }
}
