namespace Jalvirio.Simu.Common
{
  partial class frm_Info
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
      this.btn_Close = new System.Windows.Forms.Button();
      this.lbl_ProductName = new System.Windows.Forms.Label();
      this.lbl_Version = new System.Windows.Forms.Label();
      this.lbl_Manufacturer = new System.Windows.Forms.Label();
      this.pnl_OK.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnl_OK
      // 
      this.pnl_OK.Controls.Add(this.btn_Close);
      this.pnl_OK.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnl_OK.Location = new System.Drawing.Point(0, 90);
      this.pnl_OK.Name = "pnl_OK";
      this.pnl_OK.Size = new System.Drawing.Size(300, 46);
      this.pnl_OK.TabIndex = 3;
      // 
      // btn_Close
      // 
      this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btn_Close.Location = new System.Drawing.Point(214, 9);
      this.btn_Close.Name = "btn_Close";
      this.btn_Close.Size = new System.Drawing.Size(75, 29);
      this.btn_Close.TabIndex = 0;
      this.btn_Close.Text = "Close";
      this.btn_Close.UseVisualStyleBackColor = true;
      // 
      // lbl_ProductName
      // 
      this.lbl_ProductName.AutoSize = true;
      this.lbl_ProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_ProductName.Location = new System.Drawing.Point(12, 12);
      this.lbl_ProductName.Name = "lbl_ProductName";
      this.lbl_ProductName.Size = new System.Drawing.Size(42, 13);
      this.lbl_ProductName.TabIndex = 0;
      this.lbl_ProductName.Text = "Product";
      // 
      // lbl_Version
      // 
      this.lbl_Version.AutoSize = true;
      this.lbl_Version.Location = new System.Drawing.Point(12, 40);
      this.lbl_Version.Name = "lbl_Version";
      this.lbl_Version.Size = new System.Drawing.Size(42, 13);
      this.lbl_Version.TabIndex = 1;
      this.lbl_Version.Text = "Version";
      // 
      // lbl_Manufacturer
      // 
      this.lbl_Manufacturer.AutoSize = true;
      this.lbl_Manufacturer.Location = new System.Drawing.Point(12, 62);
      this.lbl_Manufacturer.Name = "lbl_Manufacturer";
      this.lbl_Manufacturer.Size = new System.Drawing.Size(132, 13);
      this.lbl_Manufacturer.TabIndex = 2;
      this.lbl_Manufacturer.Text = "Manufacturer: Jalvirio";
      // 
      // frm_Info
      // 
      this.AcceptButton = this.btn_Close;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btn_Close;
      this.ClientSize = new System.Drawing.Size(300, 136);
      this.Controls.Add(this.lbl_ProductName);
      this.Controls.Add(this.lbl_Version);
      this.Controls.Add(this.lbl_Manufacturer);
      this.Controls.Add(this.pnl_OK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frm_Info";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Info";
      this.pnl_OK.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Panel pnl_OK;
    private System.Windows.Forms.Button btn_Close;
    private System.Windows.Forms.Label lbl_ProductName;
    private System.Windows.Forms.Label lbl_Version;
    private System.Windows.Forms.Label lbl_Manufacturer;
    }
}
