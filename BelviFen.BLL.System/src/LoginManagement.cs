using BelviFen.Entities.System;

namespace BelviFen.BLL.System
{
    /// <summary>
    /// The signed-in operator. This build has no login window, so it stays null unless a caller
    /// sets it.
    /// </summary>
    public class LoginManagement
    {
        public static User loginUser;
    }
}
