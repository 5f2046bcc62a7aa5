/*
 * Data record pairing a permission's numeric index with its enum name and display text.
 */
namespace UserManagement
{
    public class AuthorityDetail
    {
        public int AuthorIndex { get; set; } // 权限序号，个位为1的是一组权限的组头

        public UserLoginInfo.AuthorDetailEnum AuthorName { get; set; }

        public string AuthorDescription { get; set; } // 权限描述
    }
}
