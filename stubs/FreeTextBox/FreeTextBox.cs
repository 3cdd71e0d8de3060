// Stand-in for the FreeTextBox rich-text editor control, which NuGet does not serve: a multi-line
// text box that takes the attributes the markup sets. It edits plain text; it has no toolbar.
namespace FreeTextBoxControls
{
    public class FreeTextBox : System.Web.UI.WebControls.TextBox
    {
        public FreeTextBox()
        {
            TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
        }

        public string ButtonPath { get; set; }
        public string ToolbarType { get; set; }
    }
}
