/*
 * Callback type that receives a NetPacket and a success flag.
 */
using UnityEngine;

public delegate void HttpHandler(NetPacket receiveData, bool bSuccess);
