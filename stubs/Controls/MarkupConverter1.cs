// Stand-in for the MarkupConverter library: RTF to HTML, done by the RtfPipe package.
namespace MarkupConverter
{
    public class MarkupConverter1
    {
        public string ConvertRtfToHtml(string rtf) => RtfPipe.Rtf.ToHtml(rtf);
    }
}
