/*
 * Holds data about one contact as a plain set of properties: numeric group, user and account ids,
 * a Contact_Id_Rbw string, names, and four phone numbers. It also keeps references to the SDK
 * Contact and to a UsersEntity, and has no logic of its own.
 */
using Rainbow.Model;

namespace RainbowDockDesktopApp.Tab_BLF
{
    public class BLFContactCls
    {
        public int GroupId { get; set; }
        public int UserId { get; set; }
        public int AccountId { get; set; }
        public string Contact_Id_Rbw { get; set; }

        public string Username { get; set; }
        public string DisplayName { get; set; }

        public string Phone_PBX { get; set; }
        public string Phone_Work { get; set; }
        public string Phone_Home { get; set; }
        public string Phone_Mobile { get; set; }

        public Contact contact_Rbw { get; set; }
        public JsonMessagesRainbow.UsersEntity usersEntity { get; set; }
    
    }
}
