/*
 * Dialog for adding or editing one vocabulary row: a word, translations entered one per line, and
 * a type chosen from every ItemType value. OK closes the dialog only after validation, and callers
 * then read Origin, Destination and ItemType. GetEditItemForm reuses the same form, pre-filled
 * from an existing Item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Vocab {
    public class AddItem : Form {
        private Label _origin_label;
        private TextBox _origin;
        private Label _destination_label;
        private TextBox _destination;
        private Label _type_label;
        private ComboBox _type;
        private Button _ok;
        private Button _cancel;

        private void InitializeComponent( ) {
            this._origin_label = new Label( );
            this._origin = new TextBox( );
            this._destination_label = new Label( );
            this._destination = new TextBox( );
            this._type_label = new Label( );
            this._type = new ComboBox( );
            this._ok = new Button( );
            this._cancel = new Button( );
            this.SuspendLayout( );
            // 
            // _origin_label
            // 
            this._origin_label.Location = new System.Drawing.Point( 12, 15 );
            this._origin_label.Name = "_origin_label";
            this._origin_label.Size = new System.Drawing.Size( 85, 13 );
            // 
            // _origin
            // 
            this._origin.Location = new System.Drawing.Point( 100, 12 );
            this._origin.Name = "_origin";
            this._origin.Size = new System.Drawing.Size( 200, 20 );
            // 
            // _destination_label
            // 
            this._destination_label.Location = new System.Drawing.Point( 12, 41 );
            this._destination_label.Name = "_destination_label";
            this._destination_label.Size = new System.Drawing.Size( 85, 13 );
            // 
            // _destination
            // 
            this._destination.AcceptsReturn = true;
            this._destination.Location = new System.Drawing.Point( 100, 38 );
            this._destination.Multiline = true;
            this._destination.Name = "_destination";
            this._destination.ScrollBars = ScrollBars.Vertical;
            this._destination.Size = new System.Drawing.Size( 200, 80 );
            // 
            // _type_label
            // 
            this._type_label.Location = new System.Drawing.Point( 12, 127 );
            this._type_label.Name = "_type_label";
            this._type_label.Size = new System.Drawing.Size( 85, 13 );
            this._type_label.Text = "Type";
            // 
            // _type
            // 
            this._type.DropDownStyle = ComboBoxStyle.DropDownList;
            this._type.Location = new System.Drawing.Point( 100, 124 );
            this._type.Name = "_type";
            this._type.Size = new System.Drawing.Size( 200, 21 );
            // 
            // _ok
            // 
            this._ok.Location = new System.Drawing.Point( 144, 157 );
            this._ok.Name = "_ok";
            this._ok.Size = new System.Drawing.Size( 75, 23 );
            this._ok.Text = "OK";
            this._ok.Click += new EventHandler( this._ok_Click );
            // 
            // _cancel
            // 
            this._cancel.DialogResult = DialogResult.Cancel;
            this._cancel.Location = new System.Drawing.Point( 225, 157 );
            this._cancel.Name = "_cancel";
            this._cancel.Size = new System.Drawing.Size( 75, 23 );
            this._cancel.Text = "Cancel";
            // 
            // AddItem
            // 
            this.AcceptButton = this._ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._cancel;
            this.ClientSize = new System.Drawing.Size( 312, 192 );
            this.Controls.Add( this._origin_label );
            this.Controls.Add( this._origin );
            this.Controls.Add( this._destination_label );
            this.Controls.Add( this._destination );
            this.Controls.Add( this._type_label );
            this.Controls.Add( this._type );
            this.Controls.Add( this._ok );
            this.Controls.Add( this._cancel );
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddItem";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add Row";
            this.ResumeLayout( false );
            this.PerformLayout( );
        }

        public AddItem( string originLabel, string destinationLabel ) {
            InitializeComponent( );
            this._origin_label.Text = originLabel;
            this._destination_label.Text = destinationLabel;
            foreach (ItemType type in Enum.GetValues( typeof( ItemType ) )) {
                this._type.Items.Add( type );
            }
            // Enum values are added in declaration order, so index 0 preselects Noun and ItemType
            // never reads a null selection.
            this._type.SelectedIndex = 0;
        }

        public static AddItem GetEditItemForm( string originLabel, string destinationLabel, Item item ) {
            AddItem ai = new AddItem( originLabel, destinationLabel );
            ai.Text = "Edit Row";
            ai._origin.Text = item.Origin;
            ai._destination.Text = item.Destination;
            ai._type.SelectedItem = item.Type;
            return ai;
        }

        private void _ok_Click( object sender, EventArgs e ) {
            // The OK button has no DialogResult of its own, so on invalid input the dialog stays
            // open.
            if (this.Origin.Length == 0 || this.Destination.Count == 0) {
                MessageBox.Show( "Enter a word and at least one translation." );
            } else {
                this.DialogResult = DialogResult.OK;
            }
        }

        #region Properties
        public string Origin {
            get {
                return this._origin.Text.Trim( );
            }
        }
        public List<string> Destination {
            get {
                List<string> destination = new List<string>( );
                // Each line is trimmed and blank lines are dropped, so " house\n\n home " gives
                // ["house", "home"].
                foreach (string line in this._destination.Lines) {
                    if (line.Trim( ).Length > 0) {
                        destination.Add( line.Trim( ) );
                    }
                }
                return destination;
            }
        }
        public ItemType ItemType {
            get {
                return (ItemType) this._type.SelectedItem;
            }
        }
        #endregion
    }
}
