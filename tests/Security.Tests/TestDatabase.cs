using System;
using System.Data;
using System.IO;
using DAL;
using UserManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    /// <summary>
    /// 每个测试使用新的临时数据库，并以内置管理员卡号登录，如程序启动时一样
    /// </summary>
    public abstract class TestDatabase : IDisposable
    {
        protected TestDatabase()
        {
            UserLoginInfo.Set_UserInfo_File = Path.Combine(Path.GetTempPath(), "security-test-" + Guid.NewGuid() + ".db");
            UserManageCls.mUserLoginInfo = new UserLoginInfo();
            UserManageCls.mUserLoginInfo.Init();
            UserManageCls.Login(UserManageCls.SetSupperPassword);
        }

        protected static UserLoginInfo Info
        {
            get { return UserManageCls.mUserLoginInfo; }
        }

        protected static Authority FindAuthority(string name)
        {
            return Info.AuthorityLists.Find(obj => obj.Name == name);
        }

        protected static User FindUser(string name)
        {
            return Info.UserLists.Find(obj => obj.Name == name);
        }

        protected static int LogCount(string operation, string objectName)
        {
            DataTable dt = SQLiteHelp.ExecuteDataTable(UserLoginInfo.Set_UserInfo_File, "select * from UserLog where Operation = '" + operation + "' and ObjectName = '" + objectName + "'");
            return dt.Rows.Count;
        }

        public virtual void Dispose()
        {
            File.Delete(UserLoginInfo.Set_UserInfo_File);
        }
    }
}
