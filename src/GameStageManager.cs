/*
 * Registers the game's stages in a finite-state controller keyed by StageType and exposes one
 * shared instance. Create builds it on the first call and runs InitState. InitState installs the
 * comparer before adding the AppStart, Enter, Login, Loading and World stages.
 */
using System.Collections.Generic;

public class GameStageBase : FsmStateBase<StageType>
{
    public GameStageBase(StageType state,GameStageManager controller)
        : base(state, controller)
    {
    }
    public override void Enter(object e = null)
    {
        
    }


}
public class GameStageManager : FsmControllerBase<StageType>
{
    static GameStageManager instance;
    public GameStageManager()
    {
 
    }

    /// <summary>
    /// Later calls return the existing instance without re-running InitState; Instance stays null
    /// until Create has run.
    /// </summary>
    public static GameStageManager Create()
    {
        if (instance == null)
        {
            instance = new GameStageManager();
            instance.InitState();
        }
        return instance;
    }

    public static GameStageManager Instance
    {
        get { return instance;  }
    }
    public override void InitState()
    {
        base.InitState(new StageTypeComparer());


        AddState(StageType.AppStart, new StageAppStart(StageType.AppStart, this));

        AddState(StageType.Enter, new StageEnter(StageType.Enter, this));

        AddState(StageType.Login, new StageLogin(StageType.Login, this));

        AddState(StageType.Loading, new StageLoading(StageType.Loading, this));

        AddState(StageType.World, new StageWorld(StageType.World, this));

    }
    public class StageTypeComparer : IEqualityComparer<StageType>
    {

        public bool Equals(StageType x, StageType y)
        {
            return x == y;
        }

        /// <summary>
        /// Hashes each stage to its underlying integer, so equal enum values always land in the
        /// same bucket.
        /// </summary>
        public int GetHashCode(StageType x)
        {
            return (int)x;
        }
    }
}
