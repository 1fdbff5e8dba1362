using System;

/// <summary>Which logic layer a manager or proxy belongs to; a layer is inited when its weight is at or below the one asked.</summary>
[Flags]
public enum LogicWeight { SYSTEM = 1, GAME = 2, ALL = SYSTEM | GAME }

/// <summary>Boot stages of GameStageManager.</summary>
public enum StageType { AppStart, Enter, Login, Loading, World }

/// <summary>Colour of a GLog line (Unity console rich text); None and none are the same plain colour.</summary>
public enum LogColor { None, none = None, green, RED }

/// <summary>Life of a SocketTool connection.</summary>
public enum SocketState { CREATE, CONNECTING, WORKING, CONNECT_ERROR, CLOSE, ERROR, PB_ERROR }

public interface IUpdate
{
    void OnUpdate(float dt);
}
