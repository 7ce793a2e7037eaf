namespace Jalvirio.Simu.Common
{
  partial class frm_HowTo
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
      this.ed_HowTo = new System.Windows.Forms.TextBox();
      this.pnl_OK.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnl_OK
      // 
      this.pnl_OK.Controls.Add(this.btn_Close);
      this.pnl_OK.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnl_OK.Location = new System.Drawing.Point(0, 314);
      this.pnl_OK.Name = "pnl_OK";
      this.pnl_OK.Size = new System.Drawing.Size(381, 46);
      this.pnl_OK.TabIndex = 1;
      // 
      // btn_Close
      // 
      this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btn_Close.Location = new System.Drawing.Point(295, 9);
      this.btn_Close.Name = "btn_Close";
      this.btn_Close.Size = new System.Drawing.Size(75, 29);
      this.btn_Close.TabIndex = 0;
      this.btn_Close.Text = "Close";
      this.btn_Close.UseVisualStyleBackColor = true;
      // 
      // ed_HowTo
      // 
      this.ed_HowTo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ed_HowTo.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ed_HowTo.Location = new System.Drawing.Point(0, 0);
      this.ed_HowTo.Multiline = true;
      this.ed_HowTo.Name = "ed_HowTo";
      this.ed_HowTo.ReadOnly = true;
      this.ed_HowTo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.ed_HowTo.Size = new System.Drawing.Size(381, 314);
      this.ed_HowTo.TabIndex = 0;
      this.ed_HowTo.TabStop = false;
      this.ed_HowTo.Text = "The keys of the PC keyboard reach the device while the simulator's main window is the active window (pressing and releasing are both passed on):\r\n\r\n  PC key        Device key\r\n  Return        CR (Enter)\r\n  Escape        ESC\r\n  Arrow up      LNUP\r\n  Arrow down    LNDN\r\n  Arrow left    LEFT\r\n  Arrow right   RIGHT\r\n  Home          HOME\r\n  End           END\r\n  Page up       PGUP\r\n  Page down     PGDN\r\n  Insert        INSERT\r\n  Delete        DELETE\r\n  Backspace     BACKSPACE\r\n  F1 .. F12     F1 .. F12\r\n\r\nOther keys are not passed to the device.";
      // 
      // frm_HowTo
      // 
      this.AcceptButton = this.btn_Close;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btn_Close;
      this.ClientSize = new System.Drawing.Size(381, 360);
      this.Controls.Add(this.ed_HowTo);
      this.Controls.Add(this.pnl_OK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frm_HowTo";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "How to";
      this.pnl_OK.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Panel pnl_OK;
    private System.Windows.Forms.Button btn_Close;
    private System.Windows.Forms.TextBox ed_HowTo;
    }
}
