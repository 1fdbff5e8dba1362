// Saved by name (ToString / Enum.Parse).
public enum MyBiologyHomeBioState { Rest, Restore, Sell, Produce, Publicity, Work, Fight }
public enum MyProductionBuildingState { None, Build, Production, Upgrade }

// BoneID: 0 humanoid (Bone001), 1 four-foot (Bone002).
public enum myBiologyHomeBioBoneType { Humanoid, FourFoot }
public enum BioEnum { Bio001, Bio002 }

// Rarity number after the '_' of MyDrawing.Rarity, 0 lowest.
public enum BioRareEnum { White, Green, Blue, Yellow }
public enum MyPartsRare : byte { D, C, B, A }

// Star level after the '_' of MyDrawing.StarLevel; 4 is the top.
public enum StarEnum { Star1, Star2, Star3, Star4, Star5 }

// A work area holds four creatures.
public enum BioCharacter { Count = 4 }

// Reward slots of a work area: gold, experience, then three materials and one equipment (2-5).
public enum WorkRewardType { Gold, Experience, Count = 6 }

// MySceneNpcControllerBase.pathState: 1 entering, 2 leaving, 3 visiting shelves.
public enum NpcStateType { Destroy = 2 }

// MyNpc.npcPathType: visitors take 1-5 at random.
public enum WalkPathType { Walk, Left_Upper, Left_Middle, Lower_Left, Lower_Center, Right_Upper }
public enum TargetPathType { Enter, Exit, Walk_1 }
