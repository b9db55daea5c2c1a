/*
 * Models named database parameters, each with a value, a DbType, a direction, an optional size and
 * a sort mode, and keeps them in a list that can be searched by name. FDParameter is also its own
 * IComparer, so sorting a list passes pairs of parameters to Compare, which orders them by
 * Sequence or by value according to the SortType both carry. Assigning SortType on
 * FDParameterCollection copies it to the members present at that moment; parameters added later
 * keep their own. FindFirst, Find with a start index and FindNext share one remembered index, so
 * FindNext continues from whichever of them ran last.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;

namespace BELLERIA
{

	public class FDParameter : IComparer
	{

		String name_ = String.Empty;
		Object value_ = null;
		/// <summary>
		/// Constructors that do not set type or direction leave these defaults of String and
		/// InputOutput in place.
		/// </summary>
		DbType type_ = DbType.String;
		ParameterDirection direction_ = ParameterDirection.InputOutput;
		int size_ = 0;
		int sequence_ = -1;
		/// <summary>
		/// Members start with ValueSort, while the collection starts with NoSort, so they differ
		/// until the collection's SortType setter runs.
		/// </summary>
		ParamSortType sorttype_ = ParamSortType.ValueSort;

		/// <summary>
		/// Tells whether size_ was given; only the Size setter and the five-argument constructor
		/// turn it on.
		/// </summary>
		bool sizable_ = false;

		public enum ParamSortType
		{
			ValueSort,
			SequenceSort,
			NoSort
		}

		public override string ToString( ) 
		{
			// The name and value are joined by a space, so a parameter with a null value yields
			// the name with a trailing space.
			String newParam = name_ + " ";
			newParam += value_ == null ? String.Empty : value_.ToString();
			return newParam;
		}

		public String ParameterName
		{
			get
			{
				return name_;
			}
			set
			{
				name_ = value;
			}
		}

		public int Size
		{
			get
			{
				return size_;
			}
			set
			{
				size_ = value;
				// Any assignment marks the parameter sizable, including a size of 0.
				sizable_ = true;
			}
		}

		public bool Sizable
		{
			get
			{
				return sizable_;
			}
			set
			{
				sizable_ = value;
			}
		}

		public int Sequence
		{
			get
			{
				return sequence_;
			}
			set
			{
				sequence_ = value;
			}
		}

		public ParamSortType SortType
		{
			get
			{
				return sorttype_;
			}
			set
			{
				sorttype_ = value;
			}
		}

		public Object Value
		{
			get
			{
				return value_;
			}
			set
			{
				value_ = value;
			}
		}

		public DbType DBType
		{
			get 
			{
				return type_;
			}
			set
			{
				type_ = value;
			}
		}

		public ParameterDirection ParameterDirection
		{
			get
			{
				return direction_;
			}
			set
			{
				direction_ = value;
			}
		}

		/// <summary>
		/// This is the only constructor that marks the parameter sizable.
		/// </summary>
		public FDParameter ( String Name, DbType ParameterType, Object ParameterValue, ParameterDirection ParameterDirection, Int32 ParameterSize )
		{
			name_ = Name;
			type_ = ParameterType;
			value_ = ParameterValue;
			direction_ = ParameterDirection;
			size_ = ParameterSize;
			sizable_ = true;
		}

		public FDParameter( String Name, DbType ParameterType, Object ParameterValue, ParameterDirection ParameterDirection ) 
		{
			name_ = Name;
			type_ = ParameterType;
			value_ = ParameterValue;
			direction_ = ParameterDirection;
			sizable_ = false;
		}

		public FDParameter( String Name, DbType ParameterType, Object ParameterValue ) 
		{
			name_ = Name;
			type_ = ParameterType;
			value_ = ParameterValue;
			sizable_ = false;
		}

		public FDParameter( String Name, String ParameterValue )
		{
			name_ = Name;
			value_ = ParameterValue;
		}

		public FDParameter( String Name, Object ParameterValue )
		{
			name_ = Name;
			value_ = ParameterValue;
		}

		public FDParameter( )
		{
		}



#region IComparer Members

		/// <summary>
		/// A null sorts before a non-null, and a pair whose SortTypes differ, or that uses NoSort,
		/// counts as equal.
		/// </summary>
		public int Compare(object x, object y)
		{
			if( x == null && y == null ) return 0;
			else if( x == null && y != null ) return -1;
			else if( x != null && y == null ) return 1;
			else if( ( x as FDParameter ).SortType == ParamSortType.NoSort ) return 0;
			else if( !( ( x as FDParameter ).SortType == ( y as FDParameter ).SortType ) ) return 0;
			else if( ( x as FDParameter ).SortType == ParamSortType.SequenceSort )
			{
				// With Sequence 1 and 3 the result is negative, so the lower sequence sorts first;
				// unset sequences of -1 sort before both.
				return ( x as FDParameter ).Sequence.CompareTo( ( y as FDParameter ).Sequence );
			}
			else if( !( x is FDParameter ) || !( x is FDParameter ) ) return 0;
			else if( ( x as FDParameter ).value_ is String )
			{
				// A string compared with a non-string value returns 0, leaving their order
				// unchanged.
				if( ( y as FDParameter ).value_ is String ) 
				{
					return ( ( x as FDParameter ).value_ as String ).CompareTo( ( string )( y as FDParameter ).value_ );
				}
				else return 0;
			}
			else if( ( x as FDParameter ).value_ is Int32 )
			{
				if( ( y as FDParameter ).value_ is Int32 ) 
				{
					// With values 5 and 2 the result is positive, putting 2 first.
					return ( ( int )( x as FDParameter ).value_ ).CompareTo( ( int )( y as FDParameter ).value_ );
				}
				else return 0;
			}
			else if( ( x as FDParameter ).value_ is IComparer )
			{
				if( ( y as FDParameter ).value_ is IComparer ) 
				{
					// The value of x acts as the comparer for both values.
					return ( ( x as FDParameter ).value_ as IComparer ).Compare( (x as FDParameter).value_, (y as FDParameter).value_ );
				}
				else return 0;
			}
			else return 0;
		}

#endregion
	}

	public class FDParameterCollection : List<FDParameter>
	{
		FDParameter.ParamSortType sorttype_ = FDParameter.ParamSortType.NoSort;
		/// <summary>
		/// Holds the index of the last hit for the FindFirst, Find and FindNext methods; -1 means
		/// the next search starts at index 0.
		/// </summary>
		int lastoccurence_ = -1;

		public FDParameter.ParamSortType SortType
		{
			get
			{
				return sorttype_;
			}
			set
			{
				sorttype_ = value;
				// Only parameters already in the list receive the new sort type.
				foreach( FDParameter f in this )
				{
					f.SortType = sorttype_;
				}
			}
		}

		public FDParameter Find( String ParameterName )
		{
			// Returns the first exact, case-sensitive match and leaves the shared search index
			// untouched.
			foreach( FDParameter p in this )
			{
				if( p.ParameterName == ParameterName ) return p;
			}
			return null;
		}

		public bool Exists( String ParameterName ) 
		{
			foreach( FDParameter p in this )
			{
				if( p.ParameterName == ParameterName ) return true;
			}
			return false;
		}

		private FDParameter findParameter( String ParameterName )
		{
			// Returns null at once when the remembered index is already the last one or beyond.
			// With Count 4, a StartFrom of 4 or more finds nothing.
			if( !( lastoccurence_ < Count - 1 ) ) return null;
			
			// Searching starts at 0 after a reset (-1), otherwise one past the remembered index.
			// Find(name, 2) remembers index 1, so it begins at index 2.
			for( int i = lastoccurence_ == -1 ? 0 : lastoccurence_ + 1; i < Count; i++ )
			{
				if( this[ i ].ParameterName == ParameterName )
				{
					lastoccurence_ = i;
					return this[ i ];
				}
			}
			
			return null;
		}

		public FDParameter FindFirst( String ParameterName ) 
		{
			lastoccurence_ = -1;
			return findParameter( ParameterName );
		}

		public FDParameter Find( String ParameterName, Int32 StartFrom ) 
		{
			// A StartFrom of 0 sets -1, which behaves the same as FindFirst.
			lastoccurence_ = StartFrom - 1;
			return findParameter( ParameterName );
		}

		public FDParameter FindNext( String ParameterName ) 
		{
			// A miss leaves the remembered index where it was, so calling again after a miss
			// repeats the same search and returns null again.
			return findParameter( ParameterName );
		}

		public Object GetValue( String ParameterName ) 
		{
			foreach( FDParameter p in this )
			{
				// Returns null both when no parameter has that name and when the matching
				// parameter holds a null value.
				if( p.ParameterName == ParameterName ) return p.Value;
			}
			return null;
		}
	}
}
