// Stands in for the game server: what it keeps per account (profile shown to others, friends,
// visitors, mail). Everything else the client sends is read and dropped.
using System.Collections.Generic;
using proto.RequestUser;

namespace GameServer
{
    public class Account
    {
        public string Id;
        public string Nickname;
        public int Grade = 1;
        public int Friendship;
        public string Sex = "";
        public string Pic = "avatar_1";
        public string Signature = "";
        /// <summary>The id of the account that invited this one (BindUserCode); "0" while none is bound.</summary>
        public string Inviter = "0";
        /// <summary>Friends by id, with what this account has sent each of them.</summary>
        public Dictionary<string, Sent> Friends = new Dictionary<string, Sent>();
        /// <summary>Who has visited this account's home.</summary>
        public List<UserFriendFlag> Visitors = new List<UserFriendFlag>();
        public List<AwardEmailBack> Mail = new List<AwardEmailBack>();
        /// <summary>The tutorial steps the client has reported finished (UpdateBeginnerFinishs).</summary>
        public HashSet<int> Tutorial = new HashSet<int>();

        public class Sent
        {
            public int Love, Like, Pick;
        }
    }
}
