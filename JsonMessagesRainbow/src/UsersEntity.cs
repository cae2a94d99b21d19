///---------------------------------------------------------
///  Description: Users Entity Info
///---------------------------------------------------------
namespace JsonMessagesRainbow
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Users Type.
    /// </summary>
    [Serializable]
    public class UsersEntity
    {
        public UsersEntity() { }
        #region Object - Clone

        /// <summary>
        /// Shallow copy - Returns a new instance of the current object with the same field values.
        /// </summary>
        /// <returns></returns>
        public UsersEntity ShallowCopy()
        {
            // Copies all fields into a new user; groupIds, BLFGroupUsers and the UserImage byte
            // array stay shared with the original rather than duplicated.
            return (UsersEntity)this.MemberwiseClone();
        }
        #endregion
        #region Properties

        /// <summary>
        /// The lower-case members phonePbx through message are separate string slots from the
        /// capitalised ones below; _displayName and DisplayName are distinct properties and nothing
        /// here keeps them the same.
        /// </summary>
        public string phonePbx { get; set; }
        public string _displayName { get; set; }
        public string id { get; set; }
        public string contactNumber { get; set; }
        public string status { get; set; }
        public string message { get; set; }


        public int UserId { get; set; }
        public string Type { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DisplayName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int AccountId { get; set; }
        public string RainbowId { get; set; }
        /// <summary>
        /// FirstLogin and LastLogin hold DateTime.MinValue until set, since DateTime is a value
        /// type.
        /// </summary>
        public DateTime FirstLogin { get; set; }
        public DateTime LastLogin { get; set; }
        public bool BLFActivated { get; set; }
        public bool BroadcastActivated { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// HasImage is independent of UserImage, so a true flag does not guarantee that the array
        /// is non-null.
        /// </summary>
        public bool HasImage { get; set; }
        public byte[] UserImage { get; set; }
        public string AccountName { get; set; }
        public bool NotifierActivated { get; set; }
        public bool CRMActivated { get; set; }
        public bool IsAdmin { get; set; }
        public string Ext { get; set; }

        /// <summary>
        /// BLFGroupsIdsForDockClient holds group ids as a single string alongside the groupIds
        /// list; this type imposes no format on it.
        /// </summary>
        public string BLFGroupsIdsForDockClient { get; set; }


        // To get the list of all BLFGROUPS associated with this particular user.
        public List<int> groupIds { get; set; }

        // To get the list of all BLFGROUPS associated (along with users info) with this particular user.
        public List<BLFGroupEntity> BLFGroupUsers { get; set; }

        #endregion
    }
}
