/*
 * Read-only description of a menu entry: its code, a GUID key and the kind of action it carries,
 * one of three values in type_of_menu.
 */
using System;

namespace ZalveVel
{
	public class Menu_Info
	{
		public Guid Key { get { return key_; } }
		public string Code { get { return code_; } }
		public type_of_menu TypeOfMenu { get { return typeofmenu_; } }

		protected type_of_menu typeofmenu_ = type_of_menu.nothing;
		protected string code_ = String.Empty;
		protected Guid key_ = Guid.Empty;

		public Menu_Info(string code, type_of_menu menuType, Guid key)
		{
			typeofmenu_ = menuType;
			code_ = code;
			key_ = key;
		}

		public enum type_of_menu { nothing,executeWP,executeCode}
	}
}
