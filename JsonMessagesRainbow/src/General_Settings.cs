/*
 * Declares an empty settings class, internal by default, with no members.
 */
#region Using directives


using LogApp;

#endregion //Using directives

namespace JsonMessagesRainbow
{
    class General_Settings
    {
    }
}
