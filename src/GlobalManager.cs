/*
 * Owns the game-stage state machine. OnInit creates it, OnUpdate advances it by the frame delta,
 * and ReLogin or ReCheckVersion request the Login or Enter stage. OnUpdate needs OnInit to have
 * run first.
 */
using UnityEngine;
using DG.Tweening;

public class GlobalManager : Manager<GlobalManager>, IUpdate {

  private GameStageManager gameStageManager;
  private bool mGameStart;
  private bool forTest;

  public bool gameStart {
    get { return mGameStart; }
  }

  public override void OnInit()
  {
    base.OnInit();
    gameStageManager = GameStageManager.Create();
  }

  public void Start() {
    
      // gameStart becomes true only if ForTest was called before Start.
      if (forTest)
      {
          mGameStart = true;
          return;
      }
    }

  public void OnUpdate(float dt) {
      gameStageManager.UpdateState(dt);
  }

  public void ReLogin() {
    gameStageManager.TrySwitchState(StageType.Login);
  }

  //重新检查版本
  public void ReCheckVersion() {
    gameStageManager.TrySwitchState(StageType.Enter);
  }

  public void ForTest() {
    forTest = true;
  }
}
