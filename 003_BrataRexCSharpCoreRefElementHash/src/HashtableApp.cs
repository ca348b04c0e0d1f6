using System;
using System.Collections;

namespace BrataRex.CSharpCoreRef.ElementHashtable
{
	/// <summary>
	/// Keys are element symbols, which is also each value's Symbol field, so a lookup by symbol and
	/// a walk over the table give back the same Element.
	/// </summary>
	class HashtableApp
	{
		static void Main( string[] args )
		{
			// instantiate a Hashtable with an initial capacity of 118 and a 1.0 fill factor 
			Hashtable elements = new Hashtable(118, 1.0f);

			Element e1 = new Element( "Sodium", "Na" );
			Element e2 = new Element( "Lead", "Pb" );
			Element e3 = new Element( "Gold", "Au" );

			// add some elements to the hash table- there are no duplicate keys
			elements.Add( e1.Symbol, e1 );
			// Add throws if the key is already present, so each symbol may be added only once.
			elements.Add( e2.Symbol, e2 );
			elements.Add( e3.Symbol, e3 );

			// use the item (indexer) property to display an element
			Console.WriteLine( ( (Element) elements[ "Na" ]).Name );
			// prints "Sodium"

			// enumerate the dictionary entries to get the keys and the values
			foreach (DictionaryEntry entry in elements)
			{
				// prints each element's key and value as a key-value pair
				string key = (string) entry.Key;
				// Element is a struct stored as object, so this cast unboxes a copy; changing e
				// here leaves the entry in the table unchanged.
				Element e =  (Element) entry.Value;

				// Hashtable enumeration order follows hashing, not insertion, so these lines need
				// not come out as Na, Pb, Au.
				Console.WriteLine( "{0} - {1}", key, e.Name ); 			
			}
			
			// iterate through the keys and access each value
			foreach ( object key in elements.Keys )
			{
				Element e = ( Element ) elements[ key ];
				Console.WriteLine( e.Name );				
			}

			Console.WriteLine("Done"); 
		}

		// a simple struct
		struct Element
		{
			public string Name;
			public string Symbol;

			public Element( string itsName, string itsSymbol )
			{
				Name = itsName;
				Symbol = itsSymbol;
			}
		}
	}
}
