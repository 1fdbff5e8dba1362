// decorateCostType of the shop tables.
public enum CostType { GOLD = 1, DIAMOND, FRIENDSHIP }

public enum ThingNomalType { MaterialShelf, PetShelf, Ornament, WallDecoration, Floor, WallPaper }

// Edit directions: up, down, left, right and the diagonals.
public enum PointEdit { shang, xia, zuo, you, zuoshang, zuoxia, youshang, youxia }

public enum ornamentMode { mDefault, mIn, mOut }

public enum MySort { ascending, descending }

// Leaderboard tab = sibling index of its button (0 is none).
public enum RankType { Null, Liking, Popularity, Blueprint, Pet, GoldAndFossil, Task, Level, Achievement, Work, CapsuleToys, Wish }

public enum ScrollView_ItemState { show, hide }

public static class MyConstantConfigPath
{
    public const string BUTTON_GRAYBACKGROUND_NAME = "GrayBackground";
    public const string BUTTON_COLSEPOPWINDOW_NAME = "CloseButton";
}
