namespace Jalvirio.Simu.Common
{
  partial class Frm_SetupEthernet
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
      this.lbl_Adapter = new System.Windows.Forms.Label();
      this.cb_Adapter = new System.Windows.Forms.ComboBox();
      this.lbl_MAC = new System.Windows.Forms.Label();
      this.ed_MAC = new System.Windows.Forms.TextBox();
      this.pnl_OK.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnl_OK
      // 
      this.pnl_OK.Controls.Add(this.btn_OK);
      this.pnl_OK.Controls.Add(this.btn_Cancel);
      this.pnl_OK.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnl_OK.Location = new System.Drawing.Point(0, 112);
      this.pnl_OK.Name = "pnl_OK";
      this.pnl_OK.Size = new System.Drawing.Size(360, 46);
      this.pnl_OK.TabIndex = 5;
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
      // lbl_Adapter
      // 
      this.lbl_Adapter.AutoSize = true;
      this.lbl_Adapter.Location = new System.Drawing.Point(12, 45);
      this.lbl_Adapter.Name = "lbl_Adapter";
      this.lbl_Adapter.Size = new System.Drawing.Size(47, 13);
      this.lbl_Adapter.TabIndex = 1;
      this.lbl_Adapter.Text = "Adapter:";
      // 
      // cb_Adapter
      // 
      this.cb_Adapter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cb_Adapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_Adapter.FormattingEnabled = true;
      this.cb_Adapter.Location = new System.Drawing.Point(100, 42);
      this.cb_Adapter.Name = "cb_Adapter";
      this.cb_Adapter.Size = new System.Drawing.Size(248, 21);
      this.cb_Adapter.TabIndex = 2;
      // 
      // lbl_MAC
      // 
      this.lbl_MAC.AutoSize = true;
      this.lbl_MAC.Location = new System.Drawing.Point(12, 76);
      this.lbl_MAC.Name = "lbl_MAC";
      this.lbl_MAC.Size = new System.Drawing.Size(74, 13);
      this.lbl_MAC.TabIndex = 3;
      this.lbl_MAC.Text = "MAC address:";
      // 
      // ed_MAC
      // 
      this.ed_MAC.Location = new System.Drawing.Point(100, 73);
      this.ed_MAC.Name = "ed_MAC";
      this.ed_MAC.Size = new System.Drawing.Size(130, 20);
      this.ed_MAC.TabIndex = 4;
      this.ed_MAC.Text = "00-00-00-00-00-00";
      // 
      // Frm_SetupEthernet
      // 
      this.AcceptButton = this.btn_OK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btn_Cancel;
      this.ClientSize = new System.Drawing.Size(360, 158);
      this.Controls.Add(this.chk_Enabled);
      this.Controls.Add(this.lbl_Adapter);
      this.Controls.Add(this.cb_Adapter);
      this.Controls.Add(this.lbl_MAC);
      this.Controls.Add(this.ed_MAC);
      this.Controls.Add(this.pnl_OK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Frm_SetupEthernet";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Setup Ethernet";
      this.pnl_OK.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Panel pnl_OK;
    private System.Windows.Forms.Button btn_OK;
    private System.Windows.Forms.Button btn_Cancel;
    private System.Windows.Forms.CheckBox chk_Enabled;
    private System.Windows.Forms.Label lbl_Adapter;
    private System.Windows.Forms.ComboBox cb_Adapter;
    private System.Windows.Forms.Label lbl_MAC;
    private System.Windows.Forms.TextBox ed_MAC;
    }
}
