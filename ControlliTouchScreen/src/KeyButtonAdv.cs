namespace ControlliTouchScreen.UIInputTouchScreen
{
    /// <summary>
    /// A key that shows KeyText and sends KeyValue, with the texts and values it has under shift and
    /// up to four alternative keys.
    /// </summary>
    public class KeyButtonAdv : KeyButton
    {
        public string AltKey1 { get; set; }
        public string AltKey2 { get; set; }
        public string AltKey3 { get; set; }
        public string AltKey4 { get; set; }

        public string KeyText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public string KeyTextShift { get; set; }
        public string KeyValue { get; set; }
        public string KeyValueShift { get; set; }
        public bool IsPremutoKeyShift { get; set; }
        public bool VisualizzaSempreKeyShift { get; set; }
    }
}
