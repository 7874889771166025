/*
 * One row of an exam: a numbered question, a box for the typed answer, and a label that can reveal
 * the accepted answers. Check colours the box green or pink by the result, ShowSolution fills the
 * label, and clicking the question opens a search built from a template.
 */
namespace Vocab
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	public class ExamItem : UserControl
	{
		private Label _number;
		private LinkLabel _question;
		private TextBox _answer;
		private Label _solution;

		private List<string> _answers;
		private ItemType _type;
		private string _search;

		private void InitializeComponent()
		{
			this._number = new Label();
			this._question = new LinkLabel();
			this._answer = new TextBox();
			this._solution = new Label();
			this.SuspendLayout();
			// 
			// _number
			// 
			this._number.Location = new Point(0, 3);
			this._number.Name = "_number";
			this._number.Size = new Size(30, 18);
			this._number.TextAlign = ContentAlignment.MiddleRight;
			// 
			// _question
			// 
			this._question.AutoEllipsis = true;
			this._question.Location = new Point(36, 3);
			this._question.Name = "_question";
			this._question.Size = new Size(200, 18);
			this._question.TextAlign = ContentAlignment.MiddleLeft;
			this._question.LinkClicked += new LinkLabelLinkClickedEventHandler(this._question_LinkClicked);
			// 
			// _answer
			// 
			this._answer.Location = new Point(242, 1);
			this._answer.Name = "_answer";
			this._answer.Size = new Size(200, 20);
			// 
			// _solution
			// 
			this._solution.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._solution.AutoEllipsis = true;
			this._solution.Location = new Point(448, 3);
			this._solution.Name = "_solution";
			this._solution.Size = new Size(100, 18);
			this._solution.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// ExamItem
			// 
			this.Controls.Add(this._number);
			this.Controls.Add(this._question);
			this.Controls.Add(this._answer);
			this.Controls.Add(this._solution);
			this.Name = "ExamItem";
			this.Size = new Size(554, 22);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public ExamItem(int number, string question, List<string> answers, ItemType type, string search)
		{
			InitializeComponent();

			this._answers = answers;
			this._type = type;
			this._search = search;
			this._number.Text = number + ".";
			this._question.Text = question;
			// Without a template, the link area is emptied so the question shows as plain text and
			// cannot be clicked.
			if (string.IsNullOrEmpty(search))
				this._question.LinkArea = new LinkArea(0, 0);
		}

		public string Question
		{
			get { return this._question.Text; }
		}

		public ItemType Type
		{
			get { return this._type; }
		}

		public ToolTip ToolTip
		{
			set { value.SetToolTip(this._question, this._type.ToString()); }
		}

		public bool Check()
		{
			bool right = false;
			// The match ignores case and compares against the trimmed input; matching any one
			// accepted answer is enough.
			foreach (string answer in this._answers)
				if (string.Compare(answer, this._answer.Text.Trim(), true) == 0)
					right = true;

			this._answer.BackColor = right ? Color.LightGreen : Color.LightPink;
			return right;
		}

		public void ShowSolution()
		{
			this._solution.Text = string.Join(", ", this._answers.ToArray());
		}

		private void _question_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(this._search.Replace(UI.SEARCH_ENGINE_REPLACESTR, this.Question));
		}
	}
}
