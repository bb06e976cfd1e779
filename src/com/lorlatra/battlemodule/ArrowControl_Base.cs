/*
 * Moves the bullet straight toward its target each frame at a fixed speed; MoveTowards never
 * passes the target, so the bullet stops on it.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 子弹预设上的飞行控制：朝 target 飞，速度 speed，到了就停。各玩法的子弹控制换掉它。
    /// </summary>
    public class ArrowControl_Base : MonoBehaviour
    {
        public Transform target;
        public float speed = 10f;

        void Update()
        {
            if (target == null) return;
            transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
        }
    }
}
