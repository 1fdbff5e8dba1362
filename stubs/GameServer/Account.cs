// Stands in for the game server: what it keeps per account (profile shown to others, friends,
// visitors, mail, the shop). Everything else the client sends is read and dropped.
using System.Collections.Generic;
using System.Linq;
using proto.RequestUser;
using proto.ResponseUserMsg;
using proto.UserMaterials;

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
        /// <summary>The shop as the client's messages build it: the placed pieces (UpdateShops) by kind and id, the
        /// warehouse counts by kind and decoration, the shelves (AddMaterialsShelf, ADDBioShelf) by id, the expand level.</summary>
        public Dictionary<string, SortedDictionary<int, UpdateShops>> Placed = new[] { "wallpaper", "walldecoration", "ornament", "floor" }
            .ToDictionary(kind => kind, kind => new SortedDictionary<int, UpdateShops>());
        public Dictionary<string, Dictionary<string, int>> Warehouse = new[] { "wallpaper", "walldecoration", "ornament", "floor",
            "petshelf", "animalshelf", "plantshelf", "toyshelf", "machineshelf" }.ToDictionary(kind => kind, kind => new Dictionary<string, int>());
        public SortedDictionary<int, MyMaterialShelfs> MaterialShelves = new SortedDictionary<int, MyMaterialShelfs>();
        public SortedDictionary<int, MyBioShelfs> BioShelves = new SortedDictionary<int, MyBioShelfs>();
        public int ExpandLevel;

        public class Sent
        {
            public int Love, Like, Pick;
        }
    }
}
