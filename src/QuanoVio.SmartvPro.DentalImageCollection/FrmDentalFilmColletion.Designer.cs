namespace QuanoVio.SmartvPro.DentalImageCollection
{
    partial class FrmDentalFilmColletion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelCheckNum = new DevExpress.XtraEditors.LabelControl();
            this.labelTechnician = new DevExpress.XtraEditors.LabelControl();
            this.labelDoctor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelPatientInfo = new DevExpress.XtraEditors.LabelControl();
            this.cbeDriverList = new DevExpress.XtraEditors.ComboBoxEdit();
            this.peConnectionState = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel7 = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.tpImageEdit = new DevExpress.Utils.Layout.TablePanel();
            this.pbcTiming = new DevExpress.XtraEditors.ProgressBarControl();
            this.peImageEdit = new DevExpress.XtraEditors.PictureEdit();
            this.btnVerticalFlip = new DevExpress.XtraEditors.SimpleButton();
            this.btnHorizontalFlip = new DevExpress.XtraEditors.SimpleButton();
            this.btnTurnRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnTurnLeft = new DevExpress.XtraEditors.SimpleButton();
            this.tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
            this.permanentDentitionControl1 = new DentitionHelper.PermanentDentitionControl();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            this.cbePhotoMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelPhotoControls = new DevExpress.XtraEditors.PanelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.timerCircle = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeDriverList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peConnectionState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).BeginInit();
            this.tablePanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tpImageEdit)).BeginInit();
            this.tpImageEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbcTiming.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peImageEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).BeginInit();
            this.tablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).BeginInit();
            this.tablePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbePhotoMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPhotoControls)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 3F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 66F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 0F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 24F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 3F)});
            this.tablePanel1.Controls.Add(this.panelControl3);
            this.tablePanel1.Controls.Add(this.panelControl2);
            this.tablePanel1.Controls.Add(this.panelControl1);
            this.tablePanel1.Controls.Add(this.btnSave);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 9F)});
            this.tablePanel1.Size = new System.Drawing.Size(1243, 931);
            this.tablePanel1.TabIndex = 0;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tablePanel1.SetColumn(this.panelControl3, 1);
            this.tablePanel1.SetColumnSpan(this.panelControl3, 4);
            this.panelControl3.Controls.Add(this.tablePanel2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(6, 3);
            this.panelControl3.Name = "panelControl3";
            this.tablePanel1.SetRow(this.panelControl3, 0);
            this.panelControl3.Size = new System.Drawing.Size(1231, 41);
            this.panelControl3.TabIndex = 9;
            // 
            // tablePanel2
            // 
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 8F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 8F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F)});
            this.tablePanel2.Controls.Add(this.labelControl7);
            this.tablePanel2.Controls.Add(this.labelControl6);
            this.tablePanel2.Controls.Add(this.labelCheckNum);
            this.tablePanel2.Controls.Add(this.labelTechnician);
            this.tablePanel2.Controls.Add(this.labelDoctor);
            this.tablePanel2.Controls.Add(this.labelControl5);
            this.tablePanel2.Controls.Add(this.pictureEdit1);
            this.tablePanel2.Controls.Add(this.labelControl4);
            this.tablePanel2.Controls.Add(this.labelControl3);
            this.tablePanel2.Controls.Add(this.labelPatientInfo);
            this.tablePanel2.Controls.Add(this.cbeDriverList);
            this.tablePanel2.Controls.Add(this.peConnectionState);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(2, 2);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 2F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 2F)});
            this.tablePanel2.Size = new System.Drawing.Size(1227, 37);
            this.tablePanel2.TabIndex = 1;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelControl7, 7);
            this.labelControl7.Location = new System.Drawing.Point(668, 6);
            this.labelControl7.Name = "labelControl7";
            this.tablePanel2.SetRow(this.labelControl7, 1);
            this.labelControl7.Size = new System.Drawing.Size(25, 24);
            this.labelControl7.TabIndex = 17;
            this.labelControl7.Text = "  |  ";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelControl6, 4);
            this.labelControl6.Location = new System.Drawing.Point(448, 6);
            this.labelControl6.Name = "labelControl6";
            this.tablePanel2.SetRow(this.labelControl6, 1);
            this.labelControl6.Size = new System.Drawing.Size(25, 24);
            this.labelControl6.TabIndex = 16;
            this.labelControl6.Text = "  |  ";
            // 
            // labelCheckNum
            // 
            this.labelCheckNum.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelCheckNum.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelCheckNum, 9);
            this.labelCheckNum.Location = new System.Drawing.Point(784, 6);
            this.labelCheckNum.Name = "labelCheckNum";
            this.tablePanel2.SetRow(this.labelCheckNum, 1);
            this.labelCheckNum.Size = new System.Drawing.Size(117, 24);
            this.labelCheckNum.TabIndex = 15;
            this.labelCheckNum.Text = "labelControl6";
            // 
            // labelTechnician
            // 
            this.labelTechnician.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelTechnician.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelTechnician, 6);
            this.labelTechnician.Location = new System.Drawing.Point(545, 6);
            this.labelTechnician.Name = "labelTechnician";
            this.tablePanel2.SetRow(this.labelTechnician, 1);
            this.labelTechnician.Size = new System.Drawing.Size(117, 24);
            this.labelTechnician.TabIndex = 14;
            this.labelTechnician.Text = "labelControl6";
            // 
            // labelDoctor
            // 
            this.labelDoctor.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelDoctor.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelDoctor, 3);
            this.labelDoctor.Location = new System.Drawing.Point(325, 6);
            this.labelDoctor.Name = "labelDoctor";
            this.tablePanel2.SetRow(this.labelDoctor, 1);
            this.labelDoctor.Size = new System.Drawing.Size(117, 24);
            this.labelDoctor.TabIndex = 13;
            this.labelDoctor.Text = "labelControl6";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelControl5, 8);
            this.labelControl5.Location = new System.Drawing.Point(702, 6);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControl5.Name = "labelControl5";
            this.tablePanel2.SetRow(this.labelControl5, 1);
            this.labelControl5.Size = new System.Drawing.Size(76, 25);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = QuanoVio.I18N.I18N._("检查号：");
            // 
            // pictureEdit1
            // 
            this.tablePanel2.SetColumn(this.pictureEdit1, 0);
            this.pictureEdit1.EditValue = global::QuanoVio.SmartvPro.DentalImageCollection.Properties.Resources.UserIcon;
            this.pictureEdit1.Location = new System.Drawing.Point(0, 7);
            this.pictureEdit1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tablePanel2.SetRow(this.pictureEdit1, 1);
            this.pictureEdit1.Size = new System.Drawing.Size(25, 22);
            this.pictureEdit1.TabIndex = 10;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelControl4, 5);
            this.labelControl4.Location = new System.Drawing.Point(482, 6);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControl4.Name = "labelControl4";
            this.tablePanel2.SetRow(this.labelControl4, 1);
            this.labelControl4.Size = new System.Drawing.Size(57, 25);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = QuanoVio.I18N.I18N._("技师：");
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelControl3, 2);
            this.labelControl3.Location = new System.Drawing.Point(262, 6);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControl3.Name = "labelControl3";
            this.tablePanel2.SetRow(this.labelControl3, 1);
            this.labelControl3.Size = new System.Drawing.Size(57, 25);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = QuanoVio.I18N.I18N._("医生：");
            // 
            // labelPatientInfo
            // 
            this.labelPatientInfo.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelPatientInfo.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelPatientInfo, 1);
            this.labelPatientInfo.Location = new System.Drawing.Point(28, 6);
            this.labelPatientInfo.Name = "labelPatientInfo";
            this.tablePanel2.SetRow(this.labelPatientInfo, 1);
            this.labelPatientInfo.Size = new System.Drawing.Size(57, 25);
            this.labelPatientInfo.TabIndex = 3;
            this.labelPatientInfo.Text = QuanoVio.I18N.I18N._("姓名：");
            // 
            // cbeDriverList
            // 
            this.tablePanel2.SetColumn(this.cbeDriverList, 12);
            this.cbeDriverList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbeDriverList.EditValue = QuanoVio.I18N.I18N._("选择设备驱动");
            this.cbeDriverList.Location = new System.Drawing.Point(1042, 2);
            this.cbeDriverList.Margin = new System.Windows.Forms.Padding(0);
            this.cbeDriverList.Name = "cbeDriverList";
            this.cbeDriverList.Properties.AllowFocused = false;
            this.cbeDriverList.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.cbeDriverList.Properties.Appearance.Options.UseFont = true;
            this.cbeDriverList.Properties.Appearance.Options.UseTextOptions = true;
            this.cbeDriverList.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cbeDriverList.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.cbeDriverList.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbeDriverList.Properties.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.cbeDriverList.Properties.AppearanceFocused.Options.UseFont = true;
            this.cbeDriverList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeDriverList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tablePanel2.SetRow(this.cbeDriverList, 1);
            this.cbeDriverList.Size = new System.Drawing.Size(139, 30);
            this.cbeDriverList.TabIndex = 1;
            this.cbeDriverList.SelectedIndexChanged += new System.EventHandler(this.cbeDriverList_SelectedIndexChanged);
            // 
            // peConnectionState
            // 
            this.tablePanel2.SetColumn(this.peConnectionState, 13);
            this.peConnectionState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peConnectionState.EditValue = global::QuanoVio.SmartvPro.DentalImageCollection.Properties.Resources.DisConnect;
            this.peConnectionState.Location = new System.Drawing.Point(1187, 5);
            this.peConnectionState.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.peConnectionState.Name = "peConnectionState";
            this.peConnectionState.Properties.AllowFocused = false;
            this.peConnectionState.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peConnectionState.Properties.Appearance.Options.UseBackColor = true;
            this.peConnectionState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peConnectionState.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peConnectionState.Properties.ShowMenu = false;
            this.peConnectionState.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tablePanel2.SetRow(this.peConnectionState, 1);
            this.peConnectionState.Size = new System.Drawing.Size(34, 27);
            this.peConnectionState.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tablePanel1.SetColumn(this.panelControl2, 3);
            this.tablePanel1.SetColumnSpan(this.panelControl2, 2);
            this.panelControl2.Controls.Add(this.tablePanel7);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(822, 50);
            this.panelControl2.Name = "panelControl2";
            this.tablePanel1.SetRow(this.panelControl2, 1);
            this.tablePanel1.SetRowSpan(this.panelControl2, 3);
            this.panelControl2.Size = new System.Drawing.Size(415, 795);
            this.panelControl2.TabIndex = 8;
            // 
            // tablePanel7
            // 
            this.tablePanel7.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel7.Controls.Add(this.panelControl4);
            this.tablePanel7.Controls.Add(this.tpImageEdit);
            this.tablePanel7.Controls.Add(this.tablePanel4);
            this.tablePanel7.Controls.Add(this.labelControl2);
            this.tablePanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Location = new System.Drawing.Point(2, 2);
            this.tablePanel7.Name = "tablePanel7";
            this.tablePanel7.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F)});
            this.tablePanel7.Size = new System.Drawing.Size(411, 791);
            this.tablePanel7.TabIndex = 0;
            // 
            // panelControl4
            // 
            this.tablePanel7.SetColumn(this.panelControl4, 0);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(0, 543);
            this.panelControl4.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl4.Name = "panelControl4";
            this.tablePanel7.SetRow(this.panelControl4, 2);
            this.panelControl4.Size = new System.Drawing.Size(411, 1);
            this.panelControl4.TabIndex = 7;
            // 
            // tpImageEdit
            // 
            this.tablePanel7.SetColumn(this.tpImageEdit, 0);
            this.tpImageEdit.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 7F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 7F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 7F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 7F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 7F)});
            this.tpImageEdit.Controls.Add(this.pbcTiming);
            this.tpImageEdit.Controls.Add(this.peImageEdit);
            this.tpImageEdit.Controls.Add(this.btnVerticalFlip);
            this.tpImageEdit.Controls.Add(this.btnHorizontalFlip);
            this.tpImageEdit.Controls.Add(this.btnTurnRight);
            this.tpImageEdit.Controls.Add(this.btnTurnLeft);
            this.tpImageEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpImageEdit.Location = new System.Drawing.Point(0, 49);
            this.tpImageEdit.Margin = new System.Windows.Forms.Padding(0);
            this.tpImageEdit.Name = "tpImageEdit";
            this.tablePanel7.SetRow(this.tpImageEdit, 1);
            this.tpImageEdit.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 52F)});
            this.tpImageEdit.Size = new System.Drawing.Size(411, 494);
            this.tpImageEdit.TabIndex = 4;
            // 
            // pbcTiming
            // 
            this.tpImageEdit.SetColumn(this.pbcTiming, 0);
            this.tpImageEdit.SetColumnSpan(this.pbcTiming, 9);
            this.pbcTiming.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbcTiming.Location = new System.Drawing.Point(3, 419);
            this.pbcTiming.Name = "pbcTiming";
            this.pbcTiming.Properties.EndColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.pbcTiming.Properties.StartColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.tpImageEdit.SetRow(this.pbcTiming, 1);
            this.pbcTiming.Size = new System.Drawing.Size(405, 20);
            this.pbcTiming.TabIndex = 8;
            // 
            // peImageEdit
            // 
            this.tpImageEdit.SetColumn(this.peImageEdit, 0);
            this.tpImageEdit.SetColumnSpan(this.peImageEdit, 9);
            this.peImageEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peImageEdit.Location = new System.Drawing.Point(6, 6);
            this.peImageEdit.Margin = new System.Windows.Forms.Padding(6);
            this.peImageEdit.Name = "peImageEdit";
            this.peImageEdit.Properties.AllowFocused = false;
            this.peImageEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.peImageEdit.Properties.Appearance.Options.UseBackColor = true;
            this.peImageEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peImageEdit.Properties.NullText = " ";
            this.peImageEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peImageEdit.Properties.ShowMenu = false;
            this.peImageEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tpImageEdit.SetRow(this.peImageEdit, 0);
            this.peImageEdit.Size = new System.Drawing.Size(399, 404);
            this.peImageEdit.TabIndex = 5;
            // 
            // btnVerticalFlip
            // 
            this.btnVerticalFlip.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnVerticalFlip.Appearance.Options.UseFont = true;
            this.btnVerticalFlip.BackgroundImage = global::QuanoVio.SmartvPro.DentalImageCollection.Properties.Resources.VerticalFlap;
            this.btnVerticalFlip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnVerticalFlip.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tpImageEdit.SetColumn(this.btnVerticalFlip, 7);
            this.btnVerticalFlip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVerticalFlip.Location = new System.Drawing.Point(320, 449);
            this.btnVerticalFlip.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.btnVerticalFlip.Name = "btnVerticalFlip";
            this.tpImageEdit.SetRow(this.btnVerticalFlip, 2);
            this.btnVerticalFlip.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnVerticalFlip.Size = new System.Drawing.Size(54, 38);
            this.btnVerticalFlip.TabIndex = 4;
            this.btnVerticalFlip.ToolTip = QuanoVio.I18N.I18N._("垂直翻转");
            this.btnVerticalFlip.Click += new System.EventHandler(this.btnVerticalFlip_Click);
            // 
            // btnHorizontalFlip
            // 
            this.btnHorizontalFlip.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnHorizontalFlip.Appearance.Options.UseFont = true;
            this.btnHorizontalFlip.BackgroundImage = global::QuanoVio.SmartvPro.DentalImageCollection.Properties.Resources.HorizontalFlap;
            this.btnHorizontalFlip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnHorizontalFlip.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tpImageEdit.SetColumn(this.btnHorizontalFlip, 5);
            this.btnHorizontalFlip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHorizontalFlip.Location = new System.Drawing.Point(226, 449);
            this.btnHorizontalFlip.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.btnHorizontalFlip.Name = "btnHorizontalFlip";
            this.tpImageEdit.SetRow(this.btnHorizontalFlip, 2);
            this.btnHorizontalFlip.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnHorizontalFlip.Size = new System.Drawing.Size(54, 38);
            this.btnHorizontalFlip.TabIndex = 3;
            this.btnHorizontalFlip.ToolTip = QuanoVio.I18N.I18N._("水平翻转");
            this.btnHorizontalFlip.Click += new System.EventHandler(this.btnHorizontalFlip_Click);
            // 
            // btnTurnRight
            // 
            this.btnTurnRight.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnTurnRight.Appearance.Options.UseFont = true;
            this.btnTurnRight.BackgroundImage = global::QuanoVio.SmartvPro.DentalImageCollection.Properties.Resources.TurnRight;
            this.btnTurnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTurnRight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tpImageEdit.SetColumn(this.btnTurnRight, 3);
            this.btnTurnRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTurnRight.Location = new System.Drawing.Point(131, 449);
            this.btnTurnRight.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.btnTurnRight.Name = "btnTurnRight";
            this.tpImageEdit.SetRow(this.btnTurnRight, 2);
            this.btnTurnRight.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnTurnRight.Size = new System.Drawing.Size(54, 38);
            this.btnTurnRight.TabIndex = 2;
            this.btnTurnRight.ToolTip = QuanoVio.I18N.I18N._("顺时针旋转90°");
            this.btnTurnRight.Click += new System.EventHandler(this.btnTurnRight_Click);
            // 
            // btnTurnLeft
            // 
            this.btnTurnLeft.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnTurnLeft.Appearance.Options.UseFont = true;
            this.btnTurnLeft.BackgroundImage = global::QuanoVio.SmartvPro.DentalImageCollection.Properties.Resources.TurnLeft;
            this.btnTurnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTurnLeft.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tpImageEdit.SetColumn(this.btnTurnLeft, 1);
            this.btnTurnLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTurnLeft.Location = new System.Drawing.Point(37, 449);
            this.btnTurnLeft.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.btnTurnLeft.Name = "btnTurnLeft";
            this.tpImageEdit.SetRow(this.btnTurnLeft, 2);
            this.btnTurnLeft.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnTurnLeft.Size = new System.Drawing.Size(54, 38);
            this.btnTurnLeft.TabIndex = 1;
            this.btnTurnLeft.ToolTip = QuanoVio.I18N.I18N._("逆时针旋转90°");
            this.btnTurnLeft.Click += new System.EventHandler(this.btnTurnLeft_Click);
            // 
            // tablePanel4
            // 
            this.tablePanel7.SetColumn(this.tablePanel4, 0);
            this.tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 70F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F)});
            this.tablePanel4.Controls.Add(this.permanentDentitionControl1);
            this.tablePanel4.Controls.Add(this.radioGroup1);
            this.tablePanel4.Controls.Add(this.labelControl1);
            this.tablePanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel4.Location = new System.Drawing.Point(0, 544);
            this.tablePanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel4.Name = "tablePanel4";
            this.tablePanel7.SetRow(this.tablePanel4, 3);
            this.tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F)});
            this.tablePanel4.Size = new System.Drawing.Size(411, 247);
            this.tablePanel4.TabIndex = 6;
            // 
            // permanentDentitionControl1
            // 
            this.tablePanel4.SetColumn(this.permanentDentitionControl1, 0);
            this.tablePanel4.SetColumnSpan(this.permanentDentitionControl1, 2);
            this.permanentDentitionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.permanentDentitionControl1.Location = new System.Drawing.Point(3, 52);
            this.permanentDentitionControl1.Name = "permanentDentitionControl1";
            this.tablePanel4.SetRow(this.permanentDentitionControl1, 1);
            this.tablePanel4.SetRowSpan(this.permanentDentitionControl1, 2);
            this.permanentDentitionControl1.Size = new System.Drawing.Size(405, 192);
            this.permanentDentitionControl1.TabIndex = 2;
            // 
            // radioGroup1
            // 
            this.tablePanel4.SetColumn(this.radioGroup1, 1);
            this.radioGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioGroup1.Location = new System.Drawing.Point(291, 3);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.radioGroup1.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup1.Properties.Appearance.Options.UseFont = true;
            this.radioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, QuanoVio.I18N.I18N._("恒压列")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, QuanoVio.I18N.I18N._("混合牙列"))});
            this.tablePanel4.SetRow(this.radioGroup1, 0);
            this.radioGroup1.Size = new System.Drawing.Size(117, 43);
            this.radioGroup1.TabIndex = 1;
            this.radioGroup1.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tablePanel4.SetColumn(this.labelControl1, 0);
            this.tablePanel4.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Location = new System.Drawing.Point(3, 12);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel4.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new System.Drawing.Size(76, 25);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = QuanoVio.I18N.I18N._("牙位选择");
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.tablePanel7.SetColumn(this.labelControl2, 0);
            this.labelControl2.Location = new System.Drawing.Point(3, 13);
            this.labelControl2.Name = "labelControl2";
            this.tablePanel7.SetRow(this.labelControl2, 0);
            this.labelControl2.Size = new System.Drawing.Size(68, 23);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = QuanoVio.I18N.I18N._("拍摄预览");
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tablePanel1.SetColumn(this.panelControl1, 1);
            this.panelControl1.Controls.Add(this.tablePanel6);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(6, 50);
            this.panelControl1.Name = "panelControl1";
            this.tablePanel1.SetRow(this.panelControl1, 1);
            this.tablePanel1.SetRowSpan(this.panelControl1, 3);
            this.panelControl1.Size = new System.Drawing.Size(810, 795);
            this.panelControl1.TabIndex = 7;
            // 
            // tablePanel6
            // 
            this.tablePanel6.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 200F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel6.Controls.Add(this.cbePhotoMode);
            this.tablePanel6.Controls.Add(this.panelPhotoControls);
            this.tablePanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Location = new System.Drawing.Point(2, 2);
            this.tablePanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel6.Name = "tablePanel6";
            this.tablePanel6.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F)});
            this.tablePanel6.Size = new System.Drawing.Size(806, 791);
            this.tablePanel6.TabIndex = 0;
            // 
            // cbePhotoMode
            // 
            this.tablePanel6.SetColumn(this.cbePhotoMode, 0);
            this.cbePhotoMode.Location = new System.Drawing.Point(5, 10);
            this.cbePhotoMode.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.cbePhotoMode.Name = "cbePhotoMode";
            this.cbePhotoMode.Properties.AllowFocused = false;
            this.cbePhotoMode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbePhotoMode.Properties.Appearance.Options.UseFont = true;
            this.cbePhotoMode.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbePhotoMode.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbePhotoMode.Properties.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbePhotoMode.Properties.AppearanceFocused.Options.UseFont = true;
            this.cbePhotoMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbePhotoMode.Properties.Items.AddRange(new object[] {
            QuanoVio.I18N.I18N._("单张采集"),
            QuanoVio.I18N.I18N._("咬合翼片"),
            QuanoVio.I18N.I18N._("全口根尖片")});
            this.cbePhotoMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tablePanel6.SetRow(this.cbePhotoMode, 0);
            this.cbePhotoMode.Size = new System.Drawing.Size(190, 28);
            this.cbePhotoMode.TabIndex = 2;
            this.cbePhotoMode.TextChanged += new System.EventHandler(this.cbePhotoMode_TextChanged);
            // 
            // panelPhotoControls
            // 
            this.panelPhotoControls.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.panelPhotoControls.Appearance.Options.UseBackColor = true;
            this.panelPhotoControls.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel6.SetColumn(this.panelPhotoControls, 0);
            this.tablePanel6.SetColumnSpan(this.panelPhotoControls, 2);
            this.panelPhotoControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPhotoControls.Location = new System.Drawing.Point(6, 55);
            this.panelPhotoControls.Margin = new System.Windows.Forms.Padding(6);
            this.panelPhotoControls.Name = "panelPhotoControls";
            this.tablePanel6.SetRow(this.panelPhotoControls, 1);
            this.tablePanel6.SetRowSpan(this.panelPhotoControls, 4);
            this.panelPhotoControls.Size = new System.Drawing.Size(794, 730);
            this.panelPhotoControls.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSave.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnSave, 4);
            this.btnSave.Location = new System.Drawing.Point(1119, 867);
            this.btnSave.Name = "btnSave";
            this.tablePanel1.SetRow(this.btnSave, 4);
            this.btnSave.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnSave.Size = new System.Drawing.Size(118, 45);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = QuanoVio.I18N.I18N._("保存");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // timerCircle
            // 
            this.timerCircle.Tick += new System.EventHandler(this.timerCircle_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FrmDentalFilmColletion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1243, 931);
            this.Controls.Add(this.tablePanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.Name = "FrmDentalFilmColletion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = QuanoVio.I18N.I18N._("牙片采集");
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDentalFilmColletion_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeDriverList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peConnectionState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).EndInit();
            this.tablePanel7.ResumeLayout(false);
            this.tablePanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tpImageEdit)).EndInit();
            this.tpImageEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbcTiming.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peImageEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).EndInit();
            this.tablePanel4.ResumeLayout(false);
            this.tablePanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).EndInit();
            this.tablePanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbePhotoMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPhotoControls)).EndInit();
            this.ResumeLayout(false);

        }
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.PictureEdit peConnectionState;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelPatientInfo;
        private DevExpress.XtraEditors.ComboBoxEdit cbePhotoMode;
        private DevExpress.XtraEditors.ComboBoxEdit cbeDriverList;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.Utils.Layout.TablePanel tablePanel4;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelPhotoControls;
        private System.Windows.Forms.Timer timerCircle;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel6;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.Utils.Layout.TablePanel tablePanel7;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.Utils.Layout.TablePanel tpImageEdit;
        private DevExpress.XtraEditors.ProgressBarControl pbcTiming;
        private DevExpress.XtraEditors.PictureEdit peImageEdit;
        private DevExpress.XtraEditors.SimpleButton btnVerticalFlip;
        private DevExpress.XtraEditors.SimpleButton btnHorizontalFlip;
        private DevExpress.XtraEditors.SimpleButton btnTurnRight;
        private DevExpress.XtraEditors.SimpleButton btnTurnLeft;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DentitionHelper.PermanentDentitionControl permanentDentitionControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelTechnician;
        private DevExpress.XtraEditors.LabelControl labelDoctor;
        private DevExpress.XtraEditors.LabelControl labelCheckNum;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;

        #endregion
    }
}
