// Stand-in for Firebase Authentication (Firebase.Auth): accounts kept in persistentDataPath/firebase/auth.json
// (email, password, uid, verified flag, and who is signed in), custom tokens that this stand-in issued, and the
// mails it sends (verification, password reset) appended to persistentDataPath/firebase/mail.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using UnityEngine;

namespace Firebase.Auth
{
    public class FirebaseAuthException : Exception
    {
        public FirebaseAuthException(string message) : base(message) { }
    }

    public class AuthResult
    {
        public FirebaseUser User { get; internal set; }
    }

    public class FirebaseUser
    {
        internal Account account;
        public string UserId => account.Uid;
        public string Email => account.Email;
        public bool IsEmailVerified { get; private set; }

        internal FirebaseUser(Account account)
        {
            this.account = account;
            IsEmailVerified = account.Verified;
        }

        /// <summary>Reads the account again, so a verification done elsewhere shows.</summary>
        public Task ReloadAsync() => FirebaseAuth.DefaultInstance.Run(store =>
        {
            account = store.Find(UserId);
            IsEmailVerified = account.Verified;
        });

        public Task SendEmailVerificationAsync() => FirebaseAuth.DefaultInstance.Run(store => store.Mail(Email, "verify", UserId));
        /// <summary>
        /// Unlike Firebase, which refuses passwords under six characters and needs a recent
        /// sign-in, this stub stores any value at once.
        /// </summary>
        public Task UpdatePasswordAsync(string password) => FirebaseAuth.DefaultInstance.Run(store => store.Find(UserId).Password = password);

        public Task UpdateEmailAsync(string email) => FirebaseAuth.DefaultInstance.Run(store =>
        {
            // The in-use check compares emails exactly, so another account's address in different
            // letter case passes, whereas Firebase treats addresses case-insensitively.
            if (store.Accounts.Any(a => a.Email == email && a.Uid != UserId)) throw new FirebaseAuthException("The email address is already in use by another account.");
            account = store.Find(UserId);
            account.Email = email;
        });

        public Task DeleteAsync() => FirebaseAuth.DefaultInstance.Run(store =>
        {
            store.Accounts.RemoveAll(a => a.Uid == UserId);
            if (store.SignedIn == UserId) store.SignedIn = null;
        });
    }

    internal class Account
    {
        public string Uid;
        public string Email;
        public string Password;
        public bool Verified;
        public List<string> CustomTokens = new List<string>();
    }

    internal class Store
    {
        public List<Account> Accounts = new List<Account>();
        public string SignedIn;

        public Account Find(string uid) => Accounts.FirstOrDefault(a => a.Uid == uid) ?? throw new FirebaseAuthException("There is no user record corresponding to this identifier.");

        public void Mail(string to, string kind, string code)
        {
            string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "firebase")).FullName, "mail.txt");
            File.AppendAllText(path, $"{DateTime.UtcNow:o}\t{to}\t{kind}\t{code}{Environment.NewLine}");
        }
    }

    public class FirebaseAuth
    {
        private static readonly FirebaseAuth Instance = new FirebaseAuth();
        public static FirebaseAuth DefaultInstance => Instance;

        private static string FilePath => Path.Combine(Application.persistentDataPath, "firebase", "auth.json");

        private Store Load() => File.Exists(FilePath) ? JsonConvert.DeserializeObject<Store>(File.ReadAllText(FilePath)) : new Store();

        private void Save(Store store)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(store, Formatting.Indented));
        }

        /// <summary>Runs a change on the stored accounts and saves it; a failure faults the task.</summary>
        internal Task Run(Action<Store> change) => Run<object>(store => { change(store); return null; });

        internal Task<T> Run<T>(Func<Store, T> change)
        {
            try
            {
                var store = Load();
                T result = change(store);
                Save(store);
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                return Task.FromException<T>(e);
            }
        }

        /// <summary>The signed-in user, kept across runs.</summary>
        public FirebaseUser CurrentUser
        {
            get
            {
                var store = Load();
                var account = store.Accounts.FirstOrDefault(a => a.Uid == store.SignedIn);
                return account == null ? null : new FirebaseUser(account);
            }
        }

        /// <summary>Signs in with a token from <see cref="CreateCustomToken"/>; an unknown token is refused.</summary>
        public Task<AuthResult> SignInWithCustomTokenAsync(string token) => Run(store =>
        {
            var account = store.Accounts.FirstOrDefault(a => a.CustomTokens.Contains(token)) ?? throw new FirebaseAuthException("The custom token format is incorrect.");
            store.SignedIn = account.Uid;
            return new AuthResult { User = new FirebaseUser(account) };
        });

        public Task SendPasswordResetEmailAsync(string email) => Run(store =>
        {
            var account = store.Accounts.FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase))
                ?? throw new FirebaseAuthException("There is no user record corresponding to this email.");
            store.Mail(account.Email, "reset-password", account.Uid);
        });

        public void SignOut() => Run(store => store.SignedIn = null);

        /// <summary>The server's part (admin SDK): a token that signs in as the account of this uid, made if missing.</summary>
        public static string CreateCustomToken(string uid)
        {
            // A random hex string, not a signed JWT, and it never expires, whereas Firebase
            // refuses custom tokens an hour after issue; the account is made here, whereas
            // Firebase creates the user at its first sign-in.
            string token = Guid.NewGuid().ToString("N");
            Instance.Run(store =>
            {
                var account = store.Accounts.FirstOrDefault(a => a.Uid == uid);
                if (account == null) store.Accounts.Add(account = new Account { Uid = uid });
                account.CustomTokens.Add(token);
            });
            return token;
        }
    }
}
