namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// Edits the diagnostic log filter entries of the application, device, ID or task group.
    /// </summary>
    internal class ApplicationFilter : LogFilterForm
    {
        public enum FilterType
        {
            Application,
            Device,
            ID,
            Task
        }

        public FilterType Type { get; set; }

        protected override string Group
        {
            get { return Type.ToString().ToLowerInvariant(); }
        }
    }
}
