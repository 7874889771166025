/*
 * In-memory vocabulary database holding language names, search templates and items, with loading
 * from and saving to XML. Load reads a vocab root element whose four attributes and item children
 * map onto the constructor. Save writes the same shape back, so a saved file loads again. Both
 * methods report failure through their return value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Vocab {
    public class Vocab {
        private string _origin_language;
        private string _destination_language;
        private string _search_origin;
        private string _search_destination;
        private Item[] _items;

        /// <summary>
        /// Default database: placeholder language names, empty search templates and no items.
        /// </summary>
        public Vocab( )
            : this( "Origin", "Destination", "", "", new Item[0] ) {
        }

        public Vocab( string originLanguage, string destinationLanguage, string searchOrigin, string searchDestination, Item[] items ) {
            this._origin_language = originLanguage;
            this._destination_language = destinationLanguage;
            this._search_origin = searchOrigin;
            this._search_destination = searchDestination;
            this._items = items;
        }

        #region Properties
        public string OriginLanguage {
            get {
                return this._origin_language;
            }
        }
        public string DestinationLanguage {
            get {
                return this._destination_language;
            }
        }
        public string SearchOrigin {
            get {
                return this._search_origin;
            }
        }
        public string SearchDestination {
            get {
                return this._search_destination;
            }
        }
        /// <summary>
        /// Returns the stored array itself, so changes made through it affect this instance.
        /// </summary>
        public Item[] Items {
            get {
                return this._items;
            }
        }
        #endregion

        #region Methods
        public static Vocab Load( string filename ) {
            try {
                XElement root = XDocument.Load( filename ).Root;
                // A well-formed file with a different root name is rejected the same way as a
                // parse failure.
                if (root.Name != "vocab") {
                    return null;
                }
                List<Item> items = new List<Item>( );
                foreach (XElement item in root.Elements( "item" )) {
                    // The type attribute is parsed by name, as Save writes it, and may also be a
                    // comma-separated flag list such as "Noun, Verb".
                    items.Add( new Item(
                        item.Attribute( "origin" ).Value,
                        item.Attribute( "destination" ).Value,
                        (ItemType) Enum.Parse( typeof( ItemType ), item.Attribute( "type" ).Value ) ) );
                }
                return new Vocab(
                    root.Attribute( "origin" ).Value, root.Attribute( "destination" ).Value,
                    root.Attribute( "searchOrigin" ).Value, root.Attribute( "searchDestination" ).Value,
                    items.ToArray( ) );
            } catch (Exception) {
                // A missing attribute, an unreadable file or a bad type value all end here, so
                // null stands for any failure.
                return null;
            }
        }

        public bool Save( string filename ) {
            try {
                XElement root = new XElement( "vocab",
                    new XAttribute( "origin", this._origin_language ),
                    new XAttribute( "destination", this._destination_language ),
                    new XAttribute( "searchOrigin", this._search_origin ),
                    new XAttribute( "searchDestination", this._search_destination ) );
                foreach (Item item in this._items) {
                    root.Add( new XElement( "item",
                        new XAttribute( "origin", item.Origin ),
                        new XAttribute( "destination", item.Destination ),
                        new XAttribute( "type", item.Type ) ) );
                }
                root.Save( filename );
                return true;
            } catch (Exception) {
                // Any exception while building or writing the file, such as a null attribute
                // value, yields false.
                return false;
            }
        }
        #endregion
    }
}
