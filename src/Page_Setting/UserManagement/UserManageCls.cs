/*
 * Process-wide login state: mUserLoginInfo must be assigned and initialized before CheckAuthority
 * or Login is called, and Login passes the new user to eventLogedUserChanged subscribers.
 */
using System.Configuration;
namespace UserManagement
{
    public static class UserManageCls
    {
        public static UserLoginInfo mUserLoginInfo;

        public const string SetUser = "Set";                    // 内置账户名，不在用户列表中显示
        public static readonly string DebugPassword = ConfigurationManager.AppSettings["DebugPassword"];             // 内置工程师卡号，见 App.config
        public static readonly string SetSupperPassword = ConfigurationManager.AppSettings["SetSupperPassword"];     // 内置管理员卡号，见 App.config

        public delegate void delegateLogedUserChange(User logedUser);

        public static event delegateLogedUserChange eventLogedUserChanged;

        /// <summary>
        /// 当前登录用户是否拥有该权限
        /// </summary>
        public static bool CheckAuthority(UserLoginInfo.AuthorDetailEnum detail)
        {
            User user = mUserLoginInfo.logedUser;
            // Returns false when nobody is logged in or the user has no authority; null entries in
            // the detail list are skipped.
            return user != null && user.UserAuthority != null && user.UserAuthority.AuthorityDetailList.Exists(obj => obj != null && obj.AuthorName == detail);
        }

        /// <summary>
        /// 刷卡登录，卡号不存在则无人登录
        /// </summary>
        public static void Login(string password)
        {
            // Find returns the first user with that password or null, so an unknown card logs the
            // current user out.
            mUserLoginInfo.logedUser = mUserLoginInfo.UserLists.Find(obj => obj.Password == password);
            if (eventLogedUserChanged != null)
            {
                eventLogedUserChanged(mUserLoginInfo.logedUser);
            }
        }
    }
}
