/*
 * Immutable question-and-type pair used as a key. Two keys are equal when the question text
 * matches exactly and the types match, and the hash XORs both parts so it stays consistent with
 * Equals.
 */
namespace Vocab
{
	public class ExamKey
	{
		private string _question;
		private ItemType _type;

		public ExamKey(string question, ItemType type)
		{
			this._question = question;
			this._type = type;
		}

		public string Question
		{
			get { return this._question; }
		}

		public ItemType Type
		{
			get { return this._type; }
		}

		public override bool Equals(object obj)
		{
			ExamKey key = obj as ExamKey;
			return key != null && key._question == this._question && key._type == this._type;
		}

		public override int GetHashCode()
		{
			return this._question.GetHashCode() ^ this._type.GetHashCode();
		}
	}
}
