// Stand-in for the Unity engine's physics, animation, audio, camera and render parts. They keep their
// state; Rigidbody2D moves and turns its object by its velocities (slowed by its drags) each fixed
// step, and HingeJoint2D holds its object on the connected body, with no collision detection (the
// host delivers contacts).
// Nothing is drawn and no sound is played. Not Unity itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity, centerOfMass;
        public float angularVelocity, gravityScale = 1, drag, angularDrag = 0.05f;
        public float rotation { get { return transform.eulerAngles.z; } }
        public void AddTorque(float torque) { angularVelocity += torque * Time.fixedDeltaTime; }
        public void WakeUp() { }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset, size = Vector2.one;
        public Bounds bounds { get { return new Bounds(transform.TransformPoint(offset), size); } }
    }

    public class HingeJoint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
        [NonSerialized] Rigidbody2D sujetoA;
        [NonSerialized] Vector3 ancla;

        // Keeps this object where it was on the connected body when they were first joined, moving
        // with it.
        internal void Sujeta()
        {
            if (!enabled || connectedBody == null) return;
            if (sujetoA != connectedBody)
            {
                sujetoA = connectedBody;
                ancla = connectedBody.transform.InverseTransformPoint(transform.position);
            }
            transform.position = connectedBody.transform.TransformPoint(ancla);
            Rigidbody2D propio = GetComponent<Rigidbody2D>();
            if (propio != null) propio.velocity = connectedBody.velocity;
        }
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }

    public class Collision2D
    {
        public GameObject gameObject;
        public ContactPoint2D[] contacts;
    }

    /// <summary>Keeps its parameters; triggers stay set, as no state machine consumes them.</summary>
    public class Animator : Behaviour
    {
        [NonSerialized] Dictionary<string, object> parametros = new Dictionary<string, object>();
        public float speed = 1, recorderStopTime;
        public void SetBool(string name, bool value) { parametros[name] = value; }
        public bool GetBool(string name) { object v; return parametros.TryGetValue(name, out v) && (bool)v; }
        public void SetTrigger(string name) { parametros[name] = true; }
        public void SetFloat(string name, float value) { parametros[name] = value; }
    }

    public class AudioClip : Object { }
    public class AudioListener : Behaviour { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float time, volume = 1;
        public bool loop;
        /// <summary>The last clip given to PlayOneShot.</summary>
        public AudioClip ultimoSonido;
        [NonSerialized] bool sonando;
        public bool isPlaying { get { return sonando; } }
        public void Play() { sonando = true; }
        public void Pause() { sonando = false; }
        public void PlayOneShot(AudioClip clip, float volumeScale) { ultimoSonido = clip; }
    }

    public enum CameraClearFlags { Skybox, SolidColor }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public CameraClearFlags clearFlags;
        public Color backgroundColor;
        public static Camera main { get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera")); } }
    }

    public class Renderer : Behaviour
    {
        public int sortingOrder;
        public Material material;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class MeshRenderer : Renderer { }

    /// <summary>Keeps the properties it was given.</summary>
    public class Material : Object
    {
        [NonSerialized] Dictionary<string, object> propiedades = new Dictionary<string, object>();
        public bool HasProperty(string name) { return propiedades.ContainsKey(name); }
        public void SetFloat(string name, float value) { propiedades[name] = value; }
        public float GetFloat(string name) { object v; return propiedades.TryGetValue(name, out v) ? (float)v : 0; }
        public void SetColor(string name, Color value) { propiedades[name] = value; }
        public Color GetColor(string name) { object v; return propiedades.TryGetValue(name, out v) ? (Color)v : new Color(); }
        public Vector2 GetTextureOffset(string name) { object v; return propiedades.TryGetValue(name + "_ST", out v) ? (Vector2)v : Vector2.zero; }
        public void SetTextureOffset(string name, Vector2 value) { propiedades[name + "_ST"] = value; }
    }

    public class Sprite : Object { }
    public class Texture : Object { }
    public class RenderTexture : Texture { }

    public class MovieTexture : Texture
    {
        public bool loop, isPlaying;
        public void Play() { isPlaying = true; }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    public static class GUI
    {
        /// <summary>The text of each box drawn in this frame's OnGUI.</summary>
        public static List<string> cajas = new List<string>();
        public static void Box(Rect position, string text) { cajas.Add(text); }
    }
}
