namespace Jalvirio.Simu.Common
{
  partial class frm_Options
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
      this.pctrl_Main = new System.Windows.Forms.TabControl();
      this.tab_HWOptions = new System.Windows.Forms.TabPage();
      this.tab_SWOptions = new System.Windows.Forms.TabPage();
      this.pnl_SWOptions = new System.Windows.Forms.Panel();
      this.pnl_Application = new System.Windows.Forms.Panel();
      this.lbl_Application = new System.Windows.Forms.Label();
      this.cb_Application = new System.Windows.Forms.ComboBox();
      this.tab_MassStorage = new System.Windows.Forms.TabPage();
      this.lbl_SDCard = new System.Windows.Forms.Label();
      this.cb_SDCard = new System.Windows.Forms.ComboBox();
      this.chk_AutoInsertSD = new System.Windows.Forms.CheckBox();
      this.lbl_USBStick = new System.Windows.Forms.Label();
      this.cb_USBStick = new System.Windows.Forms.ComboBox();
      this.chk_AutoInsertUSB = new System.Windows.Forms.CheckBox();
      this.pnl_OK.SuspendLayout();
      this.pctrl_Main.SuspendLayout();
      this.tab_SWOptions.SuspendLayout();
      this.pnl_Application.SuspendLayout();
      this.tab_MassStorage.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnl_OK
      // 
      this.pnl_OK.Controls.Add(this.btn_OK);
      this.pnl_OK.Controls.Add(this.btn_Cancel);
      this.pnl_OK.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnl_OK.Location = new System.Drawing.Point(0, 284);
      this.pnl_OK.Name = "pnl_OK";
      this.pnl_OK.Size = new System.Drawing.Size(360, 46);
      this.pnl_OK.TabIndex = 1;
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
      // pctrl_Main
      // 
      this.pctrl_Main.Controls.Add(this.tab_HWOptions);
      this.pctrl_Main.Controls.Add(this.tab_SWOptions);
      this.pctrl_Main.Controls.Add(this.tab_MassStorage);
      this.pctrl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pctrl_Main.Location = new System.Drawing.Point(0, 0);
      this.pctrl_Main.Name = "pctrl_Main";
      this.pctrl_Main.SelectedIndex = 0;
      this.pctrl_Main.Size = new System.Drawing.Size(360, 284);
      this.pctrl_Main.TabIndex = 0;
      // 
      // tab_HWOptions
      // 
      this.tab_HWOptions.AutoScroll = true;
      this.tab_HWOptions.Location = new System.Drawing.Point(4, 22);
      this.tab_HWOptions.Name = "tab_HWOptions";
      this.tab_HWOptions.Padding = new System.Windows.Forms.Padding(3);
      this.tab_HWOptions.Size = new System.Drawing.Size(352, 258);
      this.tab_HWOptions.TabIndex = 0;
      this.tab_HWOptions.Text = "Hardware";
      this.tab_HWOptions.UseVisualStyleBackColor = true;
      // 
      // tab_SWOptions
      // 
      this.tab_SWOptions.Controls.Add(this.pnl_SWOptions);
      this.tab_SWOptions.Controls.Add(this.pnl_Application);
      this.tab_SWOptions.Location = new System.Drawing.Point(4, 22);
      this.tab_SWOptions.Name = "tab_SWOptions";
      this.tab_SWOptions.Padding = new System.Windows.Forms.Padding(3);
      this.tab_SWOptions.Size = new System.Drawing.Size(352, 258);
      this.tab_SWOptions.TabIndex = 1;
      this.tab_SWOptions.Text = "Software";
      this.tab_SWOptions.UseVisualStyleBackColor = true;
      // 
      // pnl_SWOptions
      // 
      this.pnl_SWOptions.AutoScroll = true;
      this.pnl_SWOptions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnl_SWOptions.Location = new System.Drawing.Point(3, 43);
      this.pnl_SWOptions.Name = "pnl_SWOptions";
      this.pnl_SWOptions.Size = new System.Drawing.Size(346, 212);
      this.pnl_SWOptions.TabIndex = 1;
      // 
      // pnl_Application
      // 
      this.pnl_Application.Controls.Add(this.lbl_Application);
      this.pnl_Application.Controls.Add(this.cb_Application);
      this.pnl_Application.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnl_Application.Location = new System.Drawing.Point(3, 3);
      this.pnl_Application.Name = "pnl_Application";
      this.pnl_Application.Size = new System.Drawing.Size(346, 40);
      this.pnl_Application.TabIndex = 0;
      // 
      // lbl_Application
      // 
      this.lbl_Application.AutoSize = true;
      this.lbl_Application.Location = new System.Drawing.Point(5, 13);
      this.lbl_Application.Name = "lbl_Application";
      this.lbl_Application.Size = new System.Drawing.Size(62, 13);
      this.lbl_Application.TabIndex = 0;
      this.lbl_Application.Text = "Application:";
      // 
      // cb_Application
      // 
      this.cb_Application.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_Application.FormattingEnabled = true;
      this.cb_Application.Location = new System.Drawing.Point(117, 10);
      this.cb_Application.Name = "cb_Application";
      this.cb_Application.Size = new System.Drawing.Size(200, 21);
      this.cb_Application.TabIndex = 1;
      // 
      // tab_MassStorage
      // 
      this.tab_MassStorage.Controls.Add(this.lbl_SDCard);
      this.tab_MassStorage.Controls.Add(this.cb_SDCard);
      this.tab_MassStorage.Controls.Add(this.chk_AutoInsertSD);
      this.tab_MassStorage.Controls.Add(this.lbl_USBStick);
      this.tab_MassStorage.Controls.Add(this.cb_USBStick);
      this.tab_MassStorage.Controls.Add(this.chk_AutoInsertUSB);
      this.tab_MassStorage.Location = new System.Drawing.Point(4, 22);
      this.tab_MassStorage.Name = "tab_MassStorage";
      this.tab_MassStorage.Padding = new System.Windows.Forms.Padding(3);
      this.tab_MassStorage.Size = new System.Drawing.Size(352, 258);
      this.tab_MassStorage.TabIndex = 2;
      this.tab_MassStorage.Text = "Mass storage";
      this.tab_MassStorage.UseVisualStyleBackColor = true;
      // 
      // lbl_SDCard
      // 
      this.lbl_SDCard.AutoSize = true;
      this.lbl_SDCard.Location = new System.Drawing.Point(8, 13);
      this.lbl_SDCard.Name = "lbl_SDCard";
      this.lbl_SDCard.Size = new System.Drawing.Size(72, 13);
      this.lbl_SDCard.TabIndex = 0;
      this.lbl_SDCard.Text = "SD card size:";
      // 
      // cb_SDCard
      // 
      this.cb_SDCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_SDCard.FormattingEnabled = true;
      this.cb_SDCard.Location = new System.Drawing.Point(120, 10);
      this.cb_SDCard.Name = "cb_SDCard";
      this.cb_SDCard.Size = new System.Drawing.Size(120, 21);
      this.cb_SDCard.TabIndex = 1;
      // 
      // chk_AutoInsertSD
      // 
      this.chk_AutoInsertSD.AutoSize = true;
      this.chk_AutoInsertSD.Location = new System.Drawing.Point(120, 37);
      this.chk_AutoInsertSD.Name = "chk_AutoInsertSD";
      this.chk_AutoInsertSD.Size = new System.Drawing.Size(160, 17);
      this.chk_AutoInsertSD.TabIndex = 2;
      this.chk_AutoInsertSD.Text = "Insert SD card automatically";
      this.chk_AutoInsertSD.UseVisualStyleBackColor = true;
      // 
      // lbl_USBStick
      // 
      this.lbl_USBStick.AutoSize = true;
      this.lbl_USBStick.Location = new System.Drawing.Point(8, 73);
      this.lbl_USBStick.Name = "lbl_USBStick";
      this.lbl_USBStick.Size = new System.Drawing.Size(80, 13);
      this.lbl_USBStick.TabIndex = 3;
      this.lbl_USBStick.Text = "USB stick size:";
      // 
      // cb_USBStick
      // 
      this.cb_USBStick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_USBStick.FormattingEnabled = true;
      this.cb_USBStick.Location = new System.Drawing.Point(120, 70);
      this.cb_USBStick.Name = "cb_USBStick";
      this.cb_USBStick.Size = new System.Drawing.Size(120, 21);
      this.cb_USBStick.TabIndex = 4;
      // 
      // chk_AutoInsertUSB
      // 
      this.chk_AutoInsertUSB.AutoSize = true;
      this.chk_AutoInsertUSB.Location = new System.Drawing.Point(120, 97);
      this.chk_AutoInsertUSB.Name = "chk_AutoInsertUSB";
      this.chk_AutoInsertUSB.Size = new System.Drawing.Size(170, 17);
      this.chk_AutoInsertUSB.TabIndex = 5;
      this.chk_AutoInsertUSB.Text = "Insert USB stick automatically";
      this.chk_AutoInsertUSB.UseVisualStyleBackColor = true;
      // 
      // frm_Options
      // 
      this.AcceptButton = this.btn_OK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btn_Cancel;
      this.ClientSize = new System.Drawing.Size(360, 330);
      this.Controls.Add(this.pctrl_Main);
      this.Controls.Add(this.pnl_OK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frm_Options";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Options";
      this.pnl_OK.ResumeLayout(false);
      this.pctrl_Main.ResumeLayout(false);
      this.tab_SWOptions.ResumeLayout(false);
      this.pnl_Application.ResumeLayout(false);
      this.pnl_Application.PerformLayout();
      this.tab_MassStorage.ResumeLayout(false);
      this.tab_MassStorage.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel pnl_OK;
    private System.Windows.Forms.Button btn_OK;
    private System.Windows.Forms.Button btn_Cancel;
    private System.Windows.Forms.TabControl pctrl_Main;
    private System.Windows.Forms.TabPage tab_HWOptions;
    private System.Windows.Forms.TabPage tab_SWOptions;
    private System.Windows.Forms.Panel pnl_SWOptions;
    private System.Windows.Forms.Panel pnl_Application;
    private System.Windows.Forms.Label lbl_Application;
    private System.Windows.Forms.ComboBox cb_Application;
    private System.Windows.Forms.TabPage tab_MassStorage;
    private System.Windows.Forms.Label lbl_SDCard;
    private System.Windows.Forms.ComboBox cb_SDCard;
    private System.Windows.Forms.CheckBox chk_AutoInsertSD;
    private System.Windows.Forms.Label lbl_USBStick;
    private System.Windows.Forms.ComboBox cb_USBStick;
    private System.Windows.Forms.CheckBox chk_AutoInsertUSB;
    }
}
