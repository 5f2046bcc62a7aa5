/*
 * Lets an operator browse, create, edit, delete and rename users and authority groups: the
 * selected tab picks which kind of record is changed and the radio buttons pick the operation. The
 * radio handlers store the operation as a string in mOperationType and reset which inputs are
 * shown; the tab handler stores the target as 1 (users) or 2 (authorities) in mOperationContent;
 * the combo handlers copy the picked record into mSelectedUser or mSelectedAuthority. BtnOK_Click
 * reads these four fields, calls the record's New, Edit, Delete or ChangeName, treats the return
 * value "ok" as success and mirrors the change in the shared UserManageCls.mUserLoginInfo lists.
 * One checkbox is built per authority detail, placed by its numeric Tag in columns of ten on every
 * Resize, and the first box of each ten toggles the rest of its group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DAL;
using Custom_Control;

namespace UserManagement
{    
    public partial class FormUserManagement : Form
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which has the window
                // paint itself and all its child controls with double buffering; it keeps the many
                // runtime checkboxes from flickering when they are moved during a resize.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Set by CmbAuthorityName_SelectedIndexChanged from AuthorityLists and read by the
        /// authority branch of BtnOK_Click. Clearing the combo does not reset it, so it keeps the
        /// last authority that was picked.
        /// </summary>
        private Authority mSelectedAuthority;
        /// <summary>
        /// Set by CmbUserName_SelectedIndexChanged and read by the user branch of BtnOK_Click.
        /// After an edit it points at the replacement object stored in UserLists, so a later rename
        /// changes the list entry itself.
        /// </summary>
        private User mSelectedUser;

        /// <summary>
        /// One of "browse", "new", "edit", "delete" or "changename", written only by the radio
        /// handlers; BtnOK_Click switches on these exact strings and shows an error for anything
        /// else, including null before any radio is checked.
        /// </summary>
        private string mOperationType;
        /// <summary>
        /// The selected tab index plus one: 1 routes BtnOK_Click to the user branch and 2 to the
        /// authority branch. It is recomputed on tab change and by Refresh_New and Refresh_Edit.
        /// </summary>
        private int mOperationContent;

        /// <summary>
        /// Holds one checkbox per entry of AuthorityDetailLists, in list order, each with the
        /// detail's AuthorIndex as Tag. The layout, the group cascade and the detail lookup in
        /// BtnOK_Click all rely on that Tag and on the box Text.
        /// </summary>
        private List<CheckBox> authorityCheckLst = new List<CheckBox>();

        #region 生成面板

        /// <summary>
        /// Sets up everything in order: styling, the initial operation target, the detail
        /// checkboxes, then the event wiring and a first layout pass. The wiring has to come after
        /// the checkboxes exist, because the Resize call at the end places them.
        /// </summary>
        public FormUserManagement()
        {
            InitializeComponent();
            Custom_Control.UIStyle.UIStyle_Setting(this);

            // Without login info the constructor stops here, so no checkboxes are built and no
            // handlers are attached, not even Load or the OK button. The form then opens with
            // empty combos and buttons that do nothing.
            if (UserManageCls.mUserLoginInfo == null)
            {
                return;
            }

            // No radio button is checked yet, so the only effect of this call is setting
            // mOperationContent to 1 for the first tab.
            this.TabControl1_SelectedIndexChanged(new object(), new EventArgs());

            foreach (AuthorityDetail tmpDetail in UserManageCls.mUserLoginInfo.AuthorityDetailLists)
            {
                // Assigning Parent adds the box to gbAuthorityPara's Controls. Its position and
                // size are left to FormUserManagement_Resize, and the Tag holds the index that
                // both the layout and the grouping in Chk_CheckedChanged read.
                CheckBox tmpCheckBox = new CheckBox()
                 {
                     Name = "ChkBox" + tmpDetail.AuthorName.ToString(),
                     Text = tmpDetail.AuthorDescription,
                     Tag = tmpDetail.AuthorIndex,
                     Visible = true,
                     Parent = this.gbAuthorityPara
                 };
                tmpCheckBox.CheckedChanged += new EventHandler(Chk_CheckedChanged);
                authorityCheckLst.Add(tmpCheckBox);
            }

            #region 事件初始化
            this.Load += new EventHandler(FrmUserManagement_Load);            
            this.Resize += new EventHandler(FormUserManagement_Resize);
            this.CmbUserName.SelectedIndexChanged += new EventHandler(CmbUserName_SelectedIndexChanged);
            this.CmbAuthorityName.SelectedIndexChanged += new EventHandler(CmbAuthorityName_SelectedIndexChanged);
            this.tabControl1.SelectedIndexChanged += new EventHandler(TabControl1_SelectedIndexChanged);
            this.CmbUserName.DropDownStyle = ComboBoxStyle.DropDownList;  //设置为唯一读
            this.CmbAuthorityName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbUserPara_AuthorityName.DropDownStyle = ComboBoxStyle.DropDownList; //设置为唯一读
            this.CmbUserName.FlatStyle = FlatStyle.Popup;
            this.CmbAuthorityName.FlatStyle = FlatStyle.Popup;
            this.CmbUserPara_AuthorityName.FlatStyle = FlatStyle.Popup;

            //编辑方式类型
            this.rBtnBrowse.CheckedChanged += new EventHandler(RBtnBrowse_CheckedChanged);
            this.rBtnNew.CheckedChanged += new EventHandler(RBtnNew_CheckedChanged);
            this.rBtnDelete.CheckedChanged += new EventHandler(RBtnDelete_CheckedChanged);
            this.rBtnEdit.CheckedChanged += new EventHandler(RBtnEdit_CheckedChanged);
            this.rBtnChangeName.CheckedChanged += new EventHandler(RBtnChangeName_CheckedChanged);

            //确认按键
            this.btn_OK.Click += new EventHandler(BtnOK_Click);

            // The form subscribes to a static event, so the handler is called whenever
            // UserManageCls reports a login change, including while this form is hidden.
            UserManageCls.eventLogedUserChanged += new UserManageCls.delegateLogedUserChange(UserManageCls_eventLogedUserChanged);

            // Places the checkboxes once, using the group box's designer size, before the form is
            // first shown.
            this.FormUserManagement_Resize(new object(), new EventArgs());
            #endregion
        }

        /// <summary>
        /// 事件改变登录用户
        /// </summary>
        /// <param name="logedUser"></param>
        private void UserManageCls_eventLogedUserChanged(User logedUser)
        {
            // Ignores the user passed in and asks UserManageCls whether the current login holds
            // the user and authority setting right. Without that right, every input that could
            // change data is disabled. This only runs on a login change, so the form starts with
            // these controls enabled.
            if (!UserManageCls.CheckAuthority(UserLoginInfo.AuthorDetailEnum.UserAndAuthSet))
            {
                this.gbEditMode.Enabled = false;
                this.btn_OK.Enabled = false;
                this.gbUserPara.Enabled = false;
                this.gbAuthorityPara.Enabled = false;

                // Clears the user inputs so a user without the right cannot see another user's
                // card number.
                this.txtUserName.Clear();
                CmbUserPara_AuthorityName.Text = null;
                TxtUserPara_Password.Clear();
            }
            else
            {
                this.gbEditMode.Enabled = true;
                this.btn_OK.Enabled = true;
                this.gbUserPara.Enabled = true;
                this.gbAuthorityPara.Enabled = true;
            }
        }

        private void FrmUserManagement_Load(object sender, EventArgs e)
        {
            this.InitCmbUserName();
            this.InitCmbAuthorityName();
            this.InitCmbUserPara_AuthorityName();

            // The combos are filled first. Checking Browse then raises RBtnBrowse_CheckedChanged,
            // which sets mOperationType to "browse" and hides the new-name inputs.
            this.rBtnBrowse.Checked = true;
        }

        private void FormUserManagement_Resize(object sender, EventArgs e)
        {
            // The group box width is split into seven column steps and the height below the logout
            // text box into ten row steps. With the designer size 1186 by 347 and a text box
            // bottom of 26 + 27 = 53, the steps are 169 and (347 - 53) / 10 = 29.
            int tmpdiffX = gbAuthorityPara.Width / 7;
            int tmpdiffY = (this.gbAuthorityPara.Height - (txtLogoutime.Top + txtLogoutime.Height)) / 10;
            for (int i = 0; i < authorityCheckLst.Count; i++)
            {
                int tagVal = 0;
                if (int.TryParse(authorityCheckLst[i].Tag.ToString(), out tagVal))
                {
                    // Tags 1 to 10 go to column 0, tags 11 to 20 to column 1, and so on, with ten
                    // rows per column. Tag 13 gives column 1 and row 2, so the box goes to (2 *
                    // 169, 53 + 3 * 29) = (338, 140). Each column matches one group used by
                    // Chk_CheckedChanged.
                    int tmpCol = (tagVal - 1) / 10;
                    int tmpRow = (tagVal - 1) % 10;
                    authorityCheckLst[i].Location = new Point((tmpCol + 1) * tmpdiffX, (txtLogoutime.Top + txtLogoutime.Height) + (tmpRow + 1) * tmpdiffY);
                    authorityCheckLst[i].Size = new Size(tmpdiffX, tmpdiffY);
                }
                else
                {
                    // A Tag that does not parse falls back to the position in the list: six boxes
                    // per row, starting one row step from the top of the group box and not below
                    // the logout text box.
                    int tmpCol = i / 6;
                    int tmpRow = i % 6;
                    authorityCheckLst[i].Location = new Point((tmpRow + 1) * tmpdiffX, (tmpCol + 1) * tmpdiffY);
                    authorityCheckLst[i].Size = new Size(tmpdiffX, tmpdiffY);
                }
            }
        }

        private void InitCmbUserName()
        {
            CmbUserName.Items.Clear();

            for (int i = 0; i < UserManageCls.mUserLoginInfo.UserLists.Count; i++)
            {
                // The account whose name equals UserManageCls.SetUser is never offered, so it
                // cannot be selected, edited, deleted or renamed from this form.
                if (UserManageCls.mUserLoginInfo.UserLists[i].Name != UserManageCls.SetUser)
                {
                    CmbUserName.Items.Add(UserManageCls.mUserLoginInfo.UserLists[i].Name);
                }
            }

            // The inputs are cleared, but mSelectedUser is left as it was until another name is
            // picked.
            txtUserName.Clear();
            CmbUserPara_AuthorityName.Text = null;
            TxtUserPara_Password.Clear();
        }

        /// <summary>
        /// Lists every authority, for choosing the group that the authority-tab operations act on.
        /// </summary>
        private void InitCmbAuthorityName()
        {
            CmbAuthorityName.Items.Clear();

            for (int i = 0; i < UserManageCls.mUserLoginInfo.AuthorityLists.Count; i++)
            {
                CmbAuthorityName.Items.Add(UserManageCls.mUserLoginInfo.AuthorityLists[i].Name);
            }
        }

        /// <summary>
        /// Lists the same authorities, for choosing the authority assigned to a user on the user
        /// tab.
        /// </summary>
        private void InitCmbUserPara_AuthorityName()
        {
            CmbUserPara_AuthorityName.Items.Clear();

            for (int i = 0; i < UserManageCls.mUserLoginInfo.AuthorityLists.Count; i++)
            {
                CmbUserPara_AuthorityName.Items.Add(UserManageCls.mUserLoginInfo.AuthorityLists[i].Name);
            }
        }

        #endregion

        #region 刷新下拉菜单选项

        /// <summary>
        /// 浏览
        /// </summary>
        private void Refresh_Browse()
        {
            // In a drop-down list combo, setting Text to null sets SelectedIndex to -1. That
            // raises CmbUserName_SelectedIndexChanged, which returns at once because Text is
            // empty.
            this.CmbUserName.Text = null;
            this.CmbUserPara_AuthorityName.Text = null;
            this.TxtUserPara_Password.Clear();
            this.LblUserName.Visible = true;
            this.CmbUserName.Visible = true;
            this.LblUserNameNew.Visible = false;
            this.txtUserName.Visible = false;
            this.LblUserPara_Authority.Visible = true;
            this.CmbUserPara_AuthorityName.Visible = true;
            this.LblAuthorityName.Visible = true;
            this.CmbAuthorityName.Visible = true;
            this.LblAuthorityNameNew.Visible = false;
            this.TxtAuthorityName.Visible = false;

            // Browse only shows records, so the detail checkboxes and logout inputs are disabled
            // and cannot be changed.
            foreach (var item in authorityCheckLst)
            {
                item.Enabled = false;
            }
            this.chkAutoLogout.Enabled = false;
            this.txtLogoutime.Enabled = false;
        }

        /// <summary>
        /// 新建
        /// </summary>
        private void Refresh_New()
        {
            // txtUserName is cleared rather than the user combo, because New reads the typed name.
            // Both name selectors stay visible, together with the new-name boxes for either tab.
            txtUserName.Clear();
            CmbUserPara_AuthorityName.Text = null;
            TxtUserPara_Password.Clear();
            LblUserName.Visible = true;
            CmbUserName.Visible = true;
            LblUserNameNew.Visible = true;
            txtUserName.Visible = true;
            LblUserPara_Authority.Visible = true;
            CmbUserPara_AuthorityName.Visible = true;
            LblAuthorityName.Visible = true;
            CmbAuthorityName.Visible = true;
            LblAuthorityNameNew.Visible = true;
            TxtAuthorityName.Visible = true;

            foreach (var item in authorityCheckLst)
            {
                item.Enabled = true;
            }

            // The logout inputs are enabled only on the authority tab. On the user tab their
            // Enabled state is left as before. The designer keeps them hidden either way.
            this.mOperationContent = this.tabControl1.SelectedIndex + 1;
            if (this.mOperationContent == 2)
            {
                this.chkAutoLogout.Enabled = true;
                this.txtLogoutime.Enabled = true;
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        private void Refresh_Edit()
        {
            // Same reset as Browse, except that the detail checkboxes are enabled so an
            // authority's contents can be changed.
            CmbUserName.Text = null;
            CmbUserPara_AuthorityName.Text = null;
            TxtUserPara_Password.Clear();
            LblUserName.Visible = true;
            CmbUserName.Visible = true;
            LblUserNameNew.Visible = false;
            txtUserName.Visible = false;
            LblUserPara_Authority.Visible = true;
            CmbUserPara_AuthorityName.Visible = true;
            LblAuthorityName.Visible = true;
            CmbAuthorityName.Visible = true;
            LblAuthorityNameNew.Visible = false;
            TxtAuthorityName.Visible = false;

            foreach (var item in authorityCheckLst)
            {
                item.Enabled = true;
            }

            this.mOperationContent = this.tabControl1.SelectedIndex + 1;
            if (this.mOperationContent == 2)
            {
                this.chkAutoLogout.Enabled = true;
                this.txtLogoutime.Enabled = true;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void Refresh_Delete()
        {
            // Delete acts on the selected record as it is, so its contents stay read-only.
            this.CmbUserName.Text = null;
            this.CmbUserPara_AuthorityName.Text = null;
            this.TxtUserPara_Password.Clear();
            this.LblUserName.Visible = true;
            this.CmbUserName.Visible = true;
            this.LblUserNameNew.Visible = false;
            this.txtUserName.Visible = false;
            this.LblUserPara_Authority.Visible = true;
            this.CmbUserPara_AuthorityName.Visible = true;
            this.LblAuthorityName.Visible = true;
            this.CmbAuthorityName.Visible = true;
            this.LblAuthorityNameNew.Visible = false;
            this.TxtAuthorityName.Visible = false;

            foreach (var item in authorityCheckLst)
            {
                item.Enabled = false;
            }

            this.chkAutoLogout.Enabled = false;
            this.txtLogoutime.Enabled = false;
        }

        /// <summary>
        /// 重命名
        /// </summary>
        private void Refresh_ChangeName()
        {
            // Unlike the other Refresh methods, no field is cleared, so the selected record stays
            // shown while a new name is typed.
            this.LblUserName.Visible = true;
            this.CmbUserName.Visible = true;
            this.LblUserNameNew.Visible = true;
            this.txtUserName.Visible = true;
            this.LblUserPara_Authority.Visible = true;
            // TxtUserPara_Password is shown again by RBtnChangeName_CheckedChanged when Rename is
            // unchecked, not by any Refresh method.
            this.TxtUserPara_Password.Visible = false;
            this.CmbUserPara_AuthorityName.Visible = true;
            this.LblAuthorityName.Visible = true;
            this.CmbAuthorityName.Visible = true;
            this.LblAuthorityNameNew.Visible = true;
            this.TxtAuthorityName.Visible = true;

            foreach (var item in authorityCheckLst)
            {
                item.Enabled = false;
            }

            this.chkAutoLogout.Enabled = false;
            this.txtLogoutime.Enabled = false;
        }
        #endregion

        #region 委托触发事件

        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The current mode's handler runs again so inputs and fields reset for the new tab.
            // The sender argument is ignored by every handler, and if no radio is checked only the
            // target is updated.
            this.mOperationContent = this.tabControl1.SelectedIndex + 1;
            if (this.rBtnBrowse.Checked)
            {
                RBtnBrowse_CheckedChanged(this.rBtnBrowse, new EventArgs());
            }
            else if (this.rBtnNew.Checked)
            {
                RBtnNew_CheckedChanged(this.rBtnBrowse, new EventArgs());
            }
            else if (this.rBtnEdit.Checked)
            {
                RBtnEdit_CheckedChanged(this.rBtnBrowse, new EventArgs());
            }
            else if (this.rBtnDelete.Checked)
            {
                RBtnDelete_CheckedChanged(this.rBtnBrowse, new EventArgs());
            }
            else if (this.rBtnChangeName.Checked)
            {
                RBtnChangeName_CheckedChanged(this.rBtnBrowse, new EventArgs());
            }
        }       

        private void RBtnChangeName_CheckedChanged(object sender, EventArgs e)
        {
            // This runs on both check and uncheck, so the card field is hidden only while Rename
            // is the selected mode.
            this.TxtUserPara_Password.Visible = !this.rBtnChangeName.Checked;
            if (this.rBtnChangeName.Checked)
            {
                this.mOperationType = "changename";
                this.Refresh_ChangeName();
            }
        }

        private void RBtnDelete_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button losing its check as well, so each radio handler
            // acts only when its own button is checked.
            if (this.rBtnDelete.Checked)
            {
                this.mOperationType = "delete";
                this.Refresh_Delete();
            }
        }

        private void RBtnEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rBtnEdit.Checked)
            {
                this.mOperationType = "edit";
                this.Refresh_Edit();
            }
        }

        private void RBtnNew_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rBtnNew.Checked)
            {
                this.mOperationType = "new";
                this.Refresh_New();
            }
        }

        private void RBtnBrowse_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rBtnBrowse.Checked)
            {
                this.mOperationType = "browse";
                this.Refresh_Browse();
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Any validation failure, any result other than "ok" and browse mode return from
            // inside the try and skip the reload at the end. A thrown exception is shown and then
            // falls through to that reload.
            try
            {
                User tmpUser;
                switch (this.mOperationContent)
                {
                    #region 用户参数
                    case 1:
                        switch (this.mOperationType)
                        {
                            case "new":
                                // Name and card are checked after trimming, but the values are
                                // read untrimmed below, so surrounding spaces are kept in the
                                // saved user.
                                if (this.txtUserName.Text.Trim() == "")
                                {
                                    MessageBox.Show("未输入用户名");
                                    return;
                                }

                                if (this.CmbUserPara_AuthorityName.Text == "")
                                {
                                    MessageBox.Show("未选择权限等级");
                                    return;
                                }

                                if (this.TxtUserPara_Password.Text.Trim() == "")
                                {
                                    MessageBox.Show("未输入卡号");
                                    return;
                                }

                                string tmpUserName = this.txtUserName.Text;
                                string password = this.TxtUserPara_Password.Text;
                                string tmpUserAuthroityName = this.CmbUserPara_AuthorityName.Text;
                                // List.Find returns null when no authority has that name, and the
                                // User is then built with a null authority.
                                Authority tmpAuthority = UserManageCls.mUserLoginInfo.AuthorityLists.Find(obj => obj.Name == tmpUserAuthroityName);

                                tmpUser = new User(tmpUserName, password, tmpAuthority);
                                // Whatever the record method returns other than "ok" is shown to
                                // the operator as the error message, and the in-memory list is
                                // left unchanged.
                                string tmpResult = tmpUser.New();
                                if (tmpResult != "ok")
                                {
                                    MessageBox.Show(tmpResult);
                                    return;
                                }
                                else
                                {
                                    UserManageCls.mUserLoginInfo.UserLists.Add(tmpUser);
                                }
                                break;

                            case "edit":
                                if (this.mSelectedUser == null)
                                {
                                    MessageBox.Show("没有已选择的用户，请先选择用户！");
                                    return;
                                }

                                if (this.CmbUserPara_AuthorityName.Text == "")
                                {
                                    MessageBox.Show("未选择权限等级");
                                    return;
                                }

                                if (this.TxtUserPara_Password.Text.Trim() == "")
                                {
                                    MessageBox.Show("未输入卡号");
                                    return;
                                }

                                password = this.TxtUserPara_Password.Text;
                                tmpUserAuthroityName = this.CmbUserPara_AuthorityName.Text;
                                tmpAuthority = UserManageCls.mUserLoginInfo.AuthorityLists.Find(obj => obj.Name == tmpUserAuthroityName);

                                // The name is taken from the selected user, so Edit changes only
                                // the card number and authority. The new object replaces the list
                                // entry with the same name, keeping list and selection pointing at
                                // one instance.
                                tmpUser = new User(this.mSelectedUser.Name, password, tmpAuthority);
                                tmpResult = tmpUser.Edit();
                                if (tmpResult != "ok")
                                {
                                    MessageBox.Show(tmpResult);
                                    return;
                                }
                                else
                                {
                                    for (int i = 0; i < UserManageCls.mUserLoginInfo.UserLists.Count; i++)
                                    {
                                        if (UserManageCls.mUserLoginInfo.UserLists[i].Name == tmpUser.Name)
                                        {
                                            UserManageCls.mUserLoginInfo.UserLists[i] = tmpUser;
                                            break;                                        
                                        }
                                    }
                                    this.mSelectedUser = tmpUser;
                                }
                                break;

                            case "delete":
                                if (this.mSelectedUser == null)
                                {
                                    MessageBox.Show("没有已选择的用户，请先选择用户！");
                                    return;
                                }
                                // List.Remove below drops the first entry equal to mSelectedUser.
                                // mSelectedUser itself still refers to the deleted user until
                                // another is picked.
                                tmpResult = this.mSelectedUser.Delete();
                                if (tmpResult != "ok")
                                {
                                    MessageBox.Show(tmpResult);
                                    return;
                                }
                                else
                                {
                                    UserManageCls.mUserLoginInfo.UserLists.Remove(this.mSelectedUser);
                                }
                                break;

                            case "changename":
                                if (this.mSelectedUser == null)
                                {
                                    MessageBox.Show("没有已选择的用户，请先选择用户！");
                                    return;
                                }

                                string newName = this.txtUserName.Text;
                                // The uniqueness check compares exact names in the in-memory list.
                                // The new name is not checked for being empty.
                                if (UserManageCls.mUserLoginInfo.UserLists.Find(obj => obj.Name == newName) != null)
                                {
                                    MessageBox.Show("新用户名已存在，请重新修改用户名！");
                                    return;
                                }

                                tmpResult = this.mSelectedUser.ChangeName(newName);
                                if (tmpResult != "ok")
                                {
                                    MessageBox.Show(tmpResult);
                                    return;
                                }
                                else
                                {
                                    // mSelectedUser came from UserLists, so setting its name
                                    // renames the list entry as well.
                                    this.mSelectedUser.Name = newName;
                                }
                                break;

                            case "browse":
                                return;

                            default:
                                MessageBox.Show("未选择有效操作类型！");
                                return;
                        }
                        MessageBox.Show("设置成功！");
                        break;
                    #endregion

                    #region 权限参数
                    case 2:
                        Authority tmpAuthor;
                        switch (this.mOperationType)
                        {
                            case "new":
                                string tmpResult;
                                // Empty text and the literal text "null" are both treated as no
                                // name entered.
                                if (this.TxtAuthorityName.Text != "" && this.TxtAuthorityName.Text != "null")
                                {
                                    var tmpName = this.TxtAuthorityName.Text;
                                    List<AuthorityDetail> tmplstDetail = new List<AuthorityDetail>();
                                    foreach (CheckBox chk in authorityCheckLst)
                                    {
                                        if (chk.Checked)
                                        {
                                            // Each checked box is mapped back to its detail
                                            // through its Text, so descriptions must be unique;
                                            // the first matching description wins. A box with no
                                            // match adds null, which the lookups in
                                            // CmbAuthorityName_SelectedIndexChanged skip.
                                            AuthorityDetail tmpDetail = UserManageCls.mUserLoginInfo.AuthorityDetailLists.Find(obj => obj.AuthorDescription == chk.Text);
                                            tmplstDetail.Add(tmpDetail);
                                        }
                                    }

                                    if (tmplstDetail.Count == 0)
                                    {
                                        MessageBox.Show("未添加权限内容");
                                        return;
                                    }

                                    // chkAutoLogout and txtLogoutime are hidden, so their values
                                    // are the ones CmbAuthorityName_SelectedIndexChanged last
                                    // copied from a selected authority, or unchecked and empty if
                                    // none was selected.
                                    bool tmpFlag = this.chkAutoLogout.Checked;
                                    int logouttime = 0;
                                    if (tmpFlag)
                                    {
                                        // A value that does not parse throws, so the outer catch
                                        // shows the message and the reload still runs. An
                                        // unchecked box saves 0 minutes.
                                        if (!int.TryParse(this.txtLogoutime.Text, out logouttime))
                                            throw new Exception("超时自动退出时间设置不正确！");
                                    }

                                    tmpAuthor = new Authority(tmpName, tmplstDetail, tmpFlag, logouttime);
                                    tmpResult = tmpAuthor.New();
                                    if (tmpResult != "ok")
                                    {
                                        MessageBox.Show(tmpResult);
                                        return;
                                    }
                                    else
                                    {
                                        UserManageCls.mUserLoginInfo.AuthorityLists.Add(tmpAuthor);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("未输入权限组名称");
                                    return;
                                }
                                break;

                            case "edit":
                                if (this.mSelectedAuthority == null)
                                {
                                    MessageBox.Show("没有已选择的权限，请先选择权限！");
                                    return;
                                }

                                List<AuthorityDetail> tmplstDetail0 = new List<AuthorityDetail>();
                                foreach (CheckBox chk in authorityCheckLst)
                                {
                                    if (chk.Checked)
                                    {
                                        AuthorityDetail tmpDetail = UserManageCls.mUserLoginInfo.AuthorityDetailLists.Find(obj => obj.AuthorDescription == chk.Text);
                                        tmplstDetail0.Add(tmpDetail);
                                    }
                                }

                                if (tmplstDetail0.Count == 0)
                                {
                                    MessageBox.Show("未添加权限内容");
                                    return;
                                }

                                bool tmpFlag0 = this.chkAutoLogout.Checked;
                                int logouttime0 = 0;
                                if (tmpFlag0)
                                {
                                    if (!int.TryParse(this.txtLogoutime.Text, out logouttime0))
                                        throw new Exception("超时自动退出时间设置不正确！");
                                }

                                // The selected authority's name is kept. The new object replaces
                                // the list entry with that name and is then given to every user
                                // whose authority has that name, so users no longer hold the old
                                // object.
                                tmpAuthor = new Authority(this.mSelectedAuthority.Name, tmplstDetail0, tmpFlag0, logouttime0);
                                tmpResult = tmpAuthor.Edit();
                                if (tmpResult != "ok")
                                {
                                    MessageBox.Show(tmpResult);
                                    return;
                                }
                                else
                                {
                                    for (int i = 0; i < UserManageCls.mUserLoginInfo.AuthorityLists.Count; i++)
                                    {
                                        if (UserManageCls.mUserLoginInfo.AuthorityLists[i].Name == tmpAuthor.Name)
                                        {
                                            UserManageCls.mUserLoginInfo.AuthorityLists[i] = tmpAuthor;
                                            break;
                                        }
                                    }

                                    for (int i = 0; i < UserManageCls.mUserLoginInfo.UserLists.Count; i++)
                                    {
                                        // The null-conditional skips users without an authority
                                        // instead of throwing.
                                        if (UserManageCls.mUserLoginInfo.UserLists[i].UserAuthority?.Name == tmpAuthor.Name)
                                        {
                                            UserManageCls.mUserLoginInfo.UserLists[i].UserAuthority = tmpAuthor;
                                        }
                                    }
                                    this.mSelectedAuthority = tmpAuthor;
                                }
                                break;

                            case "delete":
                                // The authority with this fixed name is refused before any other
                                // check, so it can never be deleted here.
                                if (this.mSelectedAuthority != null && this.mSelectedAuthority.Name == "管理员")
                                {
                                    MessageBox.Show("管理员权限不能删除!");
                                    return;
                                }

                                if (this.mSelectedAuthority != null)
                                {
                                    tmpResult = this.mSelectedAuthority.Delete();
                                    if (tmpResult != "ok")
                                    {
                                        MessageBox.Show(tmpResult);
                                        return;
                                    }
                                    else
                                    {
                                        UserManageCls.mUserLoginInfo.AuthorityLists.Remove(this.mSelectedAuthority);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("没有已选择的权限，请先选择权限！");
                                    return;
                                }
                                break;

                            case "changename":
                                if (this.mSelectedAuthority == null)
                                {
                                    MessageBox.Show("没有已选择的权限，请先选择权限！");
                                    return;
                                }

                                string newName = this.TxtAuthorityName.Text;
                                // Same exact-name uniqueness rule as user renaming.
                                // mSelectedAuthority comes from AuthorityLists, so the rename
                                // below also changes the list entry.
                                if (UserManageCls.mUserLoginInfo.AuthorityLists.Find(obj => obj.Name == newName) != null)
                                {
                                    MessageBox.Show("新权限名已存在，请重新修改权限名！");
                                    return;
                                }

                                tmpResult = this.mSelectedAuthority.ChangeName(newName);
                                if (tmpResult != "ok")
                                {
                                    MessageBox.Show(tmpResult);
                                    return;
                                }
                                else
                                {
                                    this.mSelectedAuthority.Name = newName;
                                }
                                break;

                            case "browse" :                                
                                return;

                            default:
                                MessageBox.Show("未选择有效操作类型！");
                                return;
                        }
                        // The authority combo is refilled here so it shows the new or renamed
                        // group.
                        this.InitCmbAuthorityName();
                        MessageBox.Show("设置成功！");
                        break;
                    #endregion

                    default:
                        return;
                }
            }
            catch (Exception ex)
            {
                // Validation errors such as a bad logout time arrive here as exceptions.
                MessageBox.Show(ex.Message);
            }

            // The combos are filled from the lists as changed in memory above, before
            // mUserLoginInfo.Init() runs.
            this.InitCmbAuthorityName();
            this.InitCmbUserPara_AuthorityName();
            this.InitCmbUserName();
            UserManageCls.mUserLoginInfo.Init();
        }

        /// <summary>
        /// 下拉框选择某权限则显示该权限内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbAuthorityName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting Text to null in a Refresh method gives index -1, and that case is ignored
            // here.
            if (this.CmbAuthorityName.SelectedIndex < 0)
            {
                return;
            }

            var name = CmbAuthorityName.Items[CmbAuthorityName.SelectedIndex].ToString();
            this.mSelectedAuthority = UserManageCls.mUserLoginInfo.AuthorityLists.Find(obj => obj.Name == name);

            foreach (CheckBox chk in authorityCheckLst)
            {
                // The loop ticks only the boxes whose Text matches a detail of the authority. Null
                // details are skipped.
                var tmp = mSelectedAuthority.AuthorityDetailList.Find(obj => obj != null && obj.AuthorDescription == chk.Text);
                if (tmp == null)
                {
                    chk.Checked = false;
                }
                else
                {
                    // Setting Checked raises Chk_CheckedChanged, so ticking a group head also
                    // ticks its group. Members that come after their head in the list are then set
                    // again from the authority, so only those members end up matching it exactly.
                    chk.Checked = true;
                }
                // This sits inside the loop, so it runs once per checkbox and does not run at all
                // when there are no checkboxes.
                this.chkAutoLogout.Checked = this.mSelectedAuthority.Flag;
                this.txtLogoutime.Text = this.mSelectedAuthority.LogOutime.ToString();
            }
        }

        /// <summary>
        /// 下拉框选择某用户则显示该用户名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbUserName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty Text means the selection was cleared, so there is no user to look up.
            if (this.CmbUserName.Text == "")
            {
                return;
            }

            var name = CmbUserName.Items[CmbUserName.SelectedIndex].ToString();

            this.mSelectedUser = UserManageCls.mUserLoginInfo.UserLists.Find(obj => obj.Name == name);

            // With a drop-down list, setting Text to an existing authority name selects that item.
            // A user without an authority passes null, which clears the selection.
            this.CmbUserPara_AuthorityName.Text = mSelectedUser.UserAuthority?.Name;
            this.TxtUserPara_Password.Text = mSelectedUser.Password;
        }

        private void Chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmpCheckBox = sender as CheckBox;
            int tagVal = 0;
            // A Tag that does not parse leaves tagVal at 0, so that box never starts a cascade.
            int.TryParse(tmpCheckBox.Tag.ToString(), out tagVal);
            // A tag ending in 1 (1, 11, 21 and so on) marks a group head. Its members are the next
            // nine tags: toggling 11 sets 12 to 20 to the same state. Members do not end in 1, so
            // their own events do not cascade further.
            if (tagVal % 10 == 1)
            {
                for (int i = 0; i < authorityCheckLst.Count; i++)
                {
                    int tmpTagVal=0;
                    int.TryParse(authorityCheckLst[i].Tag.ToString(), out tmpTagVal);
                    if (tmpTagVal > tagVal && tmpTagVal < tagVal + 10)
                    {
                        authorityCheckLst[i].Checked = tmpCheckBox.Checked;
                    }
                    else if (tmpTagVal>tagVal+10)
                    {
                        // This stops at the first tag beyond the next head, assuming tags rise
                        // through the list. Tag head + 10 itself, for example 21 for head 11,
                        // neither matches nor stops the loop.
                        break;
                    }
                }
            }
        }

        #endregion

        private void ReadCard(string cardcode)
        {
            // Fills the field labelled as a card number, which New and Edit save as the user's
            // Password.
            this.TxtUserPara_Password.Text = cardcode;
        }

        private void btn_RefreshUserInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike BtnOK_Click, this reloads the login info first and then refills the
                // combos from the reloaded lists. A failure shows the message together with the
                // stack trace.
                UserManageCls.mUserLoginInfo.Init();
                this.InitCmbAuthorityName();
                this.InitCmbUserPara_AuthorityName();
                this.InitCmbUserName();
                MessageBox.Show("刷新用户信息完成!");
            }
            catch (Exception ex)
            {
                MessageBox.Show("刷新用户信息出错:"+ex.Message +"|"+ ex.StackTrace);
            }
        }
    }
}
