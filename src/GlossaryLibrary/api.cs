namespace GlossaryLibrary
{
	/// <summary>
	/// One text table of the glossary (folder design, dialogs, device, workflow), read by number.
	/// No glossary texts ship with the program: each text is a placeholder that names its table
	/// and number.
	/// </summary>
	public class api
	{
		private readonly string _strTable;

		public api(string strTable)
		{
			_strTable = strTable;
		}

		public string GetDataString(int iNumber)
		{
			return _strTable + iNumber;
		}
	}
}
