namespace ValvaTec
{
    partial class FilterValvesSetup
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
            this.groupBoxValveStyles = new System.Windows.Forms.GroupBox();
            this.labelValveStyles = new System.Windows.Forms.Label();
            this.checkedListBoxValveStyles = new System.Windows.Forms.CheckedListBox();
            this.groupBoxBodySize = new System.Windows.Forms.GroupBox();
            this.radioButtonHalfLineSizeToLine = new System.Windows.Forms.RadioButton();
            this.radioButtonEqualToLineSize = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxValveStyles.SuspendLayout();
            this.groupBoxBodySize.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxValveStyles
            // 
            this.groupBoxValveStyles.Controls.Add(this.labelValveStyles);
            this.groupBoxValveStyles.Controls.Add(this.checkedListBoxValveStyles);
            this.groupBoxValveStyles.Location = new System.Drawing.Point(12, 12);
            this.groupBoxValveStyles.Name = "groupBoxValveStyles";
            this.groupBoxValveStyles.Size = new System.Drawing.Size(360, 220);
            this.groupBoxValveStyles.TabIndex = 0;
            this.groupBoxValveStyles.TabStop = false;
            this.groupBoxValveStyles.Text = "Valve Styles";
            // 
            // labelValveStyles
            // 
            this.labelValveStyles.AutoSize = true;
            this.labelValveStyles.Location = new System.Drawing.Point(6, 18);
            this.labelValveStyles.Name = "labelValveStyles";
            this.labelValveStyles.Size = new System.Drawing.Size(266, 13);
            this.labelValveStyles.TabIndex = 0;
            this.labelValveStyles.Text = "Styles to search (none checked searches every style):";
            // 
            // checkedListBoxValveStyles
            // 
            this.checkedListBoxValveStyles.CheckOnClick = true;
            this.checkedListBoxValveStyles.FormattingEnabled = true;
            this.checkedListBoxValveStyles.Location = new System.Drawing.Point(6, 36);
            this.checkedListBoxValveStyles.Name = "checkedListBoxValveStyles";
            this.checkedListBoxValveStyles.Size = new System.Drawing.Size(348, 169);
            this.checkedListBoxValveStyles.TabIndex = 1;
            // 
            // groupBoxBodySize
            // 
            this.groupBoxBodySize.Controls.Add(this.radioButtonHalfLineSizeToLine);
            this.groupBoxBodySize.Controls.Add(this.radioButtonEqualToLineSize);
            this.groupBoxBodySize.Location = new System.Drawing.Point(12, 238);
            this.groupBoxBodySize.Name = "groupBoxBodySize";
            this.groupBoxBodySize.Size = new System.Drawing.Size(360, 70);
            this.groupBoxBodySize.TabIndex = 1;
            this.groupBoxBodySize.TabStop = false;
            this.groupBoxBodySize.Text = "Valve Body Size";
            // 
            // radioButtonHalfLineSizeToLine
            // 
            this.radioButtonHalfLineSizeToLine.AutoSize = true;
            this.radioButtonHalfLineSizeToLine.Location = new System.Drawing.Point(6, 19);
            this.radioButtonHalfLineSizeToLine.Name = "radioButtonHalfLineSizeToLine";
            this.radioButtonHalfLineSizeToLine.Size = new System.Drawing.Size(182, 17);
            this.radioButtonHalfLineSizeToLine.TabIndex = 0;
            this.radioButtonHalfLineSizeToLine.TabStop = true;
            this.radioButtonHalfLineSizeToLine.Text = "From half line size to line size";
            this.radioButtonHalfLineSizeToLine.UseVisualStyleBackColor = true;
            // 
            // radioButtonEqualToLineSize
            // 
            this.radioButtonEqualToLineSize.AutoSize = true;
            this.radioButtonEqualToLineSize.Location = new System.Drawing.Point(6, 42);
            this.radioButtonEqualToLineSize.Name = "radioButtonEqualToLineSize";
            this.radioButtonEqualToLineSize.Size = new System.Drawing.Size(113, 17);
            this.radioButtonEqualToLineSize.TabIndex = 1;
            this.radioButtonEqualToLineSize.TabStop = true;
            this.radioButtonEqualToLineSize.Text = "Equal to line size";
            this.radioButtonEqualToLineSize.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(216, 318);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(297, 318);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FilterValvesSetup
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 353);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxBodySize);
            this.Controls.Add(this.groupBoxValveStyles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterValvesSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter Setup";
            this.Load += new System.EventHandler(this.FilterValvesSetup_Load);
            this.groupBoxValveStyles.ResumeLayout(false);
            this.groupBoxValveStyles.PerformLayout();
            this.groupBoxBodySize.ResumeLayout(false);
            this.groupBoxBodySize.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxValveStyles;
        private System.Windows.Forms.Label labelValveStyles;
        private System.Windows.Forms.CheckedListBox checkedListBoxValveStyles;
        private System.Windows.Forms.GroupBox groupBoxBodySize;
        private System.Windows.Forms.RadioButton radioButtonHalfLineSizeToLine;
        private System.Windows.Forms.RadioButton radioButtonEqualToLineSize;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
