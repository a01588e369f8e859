namespace TipiGui.PelbeTia
{
    partial class OggettoPelbeTia
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OggettoPelbeTia));
            this.mPanelScrollBar = new System.Windows.Forms.Panel();
            this.mContenitoreGriglia = new System.Windows.Forms.Panel();
            this.c1FlexGrid1 = new GrigliaOggettoPlanning();
            this.mIntestazione = new IntestazioneOggettoPlanning();
            this.mContenitoreGriglia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // mPanelScrollBar
            // 
            this.mPanelScrollBar.BackColor = System.Drawing.Color.White;
            this.mPanelScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.mPanelScrollBar.Location = new System.Drawing.Point(226, 0);
            this.mPanelScrollBar.Margin = new System.Windows.Forms.Padding(0);
            this.mPanelScrollBar.Name = "mPanelScrollBar";
            this.mPanelScrollBar.Size = new System.Drawing.Size(7, 217);
            this.mPanelScrollBar.TabIndex = 1;
            this.mPanelScrollBar.Paint += new System.Windows.Forms.PaintEventHandler(this.mPanelScrollBar_Paint);
            // 
            // mContenitoreGriglia
            // 
            this.mContenitoreGriglia.Controls.Add(this.c1FlexGrid1);
            this.mContenitoreGriglia.Controls.Add(this.mPanelScrollBar);
            this.mContenitoreGriglia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mContenitoreGriglia.Location = new System.Drawing.Point(0, 62);
            this.mContenitoreGriglia.Name = "mContenitoreGriglia";
            this.mContenitoreGriglia.Size = new System.Drawing.Size(233, 217);
            this.mContenitoreGriglia.TabIndex = 2;
            // 
            // c1FlexGrid1
            // 
            this.c1FlexGrid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.c1FlexGrid1.AllowEditing = false;
            this.c1FlexGrid1.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.c1FlexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.c1FlexGrid1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.c1FlexGrid1.ColumnInfo = resources.GetString("c1FlexGrid1.ColumnInfo");
            this.c1FlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGrid1.ExtendLastCol = true;
            this.c1FlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.c1FlexGrid1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.c1FlexGrid1.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGrid1.Name = "c1FlexGrid1";
            this.c1FlexGrid1.Rows.Count = 12;
            this.c1FlexGrid1.Rows.DefaultSize = 19;
            this.c1FlexGrid1.Rows.Fixed = 0;
            this.c1FlexGrid1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.c1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGrid1.Selezionato = false;
            this.c1FlexGrid1.Size = new System.Drawing.Size(226, 217);
            this.c1FlexGrid1.StyleInfo = resources.GetString("c1FlexGrid1.StyleInfo");
            this.c1FlexGrid1.TabIndex = 0;
            // 
            // mIntestazione
            // 
            this.mIntestazione.Dock = System.Windows.Forms.DockStyle.Top;
            this.mIntestazione.IsBlink = false;
            this.mIntestazione.Location = new System.Drawing.Point(0, 0);
            this.mIntestazione.Name = "mIntestazione";
            this.mIntestazione.Size = new System.Drawing.Size(233, 62);
            this.mIntestazione.Soglia1TempoAttesa = 0;
            this.mIntestazione.Soglia2TempoAttesa = 0;
            this.mIntestazione.TabIndex = 0;
            this.mIntestazione.Click += new System.EventHandler(this.panel1_Click);
            this.mIntestazione.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // OggettoPelbeTia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mContenitoreGriglia);
            this.Controls.Add(this.mIntestazione);
            this.Name = "OggettoPelbeTia";
            this.Size = new System.Drawing.Size(233, 279);
            this.mContenitoreGriglia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private IntestazioneOggettoPlanning mIntestazione;
        private GrigliaOggettoPlanning c1FlexGrid1;
        private System.Windows.Forms.Panel mPanelScrollBar;
        private System.Windows.Forms.Panel mContenitoreGriglia;
    }
}
