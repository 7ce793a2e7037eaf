namespace Jalvirio.Simu.Common
{
  partial class Frm_SetupEthernet2
    {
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

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.pnl_OK = new System.Windows.Forms.Panel();
      this.btn_OK = new System.Windows.Forms.Button();
      this.btn_Cancel = new System.Windows.Forms.Button();
      this.chk_Enabled = new System.Windows.Forms.CheckBox();
      this.lbl_PortCDI = new System.Windows.Forms.Label();
      this.spe_PortCDI = new System.Windows.Forms.NumericUpDown();
      this.lbl_PortOPC = new System.Windows.Forms.Label();
      this.spe_PortOPC = new System.Windows.Forms.NumericUpDown();
      this.lbl_PortWeb = new System.Windows.Forms.Label();
      this.spe_PortWeb = new System.Windows.Forms.NumericUpDown();
      this.lbl_PortModbusSlave = new System.Windows.Forms.Label();
      this.spe_PortModbusSlave = new System.Windows.Forms.NumericUpDown();
      this.pnl_OK.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spe_PortCDI)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spe_PortOPC)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spe_PortWeb)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spe_PortModbusSlave)).BeginInit();
      this.SuspendLayout();
      // 
      // pnl_OK
      // 
      this.pnl_OK.Controls.Add(this.btn_OK);
      this.pnl_OK.Controls.Add(this.btn_Cancel);
      this.pnl_OK.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnl_OK.Location = new System.Drawing.Point(0, 165);
      this.pnl_OK.Name = "pnl_OK";
      this.pnl_OK.Size = new System.Drawing.Size(360, 46);
      this.pnl_OK.TabIndex = 9;
      // 
      // btn_OK
      // 
      this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btn_OK.Location = new System.Drawing.Point(193, 9);
      this.btn_OK.Name = "btn_OK";
      this.btn_OK.Size = new System.Drawing.Size(75, 29);
      this.btn_OK.TabIndex = 0;
      this.btn_OK.Text = "OK";
      this.btn_OK.UseVisualStyleBackColor = true;
      // 
      // btn_Cancel
      // 
      this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn_Cancel.Location = new System.Drawing.Point(274, 9);
      this.btn_Cancel.Name = "btn_Cancel";
      this.btn_Cancel.Size = new System.Drawing.Size(75, 29);
      this.btn_Cancel.TabIndex = 1;
      this.btn_Cancel.Text = "Cancel";
      this.btn_Cancel.UseVisualStyleBackColor = true;
      // 
      // chk_Enabled
      // 
      this.chk_Enabled.AutoSize = true;
      this.chk_Enabled.Location = new System.Drawing.Point(12, 12);
      this.chk_Enabled.Name = "chk_Enabled";
      this.chk_Enabled.Size = new System.Drawing.Size(106, 17);
      this.chk_Enabled.TabIndex = 0;
      this.chk_Enabled.Text = "Ethernet enabled";
      this.chk_Enabled.UseVisualStyleBackColor = true;
      // 
      // lbl_PortCDI
      // 
      this.lbl_PortCDI.AutoSize = true;
      this.lbl_PortCDI.Location = new System.Drawing.Point(12, 48);
      this.lbl_PortCDI.Name = "lbl_PortCDI";
      this.lbl_PortCDI.Size = new System.Drawing.Size(54, 13);
      this.lbl_PortCDI.TabIndex = 1;
      this.lbl_PortCDI.Text = "CDI port:";
      // 
      // spe_PortCDI
      // 
      this.spe_PortCDI.Location = new System.Drawing.Point(130, 45);
      this.spe_PortCDI.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.spe_PortCDI.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spe_PortCDI.Name = "spe_PortCDI";
      this.spe_PortCDI.Size = new System.Drawing.Size(80, 20);
      this.spe_PortCDI.TabIndex = 2;
      this.spe_PortCDI.Value = new decimal(new int[] {
            8000,
            0,
            0,
            0});
      // 
      // lbl_PortOPC
      // 
      this.lbl_PortOPC.AutoSize = true;
      this.lbl_PortOPC.Location = new System.Drawing.Point(12, 78);
      this.lbl_PortOPC.Name = "lbl_PortOPC";
      this.lbl_PortOPC.Size = new System.Drawing.Size(54, 13);
      this.lbl_PortOPC.TabIndex = 3;
      this.lbl_PortOPC.Text = "OPC port:";
      // 
      // spe_PortOPC
      // 
      this.spe_PortOPC.Location = new System.Drawing.Point(130, 75);
      this.spe_PortOPC.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.spe_PortOPC.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spe_PortOPC.Name = "spe_PortOPC";
      this.spe_PortOPC.Size = new System.Drawing.Size(80, 20);
      this.spe_PortOPC.TabIndex = 4;
      this.spe_PortOPC.Value = new decimal(new int[] {
            8001,
            0,
            0,
            0});
      // 
      // lbl_PortWeb
      // 
      this.lbl_PortWeb.AutoSize = true;
      this.lbl_PortWeb.Location = new System.Drawing.Point(12, 108);
      this.lbl_PortWeb.Name = "lbl_PortWeb";
      this.lbl_PortWeb.Size = new System.Drawing.Size(96, 13);
      this.lbl_PortWeb.TabIndex = 5;
      this.lbl_PortWeb.Text = "Web server port:";
      // 
      // spe_PortWeb
      // 
      this.spe_PortWeb.Location = new System.Drawing.Point(130, 105);
      this.spe_PortWeb.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.spe_PortWeb.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spe_PortWeb.Name = "spe_PortWeb";
      this.spe_PortWeb.Size = new System.Drawing.Size(80, 20);
      this.spe_PortWeb.TabIndex = 6;
      this.spe_PortWeb.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
      // 
      // lbl_PortModbusSlave
      // 
      this.lbl_PortModbusSlave.AutoSize = true;
      this.lbl_PortModbusSlave.Location = new System.Drawing.Point(12, 138);
      this.lbl_PortModbusSlave.Name = "lbl_PortModbusSlave";
      this.lbl_PortModbusSlave.Size = new System.Drawing.Size(108, 13);
      this.lbl_PortModbusSlave.TabIndex = 7;
      this.lbl_PortModbusSlave.Text = "Modbus slave port:";
      // 
      // spe_PortModbusSlave
      // 
      this.spe_PortModbusSlave.Location = new System.Drawing.Point(130, 135);
      this.spe_PortModbusSlave.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.spe_PortModbusSlave.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spe_PortModbusSlave.Name = "spe_PortModbusSlave";
      this.spe_PortModbusSlave.Size = new System.Drawing.Size(80, 20);
      this.spe_PortModbusSlave.TabIndex = 8;
      this.spe_PortModbusSlave.Value = new decimal(new int[] {
            502,
            0,
            0,
            0});
      // 
      // Frm_SetupEthernet2
      // 
      this.AcceptButton = this.btn_OK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btn_Cancel;
      this.ClientSize = new System.Drawing.Size(360, 211);
      this.Controls.Add(this.chk_Enabled);
      this.Controls.Add(this.lbl_PortCDI);
      this.Controls.Add(this.spe_PortCDI);
      this.Controls.Add(this.lbl_PortOPC);
      this.Controls.Add(this.spe_PortOPC);
      this.Controls.Add(this.lbl_PortWeb);
      this.Controls.Add(this.spe_PortWeb);
      this.Controls.Add(this.lbl_PortModbusSlave);
      this.Controls.Add(this.spe_PortModbusSlave);
      this.Controls.Add(this.pnl_OK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Frm_SetupEthernet2";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Setup Ethernet";
      this.pnl_OK.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.spe_PortCDI)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spe_PortOPC)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spe_PortWeb)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spe_PortModbusSlave)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Panel pnl_OK;
    private System.Windows.Forms.Button btn_OK;
    private System.Windows.Forms.Button btn_Cancel;
    private System.Windows.Forms.CheckBox chk_Enabled;
    private System.Windows.Forms.Label lbl_PortCDI;
    private System.Windows.Forms.NumericUpDown spe_PortCDI;
    private System.Windows.Forms.Label lbl_PortOPC;
    private System.Windows.Forms.NumericUpDown spe_PortOPC;
    private System.Windows.Forms.Label lbl_PortWeb;
    private System.Windows.Forms.NumericUpDown spe_PortWeb;
    private System.Windows.Forms.Label lbl_PortModbusSlave;
    private System.Windows.Forms.NumericUpDown spe_PortModbusSlave;
    }
}
