/*
 * Public ticket ID and count fields, with no behaviour or checks.
 */
using UnityEngine;

public class MyTTSuperGift
{
    public int ticketID;//奖券ID
    public int ticketNumber;//奖券数量
}
