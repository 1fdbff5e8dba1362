/// <summary>Owner handed to IState.OnEnter.</summary>
public class StateMachine { }

/// <summary>Error record a SocketTool can queue for its owner.</summary>
public class ErrorPacket { }

/// <summary>Pool manager registered by ManagerLogic.</summary>
public class ObjectPoolManager : Manager<ObjectPoolManager> { }

/// <summary>Same instance as Singleton_CSharp&lt;T&gt;: the static Instance is inherited from it.</summary>
public abstract class Singleton<T> : Singleton_CSharp<T> where T : class, new() { }
