using UserManagement;
using Xunit;

namespace Security.Tests
{
    public class UserManageClsTests : TestDatabase
    {
        [Fact]
        public void CheckAuthorityFollowsTheLoggedInUsersAuthority()
        {
            Assert.True(UserManageCls.CheckAuthority(UserLoginInfo.AuthorDetailEnum.UserAndAuthSet));

            new Authority("操作员", Info.AuthorityDetailLists.FindAll(obj => obj.AuthorIndex == 1), false, 0).New();
            Info.Init();
            new User("bob", "4004", FindAuthority("操作员")).New();
            Info.Init();
            UserManageCls.Login("4004");
            Assert.Equal("bob", Info.logedUser.Name);
            Assert.True(UserManageCls.CheckAuthority(UserLoginInfo.AuthorDetailEnum.UserManagement));
            Assert.False(UserManageCls.CheckAuthority(UserLoginInfo.AuthorDetailEnum.UserAndAuthSet));

            UserManageCls.Login("no such card");
            Assert.Null(Info.logedUser);
            Assert.False(UserManageCls.CheckAuthority(UserLoginInfo.AuthorDetailEnum.UserManagement));
        }
    }
}
