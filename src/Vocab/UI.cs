/*
 * Main window of a vocabulary editor, where each ListView row shows one origin/destination/type
 * entry and its Tag holds the matching Item. The rows are the working copy: when the data is
 * dirty, getVocab rebuilds the Vocab object from them before it is saved, shown in an exam or
 * edited in the properties dialog. Setting the Dirty and Filename properties refreshes the window
 * title, and askSave guards new, load and close against losing unsaved changes. Keyboard shortcuts
 * only call PerformClick on toolbar buttons, so every action runs through a single click handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Vocab {
    public partial class UI : Form {
        /// <summary>
        /// Holds the current sort column and direction, which _list_ColumnClick changes.
        /// </summary>
        private ListViewItemSorter _sorter;
        /// <summary>
        /// Row index where the next search starts; it is set to one past the last match. The loop
        /// takes it modulo Count, so a value past the end still maps to a valid row.
        /// </summary>
        private int _search_index;
        /// <summary>
        /// True when the rows or properties differ from the last load or save. askSave and getVocab
        /// read it; set it through Dirty so the title is updated.
        /// </summary>
        private bool _dirty;
        /// <summary>
        /// Null while the database has never been saved or loaded; setTitle then shows
        /// "&lt;unsaved&gt;".
        /// </summary>
        private string _filename;

        /// <summary>
        /// May lag behind the rows while dirty; call getVocab before reading it.
        /// </summary>
        private Vocab _vocab;

        //
        // Example: http://www.wordreference.com/%s/french%20french.htm?%s=accroître
        //
        // %s corresponds to the 'SEARCH_ENGINE_REPLACESTR' key
        //
        private string _search_origin;
        /// <summary>
        /// Search URL for the opposite direction. Like _search_origin, it is only set by
        /// setOriginAndDestination and copied into a rebuilt Vocab by getVocab.
        /// </summary>
        private string _search_destination;



        /// <summary>
        /// Placeholder token that the search URLs carry in place of the word to look up.
        /// </summary>
        public static readonly String SEARCH_ENGINE_REPLACESTR = "%s";

        /* Any valid searching engine anyone might think of has to work
         * with an url in the fallowing form:
         * 
         * ... <URL-Fragment to segregate sites/dictionaries>/SEARCH_ENGINE_REPLACESTR
         * 
         */
        public static readonly String DEFAULT_SEARCH_ENGINE = "http://www.wordreference.com/{0}{1}/" + SEARCH_ENGINE_REPLACESTR;


        /// <summary>
        /// InitializeComponent must run first because the sorter and the column headers below are
        /// created there. _filename and _dirty are set before setTitle reads them.
        /// </summary>
        public UI() {
            InitializeComponent();
            this._sorter = new ListViewItemSorter();
            this._list.ListViewItemSorter = this._sorter;
            this._search_index = 0;
            this._dirty = false;
            this._filename = null;
			
			this._vocab = new Vocab();
            this.setOriginAndDestination();
            
            this.setTitle();
        }

        /// <summary>
        /// Runs the default constructor first, so if loading fails a message is shown and the empty
        /// default database stays in place.
        /// </summary>
        public UI( String filename )
            : this() {
            this.loadDatabase( filename );
        }


        #region UI Events
        /// <summary>
        /// Closing is cancelled when the user picks Cancel or when the chosen save does not clear
        /// the dirty flag.
        /// </summary>
        private void UI_FormClosing(object sender, FormClosingEventArgs e) {
            e.Cancel = !this.askSave( );
        }

        /// <summary>
        /// The designer sets KeyPreview, so the form sees these keys before the focused control
        /// does. Plus and minus are matched on both the numeric keypad and the main keyboard. F1 is
        /// compared against KeyData, so it fires only with no modifier held.
        /// </summary>
        private void UI_KeyDown(object sender, KeyEventArgs e) {
            if (e.Control) {
                switch (e.KeyCode) {
                    case Keys.N:
                        this._new.PerformClick( );
                        break;
                    case Keys.O:
                        this._load.PerformClick( );
                        break;
                    case Keys.S:
                        this._save.PerformClick( );
                        break;
                    case Keys.P:
                        this._properties.PerformClick( );
                        break;
                    case Keys.F:
                        this._search_tb.Focus( );
                        break;
                    case Keys.E:
                        this._exam.PerformClick( );
                        break;
                    case Keys.Add:
                    case Keys.Oemplus:
                        this._add.PerformClick( );
                        break;
                    case Keys.Subtract:
                    case Keys.OemMinus:
                        this._del.PerformClick( );
                        break;
                }
            } else {
                if (e.KeyData == Keys.F1) {
                    this._about.PerformClick( );
                }
            }
        }
        #endregion

        #region Toolbar Buttons
        /// <summary>
        /// After resetting to an empty, clean, unnamed database, the properties dialog opens
        /// straight away so languages can be named. Confirming it marks the new database dirty.
        /// </summary>
        private void _new_Click(object sender, EventArgs e) {
            if (this.askSave()) {
                this._list.Items.Clear( );
                this._vocab = new Vocab( );
                this.Filename = null;
                this.Dirty = false;
                this.setOriginAndDestination( );
                this._properties.PerformClick( );
            }
        }

        /// <summary>
        /// askSave runs before the dialog, so declining to discard changes never opens it.
        /// Cancelling the dialog leaves the current database untouched.
        /// </summary>
        private void _load_Click(object sender, EventArgs e) {
            if (this.askSave()) {
                OpenFileDialog ofd = new OpenFileDialog( );
                ofd.CheckFileExists = true;
                ofd.DefaultExt = "voc";
                ofd.Filter = "Vocab Database files (*.voc)|*.voc";
                ofd.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
                ofd.RestoreDirectory = true;
                ofd.SupportMultiDottedExtensions = true;
                if (this._filename != null) {
                    ofd.FileName = this._filename;
                }
                ofd.Title = "Open Database";

                if (ofd.ShowDialog( ) == DialogResult.OK) {
                    this.loadDatabase( ofd.FileName );
                }
            }
        }

        /// <summary>
        /// With no filename this defers to Save As, which sets Filename and clicks Save again, so
        /// the write happens here with a name. A failed write leaves Dirty true, and askSave relies
        /// on that.
        /// </summary>
        private void _save_Click(object sender, EventArgs e) {
            if (!String.IsNullOrEmpty(this.Filename)) {
                this.getVocab( );
                if (this._vocab.Save( this.Filename )) {
                    this.Dirty = false;
                } else {
                    MessageBox.Show( "There was an error saving the database." );
                }
            } else {
                this._saveas.PerformClick( );
            }
        }

        /// <summary>
        /// The dialog starts on the current file when one exists. Filename is set before Save is
        /// clicked because _save_Click reads it.
        /// </summary>
        private void _saveas_Click(object sender, EventArgs e) {
            SaveFileDialog sfd = new SaveFileDialog( );
            sfd.DefaultExt = "voc";
            sfd.Filter = "Vocab Database files (*.voc)|*.voc";
            sfd.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
            sfd.RestoreDirectory = true;
            sfd.SupportMultiDottedExtensions = true;
            if (this._filename != null) {
                sfd.FileName = this._filename;
            }
            sfd.Title = "Save Database";

            if (sfd.ShowDialog( ) == DialogResult.OK) {
                this.Filename = sfd.FileName;
                this._save.PerformClick( );
            }
        }

        /// <summary>
        /// getVocab rebuilds only when dirty; otherwise the loaded or last rebuilt Vocab is passed
        /// to the exam.
        /// </summary>
        private void _exam_Click(object sender, EventArgs e) {
            this.getVocab( );
            if (this._vocab != null) {
                ( new Exam( this._vocab ) ).ShowDialog( );
            }
        }

        /// <summary>
        /// getVocab runs first so the dialog sees the current rows. On OK the new language names go
        /// into the column headers, and Dirty forces the next getVocab to rebuild with them.
        /// </summary>
        private void _properties_Click(object sender, EventArgs e) {
            this.getVocab( );
            DBProperties dbp = new DBProperties( this._filename, this._vocab );
            if (dbp.ShowDialog( ) == DialogResult.OK) {
                this.setOriginAndDestination( dbp.OriginLanguage, dbp.DestinationLanguage, dbp.SearchOrigin, dbp.SearchDestination );
                this.Dirty = true;
            }
        }

        /// <summary>
        /// Enter in the search box acts like the search button.
        /// </summary>
        private void _search_tb_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                this._search.PerformClick( );
            }
        }

        /// <summary>
        /// The text is used as a case-insensitive regular expression. An invalid pattern leaves
        /// regex null, which skips the loop and reports "Could not find". Example: with 5 rows and
        /// _search_index 3, rows 3, 4, 0, 1, 2 are tried; a match at 4 sets the index to 5, so the
        /// next search starts at 5 % 5 = 0.
        /// </summary>
        private void _search_Click(object sender, EventArgs e) {
            string search = this._search_tb.Text;
            if (!String.IsNullOrEmpty( search )) {
                Regex regex = null;
                try {
                    regex = new Regex( search, RegexOptions.IgnoreCase );
                } catch (ArgumentException) {
                }
                bool gotit = false;
                for (int i = 0; regex != null && i < this.Count && !gotit; ++i) {
                    int num = ( i + this._search_index ) % this.Count;
                    if (regex.IsMatch( this[num].Origin ) || regex.IsMatch( this[num].Destination )) {
                        // The designer sets MultiSelect to false, which the next line relies on to
                        // read the selection back as SelectedItems[0].
                        this._list.Items[num].Selected = true;
                        this._list.SelectedItems[0].EnsureVisible( );
                        this._search_index = num + 1;
                        gotit = true;
                    }
                }
                if (!gotit) {
                    MessageBox.Show( "Could not find \"" + search + "\"." );
                }
            } else {
                MessageBox.Show( "Enter a word to search." );
            }
        }
        #endregion
        #region Item Buttons/Actions
        /// <summary>
        /// Double-clicking the list also runs this handler. A row holds a single destination, so
        /// only the first destination returned by the dialog is used. A new Item replaces the Tag,
        /// and the three cells are copied from it.
        /// </summary>
        private void _edit_Click(object sender, EventArgs e) {
            ListViewItem viewitem = null;
            if (this._list.SelectedItems.Count > 0) {
                viewitem = this._list.SelectedItems[0];
            }
            if (viewitem != null) {
                AddItem ai = AddItem.GetEditItemForm(
                    this._origin_column.Text,
                    this._destination_column.Text,
                    viewitem.Tag as Item );
                if (ai.ShowDialog( ) == DialogResult.OK) {
                    Item item = new Item( ai.Origin, ai.Destination[0], ai.ItemType );
                    viewitem.SubItems[0].Text = item.Origin;
                    viewitem.SubItems[1].Text = item.Destination;
                    viewitem.SubItems[2].Text = item.Type.ToString( );
                    viewitem.Tag = item;
                    this.Dirty = true;
                }
            }
        }

        /// <summary>
        /// Each destination entered becomes its own row with the same origin and type. If a row
        /// other than the last is selected, the new rows go in before it; otherwise they are
        /// appended.
        /// </summary>
        private void _add_Click(object sender, EventArgs e) {
            AddItem ai = new AddItem( this._origin_column.Text, this._destination_column.Text );
            if (ai.ShowDialog( ) == DialogResult.OK) {
                int insertIndex = -1;
                if (this._list.SelectedItems.Count > 0) {
                    if (this._list.SelectedIndices[0] < this._list.Items.Count - 1) {
                        insertIndex = this._list.SelectedIndices[0];
                    }
                }

                if (insertIndex >= 0) {
                    // Inserting in reverse at a fixed index keeps dialog order: for destinations
                    // [a, b] at index 2, b goes to 2, then a goes to 2 and pushes b to 3.
                    for (int i = ai.Destination.Count - 1; i >= 0; --i) {
                        Item item = new Item( ai.Origin, ai.Destination[i], ai.ItemType );
                        ListViewItem viewitem = new ListViewItem( new string[]{
                            item.Origin,
                            item.Destination,
                            item.Type.ToString()
                        } );
                        viewitem.Tag = item;
                        this._list.Items.Insert( insertIndex, viewitem );
                    }
                } else {
                    for (int i = 0; i < ai.Destination.Count; ++i) {
                        Item item = new Item( ai.Origin, ai.Destination[i], ai.ItemType );
                        ListViewItem viewitem = new ListViewItem( new string[] { 
                            item.Origin, 
                            item.Destination, 
                            item.Type.ToString() } );
                        viewitem.Tag = item;
                        this._list.Items.Add( viewitem );
                    }
                }

                this.Dirty = true;
            }
        }

        /// <summary>
        /// Removes the single selected row; with no selection nothing changes and Dirty is left as
        /// it was.
        /// </summary>
        private void _del_Click(object sender, EventArgs e) {
            if (this._list.SelectedItems.Count > 0) {
                this._list.Items.Remove( this._list.SelectedItems[0] );
                this.Dirty = true;
            }
        }
        #endregion

        #region 'Help' Button
        private void _about_Click(object sender, EventArgs e) {
            ( new About( ) ).ShowDialog( );
        }
        #endregion

        #region Properties
        /// <summary>
        /// Count and the indexer expose the rows in list order for the search loop.
        /// </summary>
        public int Count {
            get {
                return this._list.Items.Count;
            }
        }
        /// <summary>
        /// The "as" cast yields null when a row's Tag is not an Item.
        /// </summary>
        public Item this[int index] {
            get {
                return this._list.Items[index].Tag as Item;
            }
        }
        /// <summary>
        /// Every change rewrites the title so its "*" marker stays in step with the flag.
        /// </summary>
        public bool Dirty {
            get {
                return this._dirty;
            }
            set {
                this._dirty = value;
                this.setTitle( );
            }
        }
        /// <summary>
        /// Setting this also refreshes the title, which shows the name or "&lt;unsaved&gt;".
        /// </summary>
        public string Filename {
            get {
                return this._filename;
            }
            set {
                this._filename = value;
                this.setTitle( );
            }
        }
        #endregion






        #region Methods
        /// <summary>
        /// Vocab.Load returning null means failure; then the filename, rows and properties stay as
        /// they were. On success the rows are rebuilt from the loaded items and Dirty is cleared
        /// last.
        /// </summary>
        private void loadDatabase( String filename ) {
            Vocab vocab = Vocab.Load( filename );
            if (vocab != null) {
                this.Filename = filename;
                this._vocab = vocab;
                this.setOriginAndDestination(
                    this._vocab.OriginLanguage,
                    this._vocab.DestinationLanguage,
                    this._vocab.SearchOrigin,
                    this._vocab.SearchDestination );

                this._list.Items.Clear( );
                foreach (Item item in this._vocab.Items) {
                    ListViewItem viewitem = new ListViewItem( new string[] {
                        item.Origin,
                        item.Destination,
                        item.Type.ToString( )
                    } );
                    viewitem.Tag = item;
                    this._list.Items.Add( viewitem );
                }
                this.Dirty = false;
            } else {
                MessageBox.Show( "There was an error loading the database." );
            }
        }

        /// <summary>
        /// Returns true when the caller may discard the current data. Choosing Yes saves through
        /// _save_Click and returns true only if the save cleared the dirty flag, so a cancelled
        /// Save As or a failed write returns false.
        /// </summary>
        private bool askSave( ) {
            if (this._dirty) {
                DialogResult result = MessageBox.Show( "The modifications will be lost if you don't save the file now.\nDo you want to save it?", "Unsaved Subtitles", MessageBoxButtons.YesNoCancel );
                switch (result) {
                    case DialogResult.Yes:
                        this._save_Click( this, null );
                        return !this._dirty;
                    case DialogResult.No:
                        return true;
                    case DialogResult.Cancel:
                        return false;
                    default:
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Appends "*" when dirty and passes the result as the format argument of the Title
        /// resource string.
        /// </summary>
        private void setTitle( ) {
            string filename = !String.IsNullOrEmpty( this._filename ) ? this._filename : "<unsaved>";
            if (this._dirty) {
                filename += "*";
            }
            this.Text = String.Format( global::Vocab.Properties.Resources.Title, filename );
        }

        /// <summary>
        /// Rebuilds only when dirty. Rows whose Tag is not an Item are skipped, and the column
        /// header texts serve as the language names.
        /// </summary>
        private void getVocab() {
            if (this._dirty) {
                List<Item> items = new List<Item>();
                foreach (ListViewItem li in this._list.Items) {
                    if (li.Tag is Item) {
                        items.Add( li.Tag as Item );
                    }
                }
                this._vocab = new Vocab(
                    this._origin_column.Text, this._destination_column.Text,
                    this._search_origin, this._search_destination,
                    items.ToArray( ) );
            }
        }

        /// <summary>
        /// Default names give two-letter codes: "Origin" becomes "or" and "Destination" becomes
        /// "de". DEFAULT_SEARCH_ENGINE turns these into a path segment "orde" for the origin search
        /// and "deor" for the reverse, each followed by the placeholder.
        /// </summary>
        private void setOriginAndDestination() {
            this._origin_column.Text = "Origin";
            this._destination_column.Text = "Destination";
            this.setOriginAndDestination( "Origin", "Destination",
                String.Format( DEFAULT_SEARCH_ENGINE,
                                    this._origin_column.Text.Substring( 0, 2 ).ToLower( ),
                                    this._destination_column.Text.Substring( 0, 2 ).ToLower( ) ),
                String.Format( DEFAULT_SEARCH_ENGINE,
                                    this._destination_column.Text.Substring( 0, 2 ).ToLower( ),
                                    this._origin_column.Text.Substring( 0, 2 ).ToLower( ) )
                 );
        }

        /// <summary>
        /// Stores the values unchecked; getVocab later copies them into the rebuilt Vocab.
        /// </summary>
        private void setOriginAndDestination( string origin, string destination, string search_origin, string search_destination ) {
            this._origin_column.Text = origin;
            this._destination_column.Text = destination;
            this._search_origin = search_origin;
            this._search_destination = search_destination;
        }
        #endregion


        /// <summary>
        /// Clicking the current sort column flips its order, and a different column starts
        /// ascending. Sort then reorders the rows with the updated sorter.
        /// </summary>
        private void _list_ColumnClick( object sender, ColumnClickEventArgs e ) {
            if (e.Column == this._sorter.SubitemIndex) {
                if (this._sorter.Order == SortOrder.Ascending) {
                    this._sorter.Order = SortOrder.Descending;
                } else {
                    this._sorter.Order = SortOrder.Ascending;
                }
            } else {
                this._sorter.SubitemIndex = e.Column;
                this._sorter.Order = SortOrder.Ascending;
            }
            this._list.Sort( );
        }

    }
}
