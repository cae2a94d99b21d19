///---------------------------------------------------------
///  Description: User Settings Info
///---------------------------------------------------------
namespace JsonMessagesRainbow
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// User Settings Type.
    /// </summary>
    [Serializable]
    public class UserSettings
    {
        #region Object - Clone

        /// <summary>
        /// Shallow copy - Returns a new instance of the current object with the same field values.
        /// </summary>
        /// <returns></returns>
        public UserSettings ShallowCopy()
        {
            // Copies every property value into a new UserSettings, but the three lists stay shared
            // by reference, so adding to selectedBLFUsers on the copy also changes the original.
            return (UserSettings)this.MemberwiseClone();
        }
        #endregion
        #region Properties

        /// <summary>
        /// SettingId and UserId are plain integers with no checks here; a new instance holds zero
        /// in both until they are set.
        /// </summary>
        public int SettingId { get; set; }
        public int UserId { get; set; }
        public string BLFContactsSortBy { get; set; }
        public string BLFShowOnRinging { get; set; }
        public string BLFCallControlsState { get; set; }
        /// <summary>
        /// The values from InternalDigitalLength through DefaultApplication are held as strings,
        /// and this type enforces no format on any of them.
        /// </summary>
        public string InternalDigitalLength { get; set; }
        public string ExternalDialPrefix { get; set; }
        public string DefaultApplication { get; set; }

        // selectedBLFGroups used to get the list of added BLF GROUPS.
        public List<int> selectedBLFGroups { get; set; }
        // selectedBLFUsers used to get the list of added BLF USERS.
        public List<SelectedBLFUsers> selectedBLFUsers { get; set; }

        // BLFGroups are groups to which a particular user is belongs to.
        public List<BLFGroupEntity> BLFGroups { get; set; }

        #endregion
    }
}
