using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneLia.CIMIO.Management.Server
{
    /// <summary>
    /// Shown in place of the interface list when no interface exists; its link asks to add one.
    /// </summary>
    public class MesssageViewControl : UserControl
    {
        public delegate void AddNewClickHandler();

        /// <summary>Raised when the add link is clicked.</summary>
        public event AddNewClickHandler OnAddNewClick;

        public MesssageViewControl()
        {
            Label message = new Label { Text = "No interface has been configured yet.", Location = new Point(20, 20), AutoSize = true };
            LinkLabel addNew = new LinkLabel { Text = "Add an interface...", Location = new Point(20, 48), AutoSize = true };
            addNew.LinkClicked += delegate
            {
                if (OnAddNewClick != null)
                {
                    OnAddNewClick();
                }
            };
            Controls.Add(message);
            Controls.Add(addNew);
        }
    }
}
