/*
 * Serializable subclass of MyShoppingOrnamentDB that inherits its direction field and adds
 * nothing.
 */
using System;

[System.Serializable]
public class MySystemOrnamentDB:MyShoppingOrnamentDB
{

}
