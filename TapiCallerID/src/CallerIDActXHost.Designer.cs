namespace TapiCallerID
{
    partial class CallerIDActXHost
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CallerIDActXHost));
            this.axcCallerID1 = new AxCaller_ID_ActiveX.AxcCallerID();
            ((System.ComponentModel.ISupportInitialize)(this.axcCallerID1)).BeginInit();
            this.SuspendLayout();
            // 
            // axcCallerID1
            // 
            this.axcCallerID1.Enabled = true;
            this.axcCallerID1.Location = new System.Drawing.Point(0, -1);
            this.axcCallerID1.Name = "axcCallerID1";
            this.axcCallerID1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axcCallerID1.OcxState")));
            this.axcCallerID1.Size = new System.Drawing.Size(40, 40);
            this.axcCallerID1.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(12, 12);
            this.ControlBox = false;
            this.Controls.Add(this.axcCallerID1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form1";
            this.Opacity = 0.1D;
            this.Load += new System.EventHandler(this.CallerIDActXHost_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axcCallerID1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxCaller_ID_ActiveX.AxcCallerID axcCallerID1;
    }
}
