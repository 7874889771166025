/*
 * Modal dialog that collects settings for a generated document. The constructor fills defaults and
 * the user edits ten labelled fields. Each read of Properties copies the current field values into
 * a new DocPropertiesData, so callers read it after ShowDialog returns OK.
 */
namespace Vocab
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class DocProperties : Form
	{
		private TextBox _title;
		private TextBox _author;
		private NumericUpDown _title_size;
		private NumericUpDown _text_size;
		private TextBox _before;
		private TextBox _after;
		private TextBox _question_header;
		private TextBox _answer_header;
		private TextBox _type_header;
		private TextBox _font_path;
		private Button _ok;
		private Button _cancel;

		/// <summary>
		/// Rows come from two parallel arrays spaced 26 pixels apart, so field i sits at y = 12 +
		/// 26i; the tenth row lands at 246, above the buttons at 276.
		/// </summary>
		private void InitializeComponent()
		{
			this._title = new TextBox();
			this._author = new TextBox();
			this._title_size = new NumericUpDown();
			this._text_size = new NumericUpDown();
			this._before = new TextBox();
			this._after = new TextBox();
			this._question_header = new TextBox();
			this._answer_header = new TextBox();
			this._type_header = new TextBox();
			this._font_path = new TextBox();
			this._ok = new Button();
			this._cancel = new Button();
			this.SuspendLayout();
			// 
			// fields and their labels, one row each
			// 
			string[] labels = { "Title", "Author", "Title size", "Text size", "Text before", "Text after", "Question header", "Answer header", "Type header", "Font file" };
			Control[] fields = { this._title, this._author, this._title_size, this._text_size, this._before, this._after, this._question_header, this._answer_header, this._type_header, this._font_path };
			for (int i = 0; i < fields.Length; i++)
			{
				Label label = new Label();
				label.Location = new Point(12, 15 + i * 26);
				label.Size = new Size(100, 13);
				label.Text = labels[i];
				fields[i].Location = new Point(120, 12 + i * 26);
				fields[i].Size = new Size(300, 20);
				this.Controls.Add(label);
				this.Controls.Add(fields[i]);
			}
			// 
			// _ok
			// 
			this._ok.DialogResult = DialogResult.OK;
			this._ok.Location = new Point(264, 276);
			this._ok.Name = "_ok";
			this._ok.Size = new Size(75, 23);
			this._ok.Text = "OK";
			// 
			// _cancel
			// 
			this._cancel.DialogResult = DialogResult.Cancel;
			this._cancel.Location = new Point(345, 276);
			this._cancel.Name = "_cancel";
			this._cancel.Size = new Size(75, 23);
			this._cancel.Text = "Cancel";
			// 
			// DocProperties
			// 
			this.AcceptButton = this._ok;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this._cancel;
			this.ClientSize = new Size(432, 311);
			this.Controls.Add(this._ok);
			this.Controls.Add(this._cancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DocProperties";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Document Properties";
			this.ResumeLayout(false);
		}

		public DocProperties()
		{
			InitializeComponent();

			this._title.Text = "Exam";
			this._author.Text = Environment.UserName;
			this._title_size.Value = 16;
			this._text_size.Value = 10;
			this._question_header.Text = "Question";
			this._answer_header.Text = "Answer";
			this._type_header.Text = "Type";
			this._font_path.Text = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";
		}

		public DocPropertiesData Properties
		{
			get
			{
				DocPropertiesData data = new DocPropertiesData();
				data.Title = this._title.Text;
				data.Author = this._author.Text;
				data.TitleSize = (float)this._title_size.Value;
				data.TextSize = (float)this._text_size.Value;
				data.Before = this.textOrNull(this._before);
				data.After = this.textOrNull(this._after);
				data.QuestionHeader = this._question_header.Text;
				data.AnswerHeader = this._answer_header.Text;
				data.TypeHeader = this.textOrNull(this._type_header);
				data.FontPath = this._font_path.Text;
				return data;
			}
		}

		/// <summary>
		/// Empty boxes map to null, so Before, After and TypeHeader can be null while the other
		/// text fields keep empty strings.
		/// </summary>
		string textOrNull(TextBox box)
		{
			return box.Text.Length > 0 ? box.Text : null;
		}
	}
}
