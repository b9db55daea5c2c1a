#if !GEN_PROJECT
#pragma warning	disable 1591
#endif

using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;


namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Decline_GENERATED
{

	[XmlInclude(typeof(FilterDataFieldContainer))]
	[XmlInclude(typeof(FilterDataContainer))]
	[XmlInclude(typeof(FilterDataContainerList))]
	public class FilterDataContainerList //клас-контейнер для хранения пользовательских настроек фильтра
	{
		// One serializer is kept for the process: each new one with a root attribute builds an
		// assembly that is never unloaded.
		private static XmlSerializer serializer_ = null;
		//весь список фильтров
		public List<FilterDataContainer> FilterList
		{
			get { if (filterList_ == null) filterList_ = new List<FilterDataContainer>(); return filterList_; }
			set { filterList_ = value; ;}

		}
		private bool isFilterActive_ = false;

		public bool IsFilterActive 
		{ get { return isFilterActive_; }
		  set { isFilterActive_= value; }
		}

		//десериализация всего списка фильтров
		public static FilterDataContainerList LoadSettings(string settings)
		{
			try
			{
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "CustomRoot";
				XmlSerializer xSerializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
				System.IO.StringReader sr = new System.IO.StringReader(settings);
				return (FilterDataContainerList)xSerializer.Deserialize(sr);
			}
			catch (Exception)
			{
				return null;
			}
		}

		//сериализация всего списка фильтров
		public string GetSettings()
		{
			try
			{
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "CustomRoot";
				XmlSerializer x = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
				System.IO.StringWriter output = new System.IO.StringWriter();
				x.Serialize(output, this);
				return output.ToString();
			}
			catch(Exception ex)
			{
				Debug.WriteLine(ex.Message);
				return string.Empty;
			}
		}

		//удалить фильтр по ключу
		public bool DeleteByKey(string Key2Delete)
		{
			bool retval = false;
			//перебираем фильтры в списке и если ключ каждогофильтра == Key2Delete удаляем фильтр из списка фильтров
			foreach (FilterDataContainer fdc in FilterList)
			{
				if ((fdc.Key == Key2Delete))
				{
					FilterList.Remove(fdc);
					retval = true;
				    //удаляем только 1 фильтр с одним ключом
					break;
				}
			}
			return retval;
		}


		protected List<FilterDataContainer> filterList_ = null;
	}

}
