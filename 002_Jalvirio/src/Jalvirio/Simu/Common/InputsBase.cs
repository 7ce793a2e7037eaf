using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalvirio.Simu.Common
{
  /// <summary>
  /// Base window of the device's inputs and outputs. The derived form owns the slot panels; the
  /// controls of each analog channel and of the power supply are generated here at run time.
  /// </summary>
  public class InputsBase : Form
    {
    // The values DLLFkts.GetSlotMode returns, in that order.
    public enum EN_HWOptionsSlotx
      {
      ANALOG_IN,
      ANALOG_IN_OUT,
      ANALOG_OUT,
      DISCRETE_OUT
      }

    // The five protocol reading rows of one channel.
    protected struct ST_Hart
      {
      public Label[] lbl_Name;
      public TextBox[] ed_Value;
      public Label[] lbl_Dim;
      }

    protected int MaxSlots;
    protected int MaxAnalogPerCard;
    protected int MaxAnalogIn;
    protected int MaxDLP;
    protected int MaxDLN;

    protected int PanelHeight;

    public InputsBase(int maxSlots, int maxAnalogPerCard, int maxAnalogIn, int maxAnalogOut, int maxALogic, int maxFreq, int maxDLP, int maxDLN)
      {
      MaxSlots = maxSlots;
      MaxAnalogPerCard = maxAnalogPerCard;
      MaxAnalogIn = maxAnalogIn;
      MaxDLP = maxDLP;
      MaxDLN = maxDLN;
      st_Hart = new ST_Hart[MaxAnalogIn];
      tb_AI = new Components.EHTrackBar[MaxAnalogIn];
      ed_AI = new TextBox[MaxAnalogIn];
      lbl_AIDim = new Label[MaxAnalogIn];
      cb_DI = new CheckBox[MaxDLP];
      cb_Relay = new CheckBox[MaxDLN];
      }

    // True when the screen runs at 120 dpi.
    protected bool Is120ppi
      {
      get
        {
        using (Graphics g = CreateGraphics())
          return g.DpiX == 120;
        }
      }

    // Add the controls of one analog channel to its panel. The track bar with its value and the
    // five protocol reading rows share the panel; InitSlotx shows one or the other.
    protected void GenAIx(Panel panel, int channel)
      {
      EHTrackBar.EHTrackBarConfig cfg = new EHTrackBar.EHTrackBarConfig();
      this.tb_AI[channel] = new Components.EHTrackBar();
      this.ed_AI[channel] = new System.Windows.Forms.TextBox();
      this.lbl_AIDim[channel] = new System.Windows.Forms.Label();
      this.st_Hart[channel].lbl_Name = new System.Windows.Forms.Label[5];
      this.st_Hart[channel].ed_Value = new System.Windows.Forms.TextBox[5];
      this.st_Hart[channel].lbl_Dim = new System.Windows.Forms.Label[5];
      panel.SuspendLayout();
      // 
      // cfg
      // 
      cfg.Orientation = System.Windows.Forms.Orientation.Vertical;
      cfg.IndentWidth = 20;
      cfg.IndentHeight = 10;
      cfg.TextFormat = "0";
      cfg.TextFrequency = 4;
      cfg.DefaultRangeColor = System.Drawing.Color.Transparent;
      cfg.LeftTopText = "";
      cfg.RightTopText = "";
      cfg.RightBottomText = "";
      // The value is set by UpdateControls and the user only, never by the first paint.
      cfg.HasStartValueChanged = false;
      // 
      // tb_AI
      // 
      this.tb_AI[channel].Konfigurationen.Add(cfg);
      this.tb_AI[channel].SetConfigByObject(cfg);
      this.tb_AI[channel].Location = new System.Drawing.Point(0, 0);
      this.tb_AI[channel].Name = "tb_AI" + channel.ToString();
      this.tb_AI[channel].Size = new System.Drawing.Size(panel.Width, PanelHeight - 30);
      this.tb_AI[channel].TabIndex = 0;
      this.tb_AI[channel].Tag = channel;
      this.tb_AI[channel].ValueChanged += new EHTrackBar.ValueChangedHandler(this.tb_AI_ValueChanged);
      // 
      // ed_AI
      // 
      this.ed_AI[channel].Location = new System.Drawing.Point(10, PanelHeight - 26);
      this.ed_AI[channel].Name = "ed_AI" + channel.ToString();
      this.ed_AI[channel].Size = new System.Drawing.Size(55, 20);
      this.ed_AI[channel].TabIndex = 1;
      this.ed_AI[channel].Tag = channel;
      this.ed_AI[channel].KeyDown += new System.Windows.Forms.KeyEventHandler(this.ed_AI_KeyDown);
      // 
      // lbl_AIDim
      // 
      this.lbl_AIDim[channel].AutoSize = true;
      this.lbl_AIDim[channel].Location = new System.Drawing.Point(70, PanelHeight - 23);
      this.lbl_AIDim[channel].Name = "lbl_AIDim" + channel.ToString();
      this.lbl_AIDim[channel].Size = new System.Drawing.Size(22, 13);
      this.lbl_AIDim[channel].TabIndex = 2;
      panel.Controls.Add(this.tb_AI[channel]);
      panel.Controls.Add(this.ed_AI[channel]);
      panel.Controls.Add(this.lbl_AIDim[channel]);
      for (int j = 0; j < 5; j++)
        {
        // Each row takes 43 pixels: the name above, the value and its unit below.
        int y = 3 + j * 43;
        this.st_Hart[channel].lbl_Name[j] = new System.Windows.Forms.Label();
        this.st_Hart[channel].ed_Value[j] = new System.Windows.Forms.TextBox();
        this.st_Hart[channel].lbl_Dim[j] = new System.Windows.Forms.Label();
        // 
        // lbl_Name
        // 
        this.st_Hart[channel].lbl_Name[j].AutoSize = true;
        this.st_Hart[channel].lbl_Name[j].Location = new System.Drawing.Point(5, y);
        this.st_Hart[channel].lbl_Name[j].Name = "lbl_Name" + channel.ToString() + "_" + j.ToString();
        this.st_Hart[channel].lbl_Name[j].Size = new System.Drawing.Size(panel.Width - 10, 13);
        this.st_Hart[channel].lbl_Name[j].TabIndex = 3 + j * 3;
        // 
        // ed_Value
        // 
        this.st_Hart[channel].ed_Value[j].Location = new System.Drawing.Point(5, y + 17);
        this.st_Hart[channel].ed_Value[j].Name = "ed_Value" + channel.ToString() + "_" + j.ToString();
        this.st_Hart[channel].ed_Value[j].ReadOnly = true;
        this.st_Hart[channel].ed_Value[j].Size = new System.Drawing.Size(65, 20);
        this.st_Hart[channel].ed_Value[j].TabIndex = 4 + j * 3;
        // 
        // lbl_Dim
        // 
        this.st_Hart[channel].lbl_Dim[j].AutoSize = true;
        this.st_Hart[channel].lbl_Dim[j].Location = new System.Drawing.Point(73, y + 20);
        this.st_Hart[channel].lbl_Dim[j].Name = "lbl_Dim" + channel.ToString() + "_" + j.ToString();
        this.st_Hart[channel].lbl_Dim[j].Size = new System.Drawing.Size(panel.Width - 75, 13);
        this.st_Hart[channel].lbl_Dim[j].TabIndex = 5 + j * 3;
        panel.Controls.Add(this.st_Hart[channel].lbl_Name[j]);
        panel.Controls.Add(this.st_Hart[channel].ed_Value[j]);
        panel.Controls.Add(this.st_Hart[channel].lbl_Dim[j]);
        }
      panel.ResumeLayout(false);
      panel.PerformLayout();
      }

    // Add the digital inputs and the relays of the power supply to its panel, below top.
    protected void GenPowerSupply(Panel panel, int top)
      {
      int i;
      panel.SuspendLayout();
      for (i = 0; i < MaxDLP; i++)
        {
        this.cb_DI[i] = new System.Windows.Forms.CheckBox();
        // 
        // cb_DI
        // 
        this.cb_DI[i].Location = new System.Drawing.Point(10, top + 6 + i * 22);
        this.cb_DI[i].Name = "cb_DI" + i.ToString();
        this.cb_DI[i].Size = new System.Drawing.Size(90, 17);
        this.cb_DI[i].TabIndex = i;
        this.cb_DI[i].Tag = i;
        this.cb_DI[i].Text = "DI " + (i + 1).ToString();
        this.cb_DI[i].CheckedChanged += new System.EventHandler(this.cb_DI_CheckedChanged);
        panel.Controls.Add(this.cb_DI[i]);
        }
      // The relays follow the inputs after a gap; the device switches them, so they only show.
      top += 6 + MaxDLP * 22 + 16;
      for (i = 0; i < MaxDLN; i++)
        {
        this.cb_Relay[i] = new System.Windows.Forms.CheckBox();
        // 
        // cb_Relay
        // 
        this.cb_Relay[i].AutoCheck = false;
        this.cb_Relay[i].Location = new System.Drawing.Point(10, top + i * 22);
        this.cb_Relay[i].Name = "cb_Relay" + i.ToString();
        this.cb_Relay[i].Size = new System.Drawing.Size(90, 17);
        this.cb_Relay[i].TabIndex = MaxDLP + i;
        this.cb_Relay[i].Text = "Relay " + (i + 1).ToString();
        panel.Controls.Add(this.cb_Relay[i]);
        }
      panel.ResumeLayout(false);
      }

    // Initialize a simulator slot
    public virtual void InitSlotx(int slot, EN_HWOptionsSlotx mode)
      {
      }

    // Send the state of every digital input to the device
    public void InitDI()
      {
      for (int i = 0; i < MaxDLP; i++)
        DLLFkts.SetDI((uint)i, (byte)(cb_DI[i].Checked ? 1 : 0));
      }

    // The device changed its settings: slot modes, ranges and units
    public void UpdateControls()
      {
      float[] min = new float[1];
      float[] max = new float[1];
      char[] unit = new char[20];
      // Only the slots with analog channels have controls to switch.
      for (int s = 0; s < MaxAnalogIn / MaxAnalogPerCard; s++)
        InitSlotx(s, (EN_HWOptionsSlotx)DLLFkts.GetSlotMode((uint)s));
      for (int c = 0; c < MaxAnalogIn; c++)
        {
        if (DLLFkts.GetAIRange((uint)c, min, max, unit, 20) == 0)
          continue;
        lbl_AIDim[c].Text = GlobalVars.PCharToString(unit);
        EHTrackBar.EHTrackBarConfig cfg = tb_AI[c].Konfigurationen[0];
        // A new range puts the track bar at its minimum, which ValueChanged sends to the device
        // and shows in the box. An unchanged range keeps the value.
        if ((cfg.Minimum != min[0]) || (cfg.Maximum != max[0]))
          {
          cfg.Minimum = min[0];
          cfg.Maximum = max[0];
          tb_AI[c].Value = min[0];
          tb_AI[c].Invalidate();
          }
        }
      UpdateValues();
      }

    // Read the protocol values and the relays from the device
    public void UpdateValues()
      {
      char[] mem = new char[100];
      for (int c = 0; c < MaxAnalogIn; c++)
        {
        for (int j = 0; j < 5; j++)
          {
          if (DLLFkts.GetHart((uint)c, (uint)j, mem, 100) == 0)
            continue;
          // A row reads "name\tvalue\tunit".
          string[] parts = GlobalVars.PCharToString(mem).Split('\t');
          if (parts.Length < 3)
            continue;
          st_Hart[c].lbl_Name[j].Text = parts[0];
          st_Hart[c].ed_Value[j].Text = parts[1];
          st_Hart[c].lbl_Dim[j].Text = parts[2];
          }
        }
      for (int i = 0; i < MaxDLN; i++)
        cb_Relay[i].Checked = DLLFkts.GetRelay((uint)i) != 0;
      }

    private void tb_AI_ValueChanged(object sender, float value)
      {
      int channel = (int)((Components.EHTrackBar)sender).Tag;
      DLLFkts.SetAI((uint)channel, value);
      ed_AI[channel].Text = value.ToString("F2");
      }

    private void ed_AI_KeyDown(object sender, KeyEventArgs e)
      {
      if (e.KeyCode != Keys.Enter)
        return;
      e.SuppressKeyPress = true;
      int channel = (int)((TextBox)sender).Tag;
      try
        {
        // The track bar keeps the value inside its range and sends it with ValueChanged.
        tb_AI[channel].Value = GlobalVars.StringToFloat(ed_AI[channel].Text);
        }
      catch (Exception)
        {
        ed_AI[channel].Text = tb_AI[channel].Value.ToString("F2");
        }
      }

    private void cb_DI_CheckedChanged(object sender, EventArgs e)
      {
      CheckBox cb = (CheckBox)sender;
      DLLFkts.SetDI((uint)(int)cb.Tag, (byte)(cb.Checked ? 1 : 0));
      }

    protected System.Windows.Forms.Panel[] pnl_SlotXChY;
    protected ST_Hart[] st_Hart;
    protected Components.EHTrackBar[] tb_AI;
    protected System.Windows.Forms.TextBox[] ed_AI;
    protected System.Windows.Forms.Label[] lbl_AIDim;
    protected System.Windows.Forms.CheckBox[] cb_DI;
    protected System.Windows.Forms.CheckBox[] cb_Relay;
    }
}
