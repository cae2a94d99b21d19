///---------------------------------------------------------
///  Description: SelectedBLFUsers Info
///---------------------------------------------------------
namespace JsonMessagesRainbow
{
    using System;

    /// <summary>
    /// SelectedBLFUsers Type.
    /// </summary>
    [Serializable]
    public class SelectedBLFUsers
    {
        /// <summary>
        /// Each instance pairs userId with one selectedBLFUserId and one selectedBLFGroupId; all
        /// three default to zero, and nothing here rejects duplicate pairs.
        /// </summary>
        public int userId { get; set; }
        public int selectedBLFUserId { get; set; }
        public int selectedBLFGroupId { get; set; }

    }
}
