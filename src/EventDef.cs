/*
 * Integer event identifiers for resource load, table data, state end and role creation.
 */
using UnityEngine;

public class EventDef
{
    public const int ResLoadFinish = 1;

    public const int TableDataFinish = 2000;

    public const int StateEndEvent = 5000;

    public const int CreateRoleFinsh = 5001;
}
