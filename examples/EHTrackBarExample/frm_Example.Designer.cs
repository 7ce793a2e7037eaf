namespace EHTrackBarExample
{
  partial class frm_Example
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
      EHTrackBar.EHTrackBarConfig ehTrackBarConfig1 = new EHTrackBar.EHTrackBarConfig();
      EHTrackBar.EHTrackBarConfig ehTrackBarConfig2 = new EHTrackBar.EHTrackBarConfig();
      this.ehTrackBar = new Components.EHTrackBar();
      this.rb_Horizontal = new System.Windows.Forms.RadioButton();
      this.rb_Vertical = new System.Windows.Forms.RadioButton();
      this.lbl_Value = new System.Windows.Forms.Label();
      this.pg_Config = new System.Windows.Forms.PropertyGrid();
      this.SuspendLayout();
      // 
      // ehTrackBar
      // 
      this.ehTrackBar.BackColor = System.Drawing.SystemColors.Window;
      ehTrackBarConfig1.Active = true;
      ehTrackBarConfig1.BorderStyle = EHTrackBar.EHTrackBarConfig.TrackBarBorderStyle.Solid;
      ehTrackBarConfig1.DefaultRangeColor = System.Drawing.Color.Green;
      ehTrackBarConfig1.DefaultRangeMax = 80F;
      ehTrackBarConfig1.DefaultRangeMin = 40F;
      ehTrackBarConfig1.IndentHeight = 20;
      ehTrackBarConfig1.IndentWidth = 20;
      ehTrackBarConfig1.LeftTopText = "";
      ehTrackBarConfig1.Minimum = 0F;
      ehTrackBarConfig1.Maximum = 100F;
      ehTrackBarConfig1.DefaultValue = 50F;
      ehTrackBarConfig1.Name = "Horizontal";
      ehTrackBarConfig1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      ehTrackBarConfig1.RightBottomText = "";
      ehTrackBarConfig1.RightTopText = "";
      ehTrackBarConfig1.TextFormat = "0";
      ehTrackBarConfig1.TextFrequency = 2;
      ehTrackBarConfig1.TickFrequency = 5F;
      ehTrackBarConfig1.TickStyle = System.Windows.Forms.TickStyle.Both;
      ehTrackBarConfig1.TickThickFrequency = 2F;
      ehTrackBarConfig1.TrackerColor = System.Drawing.Color.SteelBlue;
      ehTrackBarConfig1.TrackerSize = new System.Drawing.Size(16, 24);
      ehTrackBarConfig1.TrackerView = EHTrackBar.EHTrackBarConfig.Tracker.Pill;
      ehTrackBarConfig1.TrackLineColor = System.Drawing.Color.LightGray;
      ehTrackBarConfig2.BorderStyle = EHTrackBar.EHTrackBarConfig.TrackBarBorderStyle.Solid;
      ehTrackBarConfig2.DefaultRangeColor = System.Drawing.Color.Green;
      ehTrackBarConfig2.DefaultRangeMax = 40F;
      ehTrackBarConfig2.DefaultRangeMin = 0F;
      ehTrackBarConfig2.Minimum = -20F;
      ehTrackBarConfig2.Maximum = 60F;
      ehTrackBarConfig2.DefaultValue = 20F;
      ehTrackBarConfig2.Name = "Vertikal";
      ehTrackBarConfig2.TextFormat = "0";
      ehTrackBarConfig2.TextFrequency = 2;
      ehTrackBarConfig2.TickFrequency = 5F;
      ehTrackBarConfig2.TickThickFrequency = 2F;
      ehTrackBarConfig2.TrackerColor = System.Drawing.Color.DarkRed;
      ehTrackBarConfig2.TrackLineColor = System.Drawing.Color.LightGray;
      this.ehTrackBar.Konfigurationen.Add(ehTrackBarConfig1);
      this.ehTrackBar.Konfigurationen.Add(ehTrackBarConfig2);
      this.ehTrackBar.Location = new System.Drawing.Point(12, 12);
      this.ehTrackBar.Name = "ehTrackBar";
      this.ehTrackBar.Size = new System.Drawing.Size(380, 376);
      this.ehTrackBar.TabIndex = 0;
      this.ehTrackBar.ValueChanged += new EHTrackBar.ValueChangedHandler(this.ehTrackBar_ValueChanged);
      // 
      // rb_Horizontal
      // 
      this.rb_Horizontal.AutoSize = true;
      this.rb_Horizontal.Checked = true;
      this.rb_Horizontal.Location = new System.Drawing.Point(404, 12);
      this.rb_Horizontal.Name = "rb_Horizontal";
      this.rb_Horizontal.Size = new System.Drawing.Size(72, 17);
      this.rb_Horizontal.TabIndex = 1;
      this.rb_Horizontal.TabStop = true;
      this.rb_Horizontal.Text = "Horizontal";
      this.rb_Horizontal.UseVisualStyleBackColor = true;
      this.rb_Horizontal.CheckedChanged += new System.EventHandler(this.rb_Config_CheckedChanged);
      // 
      // rb_Vertical
      // 
      this.rb_Vertical.AutoSize = true;
      this.rb_Vertical.Location = new System.Drawing.Point(504, 12);
      this.rb_Vertical.Name = "rb_Vertical";
      this.rb_Vertical.Size = new System.Drawing.Size(63, 17);
      this.rb_Vertical.TabIndex = 2;
      this.rb_Vertical.Text = "Vertikal";
      this.rb_Vertical.UseVisualStyleBackColor = true;
      this.rb_Vertical.CheckedChanged += new System.EventHandler(this.rb_Config_CheckedChanged);
      // 
      // lbl_Value
      // 
      this.lbl_Value.AutoSize = true;
      this.lbl_Value.Location = new System.Drawing.Point(404, 40);
      this.lbl_Value.Name = "lbl_Value";
      this.lbl_Value.Size = new System.Drawing.Size(33, 13);
      this.lbl_Value.TabIndex = 3;
      this.lbl_Value.Text = "Wert:";
      // 
      // pg_Config
      // 
      this.pg_Config.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pg_Config.Location = new System.Drawing.Point(404, 64);
      this.pg_Config.Name = "pg_Config";
      this.pg_Config.Size = new System.Drawing.Size(296, 324);
      this.pg_Config.TabIndex = 4;
      this.pg_Config.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pg_Config_PropertyValueChanged);
      // 
      // frm_Example
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(712, 400);
      this.Controls.Add(this.ehTrackBar);
      this.Controls.Add(this.rb_Horizontal);
      this.Controls.Add(this.rb_Vertical);
      this.Controls.Add(this.lbl_Value);
      this.Controls.Add(this.pg_Config);
      this.Name = "frm_Example";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_Example_FormClosed);
      this.Text = "EHTrackBar Example";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Components.EHTrackBar ehTrackBar;
    private System.Windows.Forms.RadioButton rb_Horizontal;
    private System.Windows.Forms.RadioButton rb_Vertical;
    private System.Windows.Forms.Label lbl_Value;
    private System.Windows.Forms.PropertyGrid pg_Config;
    }
}
