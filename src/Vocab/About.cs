/*
 * Fixed dialog showing the executing assembly's name and version; its single button is both accept
 * and cancel, so Enter or Escape closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Vocab {
    public class About : Form {
        private Label _name;
        private Button _ok;

        private void InitializeComponent( ) {
            this._name = new Label( );
            this._ok = new Button( );
            this.SuspendLayout( );
            // 
            // _name
            // 
            this._name.Location = new System.Drawing.Point( 12, 12 );
            this._name.Name = "_name";
            this._name.Size = new System.Drawing.Size( 220, 30 );
            this._name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _ok
            // 
            this._ok.DialogResult = DialogResult.OK;
            this._ok.Location = new System.Drawing.Point( 85, 50 );
            this._ok.Name = "_ok";
            this._ok.Size = new System.Drawing.Size( 75, 23 );
            this._ok.Text = "OK";
            // 
            // About
            // 
            this.AcceptButton = this._ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._ok;
            this.ClientSize = new System.Drawing.Size( 244, 85 );
            this.Controls.Add( this._name );
            this.Controls.Add( this._ok );
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout( false );
        }

        public About( ) {
            InitializeComponent( );
            AssemblyName assembly = Assembly.GetExecutingAssembly( ).GetName( );
            this._name.Text = assembly.Name + " (Version " + assembly.Version + ")";
        }
    }
}
