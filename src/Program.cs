/*
 * Entry point: loads user data, builds the management form, logs in with the first argument if
 * given, then runs the form.
 */
using System;
using System.Windows.Forms;
using UserManagement;
namespace Security
{
    static class Program
    {
        /// <summary>
        /// 程序入口，参数为登录卡号
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            UserManageCls.mUserLoginInfo = new UserLoginInfo();
            UserManageCls.mUserLoginInfo.Init();
            FormUserManagement form = new FormUserManagement();
            // Init must come before this because Login searches UserLists.
            UserManageCls.Login(args.Length > 0 ? args[0] : null);
            Application.Run(form);
        }
    }
}
