namespace BelneLia.CIMIO.Management.Properties
{
    /// <summary>
    /// Images of the wizards. The art is missing: the header is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap _837x90_WizardHeader
        {
            get { return new System.Drawing.Bitmap(837, 90); }
        }
    }
}
