namespace ValvaTec
{
    partial class InstalledCharacteristicsForm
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
            this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
            this.labelOverlay = new System.Windows.Forms.Label();
            this.labelModel = new System.Windows.Forms.Label();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.labelGain = new System.Windows.Forms.Label();
            this.labelGainValue = new System.Windows.Forms.Label();
            this.labelGainRatio = new System.Windows.Forms.Label();
            this.labelGainRatioValue = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // c1Chart1
            // 
            this.c1Chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c1Chart1.AxisXTitle = "Valve Position (% Open)";
            this.c1Chart1.AxisYTitle = "Flow (% of Predicted Maximum)";
            this.c1Chart1.Header = "Installed Characteristic";
            this.c1Chart1.Location = new System.Drawing.Point(12, 12);
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.Size = new System.Drawing.Size(600, 380);
            this.c1Chart1.TabIndex = 0;
            // 
            // labelOverlay
            // 
            this.labelOverlay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOverlay.ForeColor = System.Drawing.Color.Red;
            this.labelOverlay.Location = new System.Drawing.Point(12, 396);
            this.labelOverlay.Name = "labelOverlay";
            this.labelOverlay.Size = new System.Drawing.Size(600, 16);
            this.labelOverlay.TabIndex = 1;
            // 
            // labelModel
            // 
            this.labelModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelModel.AutoSize = true;
            this.labelModel.Location = new System.Drawing.Point(12, 416);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(62, 13);
            this.labelModel.TabIndex = 2;
            this.labelModel.Text = "Flow Model:";
            // 
            // textBoxModel
            // 
            this.textBoxModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxModel.Location = new System.Drawing.Point(12, 432);
            this.textBoxModel.Multiline = true;
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(600, 72);
            this.textBoxModel.TabIndex = 3;
            this.textBoxModel.TabStop = false;
            // 
            // labelGain
            // 
            this.labelGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelGain.AutoSize = true;
            this.labelGain.Location = new System.Drawing.Point(12, 518);
            this.labelGain.Name = "labelGain";
            this.labelGain.Size = new System.Drawing.Size(32, 13);
            this.labelGain.TabIndex = 4;
            this.labelGain.Text = "Gain:";
            // 
            // labelGainValue
            // 
            this.labelGainValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelGainValue.AutoSize = true;
            this.labelGainValue.Location = new System.Drawing.Point(84, 518);
            this.labelGainValue.Name = "labelGainValue";
            this.labelGainValue.Size = new System.Drawing.Size(0, 13);
            this.labelGainValue.TabIndex = 5;
            // 
            // labelGainRatio
            // 
            this.labelGainRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelGainRatio.AutoSize = true;
            this.labelGainRatio.Location = new System.Drawing.Point(160, 518);
            this.labelGainRatio.Name = "labelGainRatio";
            this.labelGainRatio.Size = new System.Drawing.Size(61, 13);
            this.labelGainRatio.TabIndex = 6;
            this.labelGainRatio.Text = "Gain Ratio:";
            // 
            // labelGainRatioValue
            // 
            this.labelGainRatioValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelGainRatioValue.AutoSize = true;
            this.labelGainRatioValue.Location = new System.Drawing.Point(232, 518);
            this.labelGainRatioValue.Name = "labelGainRatioValue";
            this.labelGainRatioValue.Size = new System.Drawing.Size(0, 13);
            this.labelGainRatioValue.TabIndex = 7;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(537, 513);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // InstalledCharacteristicsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(624, 548);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelGainRatioValue);
            this.Controls.Add(this.labelGainRatio);
            this.Controls.Add(this.labelGainValue);
            this.Controls.Add(this.labelGain);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.labelModel);
            this.Controls.Add(this.labelOverlay);
            this.Controls.Add(this.c1Chart1);
            this.MinimizeBox = false;
            this.Name = "InstalledCharacteristicsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Installed Characteristics";
            this.Load += new System.EventHandler(this.InstalledCharacteristicsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private C1.Win.C1Chart.C1Chart c1Chart1;
        private System.Windows.Forms.Label labelOverlay;
        private System.Windows.Forms.Label labelModel;
        private System.Windows.Forms.TextBox textBoxModel;
        private System.Windows.Forms.Label labelGain;
        private System.Windows.Forms.Label labelGainValue;
        private System.Windows.Forms.Label labelGainRatio;
        private System.Windows.Forms.Label labelGainRatioValue;
        private System.Windows.Forms.Button buttonClose;
    }
}
