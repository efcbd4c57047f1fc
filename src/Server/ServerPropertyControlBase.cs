/*
 * Base for server property pages. It holds the owning page and the target server, and routes the
 * public IPropertyControl calls to protected virtual hooks. SetTargetServer has to run before
 * Initialize, because the derived hooks read the server field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelneLia.CIMIO.API;

namespace BelneLia.CIMIO.Management.Server
{
    public class ServerPropertyControlBase : UserControl, IPropertyControl
    {
        #region Members
        protected ServerPropertyFormControl page;
        protected CimioServer server;
        #endregion

        #region Construction
        public ServerPropertyControlBase(ServerPropertyFormControl page)
        {
            // Derived controls use page to set its Dirty flag.
            this.page = page;
        }
        
        /// <summary>
        /// Leaves page null, so derived code that sets page.Dirty needs the other constructor.
        /// </summary>
        public ServerPropertyControlBase()
        {
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Each base hook throws, so a derived control must override every hook the page will call.
        /// </summary>
        protected virtual bool OnApply()
        {
            throw new NotSupportedException();
        }

        protected virtual void OnInitialize()
        {
            throw new NotSupportedException();
        }

        protected virtual List<string> OnValidateConfigurations()
        {
            throw new NotFiniteNumberException();
        }

        #endregion

        #region IPropertyControl
        public bool Apply()
        {
            return OnApply();
        }

        public void Initialize()
        {
            OnInitialize();
        }

        public List<string> ValidateConfigurations()
        {
            return OnValidateConfigurations();
        }

        public void SetTargetServer(CimioServer s)
        {
            server = s;
        }
        #endregion
    }
}
