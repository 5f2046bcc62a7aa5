using System.Linq;
using DAL;
using UserManagement;
using Xunit;

namespace Security.Tests
{
    public class UserTests : TestDatabase
    {
        [Fact]
        public void NewUserIsStoredWithItsAuthorityAndCardAndLogged()
        {
            Assert.Equal("ok", new User("alice", "1001", FindAuthority("工程师")).New());

            Info.Init();
            User alice = FindUser("alice");
            Assert.Equal("1001", alice.Password);
            Assert.Equal("工程师", alice.UserAuthority.Name);
            Assert.Equal(1, LogCount("新建用户", "alice"));
        }

        [Fact]
        public void NewUserIsRefusedWhenNameOrCardExists()
        {
            new User("alice", "1001", FindAuthority("工程师")).New();
            Info.Init();

            Assert.Equal("已存在的用户，不能新建", new User("alice", "1002", FindAuthority("工程师")).New());
            Assert.Equal("已存在的卡号，不能新建", new User("bob", "1001", FindAuthority("工程师")).New());
            Assert.Equal("已存在的卡号，不能新建", new User("bob", UserManageCls.DebugPassword, FindAuthority("工程师")).New());
        }

        [Fact]
        public void EditUserChangesAuthorityAndCardButNotAnUnchangedUser()
        {
            new User("alice", "1001", FindAuthority("工程师")).New();
            Info.Init();

            Assert.Equal("信息未修改！", new User("alice", "1001", FindAuthority("工程师")).Edit());
            Assert.Equal("ok", new User("alice", "2002", FindAuthority("管理员")).Edit());
            Assert.Equal("不存在的用户，不能修改", new User("nobody", "3003", FindAuthority("管理员")).Edit());

            Info.Init();
            Assert.Equal("2002", FindUser("alice").Password);
            Assert.Equal("管理员", FindUser("alice").UserAuthority.Name);
            Assert.Equal(1, LogCount("编辑用户", "alice"));
        }

        [Fact]
        public void LogHoldsNoCardAndAnEditOfTheCardAloneIsSaved()
        {
            new User("alice", "1001", FindAuthority("工程师")).New();
            Info.Init();

            Assert.Equal("ok", new User("alice", "2002", FindAuthority("工程师")).Edit());
            Info.Init();
            Assert.Equal("2002", FindUser("alice").Password);
            FindUser("alice").Delete();

            Assert.Equal(3, SQLiteHelp.ExecuteDataTable(UserLoginInfo.Set_UserInfo_File, "select * from UserLog").Rows.Count);
            Assert.Empty(SQLiteHelp.ExecuteDataTable(UserLoginInfo.Set_UserInfo_File, "select * from UserLog where NewValue || OldValue like '%1001%' or NewValue || OldValue like '%2002%'").Rows);
        }

        [Fact]
        public void AUserWhoseAuthorityIsGoneCanStillBeEditedAndDeleted()
        {
            new User("alice", "1001", FindAuthority("工程师")).New();
            new User("bob", "1002", FindAuthority("工程师")).New();
            FindAuthority("工程师").Delete();
            Info.Init();
            Assert.Null(FindUser("alice").UserAuthority);

            Assert.Equal("ok", new User("alice", "1001", FindAuthority("管理员")).Edit());
            Assert.Equal("ok", FindUser("bob").Delete());

            Info.Init();
            Assert.Equal("管理员", FindUser("alice").UserAuthority.Name);
            Assert.Null(FindUser("bob"));
        }

        [Fact]
        public void DeleteUserRemovesItFromTheDatabase()
        {
            new User("alice", "1001", FindAuthority("工程师")).New();
            Info.Init();

            Assert.Equal("ok", FindUser("alice").Delete());

            Info.Init();
            Assert.Null(FindUser("alice"));
            Assert.Equal(1, LogCount("删除用户", "alice"));
        }

        [Fact]
        public void ChangeNameKeepsTheUsersCardAndAuthority()
        {
            new User("alice", "1001", FindAuthority("工程师")).New();
            Info.Init();

            Assert.Equal("ok", FindUser("alice").ChangeName("alicia"));

            Info.Init();
            Assert.Null(FindUser("alice"));
            Assert.Equal("1001", FindUser("alicia").Password);
            Assert.Equal("工程师", FindUser("alicia").UserAuthority.Name);
            Assert.Equal(1, LogCount("修改用户名", "alice"));
        }

        [Fact]
        public void ToUserReadsAFiveFieldLineAndRefusesAnyOther()
        {
            User alice = User.ToUser("alice,1001,2026-12-11 09:30:00,管理员,1|2");

            Assert.Equal("alice", alice.Name);
            Assert.Equal("1001", alice.Password);
            Assert.Equal(new System.DateTime(2026, 12, 11, 9, 30, 0), alice.EditTime);
            Assert.Equal("管理员", alice.UserAuthority.Name);
            Assert.Equal(new[] { "用户管理", "用户和权限设置" }, alice.UserAuthority.AuthorityDetailList.Select(obj => obj.AuthorDescription));
            Assert.Null(User.ToUser("alice,1001,管理员,1|2"));
        }
    }
}
