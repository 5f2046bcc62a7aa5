using System.Linq;
using System.Windows.Forms;
using UserManagement;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// 窗体测试需要显示器：xvfb-run -a dotnet test
    /// </summary>
    public class FormUserManagementTests : TestDatabase
    {
        private readonly FormUserManagement mForm;

        public FormUserManagementTests()
        {
            new Authority("操作员", Info.AuthorityDetailLists.FindAll(obj => obj.AuthorIndex == 1), false, 0).New();
            Info.Init();
            new User("alice", "1001", FindAuthority("操作员")).New();
            Info.Init();
            this.mForm = new FormUserManagement();
            UserManageCls.Login(UserManageCls.SetSupperPassword);
            this.mForm.Show();
        }

        private T Find<T>(string name) where T : Control
        {
            return (T)this.mForm.Controls.Find(name, true)[0];
        }

        public override void Dispose()
        {
            this.mForm.Dispose();
            base.Dispose();
        }

        [Fact]
        public void WindowOpensWithUsersAndAuthorities()
        {
            Assert.Equal(new object[] { "alice" }, Find<ComboBox>("CmbUserName").Items.Cast<object>());
            Assert.Equal(3, Find<ComboBox>("CmbAuthorityName").Items.Count);
            Assert.True(Find<RadioButton>("rBtnBrowse").Checked);
        }

        [Fact]
        public void EditingIsEnabledOnlyForACardWhoseAuthorityHoldsUserAndAuthSet()
        {
            Assert.True(Find<Control>("gbEditMode").Enabled);
            Assert.True(Find<Control>("btn_OK").Enabled);

            UserManageCls.Login("unknown");
            Assert.False(Find<Control>("gbEditMode").Enabled);
            Assert.False(Find<Control>("btn_OK").Enabled);
            Assert.False(Find<Control>("gbAuthorityPara").Enabled);

            UserManageCls.Login(UserManageCls.DebugPassword);
            Assert.True(Find<Control>("gbUserPara").Enabled);

            UserManageCls.Login("1001");
            Assert.False(Find<Control>("gbUserPara").Enabled);
        }

        [Fact]
        public void PickingAUserShowsItsAuthorityAndCard()
        {
            Find<ComboBox>("CmbUserName").SelectedIndex = 0;

            Assert.Equal("操作员", Find<ComboBox>("CmbUserPara_AuthorityName").Text);
            Assert.Equal("1001", Find<TextBox>("TxtUserPara_Password").Text);

            FindAuthority("操作员").Delete();
            Info.Init();
            Find<ComboBox>("CmbUserName").SelectedIndex = -1;
            Find<ComboBox>("CmbUserName").SelectedIndex = 0;
            Assert.Equal("", Find<ComboBox>("CmbUserPara_AuthorityName").Text);
            Assert.Equal("1001", Find<TextBox>("TxtUserPara_Password").Text);
        }

        [Fact]
        public void PickingAnAuthorityTicksItsDetails()
        {
            Find<TabControl>("tabControl1").SelectedIndex = 1;

            Find<ComboBox>("CmbAuthorityName").SelectedItem = "操作员";

            Assert.True(Find<CheckBox>("ChkBoxUserManagement").Checked);
            Assert.False(Find<CheckBox>("ChkBoxUserAndAuthSet").Checked);

            Find<ComboBox>("CmbAuthorityName").SelectedIndex = -1;
            Assert.True(Find<CheckBox>("ChkBoxUserManagement").Checked);
        }

        [Fact]
        public void TickingAGroupHeadTicksAndClearsTheDetailsUnderIt()
        {
            Find<TabControl>("tabControl1").SelectedIndex = 1;
            Find<RadioButton>("rBtnNew").Checked = true;
            CheckBox head = Find<CheckBox>("ChkBoxUserManagement");
            CheckBox detail = Find<CheckBox>("ChkBoxUserAndAuthSet");
            Assert.True(head.Enabled);

            head.Checked = true;
            Assert.True(detail.Checked);

            head.Checked = false;
            Assert.False(detail.Checked);

            detail.Checked = true;
            Assert.False(head.Checked);
        }

        [Fact]
        public void TheCardBoxIsHiddenWhileRenamingOnly()
        {
            Find<RadioButton>("rBtnChangeName").Checked = true;
            Assert.False(Find<TextBox>("TxtUserPara_Password").Visible);
            Assert.True(Find<TextBox>("txtUserName").Visible);

            Find<RadioButton>("rBtnNew").Checked = true;
            Assert.True(Find<TextBox>("TxtUserPara_Password").Visible);
        }
    }
}
