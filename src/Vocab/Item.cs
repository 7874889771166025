/*
 * Immutable vocabulary entry holding a word, its translation text as one string, and its ItemType;
 * Vocab stores these and writes each one as an XML item element.
 */
namespace Vocab {
    public class Item {
        private string _origin;
        private string _destination;
        private ItemType _type;

        public Item( string origin, string destination, ItemType type ) {
            this._origin = origin;
            this._destination = destination;
            this._type = type;
        }

        #region Properties
        public string Origin {
            get {
                return this._origin;
            }
        }
        public string Destination {
            get {
                return this._destination;
            }
        }
        public ItemType Type {
            get {
                return this._type;
            }
        }
        #endregion
    }
}
