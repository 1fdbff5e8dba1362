using UnityEngine;

namespace Velbeno_Tools
{
    public static class Util
    {
        public static long GetCurrentTimeStamp()
        {
            return MyTools.GetCurrentTimeStamp();
        }

        // Every caller flies gold from a shelf to the HUD gold button; MyTools.PickThing knows that
        // route, so the paths, prefab and timing arguments are not needed.
        public static void PickUpAnimation(string fromUiPath, string toUiPath, string flyPrefabPath, GameObject from, bool isUi, float time, float scale, string text, int number, bool isOpenBoomEffect)
        {
            MyTools.PickThing(from.transform, number, FlyType.gold, isOpenBoomEffect);
        }

        public static void OpenBigMapInputController()
        {
            MySceneInputController.Instance.OpenInput();
        }

        public static void CloseBigMapInputController()
        {
            MySceneInputController.Instance.CloseInput();
        }
    }
}

public static class SceneSpineOffset
{
    // No per-building margins came with the scripts: every building keeps SceneBuildAnimCont's own.
    public static Vector3 GetScreenOffset_LeftDown(string spineName)
    {
        return new Vector3(-3, -3, 0);
    }

    public static Vector3 GetScreenOffset_RightUp(string spineName)
    {
        return new Vector3(3, 3, 0);
    }
}
