namespace Jalvirio.Simu.Common
{
  partial class frm_Test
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
      this.components = new System.ComponentModel.Container();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.pnl_OK = new System.Windows.Forms.Panel();
      this.btn_Close = new System.Windows.Forms.Button();
      this.pctrl_Main = new System.Windows.Forms.TabControl();
      this.tab_Changing = new System.Windows.Forms.TabPage();
      this.lbl_DeviceTemp = new System.Windows.Forms.Label();
      this.ed_DeviceTemp = new System.Windows.Forms.TextBox();
      this.btn_DeviceTemp = new System.Windows.Forms.Button();
      this.lbl_ChangeBatteryVoltage = new System.Windows.Forms.Label();
      this.ed_ChangeBatteryVoltage = new System.Windows.Forms.TextBox();
      this.btn_ChangeBatteryVoltage = new System.Windows.Forms.Button();
      this.spe_Config = new System.Windows.Forms.NumericUpDown();
      this.btn_SetConfig = new System.Windows.Forms.Button();
      this.tab_Test = new System.Windows.Forms.TabPage();
      this.btn_Debug = new System.Windows.Forms.Button();
      this.spe_Debug = new System.Windows.Forms.NumericUpDown();
      this.btn_DelLog = new System.Windows.Forms.Button();
      this.btn_OpenLog = new System.Windows.Forms.Button();
      this.lbl_Test = new System.Windows.Forms.Label();
      this.cb_Tests = new System.Windows.Forms.ComboBox();
      this.btn_Test = new System.Windows.Forms.Button();
      this.tab_errorHandler = new System.Windows.Forms.TabPage();
      this.btn_ErrorReset = new System.Windows.Forms.Button();
      this.btn_ErrorSet = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.spe_Instance = new System.Windows.Forms.NumericUpDown();
      this.cb_Errors = new System.Windows.Forms.ComboBox();
      this.tab_Timings = new System.Windows.Forms.TabPage();
      this.lbl_TimingInfo = new System.Windows.Forms.Label();
      this.lvw_Timings = new System.Windows.Forms.ListView();
      this.ID = new System.Windows.Forms.ColumnHeader();
      this.Counter = new System.Windows.Forms.ColumnHeader();
      this.PAvg = new System.Windows.Forms.ColumnHeader();
      this.PMin = new System.Windows.Forms.ColumnHeader();
      this.PMax = new System.Windows.Forms.ColumnHeader();
      this.DAvg = new System.Windows.Forms.ColumnHeader();
      this.DMin = new System.Windows.Forms.ColumnHeader();
      this.DMax = new System.Windows.Forms.ColumnHeader();
      this.btn_ReadTimings = new System.Windows.Forms.Button();
      this.pnl_OK.SuspendLayout();
      this.pctrl_Main.SuspendLayout();
      this.tab_Changing.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spe_Config)).BeginInit();
      this.tab_Test.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spe_Debug)).BeginInit();
      this.tab_errorHandler.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spe_Instance)).BeginInit();
      this.tab_Timings.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnl_OK
      // 
      this.pnl_OK.Controls.Add(this.btn_Close);
      this.pnl_OK.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnl_OK.Location = new System.Drawing.Point(0, 307);
      this.pnl_OK.Name = "pnl_OK";
      this.pnl_OK.Size = new System.Drawing.Size(381, 46);
      this.pnl_OK.TabIndex = 16;
      // 
      // btn_Close
      // 
      this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_Close.Location = new System.Drawing.Point(295, 9);
      this.btn_Close.Name = "btn_Close";
      this.btn_Close.Size = new System.Drawing.Size(75, 29);
      this.btn_Close.TabIndex = 1;
      this.btn_Close.Text = "Close";
      this.btn_Close.UseVisualStyleBackColor = true;
      this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
      // 
      // pctrl_Main
      // 
      this.pctrl_Main.Controls.Add(this.tab_Changing);
      this.pctrl_Main.Controls.Add(this.tab_Test);
      this.pctrl_Main.Controls.Add(this.tab_errorHandler);
      this.pctrl_Main.Controls.Add(this.tab_Timings);
      this.pctrl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pctrl_Main.Location = new System.Drawing.Point(0, 0);
      this.pctrl_Main.Name = "pctrl_Main";
      this.pctrl_Main.SelectedIndex = 0;
      this.pctrl_Main.Size = new System.Drawing.Size(381, 307);
      this.pctrl_Main.TabIndex = 17;
      // 
      // tab_Changing
      // 
      this.tab_Changing.Controls.Add(this.lbl_DeviceTemp);
      this.tab_Changing.Controls.Add(this.ed_DeviceTemp);
      this.tab_Changing.Controls.Add(this.btn_DeviceTemp);
      this.tab_Changing.Controls.Add(this.lbl_ChangeBatteryVoltage);
      this.tab_Changing.Controls.Add(this.ed_ChangeBatteryVoltage);
      this.tab_Changing.Controls.Add(this.btn_ChangeBatteryVoltage);
      this.tab_Changing.Controls.Add(this.spe_Config);
      this.tab_Changing.Controls.Add(this.btn_SetConfig);
      this.tab_Changing.Location = new System.Drawing.Point(4, 22);
      this.tab_Changing.Name = "tab_Changing";
      this.tab_Changing.Padding = new System.Windows.Forms.Padding(3);
      this.tab_Changing.Size = new System.Drawing.Size(373, 281);
      this.tab_Changing.TabIndex = 0;
      this.tab_Changing.Text = "Changing";
      this.tab_Changing.UseVisualStyleBackColor = true;
      // 
      // lbl_DeviceTemp
      // 
      this.lbl_DeviceTemp.AutoSize = true;
      this.lbl_DeviceTemp.Location = new System.Drawing.Point(74, 92);
      this.lbl_DeviceTemp.Name = "lbl_DeviceTemp";
      this.lbl_DeviceTemp.Size = new System.Drawing.Size(18, 13);
      this.lbl_DeviceTemp.TabIndex = 28;
      this.lbl_DeviceTemp.Text = "°C";
      // 
      // ed_DeviceTemp
      // 
      this.ed_DeviceTemp.Location = new System.Drawing.Point(15, 89);
      this.ed_DeviceTemp.Name = "ed_DeviceTemp";
      this.ed_DeviceTemp.Size = new System.Drawing.Size(53, 20);
      this.ed_DeviceTemp.TabIndex = 27;
      this.ed_DeviceTemp.Text = "30";
      // 
      // btn_DeviceTemp
      // 
      this.btn_DeviceTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_DeviceTemp.Location = new System.Drawing.Point(220, 84);
      this.btn_DeviceTemp.Name = "btn_DeviceTemp";
      this.btn_DeviceTemp.Size = new System.Drawing.Size(138, 28);
      this.btn_DeviceTemp.TabIndex = 26;
      this.btn_DeviceTemp.Text = "Change max. temp";
      this.btn_DeviceTemp.UseVisualStyleBackColor = true;
      this.btn_DeviceTemp.Click += new System.EventHandler(this.btn_DeviceTemp_Click);
      // 
      // lbl_ChangeBatteryVoltage
      // 
      this.lbl_ChangeBatteryVoltage.AutoSize = true;
      this.lbl_ChangeBatteryVoltage.Location = new System.Drawing.Point(74, 58);
      this.lbl_ChangeBatteryVoltage.Name = "lbl_ChangeBatteryVoltage";
      this.lbl_ChangeBatteryVoltage.Size = new System.Drawing.Size(14, 13);
      this.lbl_ChangeBatteryVoltage.TabIndex = 21;
      this.lbl_ChangeBatteryVoltage.Text = "V";
      // 
      // ed_ChangeBatteryVoltage
      // 
      this.ed_ChangeBatteryVoltage.Location = new System.Drawing.Point(15, 55);
      this.ed_ChangeBatteryVoltage.Name = "ed_ChangeBatteryVoltage";
      this.ed_ChangeBatteryVoltage.Size = new System.Drawing.Size(53, 20);
      this.ed_ChangeBatteryVoltage.TabIndex = 20;
      this.ed_ChangeBatteryVoltage.Text = "3";
      // 
      // btn_ChangeBatteryVoltage
      // 
      this.btn_ChangeBatteryVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_ChangeBatteryVoltage.Location = new System.Drawing.Point(220, 50);
      this.btn_ChangeBatteryVoltage.Name = "btn_ChangeBatteryVoltage";
      this.btn_ChangeBatteryVoltage.Size = new System.Drawing.Size(138, 28);
      this.btn_ChangeBatteryVoltage.TabIndex = 19;
      this.btn_ChangeBatteryVoltage.Text = "Change Battery";
      this.btn_ChangeBatteryVoltage.UseVisualStyleBackColor = true;
      this.btn_ChangeBatteryVoltage.Click += new System.EventHandler(this.btn_ChangeBatteryVoltage_Click);
      // 
      // spe_Config
      // 
      this.spe_Config.Location = new System.Drawing.Point(14, 22);
      this.spe_Config.Name = "spe_Config";
      this.spe_Config.Size = new System.Drawing.Size(74, 20);
      this.spe_Config.TabIndex = 17;
      // 
      // btn_SetConfig
      // 
      this.btn_SetConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_SetConfig.Location = new System.Drawing.Point(220, 16);
      this.btn_SetConfig.Name = "btn_SetConfig";
      this.btn_SetConfig.Size = new System.Drawing.Size(138, 28);
      this.btn_SetConfig.TabIndex = 16;
      this.btn_SetConfig.Text = "Set config";
      this.btn_SetConfig.UseVisualStyleBackColor = true;
      this.btn_SetConfig.Click += new System.EventHandler(this.btn_SetConfig_Click);
      // 
      // tab_Test
      // 
      this.tab_Test.Controls.Add(this.btn_Debug);
      this.tab_Test.Controls.Add(this.spe_Debug);
      this.tab_Test.Controls.Add(this.btn_DelLog);
      this.tab_Test.Controls.Add(this.btn_OpenLog);
      this.tab_Test.Controls.Add(this.lbl_Test);
      this.tab_Test.Controls.Add(this.cb_Tests);
      this.tab_Test.Controls.Add(this.btn_Test);
      this.tab_Test.Location = new System.Drawing.Point(4, 22);
      this.tab_Test.Name = "tab_Test";
      this.tab_Test.Padding = new System.Windows.Forms.Padding(3);
      this.tab_Test.Size = new System.Drawing.Size(373, 281);
      this.tab_Test.TabIndex = 1;
      this.tab_Test.Text = "Testing";
      this.tab_Test.UseVisualStyleBackColor = true;
      // 
      // btn_Debug
      // 
      this.btn_Debug.Location = new System.Drawing.Point(111, 142);
      this.btn_Debug.Name = "btn_Debug";
      this.btn_Debug.Size = new System.Drawing.Size(75, 23);
      this.btn_Debug.TabIndex = 32;
      this.btn_Debug.Text = "Debug";
      this.btn_Debug.UseVisualStyleBackColor = true;
      this.btn_Debug.Click += new System.EventHandler(this.btn_Debug_Click);
      // 
      // spe_Debug
      // 
      this.spe_Debug.Location = new System.Drawing.Point(17, 145);
      this.spe_Debug.Name = "spe_Debug";
      this.spe_Debug.Size = new System.Drawing.Size(88, 20);
      this.spe_Debug.TabIndex = 31;
      // 
      // btn_DelLog
      // 
      this.btn_DelLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_DelLog.Location = new System.Drawing.Point(291, 85);
      this.btn_DelLog.Name = "btn_DelLog";
      this.btn_DelLog.Size = new System.Drawing.Size(67, 28);
      this.btn_DelLog.TabIndex = 30;
      this.btn_DelLog.Text = "Delete Log";
      this.btn_DelLog.UseVisualStyleBackColor = true;
      this.btn_DelLog.Click += new System.EventHandler(this.btn_DelLog_Click);
      // 
      // btn_OpenLog
      // 
      this.btn_OpenLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_OpenLog.Location = new System.Drawing.Point(291, 51);
      this.btn_OpenLog.Name = "btn_OpenLog";
      this.btn_OpenLog.Size = new System.Drawing.Size(67, 28);
      this.btn_OpenLog.TabIndex = 29;
      this.btn_OpenLog.Text = "Open Log";
      this.btn_OpenLog.UseVisualStyleBackColor = true;
      this.btn_OpenLog.Click += new System.EventHandler(this.btn_OpenLog_Click);
      // 
      // lbl_Test
      // 
      this.lbl_Test.AutoSize = true;
      this.lbl_Test.Location = new System.Drawing.Point(14, 58);
      this.lbl_Test.Name = "lbl_Test";
      this.lbl_Test.Size = new System.Drawing.Size(56, 13);
      this.lbl_Test.TabIndex = 28;
      this.lbl_Test.Text = "Testresult:";
      // 
      // cb_Tests
      // 
      this.cb_Tests.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cb_Tests.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_Tests.FormattingEnabled = true;
      this.cb_Tests.Location = new System.Drawing.Point(13, 22);
      this.cb_Tests.Name = "cb_Tests";
      this.cb_Tests.Size = new System.Drawing.Size(272, 21);
      this.cb_Tests.TabIndex = 27;
      // 
      // btn_Test
      // 
      this.btn_Test.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_Test.Location = new System.Drawing.Point(291, 17);
      this.btn_Test.Name = "btn_Test";
      this.btn_Test.Size = new System.Drawing.Size(67, 28);
      this.btn_Test.TabIndex = 26;
      this.btn_Test.Text = "Test";
      this.btn_Test.UseVisualStyleBackColor = true;
      this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
      // 
      // tab_errorHandler
      // 
      this.tab_errorHandler.Controls.Add(this.btn_ErrorReset);
      this.tab_errorHandler.Controls.Add(this.btn_ErrorSet);
      this.tab_errorHandler.Controls.Add(this.label1);
      this.tab_errorHandler.Controls.Add(this.spe_Instance);
      this.tab_errorHandler.Controls.Add(this.cb_Errors);
      this.tab_errorHandler.Location = new System.Drawing.Point(4, 22);
      this.tab_errorHandler.Name = "tab_errorHandler";
      this.tab_errorHandler.Padding = new System.Windows.Forms.Padding(3);
      this.tab_errorHandler.Size = new System.Drawing.Size(373, 281);
      this.tab_errorHandler.TabIndex = 2;
      this.tab_errorHandler.Text = "ErrorHandler";
      this.tab_errorHandler.UseVisualStyleBackColor = true;
      // 
      // btn_ErrorReset
      // 
      this.btn_ErrorReset.Enabled = false;
      this.btn_ErrorReset.Location = new System.Drawing.Point(92, 84);
      this.btn_ErrorReset.Name = "btn_ErrorReset";
      this.btn_ErrorReset.Size = new System.Drawing.Size(75, 23);
      this.btn_ErrorReset.TabIndex = 4;
      this.btn_ErrorReset.Text = "Reset";
      this.btn_ErrorReset.UseVisualStyleBackColor = true;
      this.btn_ErrorReset.Click += new System.EventHandler(this.btn_ErrorReset_Click);
      // 
      // btn_ErrorSet
      // 
      this.btn_ErrorSet.Enabled = false;
      this.btn_ErrorSet.Location = new System.Drawing.Point(11, 84);
      this.btn_ErrorSet.Name = "btn_ErrorSet";
      this.btn_ErrorSet.Size = new System.Drawing.Size(75, 23);
      this.btn_ErrorSet.TabIndex = 3;
      this.btn_ErrorSet.Text = "Set";
      this.btn_ErrorSet.UseVisualStyleBackColor = true;
      this.btn_ErrorSet.Click += new System.EventHandler(this.btn_ErrorSet_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(8, 51);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(51, 13);
      this.label1.TabIndex = 2;
      this.label1.Text = "Instance:";
      // 
      // spe_Instance
      // 
      this.spe_Instance.Location = new System.Drawing.Point(81, 49);
      this.spe_Instance.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
      this.spe_Instance.Name = "spe_Instance";
      this.spe_Instance.Size = new System.Drawing.Size(75, 20);
      this.spe_Instance.TabIndex = 1;
      // 
      // cb_Errors
      // 
      this.cb_Errors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cb_Errors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_Errors.FormattingEnabled = true;
      this.cb_Errors.Location = new System.Drawing.Point(8, 17);
      this.cb_Errors.Name = "cb_Errors";
      this.cb_Errors.Size = new System.Drawing.Size(357, 21);
      this.cb_Errors.TabIndex = 0;
      // 
      // tab_Timings
      // 
      this.tab_Timings.Controls.Add(this.lbl_TimingInfo);
      this.tab_Timings.Controls.Add(this.lvw_Timings);
      this.tab_Timings.Controls.Add(this.btn_ReadTimings);
      this.tab_Timings.Location = new System.Drawing.Point(4, 22);
      this.tab_Timings.Name = "tab_Timings";
      this.tab_Timings.Padding = new System.Windows.Forms.Padding(3);
      this.tab_Timings.Size = new System.Drawing.Size(373, 281);
      this.tab_Timings.TabIndex = 3;
      this.tab_Timings.Text = "Timings";
      this.tab_Timings.UseVisualStyleBackColor = true;
      // 
      // lvw_Timings
      // 
      this.lvw_Timings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvw_Timings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ID,
            this.Counter,
            this.PAvg,
            this.PMin,
            this.PMax,
            this.DAvg,
            this.DMin,
            this.DMax});
      this.lvw_Timings.Location = new System.Drawing.Point(6, 35);
      this.lvw_Timings.MultiSelect = false;
      this.lvw_Timings.Name = "lvw_Timings";
      this.lvw_Timings.Size = new System.Drawing.Size(359, 240);
      this.lvw_Timings.TabIndex = 1;
      this.lvw_Timings.UseCompatibleStateImageBehavior = false;
      this.lvw_Timings.View = System.Windows.Forms.View.Details;
      // 
      // ID
      // 
      this.ID.Text = "Name";
      this.ID.Width = 140;
      // 
      // Counter
      // 
      this.Counter.Text = "Counter";
      // 
      // PAvg
      // 
      this.PAvg.Text = "Period Avg";
      this.PAvg.Width = 75;
      // 
      // PMin
      // 
      this.PMin.Text = "Period Min";
      this.PMin.Width = 75;
      // 
      // PMax
      // 
      this.PMax.Text = "Period Max";
      this.PMax.Width = 75;
      // 
      // DAvg
      // 
      this.DAvg.Text = "Duration Avg";
      this.DAvg.Width = 75;
      // 
      // DMin
      // 
      this.DMin.Text = "Duration Min";
      this.DMin.Width = 75;
      // 
      // DMax
      // 
      this.DMax.Text = "Duration Max";
      this.DMax.Width = 75;
      // 
      // btn_ReadTimings
      // 
      this.btn_ReadTimings.Location = new System.Drawing.Point(6, 6);
      this.btn_ReadTimings.Name = "btn_ReadTimings";
      this.btn_ReadTimings.Size = new System.Drawing.Size(75, 23);
      this.btn_ReadTimings.TabIndex = 0;
      this.btn_ReadTimings.Text = "Read";
      this.btn_ReadTimings.UseVisualStyleBackColor = true;
      this.btn_ReadTimings.Click += new System.EventHandler(this.btn_ReadTimings_Click);
      // 
      // lbl_TimingInfo
      // 
      this.lbl_TimingInfo.AutoSize = true;
      this.lbl_TimingInfo.Location = new System.Drawing.Point(87, 11);
      this.lbl_TimingInfo.Name = "lbl_TimingInfo";
      this.lbl_TimingInfo.Size = new System.Drawing.Size(92, 13);
      this.lbl_TimingInfo.TabIndex = 2;
      this.lbl_TimingInfo.Text = "times are in 0,1µs!";
      // 
      // frm_Test
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(381, 353);
      this.Controls.Add(this.pctrl_Main);
      this.Controls.Add(this.pnl_OK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Name = "frm_Test";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Test";
      this.TopMost = true;
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Test_FormClosed);
      this.Load += new System.EventHandler(this.Test_Load);
      this.pnl_OK.ResumeLayout(false);
      this.pctrl_Main.ResumeLayout(false);
      this.tab_Changing.ResumeLayout(false);
      this.tab_Changing.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spe_Config)).EndInit();
      this.tab_Test.ResumeLayout(false);
      this.tab_Test.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spe_Debug)).EndInit();
      this.tab_errorHandler.ResumeLayout(false);
      this.tab_errorHandler.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spe_Instance)).EndInit();
      this.tab_Timings.ResumeLayout(false);
      this.tab_Timings.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.Panel pnl_OK;
    private System.Windows.Forms.Button btn_Close;
    private System.Windows.Forms.TabControl pctrl_Main;
    private System.Windows.Forms.TabPage tab_Changing;
    private System.Windows.Forms.Label lbl_DeviceTemp;
    private System.Windows.Forms.TextBox ed_DeviceTemp;
    private System.Windows.Forms.Button btn_DeviceTemp;
    private System.Windows.Forms.Label lbl_ChangeBatteryVoltage;
    private System.Windows.Forms.TextBox ed_ChangeBatteryVoltage;
    private System.Windows.Forms.Button btn_ChangeBatteryVoltage;
    private System.Windows.Forms.NumericUpDown spe_Config;
    private System.Windows.Forms.Button btn_SetConfig;
    private System.Windows.Forms.TabPage tab_Test;
    private System.Windows.Forms.Button btn_DelLog;
    private System.Windows.Forms.Button btn_OpenLog;
    private System.Windows.Forms.Label lbl_Test;
    private System.Windows.Forms.ComboBox cb_Tests;
    private System.Windows.Forms.Button btn_Test;
    private System.Windows.Forms.TabPage tab_errorHandler;
    private System.Windows.Forms.Button btn_ErrorReset;
    private System.Windows.Forms.Button btn_ErrorSet;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.NumericUpDown spe_Instance;
    private System.Windows.Forms.ComboBox cb_Errors;
    private System.Windows.Forms.Button btn_Debug;
    private System.Windows.Forms.NumericUpDown spe_Debug;
    private System.Windows.Forms.TabPage tab_Timings;
    private System.Windows.Forms.Button btn_ReadTimings;
    private System.Windows.Forms.ListView lvw_Timings;
    private System.Windows.Forms.ColumnHeader ID;
    private System.Windows.Forms.ColumnHeader Counter;
    private System.Windows.Forms.ColumnHeader PAvg;
    private System.Windows.Forms.ColumnHeader PMin;
    private System.Windows.Forms.ColumnHeader PMax;
    private System.Windows.Forms.ColumnHeader DAvg;
    private System.Windows.Forms.ColumnHeader DMin;
    private System.Windows.Forms.ColumnHeader DMax;
    private System.Windows.Forms.Label lbl_TimingInfo;
    }
}
