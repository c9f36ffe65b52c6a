using UnityEngine;

/// <summary>
/// 这个文件只是用来演示，Animator编辑器下的AnimEvent测试
/// 可以将MotionEffect资源用到的动作特效关联相应的动作，编辑动画的动作帧，增加事件。然后编写事件触发时的函数
/// </summary>
public class AnimEvent : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// 用Animation事件，触发播音效
    /// </summary>
    public void PlaySound(string strEvent)
    {
        // Animation clip events call PlaySound by name with their string parameter, so renaming it
        // breaks them.
        Debug.Log("## AnimEvent PlaySound:" + strEvent);
        SoundEngine.PostEvent(strEvent);
    }
}
