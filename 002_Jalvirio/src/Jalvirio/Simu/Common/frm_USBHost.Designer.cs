namespace Jalvirio.Simu.Common
{
  partial class frm_USBHost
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
      this.lbl_USBState = new System.Windows.Forms.Label();
      this.btn_Insert = new System.Windows.Forms.Button();
      this.btn_Remove = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lbl_USBState
      // 
      this.lbl_USBState.AutoSize = true;
      this.lbl_USBState.Location = new System.Drawing.Point(12, 15);
      this.lbl_USBState.Name = "lbl_USBState";
      this.lbl_USBState.Size = new System.Drawing.Size(102, 13);
      this.lbl_USBState.TabIndex = 0;
      this.lbl_USBState.Text = "USB stick removed";
      // 
      // btn_Insert
      // 
      this.btn_Insert.Location = new System.Drawing.Point(12, 45);
      this.btn_Insert.Name = "btn_Insert";
      this.btn_Insert.Size = new System.Drawing.Size(75, 29);
      this.btn_Insert.TabIndex = 1;
      this.btn_Insert.Text = "Insert";
      this.btn_Insert.UseVisualStyleBackColor = true;
      this.btn_Insert.Click += new System.EventHandler(this.btn_Insert_Click);
      // 
      // btn_Remove
      // 
      this.btn_Remove.Location = new System.Drawing.Point(93, 45);
      this.btn_Remove.Name = "btn_Remove";
      this.btn_Remove.Size = new System.Drawing.Size(75, 29);
      this.btn_Remove.TabIndex = 2;
      this.btn_Remove.Text = "Remove";
      this.btn_Remove.UseVisualStyleBackColor = true;
      this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
      // 
      // frm_USBHost
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(200, 86);
      this.Controls.Add(this.lbl_USBState);
      this.Controls.Add(this.btn_Insert);
      this.Controls.Add(this.btn_Remove);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "frm_USBHost";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "USB host";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.USBHost_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lbl_USBState;
    private System.Windows.Forms.Button btn_Insert;
    private System.Windows.Forms.Button btn_Remove;
    }
}
