using Domino;
using Aspose.Email.Mapi;
using System.Windows.Forms;
using Microsoft.Win32;
using Aspose.Email;



namespace NsfConverter {
	/// <summary>
	/// Turns an array of DXL export lines into a dxlfiledataobject through the project's DXL parser.
	/// </summary>
	public class DxlLineParser
	{
		public PelmeVan.dxlfiledataobject ParseLines(string[] dxls)
		{
			return new PelmeVan.DXLConverter().dxltoobjectconverter(dxls);
		}
	}
}
