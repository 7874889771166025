using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Vocab.Tests {
    // Reaches the forms' private parts and answers their modal dialogs as a user would.
    static class Forms {
        public static T Get<T>( object o, string field ) {
            return (T) o.GetType( ).GetField( field, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( o );
        }

        public static object Call( object o, string method, params object[] args ) {
            return o.GetType( ).GetMethod( method, BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( o, args );
        }

        public static UI Open( string filename ) {
            UI ui = new UI( filename );
            ui.Show( );
            return ui;
        }

        public static void Click( object form, string item ) {
            Get<ToolStripItem>( form, item ).PerformClick( );
        }

        public static void Key( UI ui, Keys keys ) {
            Call( ui, "UI_KeyDown", ui, new KeyEventArgs( keys ) );
        }

        // Calls answer with the next form of that type once its modal loop runs.
        public static void OnDialog( string type, Action<Form> answer ) {
            // A Windows Forms timer ticks only while a message loop runs, so this fires inside the
            // modal loop of the dialog opened next; register it before the call that opens it.
            Timer timer = new Timer( );
            timer.Interval = 50;
            timer.Tick += delegate {
                foreach (Form form in Application.OpenForms) {
                    // Forms are matched by class name only, and the first open form with that name
                    // is answered, even one that was already open.
                    if (form.GetType( ).Name == type) {
                        // Disposed before answer runs, because answer can block in a nested modal
                        // loop, and this timer would tick there and answer a second time.
                        timer.Dispose( );
                        answer( form );
                        return;
                    }
                }
            };
            timer.Start( );
        }

        // Closes the next message box with that answer and returns a getter of its text.
        public static Func<string> OnMessage( DialogResult answer ) {
            string text = null;
            OnDialog( "MessageBoxForm", delegate( Form box ) {
                text = Get<string>( box, "msgbox_text" );
                // Setting DialogResult on a modal form closes it and ends its loop.
                box.DialogResult = answer;
            } );
            // The getter returns null until the box has been answered.
            return delegate { return text; };
        }

        // A database of five rows: one word with two translations, and four types.
        public static string Database( ) {
            string filename = Path.GetTempFileName( );
            new Vocab( "French", "English", "http://fr/%s", "http://en/%s", new Item[] {
                new Item( "accroître", "increase", ItemType.Verb ),
                new Item( "accroître", "grow", ItemType.Verb ),
                new Item( "pomme", "apple", ItemType.Noun ),
                new Item( "vite", "quickly", ItemType.Adverb ),
                new Item( "rouge", "red", ItemType.Adjective ) } ).Save( filename );
            return filename;
        }
    }
}
