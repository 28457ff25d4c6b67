namespace LMS
{
    partial class MainWindow
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.TextBox portNum;
        private System.Windows.Forms.TextBox Host;

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.portNum = new System.Windows.Forms.TextBox();
            this.Host = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // portNum
            // 
            this.portNum.Location = new System.Drawing.Point(13, 13);
            this.portNum.Name = "portNum";
            this.portNum.ReadOnly = true;
            this.portNum.Size = new System.Drawing.Size(159, 20);
            this.portNum.TabIndex = 0;

            // 
            // Host
            // 
            this.Host.Location = new System.Drawing.Point(13, 40);
            this.Host.Name = "Host";
            this.Host.ReadOnly = true;
            this.Host.Size = new System.Drawing.Size(159, 20);
            this.Host.TabIndex = 1;

            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.Host);
            this.Controls.Add(this.portNum);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainWindow";
            this.Text = "MainWindow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
