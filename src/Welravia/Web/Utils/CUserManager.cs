/*
 * In-memory, thread-safe set of known user names, to which a name is added only when a login
 * result asks for creation.
 */
using System.Collections.Concurrent;

namespace Welravia.Web.Utils
{
    public class CUserManager
    {
        // the persisted users, kept for the application's life
        private readonly ConcurrentDictionary<string, bool> users = new ConcurrentDictionary<string, bool>();

        public bool Exists(string name)
        {
            return users.ContainsKey(name);
        }

        public void ConfigureIntegratedLoginAction(CLoginActionResult result)
        {
            if (result.ResultType == enCLoginActionResultType.NotFoundNotExistsChildShouldCreate)
            {
                // TryAdd ignores a name already present, so two concurrent logins for one new user
                // add it only once.
                users.TryAdd(result.User.Name, true);
            }
        }
    }
}
