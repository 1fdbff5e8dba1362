using UnityEngine;

/// <summary>
/// 自我销毁
/// </summary>
public class TextHintDestroy : MonoBehaviour
{
    /// <summary>
    /// 延迟销毁
    /// </summary>
    void Des()
    {
        // Has no caller in this code, so it is presumably called by name, for example from an
        // animation event.
        Destroy(this.gameObject);
    }
}
