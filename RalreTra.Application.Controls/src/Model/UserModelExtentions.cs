/*
 * Provides role, device editor page and port checks for UserModel, plus an admin check for the
 * domain User type. Each returns false for a null user, a null collection or a blank or negative
 * argument instead of throwing.
 */
using System;
using System.Linq;
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Application.Controls.Model
{
    public static class UserModelExtentions
    {
        public static bool IsUserInRole(this UserModel user, string role)
        {
            if (user == null || string.IsNullOrWhiteSpace(role) || user.Roles == null)
            {
                return false;
            }
            // Matches the argument against each role's Code, not its Name, ignoring case under the
            // current culture.
            return user.Roles.Any(r => role.Equals(r.Code, StringComparison.CurrentCultureIgnoreCase));
        }

        public static bool IsAdmin(this UserModel user)
        {
            return IsUserInRole(user, "admin");
        }

        public static bool IsAdmin(this User user)
        {
            // Repeats the UserModel check for the domain User, since that type does not go through
            // IsUserInRole.
            return user != null && user.Roles != null && user.Roles.Any(r => "admin".Equals(r.Code, StringComparison.CurrentCultureIgnoreCase));
        }

        public static bool IsUser(this UserModel user)
        {
            return IsUserInRole(user, "user");
        }

        public static bool HasDeviceEditorPage(this UserModel user, string page)
        {
            if (user == null || string.IsNullOrEmpty(page) || string.IsNullOrWhiteSpace(page) || user.DeviceEditorPages == null)
            {
                return false;
            }
            return user.DeviceEditorPages.Any(d => page.Equals(d.Code, StringComparison.CurrentCultureIgnoreCase));
        }

        public static bool HasPort(this UserModel user, int port)
        {
            // Negative port numbers return false before the list is searched.
            if (user == null || port < 0 || user.Ports == null)
            {
                return false;
            }
            return user.Ports.Any(d => port.Equals(d.Number));
        }
    }
}
