using System.Windows.Forms;

namespace ConfigWizard
{
    /// <summary>
    /// Text box for a dotted IPv4 address. Welcome reads and writes the address through Text and
    /// checks each part itself.
    /// </summary>
    public class IPEditBox : TextBox
    {
    }
}
