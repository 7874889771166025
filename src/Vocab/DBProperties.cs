/*
 * Dialog for database-wide settings: the two language names and the two search templates,
 * pre-filled from an existing Vocab when one is given. The file name is shown read-only. OK closes
 * the dialog only once both language names pass validation, and all four values are returned
 * trimmed.
 */
using System;
using System.Windows.Forms;

namespace Vocab {
    public class DBProperties : Form {
        private Label _filename;
        private Label _origin_language_label;
        private TextBox _origin_language;
        private Label _destination_language_label;
        private TextBox _destination_language;
        private Label _search_origin_label;
        private TextBox _search_origin;
        private Label _search_destination_label;
        private TextBox _search_destination;
        private Button _ok;
        private Button _cancel;

        private void InitializeComponent( ) {
            this._filename = new Label( );
            this._origin_language_label = new Label( );
            this._origin_language = new TextBox( );
            this._destination_language_label = new Label( );
            this._destination_language = new TextBox( );
            this._search_origin_label = new Label( );
            this._search_origin = new TextBox( );
            this._search_destination_label = new Label( );
            this._search_destination = new TextBox( );
            this._ok = new Button( );
            this._cancel = new Button( );
            this.SuspendLayout( );
            // 
            // _filename
            // 
            this._filename.AutoEllipsis = true;
            this._filename.Location = new System.Drawing.Point( 12, 12 );
            this._filename.Name = "_filename";
            this._filename.Size = new System.Drawing.Size( 408, 13 );
            // 
            // _origin_language_label
            // 
            this._origin_language_label.Location = new System.Drawing.Point( 12, 41 );
            this._origin_language_label.Name = "_origin_language_label";
            this._origin_language_label.Size = new System.Drawing.Size( 120, 13 );
            this._origin_language_label.Text = "Origin language";
            // 
            // _origin_language
            // 
            this._origin_language.Location = new System.Drawing.Point( 140, 38 );
            this._origin_language.Name = "_origin_language";
            this._origin_language.Size = new System.Drawing.Size( 280, 20 );
            // 
            // _destination_language_label
            // 
            this._destination_language_label.Location = new System.Drawing.Point( 12, 67 );
            this._destination_language_label.Name = "_destination_language_label";
            this._destination_language_label.Size = new System.Drawing.Size( 120, 13 );
            this._destination_language_label.Text = "Destination language";
            // 
            // _destination_language
            // 
            this._destination_language.Location = new System.Drawing.Point( 140, 64 );
            this._destination_language.Name = "_destination_language";
            this._destination_language.Size = new System.Drawing.Size( 280, 20 );
            // 
            // _search_origin_label
            // 
            this._search_origin_label.Location = new System.Drawing.Point( 12, 93 );
            this._search_origin_label.Name = "_search_origin_label";
            this._search_origin_label.Size = new System.Drawing.Size( 120, 13 );
            this._search_origin_label.Text = "Search origin (%s)";
            // 
            // _search_origin
            // 
            this._search_origin.Location = new System.Drawing.Point( 140, 90 );
            this._search_origin.Name = "_search_origin";
            this._search_origin.Size = new System.Drawing.Size( 280, 20 );
            // 
            // _search_destination_label
            // 
            this._search_destination_label.Location = new System.Drawing.Point( 12, 119 );
            this._search_destination_label.Name = "_search_destination_label";
            this._search_destination_label.Size = new System.Drawing.Size( 120, 13 );
            this._search_destination_label.Text = "Search destination (%s)";
            // 
            // _search_destination
            // 
            this._search_destination.Location = new System.Drawing.Point( 140, 116 );
            this._search_destination.Name = "_search_destination";
            this._search_destination.Size = new System.Drawing.Size( 280, 20 );
            // 
            // _ok
            // 
            this._ok.Location = new System.Drawing.Point( 264, 150 );
            this._ok.Name = "_ok";
            this._ok.Size = new System.Drawing.Size( 75, 23 );
            this._ok.Text = "OK";
            this._ok.Click += new EventHandler( this._ok_Click );
            // 
            // _cancel
            // 
            this._cancel.DialogResult = DialogResult.Cancel;
            this._cancel.Location = new System.Drawing.Point( 345, 150 );
            this._cancel.Name = "_cancel";
            this._cancel.Size = new System.Drawing.Size( 75, 23 );
            this._cancel.Text = "Cancel";
            // 
            // DBProperties
            // 
            this.AcceptButton = this._ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._cancel;
            this.ClientSize = new System.Drawing.Size( 432, 185 );
            this.Controls.Add( this._filename );
            this.Controls.Add( this._origin_language_label );
            this.Controls.Add( this._origin_language );
            this.Controls.Add( this._destination_language_label );
            this.Controls.Add( this._destination_language );
            this.Controls.Add( this._search_origin_label );
            this.Controls.Add( this._search_origin );
            this.Controls.Add( this._search_destination_label );
            this.Controls.Add( this._search_destination );
            this.Controls.Add( this._ok );
            this.Controls.Add( this._cancel );
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBProperties";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Database Properties";
            this.ResumeLayout( false );
            this.PerformLayout( );
        }

        public DBProperties( string filename, Vocab vocab ) {
            InitializeComponent( );
            // A null or empty name shows the placeholder "<unsaved>"; a null vocab leaves every
            // text box empty.
            this._filename.Text = !String.IsNullOrEmpty( filename ) ? filename : "<unsaved>";
            if (vocab != null) {
                this._origin_language.Text = vocab.OriginLanguage;
                this._destination_language.Text = vocab.DestinationLanguage;
                this._search_origin.Text = vocab.SearchOrigin;
                this._search_destination.Text = vocab.SearchDestination;
            }
        }

        private void _ok_Click( object sender, EventArgs e ) {
            // Lengths are taken after trimming, so " a " counts as one character and is rejected,
            // while "en" is accepted.
            if (this.OriginLanguage.Length < 2 || this.DestinationLanguage.Length < 2) {
                MessageBox.Show( "A language name needs at least two letters." );
            } else {
                this.DialogResult = DialogResult.OK;
            }
        }

        #region Properties
        public string OriginLanguage {
            get {
                return this._origin_language.Text.Trim( );
            }
        }
        public string DestinationLanguage {
            get {
                return this._destination_language.Text.Trim( );
            }
        }
        /// <summary>
        /// The search templates may be left empty; no check is made on them.
        /// </summary>
        public string SearchOrigin {
            get {
                return this._search_origin.Text.Trim( );
            }
        }
        public string SearchDestination {
            get {
                return this._search_destination.Text.Trim( );
            }
        }
        #endregion
    }
}
