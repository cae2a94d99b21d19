/*
 * Carries the state of one meeting broadcast: its numeric and bubble ids, the port arrays for the
 * audio, video and screen streams, whether each stream is connected, and how many viewers each
 * stream has.
 */
namespace JsonMessagesRainbow
{
    using System;

    [Serializable]
    public class MeetingStatus
    {
        public int Broadcast_ID { get; set; }
        public string Bubble_ID { get; set; }
        public int[] AudioPorts{ get; set; }
        public int[] VideoPorts{ get; set; }
        public int[] ScreenPorts{ get; set; }
        
        public bool IsAudioConnected{ get; set; }
        public bool IsVideoConnected{ get; set; }
        public bool IsScreenConnected { get; set; }

        public int AudioViewerCount { get; set; }
        public int VideoViewerCount { get; set; }
        public int ScreenViewerCount { get; set; }

        public MeetingStatus() { }

        /// <summary>
        /// The parameter order puts isvideo before isscreen, and each is still assigned to its
        /// matching property; the port arrays are stored as passed, not copied.
        /// </summary>
        public MeetingStatus(int id, string bubid, int[] aports, int[] vports, int[] sports, bool isaudio, bool isvideo, bool isscreen, int audiousers, int videousers, int screenusers)
        {
            this.Broadcast_ID = id;
            this.AudioPorts = aports;
            this.VideoPorts = vports;
            this.ScreenPorts = sports;
            this.IsAudioConnected = isaudio;
            this.IsScreenConnected = isscreen;
            this.IsVideoConnected = isvideo;
            this.AudioViewerCount = audiousers;
            this.VideoViewerCount = videousers;
            this.ScreenViewerCount = screenusers;
            this.Bubble_ID = bubid;
        }
    }
}
