/*
 * Shows the license manager's port and host/IP address in read-only boxes, and shuts the manager
 * down when the window closes.
 */
using System;
using System.Windows.Forms;
using System.Windows.Threading;

namespace LMS
{
    public partial class MainWindow : Form
    {
        public NormenexLicenceManager m_LicenceMgr;

        public MainWindow(NormenexLicenceManager licman)
        {
            InitializeComponent();
            m_LicenceMgr = licman;
           
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            portNum.Text = m_LicenceMgr.m_PortNum.ToString();
            Host.Text = m_LicenceMgr.m_Host + "/" + m_LicenceMgr.m_ipAddr.ToString();
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Program's quit handler sets this field to null before closing the window, so a
            // shutdown started by the manager does not call Exit on it again.
            if (m_LicenceMgr != null)
            {
                m_LicenceMgr.Exit();
            }
        }
    }
}
