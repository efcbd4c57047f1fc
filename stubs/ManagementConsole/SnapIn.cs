// Stand-in for the management console's managed library (namespace Microsoft.ManagementConsole):
// the snap-in base class, its attributes, its image lists and the installer that registers a
// snap-in with the console program of this folder. Only the members the snap-in calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Drawing;
using System.Reflection;
using Microsoft.Win32;

namespace Microsoft.ManagementConsole
{
    /// <summary>
    /// Identifies a snap-in class to the console: its id and the name shown when it is registered.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SnapInSettingsAttribute : Attribute
    {
        public SnapInSettingsAttribute(string guid)
        {
            Guid = guid;
        }

        public string Guid { get; private set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Names the native resource module and the resource ids of the snap-in's about information.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SnapInAboutAttribute : Attribute
    {
        public SnapInAboutAttribute(string resourceModule)
        {
            ResourceModule = resourceModule;
        }

        public string ResourceModule { get; private set; }
        public bool ApplicationBaseRelative { get; set; }
        public int DisplayNameId { get; set; }
        public int VersionId { get; set; }
        public int VendorId { get; set; }
        public int DescriptionId { get; set; }
        public int IconId { get; set; }
        public int LargeFolderBitmapId { get; set; }
        public int SmallFolderBitmapId { get; set; }
        public int SmallFolderSelectedBitmapId { get; set; }
    }

    /// <summary>
    /// Names the help file of the snap-in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SnapInHelpTopicAttribute : Attribute
    {
        public SnapInHelpTopicAttribute(string helpTopic)
        {
            HelpTopic = helpTopic;
        }

        public string HelpTopic { get; private set; }
        public bool ApplicationBaseRelative { get; set; }
    }

    /// <summary>
    /// Names a help file that is merged with the console's help.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SnapInLinkedHelpTopicAttribute : Attribute
    {
        public SnapInLinkedHelpTopicAttribute(string helpTopic)
        {
            HelpTopic = helpTopic;
        }

        public string HelpTopic { get; private set; }
        public bool ApplicationBaseRelative { get; set; }
    }

    /// <summary>
    /// Images of the snap-in, added as strips of square images; an image index counts from the
    /// left of the first strip.
    /// </summary>
    public sealed class SnapInImageList
    {
        internal readonly List<Bitmap> Strips = new List<Bitmap>();

        public Color TransparentColor { get; set; }

        public void AddStrip(Bitmap strip)
        {
            Strips.Add(strip);
        }
    }

    /// <summary>
    /// Base class of a snap-in. The console creates it, calls OnInitialize, shows RootNode and
    /// calls OnShutdown when it closes.
    /// </summary>
    public class SnapIn
    {
        private ScopeNode rootNode;
        internal ConsoleWindow Window;

        public SnapIn()
        {
            SmallImages = new SnapInImageList();
            LargeImages = new SnapInImageList();
            Console = new Advanced.Console(this);
        }

        public SnapInImageList SmallImages { get; private set; }
        public SnapInImageList LargeImages { get; private set; }
        public Advanced.Console Console { get; private set; }

        public ScopeNode RootNode
        {
            get { return rootNode; }
            set
            {
                rootNode = value;
                if (rootNode != null)
                {
                    rootNode.OwnerSnapIn = this;
                }
                ConsoleNotifier.Changed();
            }
        }

        protected internal virtual void OnInitialize()
        {
        }

        protected internal virtual void OnShutdown(AsyncStatus status)
        {
        }
    }

    /// <summary>
    /// Registers the snap-ins of its assembly with the console program: running installutil on
    /// the assembly writes each snap-in's id, name, class and path under the console's registry
    /// key, where the console looks when it starts; /u removes them.
    /// </summary>
    public class SnapInInstaller : Installer
    {
        internal const string RegistryPath = @"Software\ManagementConsole\SnapIns";

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            foreach (KeyValuePair<Type, SnapInSettingsAttribute> snapIn in SnapIns())
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath + "\\" + snapIn.Value.Guid))
                {
                    key.SetValue("Name", snapIn.Value.DisplayName ?? snapIn.Key.Name);
                    key.SetValue("Type", snapIn.Key.FullName);
                    key.SetValue("Path", snapIn.Key.Assembly.Location);
                }
                System.Console.WriteLine("Registered snap-in " + snapIn.Value.DisplayName + " " + snapIn.Value.Guid);
            }
        }

        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
            foreach (KeyValuePair<Type, SnapInSettingsAttribute> snapIn in SnapIns())
            {
                Registry.CurrentUser.DeleteSubKeyTree(RegistryPath + "\\" + snapIn.Value.Guid, false);
                System.Console.WriteLine("Removed snap-in " + snapIn.Value.DisplayName + " " + snapIn.Value.Guid);
            }
        }

        /// <summary>
        /// The snap-ins of this installer's assembly. Types that cannot load here (for instance
        /// those naming a library this runtime lacks) are skipped.
        /// </summary>
        private IEnumerable<KeyValuePair<Type, SnapInSettingsAttribute>> SnapIns()
        {
            Type[] types;
            try
            {
                types = GetType().Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types;
            }
            foreach (Type type in types)
            {
                SnapInSettingsAttribute settings = type == null ? null : (SnapInSettingsAttribute)Attribute.GetCustomAttribute(type, typeof(SnapInSettingsAttribute));
                if (settings != null && typeof(SnapIn).IsAssignableFrom(type))
                {
                    yield return new KeyValuePair<Type, SnapInSettingsAttribute>(type, settings);
                }
            }
        }
    }
}
