/*
 * Represents a login user with an id, name, password, edit time and an Authority, stored in the
 * user table of the same SQLite settings file that holds the permission levels. New, Edit, Delete
 * and ChangeName build quote-escaped SQL, run it through SQLiteHelp, and then log the action under
 * the logged-in user's name. New and Edit check the cached UserManageCls.mUserLoginInfo.UserLists.
 * GetUserList resolves each row's authority by name from AuthorityLists, so the authorities must
 * be loaded before the users. Each result is a string: what ExecuteNonQuery returns, a fixed
 * message for a rejected request, or an exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL;
using System.Data;
namespace UserManagement
{
    public class User
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Password { get; set; }

        public DateTime EditTime { get; set; }                  // 上次编辑时间

        public Authority UserAuthority { get; set; }    

        /// <summary>
        /// Leaves Name and UserAuthority null and Password empty. New and Edit read
        /// UserAuthority.Name, so UserAuthority must be set before either is called.
        /// </summary>
        public User(int id)
        {
            this.Id = id;
            this.Password = "";
        }
        public User(string name)
        {
            this.Name = name;
            this.Password = "";
        }
        public User(string name,string password)
        {
            this.Name = name;
            this.Password = password;
        }
        public User(string name,string password,Authority userAuthority)
        {
            this.Name = name;
            this.Password = password;
            this.UserAuthority = userAuthority;            
        }
        public User(int id,string name, string password, Authority userAuthority)
        {
            this.Id = id;
            this.Name = name;
            this.Password = password;
            this.UserAuthority = userAuthority;
        }

        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 新建用户，成功返回“”，失败返回失败原因
        /// </summary>
        /// <returns>新建用户</returns>
        public string New()
        {
            string ret = "";
            //判断当前用户是不是已经存在
            User au = UserManageCls.mUserLoginInfo.UserLists.Find(obj => obj.Name == this.Name);
            if (au != null)
            {
                ret = "已存在的用户，不能新建";
                return ret;
            }

            // Passwords must also be unique: a password already held by any loaded user rejects
            // the new one.
            au = UserManageCls.mUserLoginInfo.UserLists.Find(obj => obj.Password == this.Password);
            if (au != null)
            {
                ret = "已存在的卡号，不能新建";
                return ret;
            }

            try
            {
                // EditTime is stored with DateTime.ToString, so its text follows the current
                // culture, and GetUserList parses it back with DateTime.TryParse.
                this.EditTime = DateTime.Now;

                //do insert
                string sql = "Insert into " + UserLoginInfo.mTb_UserInfo.TableName + "(UserName,UserPWD,UserAuthorName,EditTime) values ('";
                // A null UserAuthority throws here, so nothing is inserted and the exception
                // message is returned.
                sql = sql + SqlText(this.Name) + "','" + SqlText(this.Password)+"','" + SqlText(this.UserAuthority.Name) + "','"+this.EditTime.ToString() + "')";
                ret = SQLiteHelp.ExecuteNonQuery(UserLoginInfo.Set_UserInfo_File, sql);
                string strtemp = this.ToString();
                UserManageCls.mUserLoginInfo.Write_Log(UserManageCls.mUserLoginInfo.logedUser.Name, "新建用户", this.Name, strtemp, "");
                return ret;

            }
            catch (Exception em)
            {
                ret = em.Message;
                return ret;
            }
        }

        /// <summary>
        /// 编辑用户,成功返回"",失败返回失败原因
        /// </summary>
        /// <returns>编辑用户</returns>
        public string Edit()
        {
            string ret = "";
            //判断当前用户是不是已经存在
            User au = UserManageCls.mUserLoginInfo.UserLists.Find(obj => obj.Name == this.Name);
            if (au == null)
            {
                ret = "不存在的用户，不能修改";
                return ret;

            }

            try
            {
                this.EditTime = DateTime.Now;

                string sttemp = au.ToString();
                string sttemp2 = this.ToString();
                
                // ToString covers the name and authority but not the password, so the extra
                // password test makes a password-only change count as a modification.
                if (sttemp == sttemp2 && au.Password == this.Password)
                {
                    ret = "信息未修改！";
                    return ret;
                }
                //do update
                string sql = "Update " + UserLoginInfo.mTb_UserInfo.TableName + " set UserPWD = '" + SqlText(this.Password) + "'";
                sql = sql + ",UserAuthorName = '" + SqlText(this.UserAuthority.Name) + "'";
                sql = sql + ",EditTime = '" + EditTime.ToString() + "'";
                sql = sql + " where UserName = '" + SqlText(this.Name) + "'";
                ret = SQLiteHelp.ExecuteNonQuery(UserLoginInfo.Set_UserInfo_File, sql);
                UserManageCls.mUserLoginInfo.Write_Log(UserManageCls.mUserLoginInfo.logedUser.Name, "编辑用户", this.Name, sttemp2, sttemp);
               
                return ret;
            }
            catch (Exception em)
            {
                ret = em.Message;
                return ret;
            }

        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <returns>删除用户</returns>
        public string Delete()
        {
            string ret = "";

            try
            {
                // Deletes by name without first checking that the user exists.
                string sql = "delete from " + UserLoginInfo.mTb_UserInfo.TableName;
                sql = sql + " where UserName = '" + SqlText(this.Name) + "'";
                ret = SQLiteHelp.ExecuteNonQuery(UserLoginInfo.Set_UserInfo_File, sql);

                UserManageCls.mUserLoginInfo.Write_Log(UserManageCls.mUserLoginInfo.logedUser.Name, "删除用户", this.Name, "", this.ToString());
                return ret;

            }
            catch (Exception em)
            {
                ret = em.Message;
                return ret;
            }
        }

        /// <summary>
        /// 修改用户名
        /// </summary>
        /// <returns>修改用户名</returns>
        public string ChangeName(string newName)
        {
            string ret = "";

            try
            {
                // EditTime changes on this object but is not written by this statement, and Name
                // keeps the old value after the rename.
                this.EditTime = DateTime.Now;

                string sql = "update " + UserLoginInfo.mTb_UserInfo.TableName + " set UserName = '" + SqlText(newName) + "'";
                sql = sql + " where UserName = '" + SqlText(this.Name) + "'";
                ret = SQLiteHelp.ExecuteNonQuery(UserLoginInfo.Set_UserInfo_File, sql);

                UserManageCls.mUserLoginInfo.Write_Log(UserManageCls.mUserLoginInfo.logedUser.Name, "修改用户名", this.Name, newName, this.Name);
                return ret;
            }
            catch (Exception em)
            {
                ret = em.Message;
                return ret;
            }

        }

        /// <summary>
        /// E.g. user B with level A (indices 1 and 3, enabled, timeout 15) gives
        /// "B,A,A,1|3,True,15". With no authority, both later parts are empty, giving "B,,".
        /// </summary>
        public override string ToString()
        {
            string strtemp = "";
            strtemp = strtemp + this.Name + ",";
            strtemp = strtemp + this.UserAuthority?.Name + ",";
            strtemp = strtemp + this.UserAuthority?.ToString();

            return strtemp;
        }

        public static List<User> GetUserList()
        {
            List<User> lstAu = new List<User>();
            // Two built-in accounts named UserManageCls.SetUser always come first, each with its
            // own password and an authority looked up by a fixed level name. A missing level
            // leaves that account's UserAuthority null.
            User debug = new User(UserManageCls.SetUser, UserManageCls.DebugPassword, UserManageCls.mUserLoginInfo.AuthorityLists.Find(obj=>obj.Name == "工程师"));
            User super = new User(UserManageCls.SetUser, UserManageCls.SetSupperPassword, UserManageCls.mUserLoginInfo.AuthorityLists.Find(obj=>obj.Name == "管理员"));
            lstAu.Add(debug);
            lstAu.Add(super);
            try
            {
                //从数据库中读取用户列表
                string sql = "Select * from " + UserLoginInfo.mTb_UserInfo.TableName + " order by UserName";
                DataTable dt = null;
                dt = SQLiteHelp.ExecuteDataTable(UserLoginInfo.Set_UserInfo_File, sql);
                if (dt == null) return lstAu;
                if (dt.Rows.Count <= 0) return lstAu;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // int.Parse throws on a non-numeric UserID; the catch then returns only the
                    // users read before that row.
                    int  id = int.Parse(dt.Rows[i]["UserID"].ToString());
                    string name = dt.Rows[i]["UserName"].ToString().Trim();
                    string password = dt.Rows[i]["UserPWD"].ToString().Trim();
                    string authorName = dt.Rows[i]["UserAuthorName"].ToString().Trim();
                    // A level name not found in AuthorityLists leaves this user's UserAuthority
                    // null.
                    Authority au = UserManageCls.mUserLoginInfo.AuthorityLists.Find(obj => obj.Name == authorName);
                    DateTime editTime = DateTime.Now;
                    // The row value always converts to a non-null string, so TryParse always runs.
                    // When parsing fails it sets editTime to DateTime.MinValue, replacing the
                    // DateTime.Now start value.
                    if(dt.Rows[i]["EditTime"].ToString() != null)
                    {
                        DateTime.TryParse(dt.Rows[i]["EditTime"].ToString().Trim(), out editTime);
                    }
                    User user = new User(id,name, password, au)
                    {
                       EditTime= editTime
                    };
                    lstAu.Add(user);
                }
                return lstAu;

            }
            catch (Exception)
            {
                return lstAu;

            }
        }

        /// <summary>
        /// Expects exactly five comma-separated fields: name, password, edit time, authority name
        /// and '|'-separated indices. Any other count, or any exception, returns null.
        /// </summary>
        public static User ToUser(string userinfo)
        {
            try
            {
                string[] lst = userinfo.Split(new char[] { ',' });

                if (lst.Count() == 5)
                {
                    string name = lst[0];
                    string pwd = lst[1];
                    DateTime editTime;
                    // An unparseable time leaves editTime at DateTime.MinValue.
                    DateTime.TryParse(lst[2], out editTime);
                    string authorName = lst[3];
                    string[] namelist = lst[4].Split(new char[] { '|' });
                    List<string> lstname = namelist.ToList();
                    // The authority is rebuilt through the string-list constructor, so its Flag is
                    // false and its LogOutime is 10.
                    Authority au = new Authority(authorName, lstname);
                    User user = new User(name, pwd, au) { EditTime = editTime };
                    return user;

                }              
                
                return null;
                
            }
            catch (Exception)
            {
                return null;
            }
        }


    }
}
