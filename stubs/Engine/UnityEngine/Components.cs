// Stand-in for Unity's built-in components (cameras, renderers, colliders, animators, audio, lights, text mesh):
// plain components that keep what is set; nothing is rendered, simulated or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 1f;

        // The first enabled camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (Camera c in Object.FindObjectsOfType<Camera>())
                    if (c.enabled && c.tag == "MainCamera") return c;
                return null;
            }
        }

        // Orthographic view of the screen: the viewport's centre is the camera's position.
        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            // Always orthographic, unlike Unity, which projects by perspective when the camera is
            // set to it.
            float aspect = (float)Screen.width / Screen.height;
            return transform.TransformPoint(new Vector3((p.x - 0.5f) * 2f * orthographicSize * aspect, (p.y - 0.5f) * 2f * orthographicSize, p.z));
        }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            float aspect = (float)Screen.width / Screen.height;
            Vector3 l = transform.InverseTransformPoint(p);
            return new Vector3(l.x / (2f * orthographicSize * aspect) + 0.5f, l.y / (2f * orthographicSize) + 0.5f, l.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p) { return ViewportToWorldPoint(new Vector3(p.x / Screen.width, p.y / Screen.height, p.z)); }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public Material[] sharedMaterials = new Material[0];
        /// <summary>
        /// Stays empty until material is read or set, unlike Unity, where reading materials gives
        /// copies of every shared material.
        /// </summary>
        public Material[] materials = new Material[0];

        public Material sharedMaterial
        {
            get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
            set { sharedMaterials = new Material[] { value }; }
        }

        public Material material
        {
            // The renderer's own copy of its shared material (a blank one where the art is missing), as Unity hands out.
            get { if (materials.Length == 0) materials = new Material[] { new Material(sharedMaterial) }; return materials[0]; }
            set { materials = new Material[] { value }; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class Collider2D : Behaviour
    {
        /// <summary>
        /// A zero-size box at the object's position, unlike Unity, which gives the collider's world
        /// bounds.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 offset;
        public Vector2 size = new Vector2(1f, 1f);

        public new Bounds bounds
        {
            get { return new Bounds(transform.TransformPoint(offset), Vector3.Scale(transform.lossyScale, size)); }
        }
    }

    public class Rigidbody : Component
    {
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        internal float time;

        public float normalizedTime { get { return time; } }

        /// <summary>
        /// Only an exact state name matches here, while Unity also matches the layer-qualified path
        /// such as Base Layer.Run.
        /// </summary>
        public bool IsName(string name) { return state == name; }
    }

    // Plays nothing: a state that is played counts as finished at once.
    public class Animator : Behaviour
    {
        string state = "";

        public RuntimeAnimatorController runtimeAnimatorController;

        public void Play(string stateName) { state = stateName; }
        public void Rebind() { state = ""; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo info = new AnimatorStateInfo();
            info.state = state;
            info.time = 1f;
            return info;
        }
    }

    // Plays nothing: an animation that is played counts as finished at once.
    public class Animation : Behaviour
    {
        public bool Play() { return true; }
        public bool Play(string animation) { return true; }
        public void Stop() { }
        public bool isPlaying { get { return false; } }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;

        /// <summary>
        /// Always false, unlike Unity, where it is true while a clip plays.
        /// </summary>
        public bool isPlaying { get { return false; } }
        public void Play() { }
        public void Stop() { }
        public void Pause() { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
    }

    public enum LightType
    {
        Spot,
        Directional,
        Point,
        Area
    }

    public class Light : Behaviour
    {
        public LightType type = LightType.Point;
        public float intensity = 1f;
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }
}
