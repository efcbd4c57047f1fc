namespace BelneLia.CIMIO.Management.Resources
{
    /// <summary>
    /// Holds the strings of Resources.resx: the descriptions of the interface types.
    /// </summary>
    internal class Resources
    {
    }
}
