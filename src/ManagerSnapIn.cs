/*
 * Defines the MMC snap-in: attributes supply registration, About-box resources and help files, the
 * constructor loads the 16- and 32-pixel image strips, and OnInitialize starts the CIM-IO API and
 * sets the root scope node. If initialization throws, a single error node with a message view
 * becomes the root, so the console still opens and shows the reason. OnShutdown exits the API
 * after the base shutdown.
 */
using Microsoft.ManagementConsole;
using System;
using System.Drawing;

namespace BelneLia.CIMIO.Management
{
    [SnapInSettingsAttribute("{09B3A1AB-A4BB-448f-A4E7-1FED112426E6}",
                             DisplayName = "Cim-IO Interface Manager Snap In",
                             Description = "Cim-IO Interface Manager")]

    [SnapInAboutAttribute("cimioguires.dll",
                          ApplicationBaseRelative = true,
                          DisplayNameId = 104,
                          VersionId = 109,
                          VendorId = 106,
                          DescriptionId = 107,
                          IconId = 103,
                          LargeFolderBitmapId = 102,
                          SmallFolderBitmapId = 101,
                          SmallFolderSelectedBitmapId = 101)]
    [SnapInHelpTopicAttribute("CimIOInterfaceManager.chm", ApplicationBaseRelative=true)]
    [SnapInLinkedHelpTopicAttribute("CimIOInterfaceManager.chm", ApplicationBaseRelative = true)]
    public class ManagerSnapIn : SnapIn
    {
        #region Constructor
        public ManagerSnapIn()
        {
            // Pure green pixels in both strips render transparent.
            System.Drawing.Color transparencyKeyColor = System.Drawing.Color.FromArgb(0, 255, 0);

            // The strips are embedded resources, and node ImageIndex values such as
            // Icons.CimioServerError index into them.
            Bitmap smallBitmap = new Bitmap(typeof(ManagerSnapIn).Assembly.GetManifestResourceStream("BelneLia.CIMIO.Management.images.Images16.bmp"));
            this.SmallImages.TransparentColor = transparencyKeyColor;
            this.SmallImages.AddStrip(smallBitmap);

            Bitmap largeBitmap = new Bitmap(typeof(ManagerSnapIn).Assembly.GetManifestResourceStream("BelneLia.CIMIO.Management.images.Images32.bmp"));
            this.LargeImages.TransparentColor = transparencyKeyColor;
            this.LargeImages.AddStrip(largeBitmap);
        }
        #endregion

        #region Overrides
        protected override void OnInitialize()
        {
            try
            {
                DateTime now = DateTime.Now;
                // The name comes from the time of day without padding: 14:05:09 gives CIM-14-5-9.
                CIMIO.API.CimioApi.Init(string.Format("CIM-{0}-{1}-{2}", now.Hour, now.Minute, now.Second));
                RootNode = new Server.ServerRootScopeNode();
            }
            catch (Exception ex)
            {
                // Fallback root whose only view, shown by default, is the error message, with the
                // server-error icon.
                ScopeNode rootNode = new ScopeNode();
                MessageViewDescription messageViewMessage = new MessageViewDescription();
                messageViewMessage.Title = "Cim-IO Interface Manager initialize error";
                messageViewMessage.IconId = MessageViewIcon.Error;
                messageViewMessage.BodyText = string.Format("Cim-IO Interface Manager initialize failed.\r\nError: {0}.\r\nPlease correct the error and run application again.", ex.Message);
                messageViewMessage.DisplayName = "Initialize error";

                rootNode.DisplayName = "Cim-IO Interface Manager";
                rootNode.ViewDescriptions.Add(messageViewMessage);
                rootNode.ViewDescriptions.DefaultIndex = 0;
                rootNode.ImageIndex = (int)Icons.CimioServerError;
                rootNode.SelectedImageIndex = (int)Icons.CimioServerError;
                RootNode = rootNode;
            }

            // Applies to both the normal and the fallback root.
            if (RootNode != null)
            {
                RootNode.HelpTopic = "CimIOInterfaceManager.chm::/Contents.htm";
            }
        }

        protected override void OnShutdown(AsyncStatus status)
        {
            base.OnShutdown(status);
            // Pairs with the Init call in OnInitialize and runs whether or not that call
            // succeeded.
            CIMIO.API.CimioApi.Exit();
        }
        #endregion
    }
}
