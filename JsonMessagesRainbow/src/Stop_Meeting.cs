/*
 * Carries one broadcast number as a settable integer property, and holds nothing else.
 */
using LogApp;

namespace JsonMessagesRainbow
{
    public class Stop_Meeting
    {
        int broadcast_id;
        /// <summary>
        /// Any int is accepted unchecked, and a new instance reports zero until this is set.
        /// </summary>
        public int Broadcast_ID
        {
            get
            {
                return broadcast_id;
            }

            set
            {
                broadcast_id = value;
            }
        }

        public Stop_Meeting()
        {

        }
    }
}
