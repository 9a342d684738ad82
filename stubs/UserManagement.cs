// Stand-in for the host's sign-in service (LA_02_03_UserManagement). The service is not here:
// it answers the user the host set, the operating system's user name unless set.
using System;

namespace LA_02_03_UserManagement
{
    public static class UserManageCls
    {
        public static string LoginUserName = Environment.UserName;
        public static string LoginPwd = Environment.UserName;

        public static string GetLoginUserName()
        {
            return LoginUserName;
        }

        public static string GetLoginPwd()
        {
            return LoginPwd;
        }
    }
}
