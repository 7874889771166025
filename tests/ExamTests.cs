/*
 * Drives the exam dialog through its private controls and checks which questions it builds, how
 * answers are scored, the chrono and countdown modes, and the PDF export. Each test loads the
 * five-row database from Forms and narrows the exam with Taken. It then reads the private question
 * array and result label, and types answers into each ExamItem's private answer box before
 * clicking check. Dialog answers are registered with OnDialog or OnMessage before the action that
 * opens the modal window, because the callback only runs once that window's loop is pumping.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace Vocab.Tests {
    public class ExamTests {
        /// <summary>
        /// Unchecks the type menu entry whose Tag equals skipped, ignoring entries with no Tag,
        /// then sets the question count and clicks go. It returns the same exam so that building
        /// and reading it fit in one expression.
        /// </summary>
        static Exam Taken( Exam exam, string number, ItemType skipped ) {
            foreach (ToolStripItem type in Forms.Get<ToolStripSplitButton>( exam, "_type" ).DropDownItems) {
                if (type.Tag != null && (ItemType) type.Tag == skipped) {
                    ( (ToolStripMenuItem) type ).Checked = false;
                }
            }
            Forms.Get<ToolStripTextBox>( exam, "_words_number" ).Text = number;
            Forms.Click( exam, "_go" );
            return exam;
        }

        static ExamItem[] Questions( Exam exam ) {
            return Forms.Get<ExamItem[]>( exam, "_questions" );
        }

        [Fact]
        public void TheMainWindowsExamAsksEachWordOnceAndTakesAnyTranslation( ) {
            UI ui = Forms.Open( Forms.Database( ) );
            ExamItem[] questions = null;
            string result = null;
            // Registered before Ctrl+E because the exam opens modally: Key returns only after this
            // callback closes it, so the asserts below read values the callback captured.
            Forms.OnDialog( "Exam", delegate( Form exam ) {
                Forms.Click( exam, "_go" );
                questions = Questions( (Exam) exam );
                foreach (ExamItem question in questions) {
                    // Only accroître gets the right answer, padded and uppercased, to show that
                    // matching ignores case and surrounding spaces; every other question gets a
                    // wrong one.
                    Forms.Get<TextBox>( question, "_answer" ).Text = question.Question == "accroître" ? " GROW " : "?";
                }
                Forms.Click( exam, "_check" );
                Forms.Click( exam, "_solution" );
                result = Forms.Get<ToolStripLabel>( exam, "_result" ).Text;
                exam.Close( );
            } );
            Forms.Key( ui, Keys.Control | Keys.E );

            // Five rows hold four distinct words, since accroître has two translations. One right
            // of four gives 1 / 4, the solution joins both translations, and the typed answer is
            // left as entered.
            Assert.Equal( 4, questions.Length );
            Assert.Equal( "1 / 4", result );
            ExamItem verb = Array.Find( questions, delegate( ExamItem q ) { return q.Type == ItemType.Verb; } );
            Assert.Equal( "increase, grow", Forms.Get<Label>( verb, "_solution" ).Text );
            Assert.Equal( " GROW ", Forms.Get<TextBox>( verb, "_answer" ).Text );
        }

        [Fact]
        public void AsksOnlyTheCheckedTypesInTheChosenDirection( ) {
            Vocab vocab = Vocab.Load( Forms.Database( ) );
            // With verbs unchecked and two asked, two of the three remaining words come up.
            Exam exam = Taken( new Exam( vocab ), "2", ItemType.Verb );
            Assert.Equal( 2, Questions( exam ).Length );

            exam = new Exam( vocab );
            // Checking the reverse direction unchecks the forward one, and asking for ten of three
            // non-verb words yields all three.
            Forms.Get<ToolStripMenuItem>( exam, "_destination_to_origin" ).Checked = true;
            Assert.False( Forms.Get<ToolStripMenuItem>( exam, "_origin_to_destination" ).Checked );
            Taken( exam, "10", ItemType.Verb );
            Assert.Equal( 3, Questions( exam ).Length );
            foreach (ExamItem question in Questions( exam )) {
                Assert.NotEqual( ItemType.Verb, question.Type );
                // In reverse the answer is French, so pomme is right only for the apple question,
                // giving 1 / 3.
                Forms.Get<TextBox>( question, "_answer" ).Text = "pomme";
            }
            Forms.Click( exam, "_check" );
            Assert.Equal( "1 / 3", Forms.Get<ToolStripLabel>( exam, "_result" ).Text );

            // A count that is not a number is refused with a message box, which this handler
            // closes.
            Func<string> message = Forms.OnMessage( DialogResult.OK );
            Taken( new Exam( vocab ), "many", ItemType.Verb );
            Assert.Equal( "You must enter a valid number of questions!", message( ) );
        }

        [Fact]
        public void ChronoCountsUpAndTimerChecksAtZero( ) {
            Vocab vocab = Vocab.Load( Forms.Database( ) );
            // Empty search templates leave the question label without links.
            vocab = new Vocab( "French", "English", "", "", vocab.Items );
            Exam exam = Taken( new Exam( vocab ), "3", 0 );
            Assert.Empty( Forms.Get<LinkLabel>( Questions( exam )[0], "_question" ).Links );
            // One tick in the default chrono mode counts up from zero to 00:01.
            Forms.Call( exam, "_timer_Tick", exam, EventArgs.Empty );
            Assert.Equal( "00:01", Forms.Get<ToolStripTextBox>( exam, "_timer_time" ).Text );

            exam = new Exam( vocab );
            Forms.Get<ToolStripButton>( exam, "_timer_type" ).Checked = true;
            ToolStripTextBox time = Forms.Get<ToolStripTextBox>( exam, "_timer_time" );
            time.Text = "1:00:01";
            Forms.Click( exam, "_go" );
            // In timer mode a tick counts down one second, and 1:00:01 comes back as 01:00:00 with
            // two-digit hours.
            Forms.Call( exam, "_timer_Tick", exam, EventArgs.Empty );
            Assert.Equal( "01:00:00", time.Text );
            // Once the timer's Tag is set to 1, the next tick is expected to run the check; with
            // no answers typed, the result is 0 / 4.
            Forms.Get<Timer>( exam, "_timer" ).Tag = 1;
            Forms.Call( exam, "_timer_Tick", exam, EventArgs.Empty );
            Assert.Equal( "0 / 4", Forms.Get<ToolStripLabel>( exam, "_result" ).Text );

            // Text that is not a number cancels validation, so focus stays in the box, and a
            // message explains why.
            time.Text = "5 minutes";
            Func<string> message = Forms.OnMessage( DialogResult.OK );
            System.ComponentModel.CancelEventArgs validating = new System.ComponentModel.CancelEventArgs( );
            Forms.Call( exam, "_timer_time_Validating", time, validating );
            Assert.True( validating.Cancel );
            Assert.Equal( "You must enter a valid number or nothing.", message( ) );
        }

        [Fact]
        public void ExportsTheExamToPdf( ) {
            Exam exam = Taken( new Exam( Vocab.Load( Forms.Database( ) ) ), "3", ItemType.Verb );
            DocProperties properties = new DocProperties( );
            Forms.Get<TextBox>( properties, "_before" ).Text = "Answer in English.";
            // The header texts and question words are then searched for as PDF string literals,
            // which sit in parentheses in the page content.
            Forms.Get<TextBox>( properties, "_font_path" ).Text = "";
            string page = Export( exam, properties.Properties );
            Assert.Contains( "(Answer in English.)", page );
            Assert.Contains( "(Exam)", page );
            Assert.Contains( "(Question)", page );
            Assert.Contains( "(Noun)", page );
            foreach (ExamItem question in Questions( exam )) {
                Assert.Contains( "(" + question.Question + ")", page );
            }
            // With an empty type header, Noun no longer appears anywhere on the page, so the whole
            // type column is left out, not only its heading.
            Forms.Get<TextBox>( properties, "_type_header" ).Text = "";
            Assert.DoesNotContain( "(Noun)", Export( exam, properties.Properties ) );
        }

        static string Export( Exam exam, DocPropertiesData data ) {
            string filename = Path.GetTempFileName( );
            // Calls the private getDocument with a fresh stream and each property in order, then
            // decodes page one's content stream as Windows-1252 so its literal strings can be
            // searched as text.
            Forms.Call( exam, "getDocument", new FileStream( filename, FileMode.Create ), data.Title, data.Author, data.TitleSize, data.TextSize, data.Before, data.After, data.QuestionHeader, data.AnswerHeader, data.TypeHeader, data.FontPath );
            return Encoding.GetEncoding( 1252 ).GetString( new PdfReader( filename ).GetPageContent( 1 ) );
        }
    }
}
