/*
 * Supplies the WinForms controls for the STDMessage object: both document-control methods return a
 * new STDMessageObjectControlTab bound to this manager, and field controls are found by
 * reflection. GetFieldControl builds a class name from the struct, the piece and an optional mode,
 * then scans this assembly for a type with that short name. It creates that type as a row control
 * and asks it for the named field's control.
 */
using System;
using System.Reflection;
using System.Windows.Forms;


namespace BELLERIA.GUI.Win.Objects.STDMessage
{
	/// <summary>
	/// Summary description for STDMessageObjectManager.
	/// </summary>		
	public class GUIObjectManager : BELLERIA.GUI.Win.IGUIObjectManager
	{
		#region Стандартные методы

		/// <summary>
		/// Возвращает список поддерживаемых типов
		/// </summary>
		public System.Collections.Specialized.StringCollection ModeList
		{
			// A new, empty collection is built on every read, so Contains finds no mode.
			get
			{
				System.Collections.Specialized.StringCollection list=new System.Collections.Specialized.StringCollection();
				return list;
			}
		}

		/// <summary>
		/// Создает контрол для отображения и редактирования объекта
		/// </summary>
		/// <returns></returns>
		public BELLERIA.GUI.Win.IDocumentControl GetDocumentControl(System.String Mode)
		{	
			// Because ModeList is empty, every Mode, null included, takes this branch.
			if (!ModeList.Contains(Mode))
				return (BELLERIA.GUI.Win.IDocumentControl) new STDMessageObjectControlTab(this as IGUIObjectManager);

			switch (Mode)
			{
				
			}
						
			return null;
		}


		/// <summary>
		/// Создает контрол для отображения и редактирования объекта
		/// </summary>
		/// <returns></returns>
		public BELLERIA.GUI.Win.IDocumentControl GetDefaultDocumentControl()
		{	
			return (BELLERIA.GUI.Win.IDocumentControl) new STDMessageObjectControlTab(this as IGUIObjectManager);
		}


		public BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(System.String PieceName, System.String DocumentStructName, System.String DocumentTypeMode, System.String FieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl fcontrol=null;

			//Имя класса, который надо создать
			string rowControlName=DocumentStructName +PieceName + "RowControl";
			// For example, struct "Msg", piece "Head" and mode "Edit" give
			// "MsgHeadRowControl_Edit", while a blank mode leaves "MsgHeadRowControl".
			if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
				rowControlName+="_" + DocumentTypeMode;
            }

			System.Reflection.Assembly ASS=this.GetType().Assembly;
			if (ASS!=null)
			{
				System.Type [] att=ASS.GetTypes();

				System.String strClassname=String.Empty;

				// Only the short Name is compared, so if several namespaces hold that name, the
				// first in GetTypes order wins.
				foreach (System.Type attribut in att)
				{
					string type =attribut.Name;
					if (type == rowControlName)
					{
						strClassname=attribut.FullName;
						break;
					}
				}

				if (!string.IsNullOrWhiteSpace(strClassname))
				{
					// CreateInstance needs a public parameterless constructor, and the cast throws
					// if the type found is not an IRowControl.
					BELLERIA.GUI.Win.IRowControl iRowControl=(BELLERIA.GUI.Win.IRowControl) ASS.CreateInstance(strClassname);

					if (iRowControl!=null)
					{
						fcontrol=iRowControl.GetFieldControl(FieldName);
					}
				}
			}
				
			// Stays null when no type matches.
			return fcontrol;
		}

		#endregion

	}
}
