/*
 * Pairs a key with display text: ToString yields the text for list controls, and IKey parses the
 * key as an integer, throwing if it is not numeric.
 */
namespace Talrovel.HSI
{
	class CBKeyItem
	{
		private string	key = string.Empty;
		private string	text = string.Empty;

		public string Key
		{
			get { return this.key; }
		}
		public int IKey 
		{
			get { return int.Parse(this.key); }
		}
		public string Text
		{
			get { return this.text; }
		}

		public CBKeyItem(string key, string text)
		{
			this.key = key;
			this.text = text;
		}

		public override string ToString()
		{
			return this.text;
		}
	}
}
