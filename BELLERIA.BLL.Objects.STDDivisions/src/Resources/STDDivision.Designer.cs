namespace BELLERIA.BLL.Objects.STDDivisions.Resources {
	/// <summary>
	///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
	/// </summary>
	// Этот класс создан автоматически классом StronglyTypedResourceBuilder
	// с помощью такого средства, как ResGen или Visual Studio.
	// Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
	// с параметром /str или перестройте свой проект VS.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class STDDivision {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal STDDivision() {
		}
		
		/// <summary>
		///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDDivisions.Resources.STDDivision", typeof(STDDivision).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Перезаписывает свойство CurrentUICulture текущего потока для всех
		///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Подразделение.
		/// </summary>
		public static string STDDivision_Caption {
			get {
				return ResourceManager.GetString("STDDivision_Caption", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Подразделение.
		/// </summary>
		public static string STDDivision_Description {
			get {
				return ResourceManager.GetString("STDDivision_Description", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Наименование.
		/// </summary>
		public static string FIELD_Name_Caption {
			get {
				return ResourceManager.GetString("FIELD_Name_Caption", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Наименование.
		/// </summary>
		public static string FIELD_Name_Description {
			get {
				return ResourceManager.GetString("FIELD_Name_Description", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Код.
		/// </summary>
		public static string FIELD_Code_Caption {
			get {
				return ResourceManager.GetString("FIELD_Code_Caption", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Код.
		/// </summary>
		public static string FIELD_Code_Description {
			get {
				return ResourceManager.GetString("FIELD_Code_Description", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Должность.
		/// </summary>
		public static string FIELD_PositionRef_Caption {
			get {
				return ResourceManager.GetString("FIELD_PositionRef_Caption", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Должность.
		/// </summary>
		public static string FIELD_PositionRef_Description {
			get {
				return ResourceManager.GetString("FIELD_PositionRef_Description", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Доли счета.
		/// </summary>
		public static string FIELD_AccountAmount_Caption {
			get {
				return ResourceManager.GetString("FIELD_AccountAmount_Caption", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Доли счета.
		/// </summary>
		public static string FIELD_AccountAmount_Description {
			get {
				return ResourceManager.GetString("FIELD_AccountAmount_Description", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Остаток на счете.
		/// </summary>
		public static string FIELD_AccountMoney_Caption {
			get {
				return ResourceManager.GetString("FIELD_AccountMoney_Caption", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Остаток на счете.
		/// </summary>
		public static string FIELD_AccountMoney_Description {
			get {
				return ResourceManager.GetString("FIELD_AccountMoney_Description", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Доп. остаток 1.
		/// </summary>
		public static string FIELD_AccountMonetAdd1_Caption {
			get {
				return ResourceManager.GetString("FIELD_AccountMonetAdd1_Caption", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Доп. остаток 1.
		/// </summary>
		public static string FIELD_AccountMonetAdd1_Description {
			get {
				return ResourceManager.GetString("FIELD_AccountMonetAdd1_Description", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Доп. остаток 2.
		/// </summary>
		public static string FIELD_AccountMonetAdd2_Caption {
			get {
				return ResourceManager.GetString("FIELD_AccountMonetAdd2_Caption", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Доп. остаток 2.
		/// </summary>
		public static string FIELD_AccountMonetAdd2_Description {
			get {
				return ResourceManager.GetString("FIELD_AccountMonetAdd2_Description", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Доп. остаток 3.
		/// </summary>
		public static string FIELD_AccountMonetAdd3_Caption {
			get {
				return ResourceManager.GetString("FIELD_AccountMonetAdd3_Caption", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Доп. остаток 3.
		/// </summary>
		public static string FIELD_AccountMonetAdd3_Description {
			get {
				return ResourceManager.GetString("FIELD_AccountMonetAdd3_Description", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Остаток на счете всего.
		/// </summary>
		public static string FIELD_AccountMoneyAll_Caption {
			get {
				return ResourceManager.GetString("FIELD_AccountMoneyAll_Caption", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Остаток на счете всего.
		/// </summary>
		public static string FIELD_AccountMoneyAll_Description {
			get {
				return ResourceManager.GetString("FIELD_AccountMoneyAll_Description", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Примечание.
		/// </summary>
		public static string FIELD_Note_Caption {
			get {
				return ResourceManager.GetString("FIELD_Note_Caption", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Примечание.
		/// </summary>
		public static string FIELD_Note_Description {
			get {
				return ResourceManager.GetString("FIELD_Note_Description", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Руководитель.
		/// </summary>
		public static string FIELD_Head_Caption {
			get {
				return ResourceManager.GetString("FIELD_Head_Caption", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Руководитель.
		/// </summary>
		public static string FIELD_Head_Description {
			get {
				return ResourceManager.GetString("FIELD_Head_Description", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Контактное лицо.
		/// </summary>
		public static string FIELD_ContactPerson_Caption {
			get {
				return ResourceManager.GetString("FIELD_ContactPerson_Caption", resourceCulture);
			}
		}

		/// <summary>
		///   Ищет локализованную строку, похожую на Контактное лицо.
		/// </summary>
		public static string FIELD_ContactPerson_Description {
			get {
				return ResourceManager.GetString("FIELD_ContactPerson_Description", resourceCulture);
			}
		}
	}
}
