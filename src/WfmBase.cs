/*
 * Provides event arguments that carry one integer, and a form base class exposing a hidden flag
 * that both subclasses and outside callers can read or set.
 */
namespace ZENTANIX
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ChanChangedEventArgs : EventArgs
    {
        public ChanChangedEventArgs(int ctype)
        {
            this.CType = ctype;
        }

        public int CType { get; set; }
    }

    public class WfmBase : Form
    {
        protected bool m_isAssign;
        protected bool isHidden;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WfmBase));
            base.SuspendLayout();
            resources.ApplyResources(this, "$this");
            base.Name = "WfmBase";
            base.ShowIcon = false;
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Only stores the value; setting it does not show or hide the form itself.
        /// </summary>
        public bool IsHidden
        {
            get
            {
                return this.isHidden;
            }
            set
            {
                this.isHidden = value;
            }
        }
    }
}
