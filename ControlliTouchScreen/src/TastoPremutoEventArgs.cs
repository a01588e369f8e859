using System.ComponentModel;

namespace ControlliTouchScreen.UIInputTouchScreen
{
    public delegate void TastoPremutoEventHandler(object sender, TastoPremutoEventArgs e);

    /// <summary>
    /// A key of the keypad was pressed; setting Cancel stops its value from being sent.
    /// </summary>
    public class TastoPremutoEventArgs : CancelEventArgs
    {
        public TastoPremutoEventArgs(string keyValue)
        {
            this.KeyValue = keyValue;
        }

        public string KeyValue { get; }
    }
}
