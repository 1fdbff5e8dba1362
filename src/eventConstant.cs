/*
 * Defines 101 static integer fields, EVENT_0 through EVENT_100, and each field's value equals the
 * number in its name.
 */
using UnityEngine;

/// <summary>
/// Has no instance state, so it is used only through its static fields.
/// </summary>
public class eventConstant
{

    /// <summary>
    /// The fields are not const or readonly, so any code can reassign them at runtime, and none of
    /// them can serve as a switch case label.
    /// </summary>
    public static int EVENT_0 = 0;
    public static int EVENT_1 = 1;
    public static int EVENT_2 = 2;
    public static int EVENT_3 = 3;
    public static int EVENT_4 = 4;
    public static int EVENT_5 = 5;
    public static int EVENT_6 = 6;
    public static int EVENT_7 = 7;
    public static int EVENT_8 = 8;
    public static int EVENT_9 = 9;
    public static int EVENT_10 = 10;
    public static int EVENT_11 = 11;
    public static int EVENT_12 = 12;
    public static int EVENT_13 = 13;
    public static int EVENT_14 = 14;
    public static int EVENT_15 = 15;
    public static int EVENT_16 = 16;
    public static int EVENT_17 = 17;
    public static int EVENT_18 = 18;
    public static int EVENT_19 = 19;
    public static int EVENT_20 = 20;
    public static int EVENT_21 = 21;
    public static int EVENT_22 = 22;
    public static int EVENT_23 = 23;
    public static int EVENT_24 = 24;
    public static int EVENT_25 = 25;
    public static int EVENT_26 = 26;
    public static int EVENT_27 = 27;
    public static int EVENT_28 = 28;
    public static int EVENT_29 = 29;
    public static int EVENT_30 = 30;
    public static int EVENT_31 = 31;
    public static int EVENT_32 = 32;
    public static int EVENT_33 = 33;
    public static int EVENT_34 = 34;
    public static int EVENT_35 = 35;
    public static int EVENT_36 = 36;
    public static int EVENT_37 = 37;
    public static int EVENT_38 = 38;
    public static int EVENT_39 = 39;
    public static int EVENT_40 = 40;
    public static int EVENT_41 = 41;
    public static int EVENT_42 = 42;
    public static int EVENT_43 = 43;
    public static int EVENT_44 = 44;
    public static int EVENT_45 = 45;
    public static int EVENT_46 = 46;
    public static int EVENT_47 = 47;
    public static int EVENT_48 = 48;
    public static int EVENT_49 = 49;
    public static int EVENT_50 = 50;

    /// <summary>
    /// The blank line above only splits the list; the numbering continues without gaps from 51.
    /// </summary>
    public static int EVENT_51 = 51;
    public static int EVENT_52 = 52;
    public static int EVENT_53 = 53;
    public static int EVENT_54 = 54;
    public static int EVENT_55 = 55;
    public static int EVENT_56 = 56;
    public static int EVENT_57 = 57;
    public static int EVENT_58 = 58;
    public static int EVENT_59 = 59;
    public static int EVENT_60 = 60;
    public static int EVENT_61 = 61;
    public static int EVENT_62 = 62;
    public static int EVENT_63 = 63;
    public static int EVENT_64 = 64;
    public static int EVENT_65 = 65;
    public static int EVENT_66 = 66;
    public static int EVENT_67 = 67;
    public static int EVENT_68 = 68;
    public static int EVENT_69 = 69;
    public static int EVENT_70 = 70;
    public static int EVENT_71 = 71;
    public static int EVENT_72 = 72;
    public static int EVENT_73 = 73;
    public static int EVENT_74 = 74;
    public static int EVENT_75 = 75;
    public static int EVENT_76 = 76;
    public static int EVENT_77 = 77;
    public static int EVENT_78 = 78;
    public static int EVENT_79 = 79;
    public static int EVENT_80 = 80;
    public static int EVENT_81 = 81;
    public static int EVENT_82 = 82;
    public static int EVENT_83 = 83;
    public static int EVENT_84 = 84;
    public static int EVENT_85 = 85;
    public static int EVENT_86 = 86;
    public static int EVENT_87 = 87;
    public static int EVENT_88 = 88;
    public static int EVENT_89 = 89;
    public static int EVENT_90 = 90;
    public static int EVENT_91 = 91;
    public static int EVENT_92 = 92;
    public static int EVENT_93 = 93;
    public static int EVENT_94 = 94;
    public static int EVENT_95 = 95;
    public static int EVENT_96 = 96;
    public static int EVENT_97 = 97;
    public static int EVENT_98 = 98;
    public static int EVENT_99 = 99;
    /// <summary>
    /// EVENT_100 is the largest value defined.
    /// </summary>
    public static int EVENT_100 = 100;

}
