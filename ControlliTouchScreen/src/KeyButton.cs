using System.Windows.Forms;
using TipiGui;

namespace ControlliTouchScreen.UIInputTouchScreen
{
    /// <summary>
    /// A key of the on-screen keyboards.
    /// </summary>
    public class KeyButton : IconButton
    {
        private bool isPrendeFocusAlClick = true;

        /// <summary>
        /// When false the key cannot take the focus, so a click leaves it on the field being typed
        /// into.
        /// </summary>
        public bool IsPrendeFocusAlClick
        {
            get { return this.isPrendeFocusAlClick; }
            set
            {
                this.isPrendeFocusAlClick = value;
                this.SetStyle(ControlStyles.Selectable, value);
            }
        }
    }
}
