/*
 * Runs a vocabulary quiz built from the items of a Vocab object. The toolbar picks the direction,
 * the word types and the count, and Go turns matching items into randomly chosen ExamItem rows
 * under the toolbar. A one-second timer keeps a second count in its Tag, counting up in Chrono
 * mode or down in Timer mode. When the countdown reaches zero it presses Check, which scores every
 * row. The _questions array built by Go is read by Check, Solution and the PDF export, so those
 * stay disabled until a first exam exists.
 */
namespace Vocab
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Text.RegularExpressions;
	using iTextSharp.text;
	using iTextSharp.text.pdf;

	using System.Drawing;

	public class Exam : Form
	{
		private System.ComponentModel.IContainer components;
		private ToolStrip _tools;
		private ToolStripSplitButton _language;
		private ToolStripMenuItem _origin_to_destination;
		private ToolStripMenuItem _destination_to_origin;
		private ToolStripSplitButton _type;
		private ToolStripTextBox _words_number;
		private ToolStripButton _go;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton _check;
		private ToolStripButton _solution;
		private ToolStripLabel _result;
		private ToolStripButton _pdf;
		private ToolStripSeparator toolStripSeparator2;
		private ToolTip _tooltip;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton _timer_type;
		private ToolStripTextBox _timer_time;
		private Timer _timer;

		private Vocab _vocab;
		private ExamItem[] _questions;
		/// <summary>
		/// Re-entry guard: setting one direction's Checked raises its CheckedChanged, which would
		/// call languageCheckChanged again without this flag.
		/// </summary>
		private bool _updating;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Exam));
			this._tools = new ToolStrip();
			this._language = new ToolStripSplitButton();
			this._origin_to_destination = new ToolStripMenuItem();
			this._destination_to_origin = new ToolStripMenuItem();
			this._type = new ToolStripSplitButton();
			this._words_number = new ToolStripTextBox();
			this._go = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this._pdf = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this._result = new ToolStripLabel();
			this._timer_type = new ToolStripButton();
			this._timer_time = new ToolStripTextBox();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this._check = new ToolStripButton();
			this._solution = new ToolStripButton();
			this._tooltip = new ToolTip(this.components);
			this._timer = new Timer(this.components);
			this._tools.SuspendLayout();
			this.SuspendLayout();
			// 
			// _tools
			// 
			this._tools.GripStyle = ToolStripGripStyle.Hidden;
			this._tools.Items.AddRange(new ToolStripItem[] {
				this._language,
				this._type,
				this._words_number,
				this._go,
				this.toolStripSeparator1,
				this._pdf,
				this.toolStripSeparator2,
				this._result,
				this._timer_type,
				this._timer_time,
				this.toolStripSeparator3,
				this._check,
				this._solution});
			this._tools.Location = new System.Drawing.Point(0, 0);
			this._tools.Name = "_tools";
			this._tools.Size = new System.Drawing.Size(792, 25);
			this._tools.TabIndex = 0;
			this._tools.Text = "toolStrip1";
			// 
			// _language
			// 
			this._language.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this._language.DropDownItems.AddRange(new ToolStripItem[] {
				this._origin_to_destination,
				this._destination_to_origin});
			this._language.Image = (System.Drawing.Image)resources.GetObject("_language.Image");
			this._language.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._language.Name = "_language";
			this._language.Size = new System.Drawing.Size(70, 22);
			this._language.Text = "Language";
			this._language.ToolTipText = "Choose the language(s) to test";
			// 
			// _origin_to_destination
			// 
			this._origin_to_destination.Checked = true;
			this._origin_to_destination.CheckOnClick = true;
			this._origin_to_destination.CheckState = CheckState.Checked;
			this._origin_to_destination.Name = "_origin_to_destination";
			this._origin_to_destination.Size = new System.Drawing.Size(185, 22);
			this._origin_to_destination.Text = "Origin -> Destination";
			this._origin_to_destination.CheckedChanged += new EventHandler(this.languageCheckChanged);
			// 
			// _destination_to_origin
			// 
			this._destination_to_origin.CheckOnClick = true;
			this._destination_to_origin.Name = "_destination_to_origin";
			this._destination_to_origin.Size = new System.Drawing.Size(185, 22);
			this._destination_to_origin.Text = "Destination -> Origin";
			this._destination_to_origin.CheckedChanged += new EventHandler(this.languageCheckChanged);
			// 
			// _type
			// 
			this._type.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this._type.Image = (System.Drawing.Image)resources.GetObject("_type.Image");
			this._type.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._type.Name = "_type";
			this._type.Size = new System.Drawing.Size(47, 22);
			this._type.Text = "Type";
			this._type.ToolTipText = "Choose the type(s) of words to test";
			// 
			// _words_number
			// 
			this._words_number.Name = "_words_number";
			this._words_number.Size = new System.Drawing.Size(100, 25);
			this._words_number.Text = "20";
			this._words_number.ToolTipText = "Choose the number of words to test";
			// 
			// _go
			// 
			this._go.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this._go.Image = (System.Drawing.Image)resources.GetObject("_go.Image");
			this._go.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._go.Name = "_go";
			this._go.Size = new System.Drawing.Size(86, 22);
			this._go.Text = "Take the exam!";
			this._go.Click += new EventHandler(this._go_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// _pdf
			// 
			this._pdf.Image = (System.Drawing.Image)resources.GetObject("_pdf.Image");
			this._pdf.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._pdf.Name = "_pdf";
			this._pdf.Size = new System.Drawing.Size(96, 22);
			this._pdf.Text = "Export To PDF";
			this._pdf.ToolTipText = "Export Exam To PDF";
			this._pdf.Click += new EventHandler(this._pdf_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// _result
			// 
			this._result.Name = "_result";
			this._result.Size = new System.Drawing.Size(0, 22);
			this._result.ToolTipText = "Your Result!";
			// 
			// _timer_type
			// 
			this._timer_type.CheckOnClick = true;
			this._timer_type.Image = (System.Drawing.Image)resources.GetObject("_timer_type.Image");
			this._timer_type.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._timer_type.Name = "_timer_type";
			this._timer_type.Size = new System.Drawing.Size(62, 22);
			this._timer_type.Text = "Chrono";
			this._timer_type.CheckedChanged += new EventHandler(this._timer_type_CheckedChanged);
			// 
			// _timer_time
			// 
			this._timer_time.Name = "_timer_time";
			this._timer_time.ReadOnly = true;
			this._timer_time.Size = new System.Drawing.Size(100, 25);
			this._timer_time.Text = "05:00";
			this._timer_time.Validating += new System.ComponentModel.CancelEventHandler(this._timer_time_Validating);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// _check
			// 
			this._check.Image = global::Vocab.Properties.Resources.ok;
			this._check.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._check.Name = "_check";
			this._check.Size = new System.Drawing.Size(56, 22);
			this._check.Text = "Check";
			this._check.ToolTipText = "Check Your Answers";
			this._check.Click += new EventHandler(this._check_Click);
			// 
			// _solution
			// 
			this._solution.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this._solution.Image = (System.Drawing.Image)resources.GetObject("_solution.Image");
			this._solution.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._solution.Name = "_solution";
			this._solution.Size = new System.Drawing.Size(49, 22);
			this._solution.Text = "Solution";
			this._solution.ToolTipText = "Get the Answers";
			this._solution.Click += new EventHandler(this._solution_Click);
			// 
			// _timer
			// 
			this._timer.Interval = 1000;
			this._timer.Tick += new EventHandler(this._timer_Tick);
			// 
			// Exam
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(792, 574);
			this.Controls.Add(this._tools);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = "Exam";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Exam";
			this._tools.ResumeLayout(false);
			this._tools.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public Exam(Vocab vocab)
		{
			InitializeComponent();

			this._vocab = vocab;
			this._origin_to_destination.Text = vocab.OriginLanguage + " -> " + vocab.DestinationLanguage;
			this._destination_to_origin.Text = vocab.DestinationLanguage + " -> " + vocab.OriginLanguage;

			// Types
			ToolStripMenuItem all = new ToolStripMenuItem("All");
			// Only items with a Tag, which are the ItemType entries, are changed, so All and None
			// themselves never become checked.
			all.Click += delegate(object sender, EventArgs arg)
			{
				foreach (ToolStripMenuItem item in _type.DropDownItems)
					if (item.Tag != null)
						item.Checked = true;
			};
			all.CheckOnClick = false;
			this._type.DropDownItems.Add(all);

			ToolStripMenuItem none = new ToolStripMenuItem("None");
			none.Click += delegate(object sender, EventArgs arg)
			{
				foreach (ToolStripMenuItem item in _type.DropDownItems)
					if (item.Tag != null)
						item.Checked = false;
			};
			none.CheckOnClick = false;
			this._type.DropDownItems.Add(none);

			// Each enum value becomes a checked item tagged with its value; Go ORs the tags of
			// checked items into one flag mask.
			foreach (ItemType type in Enum.GetValues(typeof(ItemType)))
			{
				ToolStripMenuItem item = new ToolStripMenuItem(type.ToString());
				item.Tag = type;
				item.CheckOnClick = true;
				item.Checked = true;
				this._type.DropDownItems.Add(item);
			}

			// These handlers read _questions, so they stay off until Go has built an exam.
			this._pdf.Enabled = false;
			this._check.Enabled = false;
			this._result.Visible = false;
			this._solution.Enabled = false;
		}

		/// <summary>
		/// Keeps the two direction items mutually exclusive: unchecking "Origin -&gt; Destination"
		/// checks "Destination -&gt; Origin", and checking it unchecks the other.
		/// </summary>
		private void languageCheckChanged(object sender, EventArgs e)
		{
			if (!this._updating)
			{
				this._updating = true;

				if (sender == this._origin_to_destination)
					this._destination_to_origin.Checked = !this._origin_to_destination.Checked;
				else
					this._origin_to_destination.Checked = !this._destination_to_origin.Checked;

				this._updating = false;
			}
		}

		private void _go_Click(object sender, EventArgs e)
		{
			// Timer controls are locked while an exam runs, so the mode read by _timer_Tick cannot
			// change mid-exam; Check unlocks them.
			this._timer_type.Enabled = false;
			this._timer_time.Enabled = false;

			// Clean up
			if (this._questions != null)
			{
				foreach (ExamItem item in this._questions)
					this.Controls.Remove(item);
				this._tooltip.RemoveAll();
				this._questions = null;
			}

			// Create a new exam
			int n = 0;
			if (int.TryParse(this._words_number.Text, out n))
			{
				bool origin_to_destination = this._origin_to_destination.Checked;
				string search = origin_to_destination ? this._vocab.SearchOrigin : this._vocab.SearchDestination;

				ItemType type = 0;
				// All and None are never checked, so only tagged items are cast and combined here.
				foreach (ToolStripItem item in this._type.DropDownItems)
					if (((ToolStripMenuItem)item).Checked)
						type |= (ItemType)item.Tag;

				// Items are grouped under an ExamKey of question text and type; each group becomes
				// one question whose accepted answers are the translations of all its items.
				Dictionary<ExamKey, List<Item>> list = new Dictionary<ExamKey, List<Item>>();
				if (this._vocab.Items != null)
				{
					foreach (Item item in this._vocab.Items)
					{
						if ((item.Type & type) != 0)
						{
							ExamKey key = new ExamKey(origin_to_destination ? item.Origin : item.Destination, item.Type);
							if (!list.ContainsKey(key))
								list.Add(key, new List<Item>());
							list[key].Add(item);
						}
					}
				}

				// The question count is capped by the number of groups, e.g. 20 requested with 12
				// groups gives 12 questions.
				n = Math.Min(n, list.Count);

				this._questions = new ExamItem[n];
				// Rows start 6 pixels below the toolbar and are stacked 24 pixels apart.
				int top = this._tools.Bottom + 6;

				Random rand = new Random();
				for (int i = 0; i < n; i++)
				{

					// A dictionary has no positional index, so a random index is walked down
					// through the keys. Removing the chosen key afterwards keeps every question
					// distinct.
					int random = rand.Next(list.Count);
					ExamKey key = null;
					foreach (ExamKey candidate in list.Keys)
					{
						if (random == 0)
						{
							key = candidate;
							break;
						}
						random--;
					}

					List<Item> items = list[key];
					List<String> answers = new List<String>(items.Count);
					foreach (Item entry in items)
						answers.Add(origin_to_destination ? entry.Destination : entry.Origin);

					this._questions[i] = new ExamItem(i + 1, key.Question, answers, key.Type, search);
					this._questions[i].ToolTip = this._tooltip;
					list.Remove(key);
					this._questions[i].Location = new System.Drawing.Point(2, top);
					this._questions[i].Width = this.Width - 4;
					this._questions[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
					this.Controls.Add(this._questions[i]);

					top += 24;
				}

				this._result.Visible = false;
				this._pdf.Enabled = true;
				this._check.Enabled = true;
				this._solution.Enabled = true;

				// Tag holds seconds: the countdown start parsed from the time field (e.g. "05:00"
				// gives 300), or 0 when counting up.
				this._timer.Tag = this._timer_type.Checked ? this.parseTime(this._timer_time.Text) : 0;
				this._timer.Enabled = true;
			}
			else
				MessageBox.Show("You must enter a valid number of questions!");
		}

		/// <summary>
		/// Asks for a target file, then for document properties. It writes the PDF and opens the
		/// file with the shell's default handler.
		/// </summary>
		private void _pdf_Click(object sender, EventArgs e)
		{
			SaveFileDialog save = new SaveFileDialog();
			save.DefaultExt = "pdf";
			save.Filter = "PDF files (*.pdf)|*.pdf";
			save.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			save.RestoreDirectory = true;
			save.SupportMultiDottedExtensions = true;
			save.Title = "Save Exam";

			if (save.ShowDialog() == DialogResult.OK)
			{
				DocProperties prop = new DocProperties();
				prop.ShowDialog();
				DocPropertiesData data = prop.Properties;

				this.getDocument(new FileStream(save.FileName, FileMode.Create), data.Title, data.Author, data.TitleSize, data.TextSize, data.Before, data.After, data.QuestionHeader, data.AnswerHeader, data.TypeHeader, data.FontPath);
				System.Diagnostics.Process.Start(save.FileName);
			}
		}

		/// <summary>
		/// Timer mode makes the time field editable so a start time can be entered; Chrono mode
		/// leaves it read-only for display.
		/// </summary>
		private void _timer_type_CheckedChanged(object sender, EventArgs e)
		{
			this._timer_type.Text = this._timer_type.Checked ? "Timer" : "Chrono";
			this._timer_time.ReadOnly = !this._timer_type.Checked;
			if (this._timer_type.Checked)
				this._timer_time.Focus();
		}

		/// <summary>
		/// Text is checked only in Timer mode, where parseTime returns -1 for anything not matching
		/// [h:]m:s.
		/// </summary>
		private void _timer_time_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = this._timer_type.Checked && this.parseTime(this._timer_time.Text) == -1;
			if (e.Cancel)
				MessageBox.Show("You must enter a valid number or nothing.", "Incorrect Number", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Stops the clock, counts the rows whose Check returns true, and shows the result as
		/// "count / total".
		/// </summary>
		private void _check_Click(object sender, EventArgs e)
		{
			this._timer.Enabled = false;

			if (this._questions != null)
			{
				int count = 0;
				foreach (ExamItem item in this._questions)
					count += item.Check() ? 1 : 0;

				this._result.Text = count + " / " + this._questions.Length;
				this._result.Visible = true;
			}

			this._timer_type.Enabled = true;
			this._timer_time.Enabled = true;
		}

		private void _solution_Click(object sender, EventArgs e)
		{
			if (this._questions != null)
				foreach (ExamItem item in this._questions)
					item.ShowSolution();
		}

		/// <summary>
		/// Called every 1000 ms. Timer mode decrements without going below 0, and Chrono mode
		/// increments. A countdown started at 0 stops and is checked on its first tick.
		/// </summary>
		private void _timer_Tick(object sender, EventArgs e)
		{
			int time = (int)this._timer.Tag;
			if (this._timer_type.Checked)
			{
				if (time > 0)
					time--;
			}
			else
				time++;
			this._timer.Tag = time;
			this._timer_time.Text = this.timeToString(time);

			if (this._timer_type.Checked && time <= 0)
			{
				this._timer.Enabled = false;
				this._check.PerformClick();
			}
		}

		#region methods

		/// <summary>
		/// Writes an A4 PDF with a title, an optional text before the table, a question table and
		/// an optional text after it. All fonts come from font_path with Identity-H encoding. Any
		/// exception is shown in a message box, and the document is closed either way.
		/// </summary>
		private Document getDocument(Stream os, String title, String author, float title_font_size, float font_size, String before, String after, String question_header, String answer_header, String type_header, String font_path) {
			Document document = new Document(PageSize.A4);

			try {
				PdfWriter.GetInstance(document, os);
				document.Open();

				document.AddTitle(title);
				document.AddAuthor(author);
				document.AddCreationDate();
				Assembly assembly = Assembly.GetExecutingAssembly();
				document.AddCreator(assembly.GetName().Name +" (Version "+assembly.GetName().Version + ")");

				iTextSharp.text.Font fTitle = iTextSharp.text.FontFactory.GetFont(font_path, "Identity-H", title_font_size, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
				iTextSharp.text.Font fTypeHeader = iTextSharp.text.FontFactory.GetFont(font_path, "Identity-H", font_size, iTextSharp.text.Font.BOLDITALIC, iTextSharp.text.BaseColor.Black);
				iTextSharp.text.Font fHeader = iTextSharp.text.FontFactory.GetFont(font_path, "Identity-H", font_size, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
				iTextSharp.text.Font fTypeContent = iTextSharp.text.FontFactory.GetFont(font_path, "Identity-H", font_size, iTextSharp.text.Font.ITALIC, iTextSharp.text.BaseColor.Black);
				iTextSharp.text.Font fContent = iTextSharp.text.FontFactory.GetFont(font_path, "Identity-H", font_size, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);

				iTextSharp.text.Paragraph ptitle = new iTextSharp.text.Paragraph(title, fTitle);
				ptitle.Alignment = Element.ALIGN_CENTER;
				ptitle.SpacingAfter = title_font_size;
				document.Add(ptitle);

				if (before != null) {
					iTextSharp.text.Paragraph pbefore = new iTextSharp.text.Paragraph(before, fContent);
					pbefore.Alignment = Element.ALIGN_JUSTIFIED;
					document.Add(pbefore);
				}

				// The type column exists only when a type header is given; its widths are 20/40/40
				// percent, otherwise 50/50.
				bool has_type = type_header != null;
				PdfPTable table = new PdfPTable(has_type ? 3 : 2);
				table.SetWidths(has_type ? new float[] { 20, 40, 40 } : new float[] { 50, 50 });
				table.WidthPercentage = 100;
				table.SpacingBefore = font_size * 2;
				table.SpacingAfter = font_size;
				table.DefaultCell.BorderWidth = 1;
				table.DefaultCell.VerticalAlignment = Element.ALIGN_MIDDLE;
				table.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;

				if (has_type) {
					iTextSharp.text.Phrase t_type_header = new iTextSharp.text.Phrase(type_header, fTypeHeader);
					table.AddCell(t_type_header);
				}

				iTextSharp.text.Phrase t_question_header = new iTextSharp.text.Phrase(question_header, fHeader);
				table.AddCell(t_question_header);

				iTextSharp.text.Phrase t_answer_header = new iTextSharp.text.Phrase(answer_header, fHeader);
				table.AddCell(t_answer_header);

				// The first row repeats on each page. Alignment switches to left after it, so only
				// the headers are centered.
				table.HeaderRows = 1;
				table.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
				for (int i = 0; i < this._questions.Length; i++) {
					// Rows alternate white (1.0) and light gray (0.9), starting white.
					table.DefaultCell.GrayFill = (i % 2 == 0 ? 1.0f : 0.9f);

					if (has_type) {
						iTextSharp.text.Phrase data_type = new iTextSharp.text.Phrase(this._questions[i].Type.ToString(), fTypeContent);
						table.AddCell(data_type);
					}

					iTextSharp.text.Phrase data_question = new iTextSharp.text.Phrase(this._questions[i].Question, fContent);
					table.AddCell(data_question);

					// No answer cell is added, so CompleteRow pads the row with an empty default
					// cell.
					table.CompleteRow();
				}

				document.Add(table);

				if (after != null) {
					iTextSharp.text.Paragraph pafter = new iTextSharp.text.Paragraph(after, fContent);
					pafter.Alignment = Element.ALIGN_JUSTIFIED;
					document.Add(pafter);
				}
			} catch (Exception e) {
				MessageBox.Show(e.Message);
			}

			document.Close();

			return document;
		}

		/// <summary>
		/// Parses [h:]m:s after trimming. The fields are not range-checked, so "1:75" gives 135,
		/// "05:00" gives 300 and "1:02:03" gives 3723; any other text gives -1.
		/// </summary>
		int parseTime(string text)
		{
			Match match = _TIMER_REGEX.Match(text.Trim());
			if (match.Success)
			{
				int second = int.Parse(match.Groups["s"].Value);
				int minute = int.Parse(match.Groups["m"].Value);
				int hour = 0;
				if (!string.IsNullOrEmpty(match.Groups["h"].Value))
					hour = int.Parse(match.Groups["h"].Value);

				return second + minute * 60 + hour * 60 * 60;
			}
			return -1;
		}

		/// <summary>
		/// The inverse of parseTime, with two-digit padding and an hours part only when it is
		/// nonzero: 300 gives "05:00" and 3723 gives "01:02:03".
		/// </summary>
		string timeToString(int time)
		{
			string res = string.Empty;
			int seconds = time % 60;
			res = (seconds < 10 ? "0" + seconds : "" + seconds) + res;
			time = (time - seconds) / 60;
			int minutes = time % 60;
			res = (minutes < 10 ? "0" + minutes : "" + minutes) + ":" + res;
			time = (time - minutes) / 60;
			int hours = time;
			if (hours != 0)
				res = (hours < 10 ? "0" + hours : "" + hours) + ":" + res;
			return res;
		}

		#endregion methods

		/// <summary>
		/// Hours and their colon are optional; minutes and seconds are required and contain digits
		/// only.
		/// </summary>
		private static Regex _TIMER_REGEX = new Regex("^((?<h>[0-9]+):)?(?<m>[0-9]+):(?<s>[0-9]+)$");
	}
}
