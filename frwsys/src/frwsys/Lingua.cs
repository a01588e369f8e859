namespace frwsys
{
    /// <summary>
    /// Languages of the texts read by ComFacadeGUI.Multilingua; Italian is the default.
    /// </summary>
    public enum Lingua
    {
        ITALIANO,
    }
}
