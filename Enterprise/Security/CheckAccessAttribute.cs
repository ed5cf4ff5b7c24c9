/*
 * Attribute for any target that names an ACL and the Access permissions it requires, with an
 * optional channel. The ACL and permissions are passed to the constructor.
 */
using System;

namespace Enterprise.Security
{
    [AttributeUsage(AttributeTargets.All)]
    public class CheckAccessAttribute : Attribute
    {
        private string acl;
        private Access permissions;
        private string channel;

        public CheckAccessAttribute(string acl, Access permissions)
        {
        }

        public string ACL
        {
            set { acl = value; }
        }

        public Access Permissions
        {
            set { permissions = value; }
        }

        public string Channel
        {
            set { channel = value; }
        }
    }
}
