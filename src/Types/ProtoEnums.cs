/*
 * Declares protobuf-net enum contracts for the messages that edit a player's shelves, materials,
 * creatures and warehouse or shop items. The Value in each ProtoEnum attribute is the number
 * written on the wire, and the Name strings are the schema names. The C# identifiers can change,
 * but neither attribute can without breaking agreement with the other side. ShelfType and
 * UpdateShopType list every number they know. SystemMessageType declares no members and sets
 * EnumPassthru, so any number received is kept as its raw value.
 */
using ProtoBuf;

namespace proto.UserMaterials
{
    // Values start at 1, like the other generated operation enums (0 is not declared).
    [ProtoContract(Name = @"ShelfType")]
    public enum ShelfType
    {
        /// <summary>
        /// These are eight operations numbered 1 to 8 with no gaps. A new operation needs the next
        /// unused number, and existing numbers must keep their meaning because a message carries
        /// only the number.
        /// </summary>
        [ProtoEnum(Name = @"ADDMATERIALSSHELF", Value = 1)] ADDMATERIALSSHELF = 1,
        [ProtoEnum(Name = @"UPDATEMATERIALSSHELF", Value = 2)] UPDATEMATERIALSSHELF = 2,
        [ProtoEnum(Name = @"UPDATEMATERIALS", Value = 3)] UPDATEMATERIALS = 3,
        [ProtoEnum(Name = @"UPDATEBIO", Value = 4)] UPDATEBIO = 4,
        [ProtoEnum(Name = @"ADDBIOSHELF", Value = 5)] ADDBIOSHELF = 5,
        [ProtoEnum(Name = @"UPDATEPOINT", Value = 6)] UPDATEPOINT = 6,
        [ProtoEnum(Name = @"DELETEMATERIALSSHELF", Value = 7)] DELETEMATERIALSSHELF = 7,
        [ProtoEnum(Name = @"DELETEBIOSHELF", Value = 8)] DELETEBIOSHELF = 8
    }

    [ProtoContract(Name = @"UpdateShopType")]
    public enum UpdateShopType
    {
        /// <summary>
        /// The numbers follow no per-item grouping: the petshelf delete is 1, while its add and
        /// update are 14 and 15. Lines can be reordered, but no Value may be renumbered. Values 1
        /// to 27 are warehouse operations and 28 to 37 are shop operations.
        /// </summary>
        [ProtoEnum(Name = @"DELETEWAREHOUSE_petshelf", Value = 1)] DELETEWAREHOUSE_petshelf = 1,
        [ProtoEnum(Name = @"ADDWAREHOUSE_ornament", Value = 2)] ADDWAREHOUSE_ornament = 2,
        [ProtoEnum(Name = @"UPDATEWAREHOUSE_ornament", Value = 3)] UPDATEWAREHOUSE_ornament = 3,
        [ProtoEnum(Name = @"DELETEWAREHOUSE_prnament", Value = 4)] DELETEWAREHOUSE_prnament = 4,
        [ProtoEnum(Name = @"ADDWAREHOUSE_walldecoration", Value = 5)] ADDWAREHOUSE_walldecoration = 5,
        [ProtoEnum(Name = @"UPDATEWAREHOUSE_walldecoration", Value = 6)] UPDATEWAREHOUSE_walldecoration = 6,
        [ProtoEnum(Name = @"DELETEWAREHOUSE_walldecoration", Value = 7)] DELETEWAREHOUSE_walldecoration = 7,
        [ProtoEnum(Name = @"ADDWAREHOUSE_floor", Value = 8)] ADDWAREHOUSE_floor = 8,
        [ProtoEnum(Name = @"UPDATEWAREHOUSE_floor", Value = 9)] UPDATEWAREHOUSE_floor = 9,
        [ProtoEnum(Name = @"DELETEWAREHOUSE_floor", Value = 10)] DELETEWAREHOUSE_floor = 10,
        [ProtoEnum(Name = @"ADDWAREHOUSE_wallpaper", Value = 11)] ADDWAREHOUSE_wallpaper = 11,
        [ProtoEnum(Name = @"UPDATEWAREHOUSE_wallpaper", Value = 12)] UPDATEWAREHOUSE_wallpaper = 12,
        [ProtoEnum(Name = @"DELETEWAREHOUSE_wallpaper", Value = 13)] DELETEWAREHOUSE_wallpaper = 13,
        [ProtoEnum(Name = @"ADDWAREHOUSE_petshelf", Value = 14)] ADDWAREHOUSE_petshelf = 14,
        [ProtoEnum(Name = @"UPDATEWAREHOUSE_petshelf", Value = 15)] UPDATEWAREHOUSE_petshelf = 15,
        [ProtoEnum(Name = @"ADDWAREHOUSE_animalshelf", Value = 16)] ADDWAREHOUSE_animalshelf = 16,
        [ProtoEnum(Name = @"UPDATEWAREHOUSE_animalshelf", Value = 17)] UPDATEWAREHOUSE_animalshelf = 17,
        [ProtoEnum(Name = @"DELETEWAREHOUSE_animalshelf", Value = 18)] DELETEWAREHOUSE_animalshelf = 18,
        [ProtoEnum(Name = @"ADDWAREHOUSE_plantshelf", Value = 19)] ADDWAREHOUSE_plantshelf = 19,
        [ProtoEnum(Name = @"UPDATEWAREHOUSE_plantshelf", Value = 20)] UPDATEWAREHOUSE_plantshelf = 20,
        [ProtoEnum(Name = @"DELETEWAREHOUSE_plantshelf", Value = 21)] DELETEWAREHOUSE_plantshelf = 21,
        [ProtoEnum(Name = @"ADDWAREHOUSE_toyshelf", Value = 22)] ADDWAREHOUSE_toyshelf = 22,
        [ProtoEnum(Name = @"UPDATEWAREHOUSE_toyshelf", Value = 23)] UPDATEWAREHOUSE_toyshelf = 23,
        [ProtoEnum(Name = @"DELETEWAREHOUSE_toyshelf", Value = 24)] DELETEWAREHOUSE_toyshelf = 24,
        [ProtoEnum(Name = @"ADDWAREHOUSE_machineshelf", Value = 25)] ADDWAREHOUSE_machineshelf = 25,
        [ProtoEnum(Name = @"UPDATEWAREHOUSE_machineshelf", Value = 26)] UPDATEWAREHOUSE_machineshelf = 26,
        [ProtoEnum(Name = @"DELETEWAREHOUSE_machineshelf", Value = 27)] DELETEWAREHOUSE_machineshelf = 27,
        /// <summary>
        /// On the shop side, floor and wallpaper have only add and update, while ornament and wall
        /// decoration also have delete. Every warehouse item has all three operations.
        /// </summary>
        [ProtoEnum(Name = @"ADDSHOP_floor", Value = 28)] ADDSHOP_floor = 28,
        [ProtoEnum(Name = @"UPDATESHOP_floor", Value = 29)] UPDATESHOP_floor = 29,
        [ProtoEnum(Name = @"ADDSHOP_wallpaper", Value = 30)] ADDSHOP_wallpaper = 30,
        [ProtoEnum(Name = @"UPDATESHOP_wallpaper", Value = 31)] UPDATESHOP_wallpaper = 31,
        [ProtoEnum(Name = @"ADDSHOP_ornament", Value = 32)] ADDSHOP_ornament = 32,
        [ProtoEnum(Name = @"UPDATESHOP_ornament", Value = 33)] UPDATESHOP_ornament = 33,
        [ProtoEnum(Name = @"DELETESHOP_ornament", Value = 34)] DELETESHOP_ornament = 34,
        [ProtoEnum(Name = @"ADDSHOP_walldecoration", Value = 35)] ADDSHOP_walldecoration = 35,
        [ProtoEnum(Name = @"UPDATESHOP_walldecoration", Value = 36)] UPDATESHOP_walldecoration = 36,
        [ProtoEnum(Name = @"DELETESHOP_walldecoration", Value = 37)] DELETESHOP_walldecoration = 37
    }
}

namespace ProtoBuf.Message
{
    // No value is named anywhere in the code; passthru keeps whatever number the server sends.
    [ProtoContract(Name = @"SystemMessageType", EnumPassthru = true)]
    public enum SystemMessageType { }
}
