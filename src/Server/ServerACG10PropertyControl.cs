using System.Collections.Generic;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// Device page of the ACG10S (DIR42) interface, which has no device settings of its own.
    /// </summary>
    public class ServerACG10PropertyControl : ServerPropertyControlBase
    {
        public ServerACG10PropertyControl(ServerPropertyFormControl page) : base(page)
        {
            Size = new System.Drawing.Size(640, 10);
        }

        protected override void OnInitialize()
        {
        }

        protected override List<string> OnValidateConfigurations()
        {
            return new List<string>();
        }

        protected override bool OnApply()
        {
            return true;
        }
    }
}
