/*
 * Exercises the main window end to end on a temporary five-row database. It covers opening a file,
 * failing to open or save, adding, editing and deleting rows, searching, sorting, creating a new
 * database, editing its properties, closing with unsaved changes, and the about box. Keyboard
 * shortcuts go straight to the private key handler and toolbar items are clicked through
 * reflection. Modal dialogs are answered by callbacks registered just before the step that opens
 * them. Row indexes in the asserts follow database order: accroître twice, then pomme, vite and
 * rouge.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Vocab.Tests {
    public class UITests {
        [Fact]
        public void OpensTheDatabaseGivenAsArgumentInTheFilesOrder( ) {
            string filename = Forms.Database( );
            UI ui = Forms.Open( filename );
            // Rows keep file order, so the second accroître row carries grow. The column header
            // comes from the database and the title from its path.
            Assert.Equal( 5, ui.Count );
            Assert.Equal( "accroître", ui[1].Origin );
            Assert.Equal( "grow", ui[1].Destination );
            Assert.Equal( ItemType.Noun, ui[2].Type );
            Assert.Equal( "English", Forms.Get<ColumnHeader>( ui, "_destination_column" ).Text );
            Assert.Equal( "Vocab - " + filename, ui.Text );
        }

        [Fact]
        public void WhatCannotBeLoadedOrSavedIsReported( ) {
            string filename = System.IO.Path.GetTempFileName( );
            // An empty file, a wrong root element and an item without a destination all load as
            // null.
            Assert.Null( Vocab.Load( filename ) );
            System.IO.File.WriteAllText( filename, "<subtitles><item origin=\"a\" destination=\"b\" type=\"Noun\" /></subtitles>" );
            Assert.Null( Vocab.Load( filename ) );
            System.IO.File.WriteAllText( filename, "<vocab origin=\"a\" destination=\"b\" searchOrigin=\"\" searchDestination=\"\"><item origin=\"a\" type=\"Noun\" /></vocab>" );
            Assert.Null( Vocab.Load( filename ) );

            // Opening a file that fails to load reports the error and leaves the list empty.
            Func<string> message = Forms.OnMessage( DialogResult.OK );
            UI ui = Forms.Open( filename );
            Assert.Equal( "There was an error loading the database.", message( ) );
            Assert.Equal( 0, ui.Count );

            ui = Forms.Open( Forms.Database( ) );
            message = Forms.OnMessage( DialogResult.OK );
            // A failed load into a window already showing a database reports the same error.
            Forms.Call( ui, "loadDatabase", filename );
            Assert.Equal( "There was an error loading the database.", message( ) );
            // The bad file is still unloadable after one save while clean and one while dirty.
            Forms.Click( ui, "_save" );
            ui.Dirty = true;
            Forms.Click( ui, "_save" );
            Assert.Null( Vocab.Load( filename ) );
            // A path inside a regular file cannot be created, so this save fails and is reported.
            ui.Filename = System.IO.Path.Combine( filename, "unwritable.voc" );
            message = Forms.OnMessage( DialogResult.OK );
            Forms.Click( ui, "_save" );
            Assert.Equal( "There was an error saving the database.", message( ) );
        }

        [Fact]
        public void AddsARowATranslationInTheirOrderBeforeTheSelectedRowAndSaves( ) {
            string filename = Forms.Database( );
            UI ui = Forms.Open( filename );
            Func<string> refused = null;
            // The first OK has no word, so it is refused and the dialog stays open. The message
            // handler is registered inside this callback because the refusal box opens from within
            // the add dialog's own loop.
            Forms.OnDialog( "AddItem", delegate( Form ai ) {
                // The blank line between dog and hound is expected to be dropped, giving two rows
                // for one word.
                Forms.Get<TextBox>( ai, "_destination" ).Text = "dog\r\n\r\nhound";
                refused = Forms.OnMessage( DialogResult.OK );
                Forms.Get<Button>( ai, "_ok" ).PerformClick( );
                Assert.True( ai.Visible );
                Forms.Get<TextBox>( ai, "_origin" ).Text = "chien";
                Forms.Get<Button>( ai, "_ok" ).PerformClick( );
            } );
            // With nothing selected, the new rows are appended at 5 and 6.
            Forms.Key( ui, Keys.Control | Keys.Oemplus );
            Assert.Equal( "Enter a word and at least one translation.", refused( ) );
            Assert.Equal( "dog", ui[5].Destination );
            Assert.Equal( "hound", ui[6].Destination );

            // Selecting pomme at 2 makes chat insert before it: cat and tomcat take 2 and 3, and
            // pomme moves to 4. Ctrl with the keypad plus opens the same dialog.
            Forms.Get<ListView>( ui, "_list" ).Items[2].Selected = true;
            Forms.OnDialog( "AddItem", delegate( Form ai ) {
                Forms.Get<TextBox>( ai, "_origin" ).Text = "chat";
                Forms.Get<TextBox>( ai, "_destination" ).Text = "cat\r\ntomcat";
                Forms.Get<Button>( ai, "_ok" ).PerformClick( );
            } );
            Forms.Key( ui, Keys.Control | Keys.Add );
            Assert.Equal( "cat", ui[2].Destination );
            Assert.Equal( "tomcat", ui[3].Destination );
            Assert.Equal( "pomme", ui[4].Origin );

            // Changes mark the title with an asterisk until Ctrl+S saves. The saved order is
            // accroître twice, chat twice, pomme, vite, rouge, dog, hound, so hound is at 8.
            Assert.EndsWith( "*", ui.Text );
            Forms.Key( ui, Keys.Control | Keys.S );
            Assert.Equal( "Vocab - " + filename, ui.Text );
            Assert.Equal( "hound", Vocab.Load( filename ).Items[8].Destination );
        }

        [Fact]
        public void AnEditedRowIsSaved( ) {
            string filename = Forms.Database( );
            UI ui = Forms.Open( filename );
            // The dialog opens filled from the selected vite row, and the edit replaces that row
            // in place at 3.
            Forms.Get<ListView>( ui, "_list" ).Items[3].Selected = true;
            Forms.OnDialog( "AddItem", delegate( Form ai ) {
                Assert.Equal( "vite", Forms.Get<TextBox>( ai, "_origin" ).Text );
                Forms.Get<TextBox>( ai, "_destination" ).Text = "fast";
                Forms.Get<Button>( ai, "_ok" ).PerformClick( );
            } );
            Forms.Call( ui, "_edit_Click", ui, EventArgs.Empty );
            Forms.Click( ui, "_save" );
            Assert.Equal( "fast", Vocab.Load( filename ).Items[3].Destination );
        }

        [Fact]
        public void DeletesTheSelectedRow( ) {
            UI ui = Forms.Open( Forms.Database( ) );
            Forms.Get<ListView>( ui, "_list" ).Items[0].Selected = true;
            // Deleting row 0 moves the second accroître row, grow, to the top and marks the window
            // dirty.
            Forms.Key( ui, Keys.Control | Keys.OemMinus );
            Assert.Equal( 4, ui.Count );
            Assert.Equal( "grow", ui[0].Destination );
            Assert.True( ui.Dirty );
        }

        [Fact]
        public void SearchSelectsTheNextMatchOfBothColumns( ) {
            UI ui = Forms.Open( Forms.Database( ) );
            ToolStripTextBox box = Forms.Get<ToolStripTextBox>( ui, "_search_tb" );
            ListView list = Forms.Get<ListView>( ui, "_list" );
            // Patterns are regular expressions matched regardless of case: ^R finds the rouge row
            // at 4, and searching again returns to that sole match.
            box.Text = "^R";
            Forms.Call( ui, "_search_tb_KeyDown", box, new KeyEventArgs( Keys.Enter ) );
            Assert.Equal( 4, list.SelectedIndices[0] );
            Forms.Click( ui, "_search" );
            Assert.Equal( 4, list.SelectedIndices[0] );
            // From 4 the next gr|app match wraps to grow at 1, then apple at 2.
            box.Text = "gr|app";
            Forms.Click( ui, "_search" );
            Assert.Equal( 1, list.SelectedIndices[0] );
            Forms.Click( ui, "_search" );
            Assert.Equal( 2, list.SelectedIndices[0] );

            // An invalid pattern is reported as not found.
            box.Text = "[";
            Func<string> message = Forms.OnMessage( DialogResult.OK );
            Forms.Click( ui, "_search" );
            Assert.Equal( "Could not find \"[\".", message( ) );

            // Empty text asks for a word instead of searching.
            box.Text = "";
            message = Forms.OnMessage( DialogResult.OK );
            Forms.Click( ui, "_search" );
            Assert.Equal( "Enter a word to search.", message( ) );
        }

        [Fact]
        public void AColumnHeaderSortsAndAgainReverses( ) {
            UI ui = Forms.Open( Forms.Database( ) );
            // Column 1 holds translations. The first click sorts them ascending, from apple to
            // red, and a second click reverses them.
            Forms.Call( ui, "_list_ColumnClick", ui, new ColumnClickEventArgs( 1 ) );
            Assert.Equal( "apple", ui[0].Destination );
            Assert.Equal( "red", ui[4].Destination );
            Forms.Call( ui, "_list_ColumnClick", ui, new ColumnClickEventArgs( 1 ) );
            Assert.Equal( "red", ui[0].Destination );
        }

        [Fact]
        public void NewThenCancelSavesAnEmptyDatabase( ) {
            string filename = System.IO.Path.GetTempFileName( );
            new Vocab( "F", "English", "", "", new Item[0] ).Save( filename );
            UI ui = Forms.Open( filename );
            // The properties dialog for the new database is closed without OK, yet the window
            // still switches to an unsaved empty database with a default origin search template.
            Forms.OnDialog( "DBProperties", delegate( Form dbp ) { dbp.Close( ); } );
            Forms.Key( ui, Keys.Control | Keys.N );
            Assert.Equal( "Vocab - <unsaved>", ui.Text );
            Assert.Equal( "http://www.wordreference.com/orde/%s", Forms.Get<string>( ui, "_search_origin" ) );
            // Once given a filename, saving writes a database with no items.
            ui.Filename = System.IO.Path.GetTempFileName( );
            Forms.Click( ui, "_save" );
            Assert.Empty( Vocab.Load( ui.Filename ).Items );
        }

        [Fact]
        public void PropertiesNameTheColumnsAndAreSavedWithTheDatabase( ) {
            string filename = Forms.Database( );
            UI ui = Forms.Open( filename );
            Func<string> refused = null;
            // The fields start from the database's values. A one-letter language is refused and
            // the dialog stays open; then the corrected name and the new destination template are
            // accepted.
            Forms.OnDialog( "DBProperties", delegate( Form dbp ) {
                Assert.Equal( "http://fr/%s", Forms.Get<TextBox>( dbp, "_search_origin" ).Text );
                Forms.Get<TextBox>( dbp, "_origin_language" ).Text = "G";
                refused = Forms.OnMessage( DialogResult.OK );
                Forms.Get<Button>( dbp, "_ok" ).PerformClick( );
                Assert.True( dbp.Visible );
                Forms.Get<TextBox>( dbp, "_origin_language" ).Text = "German";
                Forms.Get<TextBox>( dbp, "_search_destination" ).Text = "http://de/%s";
                Forms.Get<Button>( dbp, "_ok" ).PerformClick( );
            } );
            Forms.Key( ui, Keys.Control | Keys.P );
            // A second Properties that only clicks OK must keep the accepted values, including the
            // origin template that was never edited.
            Forms.OnDialog( "DBProperties", delegate( Form dbp ) { Forms.Get<Button>( dbp, "_ok" ).PerformClick( ); } );
            Forms.Key( ui, Keys.Control | Keys.P );

            Assert.Equal( "A language name needs at least two letters.", refused( ) );
            Assert.Equal( "German", Forms.Get<ColumnHeader>( ui, "_origin_column" ).Text );
            Forms.Click( ui, "_save" );
            Vocab vocab = Vocab.Load( filename );
            Assert.Equal( "German", vocab.OriginLanguage );
            Assert.Equal( "http://fr/%s", vocab.SearchOrigin );
            Assert.Equal( "http://de/%s", vocab.SearchDestination );
            // Only the properties change: all five rows survive the save.
            Assert.Equal( 5, vocab.Items.Length );
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksToSave( ) {
            UI ui = Forms.Open( Forms.Database( ) );
            Forms.Get<ListView>( ui, "_list" ).Items[0].Selected = true;
            Forms.Key( ui, Keys.Control | Keys.OemMinus );
            // Deleting a row makes the window dirty, so closing asks to save. Cancel keeps the
            // window open, and No lets it close and be disposed.
            Func<string> asked = Forms.OnMessage( DialogResult.Cancel );
            ui.Close( );
            Assert.StartsWith( "The modifications will be lost", asked( ) );
            Assert.True( ui.Visible );
            Forms.OnMessage( DialogResult.No );
            ui.Close( );
            Assert.True( ui.IsDisposed );
        }

        [Fact]
        public void AboutShowsTheNameAndVersion( ) {
            string shown = null;
            Forms.OnDialog( "About", delegate( Form about ) {
                shown = Forms.Get<Label>( about, "_name" ).Text;
                about.Close( );
            } );
            // A window created without a file still answers F1 with the about box, which shows the
            // name and version.
            Forms.Key( new UI( ), Keys.F1 );
            Assert.Equal( "Vocab (Version 1.0.0.0)", shown );
        }
    }
}
