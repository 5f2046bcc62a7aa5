namespace UserManagement
{
    partial class FormUserManagement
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_RefreshUserInfo = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.gbEditMode = new Custom_Control.mGroupBox(this.components);
            this.rBtnBrowse = new System.Windows.Forms.RadioButton();
            this.rBtnPaste = new System.Windows.Forms.RadioButton();
            this.rBtnDelete = new System.Windows.Forms.RadioButton();
            this.rBtnEdit = new System.Windows.Forms.RadioButton();
            this.rBtnNew = new System.Windows.Forms.RadioButton();
            this.rBtnChangeName = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new Custom_Control.mTabControl();
            this.tpUserSetting_User = new System.Windows.Forms.TabPage();
            this.gbUserPara = new Custom_Control.mGroupBox(this.components);
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.LblUserNameNew = new System.Windows.Forms.Label();
            this.TxtUserPara_Password = new System.Windows.Forms.TextBox();
            this.CmbUserPara_AuthorityName = new System.Windows.Forms.ComboBox();
            this.LblUserPara_Authority = new System.Windows.Forms.Label();
            this.LblUserPara_Password = new System.Windows.Forms.Label();
            this.gbUserName = new Custom_Control.mGroupBox(this.components);
            this.LblUserName = new System.Windows.Forms.Label();
            this.CmbUserName = new System.Windows.Forms.ComboBox();
            this.tpUserSetting_Authority = new System.Windows.Forms.TabPage();
            this.gbAuthorityPara = new Custom_Control.mGroupBox(this.components);
            this.chkAutoLogout = new System.Windows.Forms.CheckBox();
            this.txtLogoutime = new System.Windows.Forms.TextBox();
            this.TxtAuthorityName = new System.Windows.Forms.TextBox();
            this.lblLogouotimeUnit = new System.Windows.Forms.Label();
            this.LblAuthorityNameNew = new System.Windows.Forms.Label();
            this.gbAuthorityName = new Custom_Control.mGroupBox(this.components);
            this.CmbAuthorityName = new System.Windows.Forms.ComboBox();
            this.LblAuthorityName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbEditMode.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpUserSetting_User.SuspendLayout();
            this.gbUserPara.SuspendLayout();
            this.gbUserName.SuspendLayout();
            this.tpUserSetting_Authority.SuspendLayout();
            this.gbAuthorityPara.SuspendLayout();
            this.gbAuthorityName.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_RefreshUserInfo);
            this.panel1.Controls.Add(this.btn_OK);
            this.panel1.Controls.Add(this.gbEditMode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1192, 98);
            this.panel1.TabIndex = 14;
            // 
            // btn_RefreshUserInfo
            // 
            this.btn_RefreshUserInfo.Location = new System.Drawing.Point(617, 18);
            this.btn_RefreshUserInfo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_RefreshUserInfo.Name = "btn_RefreshUserInfo";
            this.btn_RefreshUserInfo.Size = new System.Drawing.Size(105, 59);
            this.btn_RefreshUserInfo.TabIndex = 14;
            this.btn_RefreshUserInfo.Text = "刷新信息";
            this.btn_RefreshUserInfo.UseVisualStyleBackColor = true;
            this.btn_RefreshUserInfo.Click += new System.EventHandler(this.btn_RefreshUserInfo_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(484, 19);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(105, 59);
            this.btn_OK.TabIndex = 13;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // gbEditMode
            // 
            this.gbEditMode.BorderColor = System.Drawing.Color.Black;
            this.gbEditMode.Controls.Add(this.rBtnBrowse);
            this.gbEditMode.Controls.Add(this.rBtnPaste);
            this.gbEditMode.Controls.Add(this.rBtnDelete);
            this.gbEditMode.Controls.Add(this.rBtnEdit);
            this.gbEditMode.Controls.Add(this.rBtnNew);
            this.gbEditMode.Controls.Add(this.rBtnChangeName);
            this.gbEditMode.Location = new System.Drawing.Point(16, 14);
            this.gbEditMode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbEditMode.Name = "gbEditMode";
            this.gbEditMode.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbEditMode.Size = new System.Drawing.Size(444, 71);
            this.gbEditMode.TabIndex = 12;
            this.gbEditMode.TabStop = false;
            this.gbEditMode.Text = "操作类型";
            // 
            // rBtnBrowse
            // 
            this.rBtnBrowse.AutoSize = true;
            this.rBtnBrowse.Location = new System.Drawing.Point(29, 24);
            this.rBtnBrowse.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rBtnBrowse.Name = "rBtnBrowse";
            this.rBtnBrowse.Size = new System.Drawing.Size(58, 19);
            this.rBtnBrowse.TabIndex = 0;
            this.rBtnBrowse.Text = "浏览";
            this.rBtnBrowse.UseVisualStyleBackColor = true;
            // 
            // rBtnPaste
            // 
            this.rBtnPaste.AutoSize = true;
            this.rBtnPaste.Location = new System.Drawing.Point(712, 24);
            this.rBtnPaste.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rBtnPaste.Name = "rBtnPaste";
            this.rBtnPaste.Size = new System.Drawing.Size(58, 19);
            this.rBtnPaste.TabIndex = 0;
            this.rBtnPaste.Text = "粘贴";
            this.rBtnPaste.UseVisualStyleBackColor = true;
            // 
            // rBtnDelete
            // 
            this.rBtnDelete.AutoSize = true;
            this.rBtnDelete.Location = new System.Drawing.Point(355, 24);
            this.rBtnDelete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rBtnDelete.Name = "rBtnDelete";
            this.rBtnDelete.Size = new System.Drawing.Size(58, 19);
            this.rBtnDelete.TabIndex = 0;
            this.rBtnDelete.Text = "删除";
            this.rBtnDelete.UseVisualStyleBackColor = true;
            // 
            // rBtnEdit
            // 
            this.rBtnEdit.AutoSize = true;
            this.rBtnEdit.Location = new System.Drawing.Point(237, 24);
            this.rBtnEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rBtnEdit.Name = "rBtnEdit";
            this.rBtnEdit.Size = new System.Drawing.Size(58, 19);
            this.rBtnEdit.TabIndex = 0;
            this.rBtnEdit.Text = "编辑";
            this.rBtnEdit.UseVisualStyleBackColor = true;
            // 
            // rBtnNew
            // 
            this.rBtnNew.AutoSize = true;
            this.rBtnNew.Location = new System.Drawing.Point(133, 24);
            this.rBtnNew.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rBtnNew.Name = "rBtnNew";
            this.rBtnNew.Size = new System.Drawing.Size(58, 19);
            this.rBtnNew.TabIndex = 0;
            this.rBtnNew.Text = "新建";
            this.rBtnNew.UseVisualStyleBackColor = true;
            // 
            // rBtnChangeName
            // 
            this.rBtnChangeName.AutoSize = true;
            this.rBtnChangeName.Location = new System.Drawing.Point(29, 47);
            this.rBtnChangeName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rBtnChangeName.Name = "rBtnChangeName";
            this.rBtnChangeName.Size = new System.Drawing.Size(73, 19);
            this.rBtnChangeName.TabIndex = 0;
            this.rBtnChangeName.Text = "重命名";
            this.rBtnChangeName.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.ControlBackColor = System.Drawing.Color.FromArgb(34, 72, 127);
            this.tabControl1.Controls.Add(this.tpUserSetting_User);
            this.tabControl1.Controls.Add(this.tpUserSetting_Authority);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 10F);
            this.tabControl1.IconLeftValue = 8;
            this.tabControl1.IconTopValue = 2;
            this.tabControl1.ItemLayoutMode = Custom_Control.mTabControl.LayoutMode.Center;
            this.tabControl1.Location = new System.Drawing.Point(0, 98);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1192, 457);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 15;
            this.tabControl1.TabPageNormalBackColor = System.Drawing.Color.FromArgb(59, 95, 147);
            this.tabControl1.TabPageNormalForeColor = System.Drawing.Color.White;
            this.tabControl1.TabPageSelectBackColor = System.Drawing.Color.FromArgb(255, 242, 157);
            this.tabControl1.TabPageSelectForeColor = System.Drawing.Color.Black;
            this.tabControl1.TabPageTitleFont = new System.Drawing.Font("宋体", 9.5F);
            this.tabControl1.TextTopValue = 2;
            // 
            // tpUserSetting_User
            // 
            this.tpUserSetting_User.BackColor = System.Drawing.SystemColors.Control;
            this.tpUserSetting_User.Controls.Add(this.gbUserPara);
            this.tpUserSetting_User.Controls.Add(this.gbUserName);
            this.tpUserSetting_User.ForeColor = System.Drawing.Color.Black;
            this.tpUserSetting_User.Location = new System.Drawing.Point(0, 26);
            this.tpUserSetting_User.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpUserSetting_User.Name = "tpUserSetting_User";
            this.tpUserSetting_User.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpUserSetting_User.Size = new System.Drawing.Size(1192, 431);
            this.tpUserSetting_User.TabIndex = 0;
            this.tpUserSetting_User.Text = "用户管理";
            // 
            // gbUserPara
            // 
            this.gbUserPara.BorderColor = System.Drawing.Color.Black;
            this.gbUserPara.Controls.Add(this.txtUserName);
            this.gbUserPara.Controls.Add(this.LblUserNameNew);
            this.gbUserPara.Controls.Add(this.TxtUserPara_Password);
            this.gbUserPara.Controls.Add(this.CmbUserPara_AuthorityName);
            this.gbUserPara.Controls.Add(this.LblUserPara_Authority);
            this.gbUserPara.Controls.Add(this.LblUserPara_Password);
            this.gbUserPara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUserPara.Font = new System.Drawing.Font("宋体", 10F);
            this.gbUserPara.Location = new System.Drawing.Point(3, 81);
            this.gbUserPara.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbUserPara.Name = "gbUserPara";
            this.gbUserPara.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbUserPara.Size = new System.Drawing.Size(1186, 348);
            this.gbUserPara.TabIndex = 11;
            this.gbUserPara.TabStop = false;
            this.gbUserPara.Text = "用户参数";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(131, 26);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(175, 27);
            this.txtUserName.TabIndex = 11;
            // 
            // LblUserNameNew
            // 
            this.LblUserNameNew.AutoSize = true;
            this.LblUserNameNew.Font = new System.Drawing.Font("宋体", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblUserNameNew.Location = new System.Drawing.Point(20, 36);
            this.LblUserNameNew.Name = "LblUserNameNew";
            this.LblUserNameNew.Size = new System.Drawing.Size(76, 17);
            this.LblUserNameNew.TabIndex = 10;
            this.LblUserNameNew.Text = "新用户名";
            // 
            // TxtUserPara_Password
            // 
            this.TxtUserPara_Password.Location = new System.Drawing.Point(131, 132);
            this.TxtUserPara_Password.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.TxtUserPara_Password.Name = "TxtUserPara_Password";
            this.TxtUserPara_Password.Size = new System.Drawing.Size(175, 27);
            this.TxtUserPara_Password.TabIndex = 12;
            // 
            // CmbUserPara_AuthorityName
            // 
            this.CmbUserPara_AuthorityName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbUserPara_AuthorityName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmbUserPara_AuthorityName.FormattingEnabled = true;
            this.CmbUserPara_AuthorityName.Location = new System.Drawing.Point(131, 84);
            this.CmbUserPara_AuthorityName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CmbUserPara_AuthorityName.Name = "CmbUserPara_AuthorityName";
            this.CmbUserPara_AuthorityName.Size = new System.Drawing.Size(175, 25);
            this.CmbUserPara_AuthorityName.TabIndex = 9;
            // 
            // LblUserPara_Authority
            // 
            this.LblUserPara_Authority.AutoSize = true;
            this.LblUserPara_Authority.Location = new System.Drawing.Point(20, 85);
            this.LblUserPara_Authority.Name = "LblUserPara_Authority";
            this.LblUserPara_Authority.Size = new System.Drawing.Size(76, 17);
            this.LblUserPara_Authority.TabIndex = 11;
            this.LblUserPara_Authority.Text = "权限等级";
            // 
            // LblUserPara_Password
            // 
            this.LblUserPara_Password.AutoSize = true;
            this.LblUserPara_Password.Location = new System.Drawing.Point(29, 136);
            this.LblUserPara_Password.Name = "LblUserPara_Password";
            this.LblUserPara_Password.Size = new System.Drawing.Size(42, 17);
            this.LblUserPara_Password.TabIndex = 10;
            this.LblUserPara_Password.Text = "卡号";
            // 
            // gbUserName
            // 
            this.gbUserName.BorderColor = System.Drawing.Color.Black;
            this.gbUserName.Controls.Add(this.LblUserName);
            this.gbUserName.Controls.Add(this.CmbUserName);
            this.gbUserName.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbUserName.Font = new System.Drawing.Font("宋体", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbUserName.Location = new System.Drawing.Point(3, 2);
            this.gbUserName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbUserName.Name = "gbUserName";
            this.gbUserName.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbUserName.Size = new System.Drawing.Size(1186, 79);
            this.gbUserName.TabIndex = 10;
            this.gbUserName.TabStop = false;
            this.gbUserName.Text = "用户名";
            // 
            // LblUserName
            // 
            this.LblUserName.AutoSize = true;
            this.LblUserName.Font = new System.Drawing.Font("宋体", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblUserName.Location = new System.Drawing.Point(37, 36);
            this.LblUserName.Name = "LblUserName";
            this.LblUserName.Size = new System.Drawing.Size(59, 17);
            this.LblUserName.TabIndex = 10;
            this.LblUserName.Text = "用户名";
            // 
            // CmbUserName
            // 
            this.CmbUserName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbUserName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmbUserName.FormattingEnabled = true;
            this.CmbUserName.Location = new System.Drawing.Point(131, 28);
            this.CmbUserName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CmbUserName.Name = "CmbUserName";
            this.CmbUserName.Size = new System.Drawing.Size(175, 25);
            this.CmbUserName.TabIndex = 9;
            // 
            // tpUserSetting_Authority
            // 
            this.tpUserSetting_Authority.BackColor = System.Drawing.SystemColors.Control;
            this.tpUserSetting_Authority.Controls.Add(this.gbAuthorityPara);
            this.tpUserSetting_Authority.Controls.Add(this.gbAuthorityName);
            this.tpUserSetting_Authority.ForeColor = System.Drawing.Color.White;
            this.tpUserSetting_Authority.Location = new System.Drawing.Point(0, 26);
            this.tpUserSetting_Authority.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpUserSetting_Authority.Name = "tpUserSetting_Authority";
            this.tpUserSetting_Authority.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpUserSetting_Authority.Size = new System.Drawing.Size(1192, 430);
            this.tpUserSetting_Authority.TabIndex = 1;
            this.tpUserSetting_Authority.Text = "权限管理";
            // 
            // gbAuthorityPara
            // 
            this.gbAuthorityPara.BorderColor = System.Drawing.Color.Black;
            this.gbAuthorityPara.Controls.Add(this.chkAutoLogout);
            this.gbAuthorityPara.Controls.Add(this.txtLogoutime);
            this.gbAuthorityPara.Controls.Add(this.TxtAuthorityName);
            this.gbAuthorityPara.Controls.Add(this.lblLogouotimeUnit);
            this.gbAuthorityPara.Controls.Add(this.LblAuthorityNameNew);
            this.gbAuthorityPara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAuthorityPara.Font = new System.Drawing.Font("宋体", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbAuthorityPara.Location = new System.Drawing.Point(3, 81);
            this.gbAuthorityPara.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbAuthorityPara.Name = "gbAuthorityPara";
            this.gbAuthorityPara.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbAuthorityPara.Size = new System.Drawing.Size(1186, 347);
            this.gbAuthorityPara.TabIndex = 21;
            this.gbAuthorityPara.TabStop = false;
            this.gbAuthorityPara.Text = "权限内容";
            // 
            // chkAutoLogout
            // 
            this.chkAutoLogout.AutoSize = true;
            this.chkAutoLogout.Location = new System.Drawing.Point(352, 31);
            this.chkAutoLogout.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkAutoLogout.Name = "chkAutoLogout";
            this.chkAutoLogout.Size = new System.Drawing.Size(313, 21);
            this.chkAutoLogout.TabIndex = 15;
            this.chkAutoLogout.Text = "启用超时自动退出     超时退出时间";
            this.chkAutoLogout.UseVisualStyleBackColor = true;
            this.chkAutoLogout.Visible = false;
            // 
            // txtLogoutime
            // 
            this.txtLogoutime.Location = new System.Drawing.Point(701, 26);
            this.txtLogoutime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtLogoutime.Name = "txtLogoutime";
            this.txtLogoutime.Size = new System.Drawing.Size(139, 27);
            this.txtLogoutime.TabIndex = 14;
            this.txtLogoutime.Visible = false;
            // 
            // TxtAuthorityName
            // 
            this.TxtAuthorityName.Location = new System.Drawing.Point(131, 26);
            this.TxtAuthorityName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.TxtAuthorityName.Name = "TxtAuthorityName";
            this.TxtAuthorityName.Size = new System.Drawing.Size(189, 27);
            this.TxtAuthorityName.TabIndex = 14;
            // 
            // lblLogouotimeUnit
            // 
            this.lblLogouotimeUnit.AutoSize = true;
            this.lblLogouotimeUnit.Font = new System.Drawing.Font("宋体", 10F);
            this.lblLogouotimeUnit.Location = new System.Drawing.Point(847, 31);
            this.lblLogouotimeUnit.Name = "lblLogouotimeUnit";
            this.lblLogouotimeUnit.Size = new System.Drawing.Size(35, 17);
            this.lblLogouotimeUnit.TabIndex = 4;
            this.lblLogouotimeUnit.Text = "min";
            this.lblLogouotimeUnit.Visible = false;
            // 
            // LblAuthorityNameNew
            // 
            this.LblAuthorityNameNew.AutoSize = true;
            this.LblAuthorityNameNew.Font = new System.Drawing.Font("宋体", 10F);
            this.LblAuthorityNameNew.Location = new System.Drawing.Point(13, 36);
            this.LblAuthorityNameNew.Name = "LblAuthorityNameNew";
            this.LblAuthorityNameNew.Size = new System.Drawing.Size(110, 17);
            this.LblAuthorityNameNew.TabIndex = 4;
            this.LblAuthorityNameNew.Text = "新权限组名称";
            // 
            // gbAuthorityName
            // 
            this.gbAuthorityName.BorderColor = System.Drawing.Color.Black;
            this.gbAuthorityName.Controls.Add(this.CmbAuthorityName);
            this.gbAuthorityName.Controls.Add(this.LblAuthorityName);
            this.gbAuthorityName.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAuthorityName.Font = new System.Drawing.Font("宋体", 10F);
            this.gbAuthorityName.Location = new System.Drawing.Point(3, 2);
            this.gbAuthorityName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbAuthorityName.Name = "gbAuthorityName";
            this.gbAuthorityName.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbAuthorityName.Size = new System.Drawing.Size(1186, 79);
            this.gbAuthorityName.TabIndex = 20;
            this.gbAuthorityName.TabStop = false;
            this.gbAuthorityName.Text = "权限组名称";
            // 
            // CmbAuthorityName
            // 
            this.CmbAuthorityName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbAuthorityName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmbAuthorityName.FormattingEnabled = true;
            this.CmbAuthorityName.Location = new System.Drawing.Point(131, 26);
            this.CmbAuthorityName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CmbAuthorityName.Name = "CmbAuthorityName";
            this.CmbAuthorityName.Size = new System.Drawing.Size(189, 25);
            this.CmbAuthorityName.TabIndex = 13;
            // 
            // LblAuthorityName
            // 
            this.LblAuthorityName.AutoSize = true;
            this.LblAuthorityName.Font = new System.Drawing.Font("宋体", 10F);
            this.LblAuthorityName.Location = new System.Drawing.Point(20, 36);
            this.LblAuthorityName.Name = "LblAuthorityName";
            this.LblAuthorityName.Size = new System.Drawing.Size(93, 17);
            this.LblAuthorityName.TabIndex = 4;
            this.LblAuthorityName.Text = "权限组名称";
            // 
            // FormUserManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 555);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FormUserManagement";
            this.Text = "用户管理";
            this.panel1.ResumeLayout(false);
            this.gbEditMode.ResumeLayout(false);
            this.gbEditMode.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpUserSetting_User.ResumeLayout(false);
            this.gbUserPara.ResumeLayout(false);
            this.gbUserPara.PerformLayout();
            this.gbUserName.ResumeLayout(false);
            this.gbUserName.PerformLayout();
            this.tpUserSetting_Authority.ResumeLayout(false);
            this.gbAuthorityPara.ResumeLayout(false);
            this.gbAuthorityPara.PerformLayout();
            this.gbAuthorityName.ResumeLayout(false);
            this.gbAuthorityName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Custom_Control.mTabControl tabControl1;
        private System.Windows.Forms.TabPage tpUserSetting_User;
        private System.Windows.Forms.TextBox TxtUserPara_Password;
        private System.Windows.Forms.ComboBox CmbUserPara_AuthorityName;
        private System.Windows.Forms.Label LblUserPara_Authority;
        private System.Windows.Forms.Label LblUserPara_Password;
        private Custom_Control.mGroupBox gbUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label LblUserName;
        private System.Windows.Forms.ComboBox CmbUserName;
        private System.Windows.Forms.TabPage tpUserSetting_Authority;
        private Custom_Control.mGroupBox gbAuthorityName;
        private System.Windows.Forms.TextBox TxtAuthorityName;
        private System.Windows.Forms.ComboBox CmbAuthorityName;
        private System.Windows.Forms.Label LblAuthorityName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_OK;
        private Custom_Control.mGroupBox gbEditMode;
        private System.Windows.Forms.RadioButton rBtnBrowse;
        private System.Windows.Forms.RadioButton rBtnPaste;
        private System.Windows.Forms.RadioButton rBtnDelete;
        private System.Windows.Forms.RadioButton rBtnEdit;
        private System.Windows.Forms.RadioButton rBtnNew;
        private System.Windows.Forms.RadioButton rBtnChangeName;
        private Custom_Control.mGroupBox gbAuthorityPara;
        private System.Windows.Forms.Label LblUserNameNew;
        private System.Windows.Forms.Label LblAuthorityNameNew;
        private System.Windows.Forms.TextBox txtLogoutime;
        private System.Windows.Forms.CheckBox chkAutoLogout;
        private System.Windows.Forms.Label lblLogouotimeUnit;
        private Custom_Control.mGroupBox gbUserPara;
        private System.Windows.Forms.Button btn_RefreshUserInfo;
    }
}
