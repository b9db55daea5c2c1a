/*
 * Supplies the document-tab control and per-field controls for this assembly. Field controls come
 * from reflection: a row-control type name is built from the request, found in the current
 * assembly, created, and asked for the named field.
 */
using BELLERIA.GUI.Win.Objects.STDCryptoProvider;
using System;
using System.Collections.Specialized;
using System.Reflection;

namespace BELLERIA.GUI.Win.Objects.STDCryptoProvider
{
    public class GUIObjectManager : IGUIObjectManager
    {
        /// <summary>
        /// Builds a new, empty collection on every read, so callers can neither see nor add any
        /// modes.
        /// </summary>
        public
        StringCollection ModeList
        {
            get
            {
                StringCollection modes = new StringCollection();
                return modes;
            }
        }

        public 
        IDocumentControl GetDocumentControl ( string Mode )
        {
            // With ModeList empty, Contains is false for any Mode, so this method returns a new
            // STDCryptoProviderObjectControlTab.
            if ( ModeList.Contains ( Mode ) )
            {
                switch ( Mode )
                {
                    default:
                        return null ;
                }
            }
            else
                return new STDCryptoProviderObjectControlTab ( this );
        }

        public 
        IDocumentControl GetDefaultDocumentControl ()
        {
            return new STDCryptoProviderObjectControlTab ( this );
        }

        public 
        BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl ( 
              string PieceName
            , string DocumentStructName
            , string DocumentTypeMode
            , string FieldName
            )
        {
            Fields.IFieldControl result = null ;

            // Example: struct "Order", piece "Header", mode "Edit" gives
            // "OrderHeaderRowControl_Edit". A blank or whitespace mode adds no suffix.
            string RowControlName = DocumentStructName + PieceName + "RowControl" ;
            if ( !string.IsNullOrWhiteSpace ( DocumentTypeMode ) )
            {
                RowControlName += "_" + DocumentTypeMode ;
            }

            Assembly CurrentAssembly = this.GetType () .Assembly ;
            if ( CurrentAssembly != null )
            {
                Type[] types = CurrentAssembly.GetTypes () ;

                string RowControlFullName = string.Empty ;
                // Matches on the simple name only, so the first type with that name wins, whatever
                // its namespace.
                foreach ( Type t in types )
                {
                    if ( t.Name == RowControlName )
                    {
                        RowControlFullName = t.FullName ;
                        break;
                    }
                }

                if ( !string.IsNullOrWhiteSpace ( RowControlFullName ) )
                {
                    // CreateInstance needs a public parameterless constructor, and the cast throws
                    // if the type doesn't implement IRowControl.
                    IRowControl rowControl = ( IRowControl ) CurrentAssembly.CreateInstance ( RowControlFullName ) ;

                    if ( rowControl != null )
                    {
                        result = rowControl.GetFieldControl ( FieldName ) ;
                    }
                }
            }

            // Null when no type has the built name.
            return result ;
        }
    }
}
