using System.Collections.Generic;
using System.Linq;
using DAL;
using UserManagement;
using Xunit;

namespace Security.Tests
{
    public class AuthorityTests : TestDatabase
    {
        private static List<AuthorityDetail> Details(params UserLoginInfo.AuthorDetailEnum[] names)
        {
            return Info.AuthorityDetailLists.FindAll(obj => names.Contains(obj.AuthorName));
        }

        [Fact]
        public void FirstStartCreatesTheBuiltInAuthoritiesWithEveryDetail()
        {
            Assert.Equal(new[] { "工程师", "管理员" }, Info.AuthorityLists.Select(obj => obj.Name));
            foreach (Authority au in Info.AuthorityLists)
            {
                Assert.Equal(Info.AuthorityDetailLists, au.AuthorityDetailList);
            }
            Assert.Equal("管理员", Info.logedUser.UserAuthority.Name);
        }

        [Fact]
        public void NewAuthorityIsStoredWithItsDetailsAndLogged()
        {
            Assert.Equal("ok", new Authority("操作员", Details(UserLoginInfo.AuthorDetailEnum.UserAndAuthSet), false, 0).New());
            Assert.Equal("已存在的权限等级，不能新建", new Authority("管理员", Details(UserLoginInfo.AuthorDetailEnum.UserAndAuthSet), false, 0).New());

            Info.Init();
            Assert.Equal(Details(UserLoginInfo.AuthorDetailEnum.UserAndAuthSet), FindAuthority("操作员").AuthorityDetailList);
            Assert.Equal(1, LogCount("创建权限等级", "操作员"));
        }

        [Fact]
        public void EditAuthorityChangesDetailsButNotAnUnchangedAuthority()
        {
            Assert.Equal("信息未修改！", new Authority("工程师", Details(UserLoginInfo.AuthorDetailEnum.UserManagement, UserLoginInfo.AuthorDetailEnum.UserAndAuthSet), false, 0).Edit());
            Assert.Equal("ok", new Authority("工程师", Details(UserLoginInfo.AuthorDetailEnum.UserManagement), false, 0).Edit());
            Assert.Equal("不存在的权限等级，不能修改", new Authority("操作员", Details(UserLoginInfo.AuthorDetailEnum.UserManagement), false, 0).Edit());

            Info.Init();
            Assert.Equal(Details(UserLoginInfo.AuthorDetailEnum.UserManagement), FindAuthority("工程师").AuthorityDetailList);
            Assert.Equal(1, LogCount("修改权限信息", "工程师"));
        }

        [Fact]
        public void DeleteAuthorityRemovesItFromTheDatabase()
        {
            Assert.Equal("ok", FindAuthority("工程师").Delete());

            Info.Init();
            Assert.Null(FindAuthority("工程师"));
            Assert.Equal(1, LogCount("删除权限等级", "工程师"));
        }

        [Fact]
        public void InitReloadsWhatTheDatabaseHolds()
        {
            SQLiteHelp.ExecuteNonQuery(UserLoginInfo.Set_UserInfo_File, "Insert into AuthorData(AuthorName,AuthorDetail,enabled,logouttime) values ('访客','1','True',5)");
            SQLiteHelp.ExecuteNonQuery(UserLoginInfo.Set_UserInfo_File, "Insert into UserInfo(UserName,UserPWD,UserAuthorName,EditTime) values ('guest','5005','访客','')");

            Info.Init();
            Assert.Equal(5, FindAuthority("访客").LogOutime);
            Assert.Same(FindAuthority("访客"), FindUser("guest").UserAuthority);
        }

        [Fact]
        public void ChangeNameCarriesTheNewNameToTheAuthoritysUsers()
        {
            new User("alice", "1001", FindAuthority("工程师")).New();
            Info.Init();

            Assert.Equal("ok", FindAuthority("工程师").ChangeName("技术员"));

            Info.Init();
            Assert.Null(FindAuthority("工程师"));
            Assert.Same(FindAuthority("技术员"), FindUser("alice").UserAuthority);
            Assert.Equal(1, LogCount("修改权限等级名", "工程师"));
        }

        [Fact]
        public void ToAuthorityReadsBackWhatToStringWrites()
        {
            Authority au = new Authority("操作员", Details(UserLoginInfo.AuthorDetailEnum.UserManagement, UserLoginInfo.AuthorDetailEnum.UserAndAuthSet), true, 15);

            Authority back = Authority.ToAuthority(au.ToString());

            Assert.Equal("操作员,1|2,True,15", au.ToString());
            Assert.Equal(au.ToString(), back.ToString());
            Assert.Null(Authority.ToAuthority("操作员"));
        }
    }
}
