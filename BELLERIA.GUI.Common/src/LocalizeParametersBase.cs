using System;
using System.Globalization;
using System.Diagnostics;

namespace BELLERIA.GUI.Common
{
	/// <summary>
	/// 本地化使用的参数（该类为基类，实际使用的时候会更具情况派生出子类。）
	/// </summary>
	public class LocalizeParametersBase
	{
		/// <summary> 当前文化</summary>
		private CultureInfo currentCulture_ = null;
		/// <summary> 递归获取子组件的参数</summary>
		private bool recursive_ = false; 
		/// <summary> 本地化用户接口的参数</summary>
		private bool localizeInterface_ = false;
		/// <summary> 本地化数据库的参数</summary>
		private bool localizeDataBase_ = true; 
		/// <summary> 强制本地化的参数</summary>
		private bool forcibly_ = false;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public LocalizeParametersBase() : this(null,false,true,false,false)
		{
		}

		/// <summary>
		/// 指定当前文化的构造函数
		/// </summary>
		/// <param name="currentCulture">当前文化</param>
		public LocalizeParametersBase(System.Globalization.CultureInfo currentCulture) : this(currentCulture,false,true,false,false)
		{
		}

		/// <summary>
		/// 指定当前文化和是否递归子组件的构造函数
		/// </summary>
		/// <param name="currentCulture">当前文化</param>
		/// <param name="recursive">是否递归子组件</param>
		public LocalizeParametersBase(System.Globalization.CultureInfo currentCulture,bool recursive) : this(currentCulture,recursive,true,false,false)
		{
		}
        
		/// <summary>
		/// 指定当前文化和是否递归子组件的构造函数
		/// </summary>
		/// <param name="currentCulture">当前文化</param>
		/// <param name="recursive">是否递归子组件</param>
        /// <param name="localizeInterface">如果为ture表示本地化用户接口，反之就不本地化用户接口</param>
		public LocalizeParametersBase(System.Globalization.CultureInfo currentCulture, bool recursive, bool localizeInterface) : this(currentCulture, recursive, localizeInterface, false, false)
		{
		}

		/// <summary>
		/// 指定当前文化和是否递归子组件的构造函数
		/// </summary>
		/// <param name="currentCulture">当前文化</param>
		/// <param name="recursive">是否递归子组件</param>
        /// <param name="localizeInterface">如果为ture表示本地化用户接口，反之就不本地化用户接口</param>
        /// <param name="localizeDataBase">如果为ture表示本地化数据库，反之就不本地化数据库</param>
		public LocalizeParametersBase(System.Globalization.CultureInfo currentCulture, bool recursive, bool localizeInterface, bool localizeDataBase) : this(currentCulture, recursive, localizeInterface, localizeDataBase, false)
		{
		}

		/// <summary>
		/// 指定当前文化和是否递归子组件的构造函数
		/// </summary>
		/// <param name="currentCulture">当前文化</param>
		/// <param name="recursive">是否递归子组件</param>
        /// <param name="localizeInterface">如果为ture表示本地化用户接口，反之就不本地化用户接口</param>
        /// <param name="localizeDataBase">如果为ture表示本地化数据库，反之就不本地化数据库</param>
        /// <param name="forcibly">强制本地化的参数</param>
		public LocalizeParametersBase(System.Globalization.CultureInfo currentCulture, bool recursive, bool localizeInterface, bool localizeDataBase, bool forcibly)
		{
            // Every overload chains here, so the defaults all come from this one place: no
            // culture, no recursion, no interface pass, database pass on, not forced.
            try
            {
                // A null culture is stored as given and not replaced, so callers of CurrentCulture
                // must handle null.
                this.currentCulture_ = currentCulture;
                this.recursive_ = recursive;
                this.localizeInterface_ = localizeInterface;
                this.localizeDataBase_ = localizeDataBase;
                this.forcibly_ = forcibly;
            }
            catch(Exception oEx)
            {
                // A failure is only written to the debug output and the constructor still returns,
                // leaving any field not yet assigned at its initializer value.
                Debug.WriteLine("Some error:" + oEx.Message);
            }
		}

		/// <summary> 当前文化</summary>
		public System.Globalization.CultureInfo CurrentCulture
		{
			get
			{ 
				// Every property is read-only, so the settings cannot change after construction; a
				// different run needs a new instance.
				return this.currentCulture_;
			}
		}

		/// <summary> 递归获取子组件的参数</summary>
		public bool Recursive
		{
			get
			{ 
				return this.recursive_;
			}
		}

		/// <summary> 本地化用户接口的参数</summary>
		public bool LocalizeInterface
		{
			get
			{ 
				return this.localizeInterface_;
			}
		}
		
		/// <summary> 本地化数据库的参数</summary>
		public bool LocalizeDataBase
		{
			get
			{ 
				// Defaults to true, unlike the other flags, so a parameterless instance localizes
				// database contents but not the user interface.
				return this.localizeDataBase_;
			}
		}

		/// <summary> 强制本地化的参数</summary>
		public bool Forcibly
		{
			get
			{ 
				// Forcibly is only ever set by the five-argument constructor; every shorter
				// overload passes false.
				return this.forcibly_;
			}
		}
	}
}
