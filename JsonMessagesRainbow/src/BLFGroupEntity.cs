///---------------------------------------------------------
///  Description: BLFGroup Entity Info
///---------------------------------------------------------
namespace JsonMessagesRainbow
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// BLF Group Type.
    /// </summary>
    [Serializable]
    public class BLFGroupEntity
    {
        public BLFGroupEntity() { }

        #region Object - Clone

        /// <summary>
        /// Shallow copy - Returns a new instance of the current object with the same field values.
        /// </summary>
        /// <returns></returns>
        public BLFGroupEntity ShallowCopy()
        {
            // Returns a new group with the same values; userIds and BLFGroupUsers remain the same
            // list objects, so edits to them show in both copies.
            return (BLFGroupEntity)this.MemberwiseClone();
        }
        #endregion
        #region Properties

        public int BLFGroupId { get; set; }
        public int AccountId { get; set; }
        public string BLFGroupName { get; set; }


        /// <summary>
        /// userCount is stored separately from userIds and BLFGroupUsers, and nothing here keeps
        /// the three in step; both lists start null.
        /// </summary>
        public int userCount { get; set; }

        public List<int> userIds { get; set; }

        public List<UsersEntity> BLFGroupUsers { get; set; }

        #endregion
    }
}
