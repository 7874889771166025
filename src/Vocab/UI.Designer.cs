namespace Vocab {
    partial class UI {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing ) {
            if (disposing && ( components != null )) {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        private void InitializeComponent( ) {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UI ) );
            this._tools = new System.Windows.Forms.ToolStrip( );
            this._new = new System.Windows.Forms.ToolStripButton( );
            this._load = new System.Windows.Forms.ToolStripButton( );
            this._save = new System.Windows.Forms.ToolStripButton( );
            this._saveas = new System.Windows.Forms.ToolStripButton( );
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator( );
            this._properties = new System.Windows.Forms.ToolStripButton( );
            this._search_tb = new System.Windows.Forms.ToolStripTextBox( );
            this._search = new System.Windows.Forms.ToolStripButton( );
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator( );
            this._edit = new System.Windows.Forms.ToolStripButton( );
            this._add = new System.Windows.Forms.ToolStripButton( );
            this._del = new System.Windows.Forms.ToolStripButton( );
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator( );
            this._exam = new System.Windows.Forms.ToolStripButton( );
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator( );
            this._about = new System.Windows.Forms.ToolStripButton( );
            this._list = new System.Windows.Forms.ListView( );
            this._origin_column = new System.Windows.Forms.ColumnHeader( );
            this._destination_column = new System.Windows.Forms.ColumnHeader( );
            this._type_column = new System.Windows.Forms.ColumnHeader( );
            this._tools.SuspendLayout( );
            this.SuspendLayout( );
            // 
            // _tools
            // 
            this._tools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._tools.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this._new,
            this._load,
            this._save,
            this._saveas,
            this.toolStripSeparator1,
            this._properties,
            this._search_tb,
            this._search,
            this.toolStripSeparator4,
            this._edit,
            this._add,
            this._del,
            this.toolStripSeparator2,
            this._exam,
            this.toolStripSeparator3,
            this._about} );
            this._tools.Location = new System.Drawing.Point( 0, 0 );
            this._tools.Name = "_tools";
            this._tools.Size = new System.Drawing.Size( 545, 25 );
            this._tools.TabIndex = 1;
            this._tools.Text = "toolStrip1";
            // 
            // _new
            // 
            this._new.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._new.Image = ( (System.Drawing.Image) ( resources.GetObject( "_new.Image" ) ) );
            this._new.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._new.Name = "_new";
            this._new.Size = new System.Drawing.Size( 23, 22 );
            this._new.Text = "toolStripButton1";
            this._new.ToolTipText = "New Database (Ctrl+N)";
            this._new.Click += new System.EventHandler( this._new_Click );
            // 
            // _load
            // 
            this._load.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._load.Image = ( (System.Drawing.Image) ( resources.GetObject( "_load.Image" ) ) );
            this._load.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._load.Name = "_load";
            this._load.Size = new System.Drawing.Size( 23, 22 );
            this._load.Text = "toolStripButton2";
            this._load.ToolTipText = "Load Database (Ctrl+O)";
            this._load.Click += new System.EventHandler( this._load_Click );
            // 
            // _save
            // 
            this._save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._save.Image = ( (System.Drawing.Image) ( resources.GetObject( "_save.Image" ) ) );
            this._save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._save.Name = "_save";
            this._save.Size = new System.Drawing.Size( 23, 22 );
            this._save.Text = "toolStripButton3";
            this._save.ToolTipText = "Save Database (Ctrl+S)";
            this._save.Click += new System.EventHandler( this._save_Click );
            // 
            // _saveas
            // 
            this._saveas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._saveas.Image = ( (System.Drawing.Image) ( resources.GetObject( "_saveas.Image" ) ) );
            this._saveas.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._saveas.Name = "_saveas";
            this._saveas.Size = new System.Drawing.Size( 23, 22 );
            this._saveas.Text = "toolStripButton1";
            this._saveas.ToolTipText = "Save Database As";
            this._saveas.Click += new System.EventHandler( this._saveas_Click );
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );
            // 
            // _properties
            // 
            this._properties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._properties.Image = ( (System.Drawing.Image) ( resources.GetObject( "_properties.Image" ) ) );
            this._properties.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._properties.Name = "_properties";
            this._properties.Size = new System.Drawing.Size( 23, 22 );
            this._properties.Text = "toolStripButton1";
            this._properties.ToolTipText = "Database Properties (Ctrl+P)";
            this._properties.Click += new System.EventHandler( this._properties_Click );
            // 
            // _search_tb
            // 
            this._search_tb.Name = "_search_tb";
            this._search_tb.Size = new System.Drawing.Size( 200, 25 );
            this._search_tb.ToolTipText = "Search For... (Ctrl+F)";
            this._search_tb.KeyDown += new System.Windows.Forms.KeyEventHandler( this._search_tb_KeyDown );
            // 
            // _search
            // 
            this._search.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._search.Image = ( (System.Drawing.Image) ( resources.GetObject( "_search.Image" ) ) );
            this._search.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._search.Name = "_search";
            this._search.Size = new System.Drawing.Size( 23, 22 );
            this._search.Text = "toolStripButton3";
            this._search.ToolTipText = "Search";
            this._search.Click += new System.EventHandler( this._search_Click );
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size( 6, 25 );
            // 
            // _edit
            // 
            this._edit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._edit.Image = ( (System.Drawing.Image) ( resources.GetObject( "_edit.Image" ) ) );
            this._edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._edit.Name = "_edit";
            this._edit.Size = new System.Drawing.Size( 23, 22 );
            this._edit.Text = "Edit Row";
            this._edit.Click += new System.EventHandler( this._edit_Click );
            // 
            // _add
            // 
            this._add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._add.Image = ( (System.Drawing.Image) ( resources.GetObject( "_add.Image" ) ) );
            this._add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._add.Name = "_add";
            this._add.Size = new System.Drawing.Size( 23, 22 );
            this._add.Text = "Add Row (Ctrl+'+')";
            this._add.Click += new System.EventHandler( this._add_Click );
            // 
            // _del
            // 
            this._del.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._del.Image = ( (System.Drawing.Image) ( resources.GetObject( "_del.Image" ) ) );
            this._del.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._del.Name = "_del";
            this._del.Size = new System.Drawing.Size( 23, 22 );
            this._del.Text = "Delete Row (Ctrl+'-')";
            this._del.Click += new System.EventHandler( this._del_Click );
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 25 );
            // 
            // _exam
            // 
            this._exam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._exam.Image = ( (System.Drawing.Image) ( resources.GetObject( "_exam.Image" ) ) );
            this._exam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._exam.Name = "_exam";
            this._exam.Size = new System.Drawing.Size( 23, 22 );
            this._exam.Text = "toolStripButton1";
            this._exam.ToolTipText = "Create Exam (Ctrl+E)";
            this._exam.Click += new System.EventHandler( this._exam_Click );
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size( 6, 25 );
            // 
            // _about
            // 
            this._about.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._about.Image = ( (System.Drawing.Image) ( resources.GetObject( "_about.Image" ) ) );
            this._about.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._about.Name = "_about";
            this._about.Size = new System.Drawing.Size( 23, 22 );
            this._about.Text = "toolStripButton1";
            this._about.ToolTipText = "About (F1)";
            this._about.Click += new System.EventHandler( this._about_Click );
            // 
            // _list
            // 
            this._list.AllowColumnReorder = true;
            this._list.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this._origin_column,
            this._destination_column,
            this._type_column} );
            this._list.Dock = System.Windows.Forms.DockStyle.Fill;
            this._list.FullRowSelect = true;
            this._list.GridLines = true;
            this._list.HideSelection = false;
            this._list.Location = new System.Drawing.Point( 0, 25 );
            this._list.MultiSelect = false;
            this._list.Name = "_list";
            this._list.ShowGroups = false;
            this._list.Size = new System.Drawing.Size( 545, 378 );
            this._list.TabIndex = 2;
            this._list.UseCompatibleStateImageBehavior = false;
            this._list.View = System.Windows.Forms.View.Details;
            this._list.DoubleClick += new System.EventHandler( this._edit_Click );
            this._list.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this._list_ColumnClick );
            // 
            // _origin_column
            // 
            this._origin_column.Text = "Origin";
            this._origin_column.Width = 177;
            // 
            // _destination_column
            // 
            this._destination_column.Text = "Destination";
            this._destination_column.Width = 183;
            // 
            // _type_column
            // 
            this._type_column.Text = "Type";
            this._type_column.Width = 170;
            // 
            // UI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 545, 403 );
            this.Controls.Add( this._list );
            this.Controls.Add( this._tools );
            this.Icon = ( (System.Drawing.Icon) ( resources.GetObject( "$this.Icon" ) ) );
            this.KeyPreview = true;
            this.Name = "UI";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.UI_FormClosing );
            this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.UI_KeyDown );
            this._tools.ResumeLayout( false );
            this._tools.PerformLayout( );
            this.ResumeLayout( false );
            this.PerformLayout( );
        }
        #endregion

        private System.Windows.Forms.ToolStrip _tools;
        private System.Windows.Forms.ToolStripButton _new;
        private System.Windows.Forms.ToolStripButton _load;
        private System.Windows.Forms.ToolStripButton _save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ListView _list;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton _add;
        private System.Windows.Forms.ToolStripButton _del;
        private System.Windows.Forms.ToolStripTextBox _search_tb;
        private System.Windows.Forms.ToolStripButton _search;
        private System.Windows.Forms.ColumnHeader _origin_column;
        private System.Windows.Forms.ColumnHeader _destination_column;
        private System.Windows.Forms.ToolStripButton _properties;
        private System.Windows.Forms.ColumnHeader _type_column;
        private System.Windows.Forms.ToolStripButton _exam;
        private System.Windows.Forms.ToolStripButton _saveas;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton _about;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton _edit;
    }
}
