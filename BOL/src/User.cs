/*
 * Application user with login, lock and profile data, a Company object created on construction,
 * and a list of feedback strings.
 */
using System;
using System.Collections.Generic;

namespace BOL
{
    public class User
    {
        public User()
        {
            // Makes Company non-null on a new User, so user.Company.DecimalPoint reads 2 without a
            // null check unless a caller replaces Company.
            Company = new Company();
        }

        public string UserID { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string FullName { get; set; }
        public string Telephone { get; set; }
        public string UserStatus { get; set; }
        public string RegisteredUserID { get; set; }
        public DateTime? RegisteredDate { get; set; }
        public DateTime? LastLoginDate { get; set; }
        /// <summary>
        /// Nullable counters and flags, where null means not loaded or not set, which is distinct
        /// from 0 or false.
        /// </summary>
        public Int32? RetryAttempts { get; set; }
        public Boolean? IsLocked { get; set; }
        public DateTime? LockedDateTime { get; set; }
        public string Country { get; set; }
        public string BirthDate { get; set; }
        public string Occupation { get; set; }
        public string Email { get; set; }
        public string Website { get; set; }
        public string About { get; set; }
        public string ProfileImage { get; set; }
        public string AvatarImage { get; set; }
        public string IPAddress { get; set; }
        public string ComputerName { get; set; }
        //Foreign Keys
        public Company Company { get; set; }
        public Guid? RowGuid { get; set; }
        //Referances
        public List<String> feedback = new List<string>();
        public User RegisteredUserDetails { get; set; }
        public string msg { get; set; }
    }
}
