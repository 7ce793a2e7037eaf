/*
 * Builds the simulator's input/output dialog: three slot columns and a power-supply column, each
 * with a coloured header strip, are laid out by the designer method. The constructor runs
 * InitializeComponent, sets PanelHeight, then calls GenComponents, which creates one panel per
 * analog input, stacks it in its slot column and hands it to GenAIx. OptimizeDialogSize then fits
 * the form to that content. InitSlotx later shows or hides a slot's channel panels and switches
 * each channel between its st_Hart rows and its tb_AI, ed_AI and lbl_AIDim controls, depending on
 * the slot mode.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Jalvirio.Simu.EcographT
{
    public class Inputs : Jalvirio.Simu.Common.InputsBase
    {
        private System.ComponentModel.IContainer components;

        // --------------------------------------------------------------------
        // Panels
        // --------------------------------------------------------------------

        private System.Windows.Forms.Panel pnl_Slot2Info;
        private System.Windows.Forms.Label lbl_Slot2;
        private System.Windows.Forms.Panel pnl_Slot2;

        /// <summary>
        /// Each slot column holds a header strip docked at the top, which carries the slot label.
        /// After GenComponents, the column also holds that slot's channel panels.
        /// </summary>
        private System.Windows.Forms.Panel pnl_Slot1Info;
        private System.Windows.Forms.Label lbl_Slot1;
        private System.Windows.Forms.Panel pnl_Slot1;

        private System.Windows.Forms.Panel pnl_Slot3;
        private System.Windows.Forms.Panel pnl_Slot3Info;
        private System.Windows.Forms.Label lbl_Slot3;

        /// <summary>
        /// The power-supply column follows the same pattern, and GenPowerSupply places its controls
        /// below pnl_PSInfo.
        /// </summary>
        private System.Windows.Forms.Panel pnl_PS;
        private System.Windows.Forms.Panel pnl_PSInfo;
        private System.Windows.Forms.Label lbl_PS;

        public Inputs()
            : base(
                      3, // MaxSlots
                      Constants.MAX_ANALOG_PER_CARD, // MaxAnalogPerCard
                      Constants.MAX_ANALOG_IN,  // MaxAnalogIn
                      6,   // MaxAnalogOut
                      6,   // MaxALogic
                      0,   // MaxFreq
                      Constants.MAX_DIGITAL_IN_PS,   // MaxDLP, 
                      Constants.MAX_RELAY_PS    // MaxDLN
            )
        {            
            // The order matters. GenComponents needs the slot columns created here and sizes every
            // channel panel with PanelHeight. OptimizeDialogSize reads both.
            InitializeComponent();          
            PanelHeight = 220;
            GenComponents();
            OptimizeDialogSize();
        }

        protected void OptimizeDialogSize()
        {
            // The height is one card's channels stacked, plus the header strip. With 4 channels
            // per card it is 4 * 220 + 22 = 902, and 918 after the 16-pixel margin below. The
            // width spans from the left edge of slot 1 to the right edge of the power supply, so
            // 456 + 8 = 464 with the designer positions.
            int height = (MaxAnalogPerCard * PanelHeight) +  pnl_Slot1Info.Height;
            int width = pnl_PS.Right - pnl_Slot1.Left ;
            // At 120 ppi only a 14-pixel height margin is added. Otherwise the height gets 16
            // pixels and the width 8.
            if (Is120ppi)
            {
                height += 14;
            }
            else
            {
                height += 16;
                width += 8;
            }
            this.ClientSize = new Size(width, height);
        }

        // Add components Slotx n°_m° to each main component
        private void GenComponents()
        {
            // Index c is the global channel number, and InitSlotx finds a slot's channels from
            // slot * MaxAnalogPerCard onward.
            pnl_SlotXChY = new System.Windows.Forms.Panel[MaxAnalogIn];
            // A y of 27 starts the first channel panel just below the 22-pixel header strip of its
            // column.
            int y = 27;
            int i_ch = 0;

            for (int c = 0; c < MaxAnalogIn; c++)
            {
                pnl_SlotXChY[c] = new System.Windows.Forms.Panel();
                pnl_SlotXChY[c].Location = new System.Drawing.Point(0, y);
                pnl_SlotXChY[c].Name = "pnl_SlotXChY" + c.ToString();
                pnl_SlotXChY[c].Size = new System.Drawing.Size(pnl_Slot1.ClientSize.Width, PanelHeight);

                // i_ch counts panels in the current card. When it reaches MaxAnalogPerCard, y
                // returns to 27 so the next card starts at the top of its own column. Otherwise
                // the next panel goes 1 pixel lower. With 4 per card, channels 0 to 3 sit at y 27,
                // 248, 469 and 690, and channel 4 restarts at 27.
                i_ch++;
                if ((i_ch % MaxAnalogPerCard) == 0)
                {
                    i_ch = 0;
                    y = 27;
                }
                else
                {
                    y = pnl_SlotXChY[c].Bottom + 1;
                }
                // Channels 0 to 11 go to their slot column in groups of four. Any higher index is
                // added to no column but is still passed to GenAIx.
                switch (c)
                {
                    // Slot1 (0) = Channel1, Channel2, Channel3, Channel4
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                        this.pnl_Slot1.Controls.Add(this.pnl_SlotXChY[c]);
                        break;
                    // Slot2 (1) = Channel1, Channel2, Channel3, Channel4
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        this.pnl_Slot2.Controls.Add(this.pnl_SlotXChY[c]);
                        break;
                    // Slot3 (2) = Channel1, Channel2, Channel3, Channel4 
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        this.pnl_Slot3.Controls.Add(this.pnl_SlotXChY[c]);
                        break;
                }
                GenAIx(pnl_SlotXChY[c], c);
            }
            GenPowerSupply(pnl_PS, pnl_PSInfo.Bottom);
        }
       
		// Initialize a simulator slot
		public override void InitSlotx(int slot, EN_HWOptionsSlotx mode)
        {
            int i;
            int offset;

            // Slot indexes at or beyond MaxSlots are ignored.
            if (slot >= MaxSlots)
            {
                return;
            }
            // For example, slot 2 with 4 channels per card covers channels 8 to 11.
            offset = slot * MaxAnalogPerCard;
            switch (mode)
            {
                // ANALOG_IN hides every channel panel of the slot.
                case EN_HWOptionsSlotx.ANALOG_IN:
                    for (i = 0; i < MaxAnalogPerCard; i++)
                    {
                        pnl_SlotXChY[offset + i].Visible = false;
                    }
                    break;
                case EN_HWOptionsSlotx.ANALOG_IN_OUT:
                    for (i = 0; i < MaxAnalogPerCard; i++)
                    {
                        int j;
                        pnl_SlotXChY[offset + i].Visible = true;
                        // Each channel has five st_Hart rows of name, value and unit, so every
                        // st_Hart entry needs at least five of each.
                        for (j = 0; j < 5; j++)
                        {
                            st_Hart[offset + i].lbl_Name[j].Visible = false;
                            st_Hart[offset + i].ed_Value[j].Visible = false;
                            st_Hart[offset + i].lbl_Dim[j].Visible = false;
                        }
                        tb_AI[offset + i].Visible = true;
                        ed_AI[offset + i].Visible = true;
                        lbl_AIDim[offset + i].Visible = true;
                    }
                    break;
                // ANALOG_OUT and unknown modes leave the slot's visibility as it was.
                case EN_HWOptionsSlotx.ANALOG_OUT:
                    return;
                // DISCRETE_OUT is the reverse of ANALOG_IN_OUT: the st_Hart rows are shown and the
                // analog-input controls are hidden.
                case EN_HWOptionsSlotx.DISCRETE_OUT:
                    for (i = 0; i < MaxAnalogPerCard; i++)
                    {
                        int j;
                        pnl_SlotXChY[offset + i].Visible = true;
                        for (j = 0; j < 5; j++)
                        {
                            st_Hart[offset + i].lbl_Name[j].Visible = true;
                            st_Hart[offset + i].ed_Value[j].Visible = true;
                            st_Hart[offset + i].lbl_Dim[j].Visible = true;
                        }
                        tb_AI[offset + i].Visible = false;
                        ed_AI[offset + i].Visible = false;
                        lbl_AIDim[offset + i].Visible = false;
                    }
                    break;
                default:
                    return;  
            }
        }

		// Free resources
        protected override void Dispose(bool disposing)
        {           
            // The container is disposed only on an explicit Dispose, and base.Dispose always runs
            // afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);           
        }
        
        #region Composant Designer generated code

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor
        private void InitializeComponent()
        {
            this.pnl_Slot2Info = new System.Windows.Forms.Panel();
            this.lbl_Slot2 = new System.Windows.Forms.Label();
            this.pnl_Slot2 = new System.Windows.Forms.Panel();
            this.pnl_Slot1Info = new System.Windows.Forms.Panel();
            this.lbl_Slot1 = new System.Windows.Forms.Label();
            this.pnl_Slot1 = new System.Windows.Forms.Panel();
            this.pnl_Slot3 = new System.Windows.Forms.Panel();
            this.pnl_Slot3Info = new System.Windows.Forms.Panel();
            this.lbl_Slot3 = new System.Windows.Forms.Label();
            this.pnl_PS = new System.Windows.Forms.Panel();
            this.pnl_PSInfo = new System.Windows.Forms.Panel();
            this.lbl_PS = new System.Windows.Forms.Label();
            this.pnl_Slot2Info.SuspendLayout();
            this.pnl_Slot2.SuspendLayout();
            this.pnl_Slot1Info.SuspendLayout();
            this.pnl_Slot1.SuspendLayout();
            this.pnl_Slot3.SuspendLayout();
            this.pnl_Slot3Info.SuspendLayout();
            this.pnl_PS.SuspendLayout();
            this.pnl_PSInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Slot2Info
            // 
            this.pnl_Slot2Info.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pnl_Slot2Info.Controls.Add(this.lbl_Slot2);
            this.pnl_Slot2Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Slot2Info.Location = new System.Drawing.Point(0, 0);
            this.pnl_Slot2Info.Margin = new System.Windows.Forms.Padding(2);
            this.pnl_Slot2Info.Name = "pnl_Slot2Info";
            this.pnl_Slot2Info.Size = new System.Drawing.Size(110, 22);
            this.pnl_Slot2Info.TabIndex = 0;
            // 
            // lbl_Slot2
            // 
            this.lbl_Slot2.AutoSize = true;
            this.lbl_Slot2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Slot2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Slot2.Location = new System.Drawing.Point(31, 3);
            this.lbl_Slot2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Slot2.Name = "lbl_Slot2";
            this.lbl_Slot2.Size = new System.Drawing.Size(40, 13);
            this.lbl_Slot2.TabIndex = 0;
            this.lbl_Slot2.Text = "Slot 2";
            //                     
            // pnl_Slot2
            // 
            this.pnl_Slot2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_Slot2.Controls.Add(this.pnl_Slot2Info);
            this.pnl_Slot2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Slot2.Location = new System.Drawing.Point(114, 0);
            this.pnl_Slot2.Margin = new System.Windows.Forms.Padding(2);
            this.pnl_Slot2.Name = "pnl_Slot2";
            this.pnl_Slot2.Size = new System.Drawing.Size(114, 298);
            this.pnl_Slot2.TabIndex = 13;
            // 
            // pnl_Slot1Info
            // 
            this.pnl_Slot1Info.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pnl_Slot1Info.Controls.Add(this.lbl_Slot1);
            this.pnl_Slot1Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Slot1Info.Location = new System.Drawing.Point(0, 0);
            this.pnl_Slot1Info.Margin = new System.Windows.Forms.Padding(2);
            this.pnl_Slot1Info.Name = "pnl_Slot1Info";
            this.pnl_Slot1Info.Size = new System.Drawing.Size(110, 22);
            this.pnl_Slot1Info.TabIndex = 0;
            // 
            // lbl_Slot1
            // 
            this.lbl_Slot1.AutoSize = true;
            this.lbl_Slot1.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Slot1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Slot1.Location = new System.Drawing.Point(31, 3);
            this.lbl_Slot1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Slot1.Name = "lbl_Slot1";
            this.lbl_Slot1.Size = new System.Drawing.Size(40, 13);
            this.lbl_Slot1.TabIndex = 0;
            this.lbl_Slot1.Text = "Slot 1";
            //                     
            // pnl_Slot1
            // 
            this.pnl_Slot1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_Slot1.Controls.Add(this.pnl_Slot1Info);
            this.pnl_Slot1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Slot1.Location = new System.Drawing.Point(0, 0);
            this.pnl_Slot1.Margin = new System.Windows.Forms.Padding(2);
            this.pnl_Slot1.Name = "pnl_Slot1";
            this.pnl_Slot1.Size = new System.Drawing.Size(114, 298);
            this.pnl_Slot1.TabIndex = 12;
            // 
            // pnl_Slot3
            // 
            this.pnl_Slot3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_Slot3.Controls.Add(this.pnl_Slot3Info);
            this.pnl_Slot3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Slot3.Location = new System.Drawing.Point(228, 0);
            this.pnl_Slot3.Margin = new System.Windows.Forms.Padding(2);
            this.pnl_Slot3.Name = "pnl_Slot3";
            this.pnl_Slot3.Size = new System.Drawing.Size(114, 298);
            this.pnl_Slot3.TabIndex = 15;
            // 
            // pnl_Slot3Info
            // 
            this.pnl_Slot3Info.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pnl_Slot3Info.Controls.Add(this.lbl_Slot3);
            this.pnl_Slot3Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Slot3Info.Location = new System.Drawing.Point(0, 0);
            this.pnl_Slot3Info.Margin = new System.Windows.Forms.Padding(2);
            this.pnl_Slot3Info.Name = "pnl_Slot3Info";
            this.pnl_Slot3Info.Size = new System.Drawing.Size(110, 22);
            this.pnl_Slot3Info.TabIndex = 0;
            // 
            // lbl_Slot3
            // 
            this.lbl_Slot3.AutoSize = true;
            this.lbl_Slot3.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Slot3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Slot3.Location = new System.Drawing.Point(31, 3);
            this.lbl_Slot3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Slot3.Name = "lbl_Slot3";
            this.lbl_Slot3.Size = new System.Drawing.Size(40, 13);
            this.lbl_Slot3.TabIndex = 0;
            this.lbl_Slot3.Text = "Slot 3";
            //                     
            // pnl_PS
            // 
            this.pnl_PS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_PS.Controls.Add(this.pnl_PSInfo);
            this.pnl_PS.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_PS.Location = new System.Drawing.Point(342, 0);
            this.pnl_PS.Margin = new System.Windows.Forms.Padding(2);
            this.pnl_PS.Name = "pnl_PS";
            this.pnl_PS.Size = new System.Drawing.Size(114, 298);
            this.pnl_PS.TabIndex = 18;
            // 
            // pnl_PSInfo
            // 
            this.pnl_PSInfo.BackColor = System.Drawing.Color.LimeGreen;
            this.pnl_PSInfo.Controls.Add(this.lbl_PS);
            this.pnl_PSInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_PSInfo.Location = new System.Drawing.Point(0, 0);
            this.pnl_PSInfo.Margin = new System.Windows.Forms.Padding(2);
            this.pnl_PSInfo.Name = "pnl_PSInfo";
            this.pnl_PSInfo.Size = new System.Drawing.Size(110, 22);
            this.pnl_PSInfo.TabIndex = 0;
            // 
            // lbl_PS
            // 
            this.lbl_PS.AutoSize = true;
            this.lbl_PS.BackColor = System.Drawing.Color.Transparent;
            this.lbl_PS.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PS.Location = new System.Drawing.Point(14, 3);
            this.lbl_PS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_PS.Name = "lbl_PS";
            this.lbl_PS.Size = new System.Drawing.Size(82, 13);
            this.lbl_PS.TabIndex = 0;
            this.lbl_PS.Text = "Power supply";
            //                         
            // Inputs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 298);
            this.ControlBox = false;
            this.Controls.Add(this.pnl_PS);
            this.Controls.Add(this.pnl_Slot3);
            this.Controls.Add(this.pnl_Slot2);
            this.Controls.Add(this.pnl_Slot1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Inputs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Inputs / Outputs";
            this.pnl_Slot2Info.ResumeLayout(false);
            this.pnl_Slot2Info.PerformLayout();
            this.pnl_Slot2.ResumeLayout(false);
            this.pnl_Slot1Info.ResumeLayout(false);
            this.pnl_Slot1Info.PerformLayout();
            this.pnl_Slot1.ResumeLayout(false);
            this.pnl_Slot3.ResumeLayout(false);
            this.pnl_Slot3Info.ResumeLayout(false);
            this.pnl_Slot3Info.PerformLayout();
            this.pnl_PS.ResumeLayout(false);
            this.pnl_PSInfo.ResumeLayout(false);
            this.pnl_PSInfo.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
