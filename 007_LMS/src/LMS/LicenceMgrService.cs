/*
 * Hosts the licence manager as a Windows service. The constructor creates one manager object, and
 * OnStart initializes it, stopping the service if that fails and otherwise subscribing to the
 * manager's quit event. Every stop runs through OnStop, which calls Exit once and drops the
 * manager. When the manager quits on its own, the reference is dropped first, so the Stop it
 * triggers does not call Exit a second time.
 */
using System;
using System.ServiceProcess;
using System.ComponentModel;
using NormenexLicensing;

namespace LMS
{
    public partial class LicenceMgrService : ServiceBase
    {
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanShutdown = true;
            this.ServiceName = "Normenex License Manager Service";
        }
        #endregion
        /// <summary>
        /// This is the object which manages the service itself.
        /// </summary>
        NormenexLicenceManager m_licenceMgr;

        /// <summary>
        /// A simple constructor that initializes the object.
        /// </summary>
        public LicenceMgrService()
        {
            InitializeComponent();

            m_licenceMgr = new NormenexLicenceManager();
        }

        /// <summary>
        /// This method is run when the service starts.  We make sure we can start, then
        /// call the Normenex License Manager object to do the core of the work.
        /// </summary>
        /// <param name="args">The arguments sent to the service.</param>
        protected override void OnStart(string[] args)
        {
            // Init gets no window and the service's start arguments. Any result other than Ok
            // stops the service at once, before the quit handler is attached.
            if (m_licenceMgr.Init(null, args) != ErrorCode.Ok)
            {
                Stop();
                return;
            }
			m_licenceMgr.RaiseLMSQuitEvent += this.HandleLMSQuit;
		}

		/// <summary>
		/// Runs when the manager raises its quit event from Exit, for example after an OEM timeout.
		/// Nulling the field before Stop makes OnStop skip Exit, which would otherwise raise the
		/// event again.
		/// </summary>
		private void HandleLMSQuit(object sender, EventArgs e)
		{
			m_licenceMgr = null;
			Stop();
		}

		/// <summary>
		/// This method is run when the service ends.  We tell the Normenex Licence Manager object
		/// to shut down its work, then end.
		/// </summary>
		protected override void OnStop()
        {
            // The null check makes OnStop do nothing after HandleLMSQuit or after an earlier
            // OnStop has already released the manager.
            if (m_licenceMgr != null)
            {
                m_licenceMgr.Exit();
                m_licenceMgr = null;
            }
        }

		/// <summary>
		/// This method is run when the machine shuts down.  We tell the Normenex Licence Manager object
		/// to shut down its work, then end.
		/// </summary>
		protected override void OnShutdown()
		{
			// Goes through Stop so that machine shutdown follows the same OnStop path as a normal
			// stop.
			Stop();
		}
    }
}
