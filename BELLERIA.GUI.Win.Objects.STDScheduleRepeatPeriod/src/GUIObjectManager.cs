/*
 * Hands out controls for schedule repeat period documents: a tab control for document requests,
 * and field controls found by reflection. GetFieldControl builds a row control type name, finds it
 * among this assembly's types, creates it and asks it for the field's control.
 */
using System;
using System.Reflection;
using System.Collections.Specialized;
using System.Collections.Generic;

using BELLERIA.Resources;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects;

namespace BELLERIA.GUI.Win.Objects.STDScheduleRepeatPeriod
{
	public class GUIObjectManager : IGUIObjectManager
	{
		public StringCollection ModeList
		{
			get
			{
				// A new empty collection is built on every read, so in GetDocumentControl Contains
				// is false and a new tab is returned.
				StringCollection List = new StringCollection( );
				return List;
			}
		}

		public IDocumentControl GetDocumentControl( string Mode )
		{
			if ( !ModeList.Contains( Mode ) )
				return new STDScheduleRepeatPeriodObjectControlTab( this );
			return null;
		}

		public IDocumentControl GetDefaultDocumentControl()
		{
			return new STDScheduleRepeatPeriodObjectControlTab( this );
		}

		public IFieldControl GetFieldControl( string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName )
		{
			IFieldControl ResultControl = null;

			// For struct "Order", piece "Header" and mode "Edit" this gives
			// "OrderHeaderRowControl_Edit"; a blank mode adds no suffix.
			string NameTopLevelRowControl = DocumentStructName + PieceName + "RowControl";

			if ( !String.IsNullOrWhiteSpace( DocumentTypeMode ) )
			{
				NameTopLevelRowControl += "_" + DocumentTypeMode;
			}

			Assembly CodeAssembly = GetType( ).Assembly;
			if ( CodeAssembly != null )
			{
				Type[] TypesAssembly = CodeAssembly.GetTypes( );
				string NameRowControl = String.Empty;
				foreach ( Type type in TypesAssembly )
				{
					// Only the simple name is compared, and the first match wins.
					if ( type.Name == NameTopLevelRowControl )
					{
						NameRowControl = type.FullName;
						break;
					}
				}
				// With no matching type, null is returned.
				if ( !String.IsNullOrWhiteSpace( NameRowControl ) )
				{
					IRowControl topLevelRowControl = (IRowControl)CodeAssembly.CreateInstance( NameRowControl );
					if ( topLevelRowControl != null )
						ResultControl = topLevelRowControl.GetFieldControl( FieldName );
				}

			}
			return ResultControl;
		}
	}
}
