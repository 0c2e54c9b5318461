using Domino;
using Aspose.Email.Mapi;
using System.Windows.Forms;
using Microsoft.Win32;
using Aspose.Email;



namespace CHyFXJX1DbaT6W7QXQ {
	/// <summary>
	/// Turns an array of DXL export lines into a dxlfiledataobject by joining them and passing the
	/// text to one parser call.
	/// </summary>
	public class DxlLineParser
	{
		public dxlfiledataobject ParseLines(string[] dxls)
		{
			// Every line, including the last, is followed by "===". For ["a","b"] the parser
			// receives "a===b===", and for an empty array it receives "".
			string dxl = "";
            foreach (string i in dxls)
                dxl = dxl + i + "===";
            tE8cIoxOpH parser = new tE8cIoxOpH();
			return parser.HYBcnSq9ox(dxl);
		}
	}
}
