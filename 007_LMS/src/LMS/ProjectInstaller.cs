/*
 * Lets installer tools register the program as a Windows service running under LocalSystem.
 */
using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceProcess;

namespace LMS {
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer {
        public ProjectInstaller() {
            InitializeComponent();
        }
    }
}
