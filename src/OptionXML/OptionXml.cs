/*
 * Loads one named XML file into an XmlDocument and turns XML and I/O errors into a false result.
 */
using System.Xml;

namespace OptionXML
{
	/// <summary>
	/// Reads one XML file.
	/// </summary>
	public class OptionXml
	{
		private readonly string _strFileName;

		public OptionXml(string strFileName)
		{
			_strFileName = strFileName;
		}

		public bool FileLoad(out XmlDocument doc)
		{
			// The document is assigned before the try, so doc is never null, even when the method
			// returns false.
			doc = new XmlDocument();
			try
			{
				doc.Load(_strFileName);
				return true;
			}
			catch (XmlException)
			{
				return false;
			}
			catch (System.IO.IOException)
			{
				return false;
			}
		}
	}
}
