using System.Windows.Forms;

namespace ControlliTouchScreen.UIInputTouchScreen
{
    /// <summary>
    /// Window of the keys that do not fit on the keypad; hidden with it.
    /// </summary>
    public class FormTastiAggiuntivi : Form
    {
    }
}
