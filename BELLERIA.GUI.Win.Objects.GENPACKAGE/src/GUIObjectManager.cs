/*
 * Factory for this assembly's GUI objects: it supplies document controls and finds field editors
 * by reflection on class names.
 */
using BELLERIA.GUI.Win.Objects;
using System;
using System.Reflection;
using System.Collections.Specialized;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.GENPACKAGE
{
    #region Менеджер интерфейсных объектов данной библиотеки

    /// <summary>
    /// Менеджер GUI объектов
    /// </summary>
    public class GUIObjectManager: IGUIObjectManager
    {
		#region IGUIManager Members

		/// <summary>
		/// Builds a new, empty collection on every read.
		/// </summary>
		public StringCollection ModeList
		{
            get 
		    { 
                StringCollection result =new StringCollection();

			
                return result;
            }
		}

		/// <summary>
		/// Since ModeList is empty, the Contains test is always false, so every mode gets a new
		/// GENPACKAGEObjectControlTab.
		/// </summary>
		public IDocumentControl GetDocumentControl(string Mode)
		{
			if (ModeList.Contains(Mode))
			{
				switch(Mode)
				{
					default:
						return null;
				}
			}
			else
                return new GENPACKAGEObjectControlTab(this);
		}

        public IDocumentControl GetDefaultDocumentControl()
        {
            return new GENPACKAGEObjectControlTab(this);
        }

        /// <summary>
        /// Forms a class name from struct and piece, for example "GEN" + "REFERENCE" +
        /// "RowControl", adding "_mode" when a mode is given. It takes the first type in this
        /// assembly whose short name matches and builds a new instance of it. It then asks that
        /// instance for the field's editor. The result is null when no class matches or the field
        /// name is unknown.
        /// </summary>
        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl result = null;

            string PieceClassName = DocumentStructName + PieceName+"RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                PieceClassName += "_" + DocumentTypeMode;
            }

            // Текущая сборка
            Assembly currentAssembly = this.GetType().Assembly;

            if (currentAssembly != null)
            {
                // Получение списка классов в сборке
                Type[] TypeList =  currentAssembly.GetTypes();

                string PieceControlFullName = string.Empty;
                foreach (Type t in TypeList)
                {
                    if (t.Name == PieceClassName)
                    {
                        PieceControlFullName = t.FullName;
                        break;
                    }
                }

                if(!string.IsNullOrWhiteSpace(PieceControlFullName))
                {                  
                    // Получение объекта интерфейса строки по полному имени класса
                    IRowControl MyControl = (IRowControl)currentAssembly.CreateInstance(PieceControlFullName); // Ищем строку

                    if (MyControl != null)
                    {
                        result = MyControl.GetFieldControl(FieldName);                       
                    }
                }
            }
            
            return result;
        }

		#endregion

    }

    #endregion
}
