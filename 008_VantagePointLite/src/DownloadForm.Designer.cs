namespace VantagePointLite
{
    partial class DownloadForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
            this.label1 = new System.Windows.Forms.Label();
            this.labelProductName = new System.Windows.Forms.Label();
            this.labelDownload = new System.Windows.Forms.Label();
            this.progressBarDownloadUpdate = new ExtendedDotNET.Controls.ProgressBarEx();
            this.buttonMinimize = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelProductName
            // 
            resources.ApplyResources(this.labelProductName, "labelProductName");
            this.labelProductName.Name = "labelProductName";
            // 
            // labelDownload
            // 
            resources.ApplyResources(this.labelDownload, "labelDownload");
            this.labelDownload.Name = "labelDownload";
            // 
            // progressBarDownloadUpdate
            // 
            this.progressBarDownloadUpdate.BarOffset = 1;
            this.progressBarDownloadUpdate.Caption = "";
            this.progressBarDownloadUpdate.CaptionColor = System.Drawing.Color.Black;
            this.progressBarDownloadUpdate.CaptionMode = ExtendedDotNET.Controls.ProgressCaptionMode.Custom;
            this.progressBarDownloadUpdate.CaptionShadowColor = System.Drawing.Color.White;
            this.progressBarDownloadUpdate.ChangeByMouse = false;
            this.progressBarDownloadUpdate.DashSpace = 2;
            this.progressBarDownloadUpdate.DashWidth = 5;
            this.progressBarDownloadUpdate.Edge = ExtendedDotNET.Controls.ProgressBarEdge.Rounded;
            this.progressBarDownloadUpdate.EdgeColor = System.Drawing.Color.Gray;
            this.progressBarDownloadUpdate.EdgeLightColor = System.Drawing.Color.LightGray;
            this.progressBarDownloadUpdate.EdgeWidth = 1;
            this.progressBarDownloadUpdate.FloodPercentage = 0.2F;
            this.progressBarDownloadUpdate.FloodStyle = ExtendedDotNET.Controls.ProgressFloodStyle.Horizontal;
            this.progressBarDownloadUpdate.Invert = false;
            resources.ApplyResources(this.progressBarDownloadUpdate, "progressBarDownloadUpdate");
            this.progressBarDownloadUpdate.MainColor = System.Drawing.Color.LimeGreen;
            this.progressBarDownloadUpdate.Maximum = 100;
            this.progressBarDownloadUpdate.Minimum = 0;
            this.progressBarDownloadUpdate.Name = "progressBarDownloadUpdate";
            this.progressBarDownloadUpdate.Orientation = ExtendedDotNET.Controls.ProgressBarDirection.Horizontal;
            this.progressBarDownloadUpdate.ProgressBackColor = System.Drawing.Color.White;
            this.progressBarDownloadUpdate.ProgressBarStyle = ExtendedDotNET.Controls.ProgressStyle.Solid;
            this.progressBarDownloadUpdate.SecondColor = System.Drawing.Color.White;
            this.progressBarDownloadUpdate.Shadow = true;
            this.progressBarDownloadUpdate.ShadowOffset = 1;
            this.progressBarDownloadUpdate.Step = 1;
            this.progressBarDownloadUpdate.TextAntialias = true;
            this.progressBarDownloadUpdate.Value = 33;
            // 
            // buttonMinimize
            // 
            resources.ApplyResources(this.buttonMinimize, "buttonMinimize");
            this.buttonMinimize.Name = "buttonMinimize";
            this.buttonMinimize.UseVisualStyleBackColor = true;
            this.buttonMinimize.Click += new System.EventHandler(this.buttonMinimize_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // DownloadForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonMinimize);
            this.Controls.Add(this.progressBarDownloadUpdate);
            this.Controls.Add(this.labelDownload);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DownloadForm";
            this.Shown += new System.EventHandler(this.DownloadForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelDownload;
        private ExtendedDotNET.Controls.ProgressBarEx progressBarDownloadUpdate;
        private System.Windows.Forms.Button buttonMinimize;
        private System.Windows.Forms.Button buttonCancel;
    }
}
