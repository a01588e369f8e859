namespace ControlliTouchScreen.UIInputTouchScreen
{
    /// <summary>
    /// The kind of value typed with the keypad.
    /// </summary>
    public enum TipoInput
    {
        Numerico,
        NumericoDecimale,
    }
}
