/*
 * Declares two parameterless void delegate types used as callbacks.
 */
using UnityEngine;

public delegate void EventCallback();
public delegate void EventCallbackEnd();
