/*
 * Shows test buttons for a hero. One button plays an attack clip and returns the hero to standing
 * when the clip's callback fires. The other gives the hero's skeleton renderer new Spine/Skeleton
 * materials, one for each existing shared material, and switches the renderer over to them.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

//高亮用法 复制对象材质球 赋值到spine的组件上 并将控制材质球开关标识设置为true
public class mHightLightTest : MonoBehaviour
{
    public HeroControl heroControl;

    // Use this for initialization
    void Start()
    {

    }

    private void OnGUI()
    {
        if (GUI.Button(new Rect(10, 10, 150, 100), "mHightLightTest"))
        {
            heroControl.animatorMgr.SetAnimationClip(AnimationClipNameEnum.ack_1, (state, trackIndex, loopCount) =>
            {
                heroControl.animatorMgr.SetAnimationClip(AnimationClipNameEnum.stand, null, null, null);
            }, "yuanCheng_normalAttack1");
        }
        if (GUI.Button(new Rect(110, 110, 150, 100), "Test"))
        {
            Test();
        }
    }

    private void Test()
    {
        // Sized from the renderer's current shared materials, so each slot gets a replacement.
        Material[] materials = new Material[heroControl.transform.Find("graphic/renderer").GetComponent<Renderer>().sharedMaterials.Length];

        for (int i = 0; i < materials.Length; i++)
        {
            materials[i] = new Material(Shader.Find("Spine/Skeleton"));
        }

        SkeletonRenderer sr = heroControl.transform.Find("graphic/renderer").GetComponent<SkeletonRenderer>();
        sr.controllerMaterialByOut = true;
        sr.repMaterials = materials;
    }
}
