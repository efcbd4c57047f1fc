namespace BelneLia.CIMIO.Management
{
    // Indexes of the images in the strips images/Images16.bmp and images/Images32.bmp, which
    // ManagerSnapIn loads into the snap-in's image lists. The strips hold ten images; the art is
    // missing, so each is a blank placeholder in the transparent colour.

    public enum CommonImages
    {
        Folder = 0
    }

    public enum SnapInImage
    {
        Server = 1
    }

    public enum Icons
    {
        CimioServerError = 2
    }

    /// <summary>
    /// State images of an interface. Declared here so that it is found before System.Drawing.Image
    /// in this namespace.
    /// </summary>
    public enum Image
    {
        Green = 3,
        Gray = 4,
        Red = 5
    }
}
