/*
 * Plain set of public fields carrying the document settings read from the DocProperties dialog.
 */
namespace Vocab
{
	public class DocPropertiesData
	{
		public string Title;
		public string Author;
		public float TitleSize;
		public float TextSize;
		public string Before;
		public string After;
		public string QuestionHeader;
		public string AnswerHeader;
		public string TypeHeader;
		public string FontPath;
	}
}
