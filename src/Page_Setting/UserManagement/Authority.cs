/*
 * Represents a named permission level: a list of AuthorityDetail entries plus an enabled flag and
 * a timeout, saved in the SQLite settings file through SQLiteHelp. New, Edit, Delete and
 * ChangeName build SQL text with quotes doubled by SqlText, run it, then write an audit entry
 * through Write_Log under the logged-in user's name. They rely on shared in-memory state on
 * UserManageCls.mUserLoginInfo. New and Edit check AuthorityLists for the name, and the
 * string-list constructors resolve indices against AuthorityDetailLists, so both lists must be
 * loaded first. GetAuthorityList loads every row from the table, and ToAuthority parses the comma
 * form that ToString produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL;
using System.Data;
namespace UserManagement
{
    public class Authority
    {
        public string Name { get; set; }

        public List<AuthorityDetail> AuthorityDetailList { get; set; } //权限明细

        public bool Flag { get; set; } // 功能正常开关

        public int LogOutime { get; set; } // 默认登陆超时时间
        /// <summary>
        /// Starts with an empty detail list and a timeout of 10; Flag stays false.
        /// </summary>
        public Authority(string name)
        {
            Name = name;
            AuthorityDetailList = new List<AuthorityDetail>();
            LogOutime = 10;
        }
        /// <summary>
        /// Each non-empty string is compared with AuthorityDetailLists entries by
        /// AuthorIndex.ToString(), so "3" picks the detail whose AuthorIndex is 3. A string with no
        /// match makes Find return null, and that null is still added to the list.
        /// </summary>
        public Authority(string name, List<string> lst)
        {
            Name = name;
            AuthorityDetailList = new List<AuthorityDetail>();
            LogOutime = 10;
            var details= from t in lst
            where t != ""
                       select
                           UserManageCls.mUserLoginInfo.AuthorityDetailLists.Find(obj => obj.AuthorIndex.ToString() == t);

            foreach (var i in details)
            {
                AuthorityDetailList.Add(i);
            }
            
           
        }
        /// <summary>
        /// Keeps the caller's list instance rather than a copy, and leaves Flag false and LogOutime
        /// at 0, unlike the string-list constructors, which default the timeout to 10.
        /// </summary>
        public Authority(string name, List<AuthorityDetail> lst)
        {
            Name = name;
            AuthorityDetailList = lst;
        }
        /// <summary>
        /// Runs the string-list constructor first, so the index lookup and the default timeout of
        /// 10 happen before Flag is set.
        /// </summary>
        public Authority(string name, List<string> lst,bool flag):this(name,lst)
        {        
            Flag = flag;
        }
        public Authority(string name, List<AuthorityDetail> lst, bool flag)
        {
            Name = name;
            AuthorityDetailList = lst;
            Flag = flag;
        }
        /// <summary>
        /// Chains through the flag constructor, then overrides its default timeout of 10.
        /// </summary>
        public Authority(string name, List<string> lst, bool flag,int logouttime): this(name, lst, flag)
        {
            LogOutime = logouttime;
        }
        public Authority(string name, List<AuthorityDetail> lst, bool flag, int logouttime)
        {
            Name = name;
            AuthorityDetailList = lst;
            Flag = flag;
            LogOutime = logouttime;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 新建权限，成功返回“”，失败返回失败原因
        /// </summary>
        /// <returns>新建权限</returns>
        public string New()
        {
            string ret = "";
            //判断当前权限等级是不是已经新建
            Authority au = UserManageCls.mUserLoginInfo.AuthorityLists.Find(obj => obj.Name == this.Name);
            // The duplicate check looks only at the in-memory AuthorityLists; the table itself is
            // not queried.
            if (au != null)
            {
                ret = "已存在的权限等级，不能新建";
                return ret;
            }

            // With an empty detail list, both conversions catch their own exception and return an
            // empty string, so the detail column is stored empty.
            string strtemp = this.AuthorityDetailListToString();
            string strtemp2 = this.ToString();

            try
            {
                //do insert
                string sql = "Insert into " + UserLoginInfo.mTb_AuthorData.TableName + "(AuthorName,AuthorDetail,enabled,logouttime) values ('";
                // Flag is written as the text True or False, and LogOutime as an unquoted number;
                // GetAuthorityList reads them back with bool.TryParse and int.TryParse.
                sql = sql + SqlText(this.Name) + "','" + SqlText(strtemp) + "','"+Flag.ToString()+"',"+LogOutime+")";
                // Whatever ExecuteNonQuery returns becomes this method's result. If it throws, the
                // log below is skipped and the exception message is returned instead.
                ret = SQLiteHelp.ExecuteNonQuery(UserLoginInfo.Set_UserInfo_File, sql);
                UserManageCls.mUserLoginInfo.Write_Log(UserManageCls.mUserLoginInfo.logedUser.Name, "创建权限等级", this.Name, strtemp2, "");

                return ret;

            }
            catch (Exception em)
            {
                ret = em.Message;
                return ret;
            }
        }

        /// <summary>
        /// 编辑权限,成功返回"",失败返回失败原因
        /// </summary>
        /// <returns>编辑权限</returns>
        public string Edit()
        {
            string ret = "";
            //判断当前权限等级是不是已经存在、
            Authority au = UserManageCls.mUserLoginInfo.AuthorityLists.Find(obj => obj.Name == this.Name);
            if (au == null)
            {
                ret = "不存在的权限等级，不能修改";
                return ret;

            }


            try
            {
                // Both sides are found by the same Name, so the ToString comparison can only
                // differ in detail indices, Flag or LogOutime.
                string sttemp = au.ToString();
                string sttemp2 = this.ToString();

                if (sttemp == sttemp2)
                {
                    ret = "信息未修改！";
                    return ret;
                }

                string strtemp = this.AuthorityDetailListToString();
                //do update
                string sql = "Update " + UserLoginInfo.mTb_AuthorData.TableName + " set AuthorDetail = '" + SqlText(strtemp) + "',enabled = '"+Flag.ToString()+"',logouttime = "+LogOutime.ToString();
                sql = sql + " where AuthorName = '" + SqlText(this.Name) + "'";
                ret = SQLiteHelp.ExecuteNonQuery(UserLoginInfo.Set_UserInfo_File, sql);
                UserManageCls.mUserLoginInfo.Write_Log(UserManageCls.mUserLoginInfo.logedUser.Name, "修改权限信息", this.Name, sttemp2, sttemp);
                return ret;
            }
            catch (Exception em)
            {
                ret = em.Message;
                return ret;
            }
           
        }

        /// <summary>
        /// 删除权限等级
        /// </summary>
        /// <returns>删除权限等级</returns>
        public string Delete()
        {
            string ret = "";
            
            try
            {
                // No existence check is made, and user rows that name this level in UserAuthorName
                // are left untouched.
                string sql = "delete from " + UserLoginInfo.mTb_AuthorData.TableName;
                sql = sql + " where AuthorName = '" + SqlText(this.Name) + "'";
                ret = SQLiteHelp.ExecuteNonQuery(UserLoginInfo.Set_UserInfo_File, sql);
                // The logged old value comes from this object in memory, not from the deleted row.
                string sttemp = this.ToString();                
                UserManageCls.mUserLoginInfo.Write_Log(UserManageCls.mUserLoginInfo.logedUser.Name, "删除权限等级", this.Name, "", sttemp);

                return ret;

            }
            catch (Exception em)
            {
                ret = em.Message;
                return ret;
            }
        }

        /// <summary>
        /// 修改权限等级名称
        /// </summary>
        /// <returns>修改权限等级名称</returns>
        public string ChangeName(string newName)
        {
            string ret = "";

            try
            {
                string sql = "Update " + UserLoginInfo.mTb_AuthorData.TableName + " set AuthorName = '" + SqlText(newName) + "'";
                sql = sql + " where AuthorName = '" + SqlText(this.Name) + "'";
                // A second statement in the same command text repoints every user whose
                // UserAuthorName held the old name, so users stay linked to the renamed level.
                sql = sql + ";Update " + UserLoginInfo.mTb_UserInfo.TableName + " set UserAuthorName = '" + SqlText(newName) + "' where UserAuthorName = '" + SqlText(this.Name) + "'";
                ret = SQLiteHelp.ExecuteNonQuery(UserLoginInfo.Set_UserInfo_File, sql);

                // This object's Name is not updated and still holds the old name after the call.
                UserManageCls.mUserLoginInfo.Write_Log(UserManageCls.mUserLoginInfo.logedUser.Name, "修改权限等级名", this.Name, newName, this.Name);
                return ret;
            }
            catch (Exception em)
            {
                ret = em.Message;
                return ret;
            }

        }
        
        /// <summary>
        /// Joins name, '|'-separated indices, Flag and LogOutime with commas. E.g. name A, details
        /// 1 and 3, Flag true and timeout 15 give "A,1|3,True,15", which the four-field branch of
        /// ToAuthority reads back.
        /// </summary>
        public override string ToString()
        {
            try
            {
                string strtemp = "";
                strtemp = strtemp + this.Name + ",";
                // Stops one short of the end so the last index gets no trailing '|'. An empty or
                // null list throws and ends in the catch, which returns an empty string.
                for(int i =0;i<this.AuthorityDetailList.Count-1;i++)
                {
                    strtemp = strtemp + this.AuthorityDetailList[i].AuthorIndex + "|";
                }
                strtemp = strtemp + this.AuthorityDetailList[this.AuthorityDetailList.Count - 1].AuthorIndex;
                strtemp = strtemp + ","+Flag.ToString();
                strtemp = strtemp + "," + LogOutime.ToString();
                return strtemp;
            }
            catch (Exception)
            {               
                return "";
            }
        }

        /// <summary>
        /// Gives the same '|'-joined indices as ToString without the other fields, e.g. "1|3". This
        /// is the text stored in the AuthorDetail column.
        /// </summary>
        public string AuthorityDetailListToString()
        {
            try
            {
                string strtemp = "";
                for (int i = 0; i < this.AuthorityDetailList.Count - 1; i++)
                {
                    strtemp = strtemp + this.AuthorityDetailList[i].AuthorIndex + "|";
                }
                strtemp = strtemp + this.AuthorityDetailList[this.AuthorityDetailList.Count - 1].AuthorIndex;
                return strtemp;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 获取所有权限等级
        /// </summary>
        public static List<Authority> GetAuthorityList()
        {
            //从数据库中读取权限列表
            List<Authority> lstAu = new List<Authority>();
            // Rows are sorted by AuthorName, so the returned list keeps that order.
            string sql = "Select * from " + UserLoginInfo.mTb_AuthorData.TableName + " order by AuthorName";
            DataTable dt = null;
            try
            {
                dt = SQLiteHelp.ExecuteDataTable(UserLoginInfo.Set_UserInfo_File, sql);
                // A null table, no rows, or any exception returns the list built so far, which may
                // be empty or partial.
                if (dt == null) return lstAu;
                if (dt.Rows.Count <= 0) return lstAu;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string name = dt.Rows[i]["AuthorName"].ToString().Trim();
                    List<string> lsts = new List<string>();
                    // Splitting an empty AuthorDetail gives one empty string, which the
                    // constructor's filter drops, leaving no details.
                    string[] strtemp = dt.Rows[i]["AuthorDetail"].ToString().Split('|');
                    lsts = strtemp.ToList();
                    bool flag = false;
                    // A NULL or unparseable enabled value counts as enabled.
                    if (dt.Rows[i]["enabled"] == System.DBNull.Value)
                    {
                        flag = true;
                    }
                    else
                    {
                        if (!bool.TryParse(dt.Rows[i]["enabled"].ToString(), out flag))
                        {
                            flag = true;
                        }
                    }
                    // A NULL or unparseable logouttime falls back to 10, the same as the
                    // constructor default.
                    int logouttime = 0;
                    if (dt.Rows[i]["logouttime"] == System.DBNull.Value)
                    {
                        logouttime = 10;
                    }
                    else
                    {
                        if (!int.TryParse(dt.Rows[i]["logouttime"].ToString(), out logouttime))
                        {
                            logouttime = 10;
                        }
                    }
                    Authority au = new Authority(name, lsts, flag, logouttime);
                    lstAu.Add(au);
                }

                return lstAu;

            }
            catch (Exception)
            {
                return lstAu;

            }
        }

        /// <summary>
        /// Parses by field count. Two fields give name and indices, with Flag false and timeout 10;
        /// three fields add Flag; four fields add the timeout. Any other count returns null.
        /// </summary>
        public static Authority ToAuthority(string AuthorityStr)
        {
            string[] lst = AuthorityStr.Split(new char[] { ',' });

            if (lst.Count() == 2)
            {
                string name = lst[0];
                string[] namelist = lst[1].Split(new char[] { '|' });
                List<string> lstname = namelist.ToList();
                Authority au = new Authority(name, lstname);
                return au;

            }
            else if (lst.Count() == 3)
            {
                string name = lst[0];
                string[] namelist = lst[1].Split(new char[] { '|' });
                List<string> lstname = namelist.ToList();
                bool enable = false;
                // An unparseable flag leaves enable false, because TryParse sets its out value to
                // false on failure.
                bool.TryParse(lst[2], out enable);
                
                Authority au = new Authority(name, lstname, enable);
                return au;
            }
            else if (lst.Count() == 4)
            {
                string name = lst[0];
                string[] namelist = lst[1].Split(new char[] { '|' });
                List<string> lstname = namelist.ToList();
                bool enable = false;
                bool.TryParse(lst[2], out enable);
                int logouttime = 0;
                // An unparseable timeout yields 0 here, not the default of 10.
                int.TryParse(lst[3], out logouttime);
                Authority au = new Authority(name, lstname, enable, logouttime);
                return au;
            }
            
            return null;
        }
    }
}
