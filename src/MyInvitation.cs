/*
 * Plain data holders for invitation rewards and stored invitation records.
 */
using System;

public class MyInvitation
{
    public int id;
    public int number;
    public string awardString;
}

[Serializable]
public class MyInvitationDB
{
    public int id;
    public string friend;
    public int isGetAward;
}
