namespace JsonMessagesRainbow
{
    using System;
    /// <summary>
    ///	Phones Features Settings Information for LineChat application.	
    /// </summary>
    [Serializable]
    public class BLF_Settings
    {
    }
}
