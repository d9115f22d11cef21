namespace ValvaTec
{
    partial class DefaultunitsSetupForm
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
            this.labelDefaultFluid = new System.Windows.Forms.Label();
            this.comboBoxDefaultFluid = new System.Windows.Forms.ComboBox();
            this.labelFluidType = new System.Windows.Forms.Label();
            this.comboBoxFluidType = new System.Windows.Forms.ComboBox();
            this.labelFluidName = new System.Windows.Forms.Label();
            this.comboBoxFluidName = new System.Windows.Forms.ComboBox();
            this.labelFlowUnit = new System.Windows.Forms.Label();
            this.comboBoxFlowUnit = new System.Windows.Forms.ComboBox();
            this.labelPressureUnit = new System.Windows.Forms.Label();
            this.comboBoxPressureUnit = new System.Windows.Forms.ComboBox();
            this.labelTemperatureUnit = new System.Windows.Forms.Label();
            this.comboBoxTemperatureUnit = new System.Windows.Forms.ComboBox();
            this.labelDiameterUnit = new System.Windows.Forms.Label();
            this.comboBoxDiameterUnit = new System.Windows.Forms.ComboBox();
            this.labelOutletSchedule = new System.Windows.Forms.Label();
            this.comboBoxOutletSchedule = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelDefaultFluid
            // 
            this.labelDefaultFluid.AutoSize = true;
            this.labelDefaultFluid.Location = new System.Drawing.Point(12, 18);
            this.labelDefaultFluid.Name = "labelDefaultFluid";
            this.labelDefaultFluid.Size = new System.Drawing.Size(90, 13);
            this.labelDefaultFluid.TabIndex = 0;
            this.labelDefaultFluid.Text = "Default Fluid:";
            // 
            // comboBoxDefaultFluid
            // 
            this.comboBoxDefaultFluid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDefaultFluid.FormattingEnabled = true;
            this.comboBoxDefaultFluid.Location = new System.Drawing.Point(120, 15);
            this.comboBoxDefaultFluid.Name = "comboBoxDefaultFluid";
            this.comboBoxDefaultFluid.Size = new System.Drawing.Size(240, 21);
            this.comboBoxDefaultFluid.TabIndex = 1;
            this.comboBoxDefaultFluid.SelectedIndexChanged += new System.EventHandler(this.comboBoxDefaultFluid_SelectedIndexChanged);
            // 
            // labelFluidType
            // 
            this.labelFluidType.AutoSize = true;
            this.labelFluidType.Location = new System.Drawing.Point(12, 55);
            this.labelFluidType.Name = "labelFluidType";
            this.labelFluidType.Size = new System.Drawing.Size(90, 13);
            this.labelFluidType.TabIndex = 2;
            this.labelFluidType.Text = "Fluid Type:";
            // 
            // comboBoxFluidType
            // 
            this.comboBoxFluidType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFluidType.FormattingEnabled = true;
            this.comboBoxFluidType.Location = new System.Drawing.Point(120, 52);
            this.comboBoxFluidType.Name = "comboBoxFluidType";
            this.comboBoxFluidType.Size = new System.Drawing.Size(240, 21);
            this.comboBoxFluidType.TabIndex = 3;
            this.comboBoxFluidType.SelectedIndexChanged += new System.EventHandler(this.comboBoxFluidType_SelectedIndexChanged);
            // 
            // labelFluidName
            // 
            this.labelFluidName.AutoSize = true;
            this.labelFluidName.Location = new System.Drawing.Point(12, 82);
            this.labelFluidName.Name = "labelFluidName";
            this.labelFluidName.Size = new System.Drawing.Size(90, 13);
            this.labelFluidName.TabIndex = 4;
            this.labelFluidName.Text = "Fluid Name:";
            // 
            // comboBoxFluidName
            // 
            this.comboBoxFluidName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFluidName.FormattingEnabled = true;
            this.comboBoxFluidName.Location = new System.Drawing.Point(120, 79);
            this.comboBoxFluidName.Name = "comboBoxFluidName";
            this.comboBoxFluidName.Size = new System.Drawing.Size(240, 21);
            this.comboBoxFluidName.TabIndex = 5;
            // 
            // labelFlowUnit
            // 
            this.labelFlowUnit.AutoSize = true;
            this.labelFlowUnit.Location = new System.Drawing.Point(12, 109);
            this.labelFlowUnit.Name = "labelFlowUnit";
            this.labelFlowUnit.Size = new System.Drawing.Size(90, 13);
            this.labelFlowUnit.TabIndex = 6;
            this.labelFlowUnit.Text = "Flow Unit:";
            // 
            // comboBoxFlowUnit
            // 
            this.comboBoxFlowUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFlowUnit.FormattingEnabled = true;
            this.comboBoxFlowUnit.Location = new System.Drawing.Point(120, 106);
            this.comboBoxFlowUnit.Name = "comboBoxFlowUnit";
            this.comboBoxFlowUnit.Size = new System.Drawing.Size(240, 21);
            this.comboBoxFlowUnit.TabIndex = 7;
            // 
            // labelPressureUnit
            // 
            this.labelPressureUnit.AutoSize = true;
            this.labelPressureUnit.Location = new System.Drawing.Point(12, 136);
            this.labelPressureUnit.Name = "labelPressureUnit";
            this.labelPressureUnit.Size = new System.Drawing.Size(90, 13);
            this.labelPressureUnit.TabIndex = 8;
            this.labelPressureUnit.Text = "Pressure Unit:";
            // 
            // comboBoxPressureUnit
            // 
            this.comboBoxPressureUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPressureUnit.FormattingEnabled = true;
            this.comboBoxPressureUnit.Location = new System.Drawing.Point(120, 133);
            this.comboBoxPressureUnit.Name = "comboBoxPressureUnit";
            this.comboBoxPressureUnit.Size = new System.Drawing.Size(240, 21);
            this.comboBoxPressureUnit.TabIndex = 9;
            // 
            // labelTemperatureUnit
            // 
            this.labelTemperatureUnit.AutoSize = true;
            this.labelTemperatureUnit.Location = new System.Drawing.Point(12, 163);
            this.labelTemperatureUnit.Name = "labelTemperatureUnit";
            this.labelTemperatureUnit.Size = new System.Drawing.Size(90, 13);
            this.labelTemperatureUnit.TabIndex = 10;
            this.labelTemperatureUnit.Text = "Temperature Unit:";
            // 
            // comboBoxTemperatureUnit
            // 
            this.comboBoxTemperatureUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTemperatureUnit.FormattingEnabled = true;
            this.comboBoxTemperatureUnit.Location = new System.Drawing.Point(120, 160);
            this.comboBoxTemperatureUnit.Name = "comboBoxTemperatureUnit";
            this.comboBoxTemperatureUnit.Size = new System.Drawing.Size(240, 21);
            this.comboBoxTemperatureUnit.TabIndex = 11;
            // 
            // labelDiameterUnit
            // 
            this.labelDiameterUnit.AutoSize = true;
            this.labelDiameterUnit.Location = new System.Drawing.Point(12, 190);
            this.labelDiameterUnit.Name = "labelDiameterUnit";
            this.labelDiameterUnit.Size = new System.Drawing.Size(90, 13);
            this.labelDiameterUnit.TabIndex = 12;
            this.labelDiameterUnit.Text = "Diameter Unit:";
            // 
            // comboBoxDiameterUnit
            // 
            this.comboBoxDiameterUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDiameterUnit.FormattingEnabled = true;
            this.comboBoxDiameterUnit.Location = new System.Drawing.Point(120, 187);
            this.comboBoxDiameterUnit.Name = "comboBoxDiameterUnit";
            this.comboBoxDiameterUnit.Size = new System.Drawing.Size(240, 21);
            this.comboBoxDiameterUnit.TabIndex = 13;
            // 
            // labelOutletSchedule
            // 
            this.labelOutletSchedule.AutoSize = true;
            this.labelOutletSchedule.Location = new System.Drawing.Point(12, 217);
            this.labelOutletSchedule.Name = "labelOutletSchedule";
            this.labelOutletSchedule.Size = new System.Drawing.Size(90, 13);
            this.labelOutletSchedule.TabIndex = 14;
            this.labelOutletSchedule.Text = "Outlet Schedule:";
            // 
            // comboBoxOutletSchedule
            // 
            this.comboBoxOutletSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutletSchedule.FormattingEnabled = true;
            this.comboBoxOutletSchedule.Location = new System.Drawing.Point(120, 214);
            this.comboBoxOutletSchedule.Name = "comboBoxOutletSchedule";
            this.comboBoxOutletSchedule.Size = new System.Drawing.Size(240, 21);
            this.comboBoxOutletSchedule.TabIndex = 15;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(204, 249);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 16;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(285, 249);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 17;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // DefaultunitsSetupForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(374, 284);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelOutletSchedule);
            this.Controls.Add(this.comboBoxOutletSchedule);
            this.Controls.Add(this.labelDiameterUnit);
            this.Controls.Add(this.comboBoxDiameterUnit);
            this.Controls.Add(this.labelTemperatureUnit);
            this.Controls.Add(this.comboBoxTemperatureUnit);
            this.Controls.Add(this.labelPressureUnit);
            this.Controls.Add(this.comboBoxPressureUnit);
            this.Controls.Add(this.labelFlowUnit);
            this.Controls.Add(this.comboBoxFlowUnit);
            this.Controls.Add(this.labelFluidName);
            this.Controls.Add(this.comboBoxFluidName);
            this.Controls.Add(this.labelFluidType);
            this.Controls.Add(this.comboBoxFluidType);
            this.Controls.Add(this.labelDefaultFluid);
            this.Controls.Add(this.comboBoxDefaultFluid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DefaultunitsSetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Default Units Setup";
            this.Load += new System.EventHandler(this.DefaultunitsSetupForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDefaultFluid;
        private System.Windows.Forms.ComboBox comboBoxDefaultFluid;
        private System.Windows.Forms.Label labelFluidType;
        private System.Windows.Forms.ComboBox comboBoxFluidType;
        private System.Windows.Forms.Label labelFluidName;
        private System.Windows.Forms.ComboBox comboBoxFluidName;
        private System.Windows.Forms.Label labelFlowUnit;
        private System.Windows.Forms.ComboBox comboBoxFlowUnit;
        private System.Windows.Forms.Label labelPressureUnit;
        private System.Windows.Forms.ComboBox comboBoxPressureUnit;
        private System.Windows.Forms.Label labelTemperatureUnit;
        private System.Windows.Forms.ComboBox comboBoxTemperatureUnit;
        private System.Windows.Forms.Label labelDiameterUnit;
        private System.Windows.Forms.ComboBox comboBoxDiameterUnit;
        private System.Windows.Forms.Label labelOutletSchedule;
        private System.Windows.Forms.ComboBox comboBoxOutletSchedule;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
