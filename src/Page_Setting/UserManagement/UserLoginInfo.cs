/*
 * Holds the user database path, the loaded authority and user lists, and the logged-in user. Init
 * must run first: when the SQLite file is missing it creates three tables and two default
 * authority rows, then it loads both lists. Write_Log appends a row to the log table, escaping
 * each value with SqlText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DAL;
namespace UserManagement
{
    public class UserLoginInfo
    {
        public enum AuthorDetailEnum
        {
            UserManagement,
            UserAndAuthSet
        }

        public static string Set_UserInfo_File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserInfo.db"); // 用户信息数据库文件

        /// <summary>
        /// In the shown code these tables only supply their TableName values to the SQL text.
        /// </summary>
        public static DataTable mTb_AuthorData = new DataTable("AuthorData");

        public static DataTable mTb_UserInfo = new DataTable("UserInfo");

        private static DataTable mTb_UserLog = new DataTable("UserLog");

        // 所有权限明细
        public List<AuthorityDetail> AuthorityDetailLists { get; set; } = new List<AuthorityDetail>()
        {
            new AuthorityDetail() { AuthorIndex = 1, AuthorName = AuthorDetailEnum.UserManagement, AuthorDescription = "用户管理" },
            new AuthorityDetail() { AuthorIndex = 2, AuthorName = AuthorDetailEnum.UserAndAuthSet, AuthorDescription = "用户和权限设置" }
        };

        public List<Authority> AuthorityLists { get; set; } = new List<Authority>();

        public List<User> UserLists { get; set; } = new List<User>();

        public User logedUser { get; set; } // 当前登录用户

        /// <summary>
        /// Doubling single quotes lets a value sit inside a quoted SQL literal; null stays null,
        /// which string concatenation then writes as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 读取权限等级和用户，数据库不存在时先新建
        /// </summary>
        public void Init()
        {
            if (!File.Exists(Set_UserInfo_File))
            {
                // Every detail index, pipe-joined; with indexes 1 and 2 this gives "1|2", so both
                // default rows start with all permissions.
                string detail = string.Join("|", this.AuthorityDetailLists.Select(obj => obj.AuthorIndex));
                string sql = "Create table " + mTb_AuthorData.TableName + "(AuthorName text,AuthorDetail text,enabled text,logouttime integer);";
                sql = sql + "Create table " + mTb_UserInfo.TableName + "(UserID integer primary key autoincrement,UserName text,UserPWD text,UserAuthorName text,EditTime text);";
                sql = sql + "Create table " + mTb_UserLog.TableName + "(LogTime text,UserName text,Operation text,ObjectName text,NewValue text,OldValue text);";
                sql = sql + "Insert into " + mTb_AuthorData.TableName + "(AuthorName,AuthorDetail,enabled,logouttime) values ('管理员','" + detail + "','False',0),('工程师','" + detail + "','False',0)";
                // All statements go in one call; opening the connection creates the missing file.
                string ret = SQLiteHelp.ExecuteNonQuery(Set_UserInfo_File, sql);
                if (ret != "ok")
                {
                    throw new Exception(ret);
                }
            }

            // Loading happens on every call, whether or not the file was just created.
            this.AuthorityLists = Authority.GetAuthorityList();
            this.UserLists = User.GetUserList();
        }

        /// <summary>
        /// 写操作日志
        /// </summary>
        public void Write_Log(string userName, string operation, string objectName, string newValue, string oldValue)
        {
            string sql = "Insert into " + mTb_UserLog.TableName + "(LogTime,UserName,Operation,ObjectName,NewValue,OldValue) values ('";
            // DateTime.Now.ToString() follows the current culture, so the stored LogTime format
            // depends on machine settings.
            sql = sql + DateTime.Now.ToString() + "','" + SqlText(userName) + "','" + SqlText(operation) + "','" + SqlText(objectName) + "','" + SqlText(newValue) + "','" + SqlText(oldValue) + "')";
            SQLiteHelp.ExecuteNonQuery(Set_UserInfo_File, sql);
        }
    }
}
