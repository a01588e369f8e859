using System.Drawing;
using System.Windows.Forms;

namespace ControlliTouchScreen.UIInputTouchScreen
{
    partial class TastieraNumber
    {
        private System.ComponentModel.IContainer components;
        private KeyButtonAdv KeyButtonAdv39;
        private KeyButtonAdv mBPunto;
        private KeyButtonAdv KeyButtonAdv14;
        private KeyButtonAdv KeyButtonAdv6;
        private KeyButtonAdv KeyButtonAdv11;
        private KeyButtonAdv KeyButtonAdv13;
        private KeyButtonAdv KeyButtonAdv15;
        private KeyButtonAdv KeyButtonAdv17;
        private KeyButtonAdv KeyButtonAdv19;
        private KeyButtonAdv KeyButtonAdv21;
        private KeyButtonAdv KeyButtonAdv23;
        protected internal ImageList imageList1;
        private KeyButtonAdv mBBackspace;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TastieraNumber));
            this.imageList1 = new ImageList(this.components);
            this.KeyButtonAdv39 = new KeyButtonAdv();
            this.mBPunto = new KeyButtonAdv();
            this.KeyButtonAdv19 = new KeyButtonAdv();
            this.KeyButtonAdv14 = new KeyButtonAdv();
            this.KeyButtonAdv23 = new KeyButtonAdv();
            this.KeyButtonAdv6 = new KeyButtonAdv();
            this.KeyButtonAdv21 = new KeyButtonAdv();
            this.KeyButtonAdv11 = new KeyButtonAdv();
            this.KeyButtonAdv17 = new KeyButtonAdv();
            this.KeyButtonAdv13 = new KeyButtonAdv();
            this.KeyButtonAdv15 = new KeyButtonAdv();
            this.mBBackspace = new KeyButtonAdv();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "shift1.png");
            this.imageList1.Images.SetKeyName(1, "shift.png");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "shiftLock.png");
            this.imageList1.Images.SetKeyName(7, "Tab.png");
            this.imageList1.Images.SetKeyName(8, "appbar.clear.reflect.horizontal.png");
            this.imageList1.Images.SetKeyName(9, "keyboard.png");
            this.imageList1.Images.SetKeyName(10, "keyboardclose.png");
            this.imageList1.Images.SetKeyName(11, "move.png");
            // 
            // KeyButtonAdv39
            // 
            this.KeyButtonAdv39.AltKey1 = "";
            this.KeyButtonAdv39.AltKey2 = "";
            this.KeyButtonAdv39.AltKey3 = "";
            this.KeyButtonAdv39.AltKey4 = "";
            this.KeyButtonAdv39.BackColor = Color.FromArgb(0, 240, 240, 240);
            this.KeyButtonAdv39.DialogResult = DialogResult.None;
            this.KeyButtonAdv39.Image = null;
            this.KeyButtonAdv39.ImageIndex = -1;
            this.KeyButtonAdv39.ImageList = null;
            this.KeyButtonAdv39.IsImageFitToButton = false;
            this.KeyButtonAdv39.IsPremutoKeyShift = false;
            this.KeyButtonAdv39.IsPrendeFocusAlClick = false;
            this.KeyButtonAdv39.KeyText = "0";
            this.KeyButtonAdv39.KeyTextShift = "";
            this.KeyButtonAdv39.KeyValue = "0";
            this.KeyButtonAdv39.KeyValueShift = "0";
            this.KeyButtonAdv39.Location = new Point(38, 108);
            this.KeyButtonAdv39.Name = "KeyButtonAdv39";
            this.KeyButtonAdv39.RightToLeft = RightToLeft.Yes;
            this.KeyButtonAdv39.Size = new Size(32, 32);
            this.KeyButtonAdv39.Stile = TipiGui.IconButton.StileBottone.Normale;
            this.KeyButtonAdv39.TabIndex = 37;
            this.KeyButtonAdv39.VisualizzaSempreKeyShift = true;
            // 
            // mBPunto
            // 
            this.mBPunto.AltKey1 = "";
            this.mBPunto.AltKey2 = "";
            this.mBPunto.AltKey3 = "";
            this.mBPunto.AltKey4 = "";
            this.mBPunto.BackColor = Color.FromArgb(0, 240, 240, 240);
            this.mBPunto.DialogResult = DialogResult.None;
            this.mBPunto.Image = null;
            this.mBPunto.ImageIndex = -1;
            this.mBPunto.ImageList = null;
            this.mBPunto.IsImageFitToButton = false;
            this.mBPunto.IsPremutoKeyShift = false;
            this.mBPunto.IsPrendeFocusAlClick = false;
            this.mBPunto.KeyText = ",";
            this.mBPunto.KeyTextShift = "";
            this.mBPunto.KeyValue = ".";
            this.mBPunto.KeyValueShift = ".";
            this.mBPunto.Location = new Point(3, 108);
            this.mBPunto.Name = "mBPunto";
            this.mBPunto.RightToLeft = RightToLeft.Yes;
            this.mBPunto.Size = new Size(32, 32);
            this.mBPunto.Stile = TipiGui.IconButton.StileBottone.Normale;
            this.mBPunto.TabIndex = 36;
            this.mBPunto.VisualizzaSempreKeyShift = true;
            // 
            // KeyButtonAdv19
            // 
            this.KeyButtonAdv19.AltKey1 = "";
            this.KeyButtonAdv19.AltKey2 = "";
            this.KeyButtonAdv19.AltKey3 = "";
            this.KeyButtonAdv19.AltKey4 = "";
            this.KeyButtonAdv19.BackColor = Color.FromArgb(0, 240, 240, 240);
            this.KeyButtonAdv19.DialogResult = DialogResult.None;
            this.KeyButtonAdv19.Image = null;
            this.KeyButtonAdv19.ImageIndex = -1;
            this.KeyButtonAdv19.ImageList = null;
            this.KeyButtonAdv19.IsImageFitToButton = false;
            this.KeyButtonAdv19.IsPremutoKeyShift = false;
            this.KeyButtonAdv19.IsPrendeFocusAlClick = false;
            this.KeyButtonAdv19.KeyText = "7";
            this.KeyButtonAdv19.KeyTextShift = null;
            this.KeyButtonAdv19.KeyValue = "7";
            this.KeyButtonAdv19.KeyValueShift = "7";
            this.KeyButtonAdv19.Location = new Point(3, 3);
            this.KeyButtonAdv19.Name = "KeyButtonAdv19";
            this.KeyButtonAdv19.RightToLeft = RightToLeft.Yes;
            this.KeyButtonAdv19.Size = new Size(32, 32);
            this.KeyButtonAdv19.Stile = TipiGui.IconButton.StileBottone.Normale;
            this.KeyButtonAdv19.TabIndex = 7;
            this.KeyButtonAdv19.VisualizzaSempreKeyShift = true;
            // 
            // KeyButtonAdv14
            // 
            this.KeyButtonAdv14.AltKey1 = "";
            this.KeyButtonAdv14.AltKey2 = "";
            this.KeyButtonAdv14.AltKey3 = "";
            this.KeyButtonAdv14.AltKey4 = "";
            this.KeyButtonAdv14.BackColor = Color.FromArgb(0, 240, 240, 240);
            this.KeyButtonAdv14.DialogResult = DialogResult.None;
            this.KeyButtonAdv14.Image = null;
            this.KeyButtonAdv14.ImageIndex = -1;
            this.KeyButtonAdv14.ImageList = null;
            this.KeyButtonAdv14.IsImageFitToButton = false;
            this.KeyButtonAdv14.IsPremutoKeyShift = false;
            this.KeyButtonAdv14.IsPrendeFocusAlClick = false;
            this.KeyButtonAdv14.KeyText = "3";
            this.KeyButtonAdv14.KeyTextShift = "";
            this.KeyButtonAdv14.KeyValue = "3";
            this.KeyButtonAdv14.KeyValueShift = "3";
            this.KeyButtonAdv14.Location = new Point(73, 73);
            this.KeyButtonAdv14.Name = "KeyButtonAdv14";
            this.KeyButtonAdv14.RightToLeft = RightToLeft.Yes;
            this.KeyButtonAdv14.Size = new Size(32, 32);
            this.KeyButtonAdv14.Stile = TipiGui.IconButton.StileBottone.Normale;
            this.KeyButtonAdv14.TabIndex = 35;
            this.KeyButtonAdv14.VisualizzaSempreKeyShift = true;
            // 
            // KeyButtonAdv23
            // 
            this.KeyButtonAdv23.AltKey1 = "";
            this.KeyButtonAdv23.AltKey2 = "";
            this.KeyButtonAdv23.AltKey3 = "";
            this.KeyButtonAdv23.AltKey4 = "";
            this.KeyButtonAdv23.BackColor = Color.FromArgb(0, 240, 240, 240);
            this.KeyButtonAdv23.DialogResult = DialogResult.None;
            this.KeyButtonAdv23.Image = null;
            this.KeyButtonAdv23.ImageIndex = -1;
            this.KeyButtonAdv23.ImageList = null;
            this.KeyButtonAdv23.IsImageFitToButton = false;
            this.KeyButtonAdv23.IsPremutoKeyShift = false;
            this.KeyButtonAdv23.IsPrendeFocusAlClick = false;
            this.KeyButtonAdv23.KeyText = "4";
            this.KeyButtonAdv23.KeyTextShift = null;
            this.KeyButtonAdv23.KeyValue = "4";
            this.KeyButtonAdv23.KeyValueShift = "4";
            this.KeyButtonAdv23.Location = new Point(3, 38);
            this.KeyButtonAdv23.Name = "KeyButtonAdv23";
            this.KeyButtonAdv23.RightToLeft = RightToLeft.Yes;
            this.KeyButtonAdv23.Size = new Size(32, 32);
            this.KeyButtonAdv23.Stile = TipiGui.IconButton.StileBottone.Normale;
            this.KeyButtonAdv23.TabIndex = 2;
            this.KeyButtonAdv23.VisualizzaSempreKeyShift = true;
            // 
            // KeyButtonAdv6
            // 
            this.KeyButtonAdv6.AltKey1 = "";
            this.KeyButtonAdv6.AltKey2 = "";
            this.KeyButtonAdv6.AltKey3 = "";
            this.KeyButtonAdv6.AltKey4 = "";
            this.KeyButtonAdv6.BackColor = Color.FromArgb(0, 240, 240, 240);
            this.KeyButtonAdv6.DialogResult = DialogResult.None;
            this.KeyButtonAdv6.Image = null;
            this.KeyButtonAdv6.ImageIndex = -1;
            this.KeyButtonAdv6.ImageList = null;
            this.KeyButtonAdv6.IsImageFitToButton = false;
            this.KeyButtonAdv6.IsPremutoKeyShift = false;
            this.KeyButtonAdv6.IsPrendeFocusAlClick = false;
            this.KeyButtonAdv6.KeyText = "2";
            this.KeyButtonAdv6.KeyTextShift = "";
            this.KeyButtonAdv6.KeyValue = "2";
            this.KeyButtonAdv6.KeyValueShift = "2";
            this.KeyButtonAdv6.Location = new Point(38, 73);
            this.KeyButtonAdv6.Name = "KeyButtonAdv6";
            this.KeyButtonAdv6.RightToLeft = RightToLeft.Yes;
            this.KeyButtonAdv6.Size = new Size(32, 32);
            this.KeyButtonAdv6.Stile = TipiGui.IconButton.StileBottone.Normale;
            this.KeyButtonAdv6.TabIndex = 34;
            this.KeyButtonAdv6.VisualizzaSempreKeyShift = true;
            // 
            // KeyButtonAdv21
            // 
            this.KeyButtonAdv21.AltKey1 = "";
            this.KeyButtonAdv21.AltKey2 = "";
            this.KeyButtonAdv21.AltKey3 = "";
            this.KeyButtonAdv21.AltKey4 = "";
            this.KeyButtonAdv21.BackColor = Color.FromArgb(0, 240, 240, 240);
            this.KeyButtonAdv21.DialogResult = DialogResult.None;
            this.KeyButtonAdv21.Image = null;
            this.KeyButtonAdv21.ImageIndex = -1;
            this.KeyButtonAdv21.ImageList = null;
            this.KeyButtonAdv21.IsImageFitToButton = false;
            this.KeyButtonAdv21.IsPremutoKeyShift = false;
            this.KeyButtonAdv21.IsPrendeFocusAlClick = false;
            this.KeyButtonAdv21.KeyText = "8";
            this.KeyButtonAdv21.KeyTextShift = null;
            this.KeyButtonAdv21.KeyValue = "8";
            this.KeyButtonAdv21.KeyValueShift = "8";
            this.KeyButtonAdv21.Location = new Point(38, 3);
            this.KeyButtonAdv21.Name = "KeyButtonAdv21";
            this.KeyButtonAdv21.RightToLeft = RightToLeft.Yes;
            this.KeyButtonAdv21.Size = new Size(32, 32);
            this.KeyButtonAdv21.Stile = TipiGui.IconButton.StileBottone.Normale;
            this.KeyButtonAdv21.TabIndex = 3;
            this.KeyButtonAdv21.VisualizzaSempreKeyShift = true;
            // 
            // KeyButtonAdv11
            // 
            this.KeyButtonAdv11.AltKey1 = "";
            this.KeyButtonAdv11.AltKey2 = "";
            this.KeyButtonAdv11.AltKey3 = "";
            this.KeyButtonAdv11.AltKey4 = "";
            this.KeyButtonAdv11.BackColor = Color.FromArgb(0, 240, 240, 240);
            this.KeyButtonAdv11.DialogResult = DialogResult.None;
            this.KeyButtonAdv11.Image = null;
            this.KeyButtonAdv11.ImageIndex = -1;
            this.KeyButtonAdv11.ImageList = null;
            this.KeyButtonAdv11.IsImageFitToButton = false;
            this.KeyButtonAdv11.IsPremutoKeyShift = false;
            this.KeyButtonAdv11.IsPrendeFocusAlClick = false;
            this.KeyButtonAdv11.KeyText = "6";
            this.KeyButtonAdv11.KeyTextShift = null;
            this.KeyButtonAdv11.KeyValue = "6";
            this.KeyButtonAdv11.KeyValueShift = "6";
            this.KeyButtonAdv11.Location = new Point(73, 38);
            this.KeyButtonAdv11.Name = "KeyButtonAdv11";
            this.KeyButtonAdv11.RightToLeft = RightToLeft.Yes;
            this.KeyButtonAdv11.Size = new Size(32, 32);
            this.KeyButtonAdv11.Stile = TipiGui.IconButton.StileBottone.Normale;
            this.KeyButtonAdv11.TabIndex = 8;
            this.KeyButtonAdv11.VisualizzaSempreKeyShift = true;
            // 
            // KeyButtonAdv17
            // 
            this.KeyButtonAdv17.AltKey1 = "";
            this.KeyButtonAdv17.AltKey2 = "";
            this.KeyButtonAdv17.AltKey3 = "";
            this.KeyButtonAdv17.AltKey4 = "";
            this.KeyButtonAdv17.BackColor = Color.FromArgb(0, 240, 240, 240);
            this.KeyButtonAdv17.DialogResult = DialogResult.None;
            this.KeyButtonAdv17.Image = null;
            this.KeyButtonAdv17.ImageIndex = -1;
            this.KeyButtonAdv17.ImageList = null;
            this.KeyButtonAdv17.IsImageFitToButton = false;
            this.KeyButtonAdv17.IsPremutoKeyShift = false;
            this.KeyButtonAdv17.IsPrendeFocusAlClick = false;
            this.KeyButtonAdv17.KeyText = "1";
            this.KeyButtonAdv17.KeyTextShift = null;
            this.KeyButtonAdv17.KeyValue = "1";
            this.KeyButtonAdv17.KeyValueShift = "1";
            this.KeyButtonAdv17.Location = new Point(3, 73);
            this.KeyButtonAdv17.Name = "KeyButtonAdv17";
            this.KeyButtonAdv17.RightToLeft = RightToLeft.Yes;
            this.KeyButtonAdv17.Size = new Size(32, 32);
            this.KeyButtonAdv17.Stile = TipiGui.IconButton.StileBottone.Normale;
            this.KeyButtonAdv17.TabIndex = 11;
            this.KeyButtonAdv17.VisualizzaSempreKeyShift = true;
            // 
            // KeyButtonAdv13
            // 
            this.KeyButtonAdv13.AltKey1 = "";
            this.KeyButtonAdv13.AltKey2 = "";
            this.KeyButtonAdv13.AltKey3 = "";
            this.KeyButtonAdv13.AltKey4 = "";
            this.KeyButtonAdv13.BackColor = Color.FromArgb(0, 240, 240, 240);
            this.KeyButtonAdv13.DialogResult = DialogResult.None;
            this.KeyButtonAdv13.Image = null;
            this.KeyButtonAdv13.ImageIndex = -1;
            this.KeyButtonAdv13.ImageList = null;
            this.KeyButtonAdv13.IsImageFitToButton = false;
            this.KeyButtonAdv13.IsPremutoKeyShift = false;
            this.KeyButtonAdv13.IsPrendeFocusAlClick = false;
            this.KeyButtonAdv13.KeyText = "5";
            this.KeyButtonAdv13.KeyTextShift = null;
            this.KeyButtonAdv13.KeyValue = "5";
            this.KeyButtonAdv13.KeyValueShift = "5";
            this.KeyButtonAdv13.Location = new Point(38, 38);
            this.KeyButtonAdv13.Name = "KeyButtonAdv13";
            this.KeyButtonAdv13.RightToLeft = RightToLeft.Yes;
            this.KeyButtonAdv13.Size = new Size(32, 32);
            this.KeyButtonAdv13.Stile = TipiGui.IconButton.StileBottone.Normale;
            this.KeyButtonAdv13.TabIndex = 13;
            this.KeyButtonAdv13.VisualizzaSempreKeyShift = true;
            // 
            // KeyButtonAdv15
            // 
            this.KeyButtonAdv15.AltKey1 = "";
            this.KeyButtonAdv15.AltKey2 = "";
            this.KeyButtonAdv15.AltKey3 = "";
            this.KeyButtonAdv15.AltKey4 = "";
            this.KeyButtonAdv15.BackColor = Color.FromArgb(0, 240, 240, 240);
            this.KeyButtonAdv15.DialogResult = DialogResult.None;
            this.KeyButtonAdv15.Image = null;
            this.KeyButtonAdv15.ImageIndex = -1;
            this.KeyButtonAdv15.ImageList = null;
            this.KeyButtonAdv15.IsImageFitToButton = false;
            this.KeyButtonAdv15.IsPremutoKeyShift = false;
            this.KeyButtonAdv15.IsPrendeFocusAlClick = false;
            this.KeyButtonAdv15.KeyText = "9";
            this.KeyButtonAdv15.KeyTextShift = null;
            this.KeyButtonAdv15.KeyValue = "9";
            this.KeyButtonAdv15.KeyValueShift = "9";
            this.KeyButtonAdv15.Location = new Point(73, 3);
            this.KeyButtonAdv15.Name = "KeyButtonAdv15";
            this.KeyButtonAdv15.RightToLeft = RightToLeft.Yes;
            this.KeyButtonAdv15.Size = new Size(32, 32);
            this.KeyButtonAdv15.Stile = TipiGui.IconButton.StileBottone.Normale;
            this.KeyButtonAdv15.TabIndex = 12;
            this.KeyButtonAdv15.VisualizzaSempreKeyShift = true;
            // 
            // mBBackspace
            // 
            this.mBBackspace.AltKey1 = "";
            this.mBBackspace.AltKey2 = "";
            this.mBBackspace.AltKey3 = "";
            this.mBBackspace.AltKey4 = "";
            this.mBBackspace.BackColor = Color.FromArgb(0, 240, 240, 240);
            this.mBBackspace.DialogResult = DialogResult.None;
            this.mBBackspace.Image = null;
            this.mBBackspace.ImageIndex = -1;
            this.mBBackspace.ImageList = null;
            this.mBBackspace.IsImageFitToButton = false;
            this.mBBackspace.IsPremutoKeyShift = false;
            this.mBBackspace.IsPrendeFocusAlClick = false;
            this.mBBackspace.KeyText = "←";
            this.mBBackspace.KeyTextShift = null;
            this.mBBackspace.KeyValue = "{BACKSPACE}";
            this.mBBackspace.KeyValueShift = "{BACKSPACE}";
            this.mBBackspace.Location = new Point(73, 108);
            this.mBBackspace.Name = "mBBackspace";
            this.mBBackspace.RightToLeft = RightToLeft.Yes;
            this.mBBackspace.Size = new Size(32, 32);
            this.mBBackspace.Stile = TipiGui.IconButton.StileBottone.Normale;
            this.mBBackspace.TabIndex = 38;
            this.mBBackspace.VisualizzaSempreKeyShift = true;
            // 
            // TastieraNumber
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mBBackspace);
            this.Controls.Add(this.KeyButtonAdv39);
            this.Controls.Add(this.mBPunto);
            this.Controls.Add(this.KeyButtonAdv19);
            this.Controls.Add(this.KeyButtonAdv14);
            this.Controls.Add(this.KeyButtonAdv23);
            this.Controls.Add(this.KeyButtonAdv6);
            this.Controls.Add(this.KeyButtonAdv21);
            this.Controls.Add(this.KeyButtonAdv11);
            this.Controls.Add(this.KeyButtonAdv17);
            this.Controls.Add(this.KeyButtonAdv13);
            this.Controls.Add(this.KeyButtonAdv15);
            this.Name = "TastieraNumber";
            this.Size = new Size(109, 143);
            this.ResumeLayout(false);
        }
    }
}
