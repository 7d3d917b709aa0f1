// A stand-in for the Unity engine: objects, their components and the blank placeholders for art
// and sound.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
  public class Object {
    public string name;
  }

  public class Texture : Object {}

  public class Texture2D : Texture {}

  public class AudioClip : Object {}

  public class GUISkin : Object {}

  public class GameObject : Object {
    public string tag = "Untagged";

    public bool active = true;

    public readonly Transform transform = new Transform();

    internal readonly List<Component> components = new List<Component>();

    /// <summary>
    /// A new object joins the scene being built, as in Unity.
    /// </summary>
    public GameObject(string name) {
      this.name = name;
      Engine.Objects.Add(this);
    }

    /// <summary>
    /// The objects of these scenes have no children, so only this one changes.
    /// </summary>
    public void SetActiveRecursively(bool state) {
      active = state;
    }

    public T AddComponent<T>() where T : Component, new() {
      var component = new T { gameObject = this };
      components.Add(component);
      return component;
    }

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
  }

  public class Transform {
    public Vector3 position;

    public Quaternion rotation = new Quaternion(0, 0, 0, 1);

    public Vector3 localScale = new Vector3(1, 1, 1);
  }

  public class Component : Object {
    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;
  }

  /// <summary>
  /// The engine calls a script's Awake, Start, Update, OnGUI and OnTrigger messages by name.
  /// </summary>
  public class MonoBehaviour : Component {
    internal bool awoken;

    internal bool started;

    public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();

    public AudioSource audio => gameObject.GetComponent<AudioSource>();

    public Animation animation => gameObject.GetComponent<Animation>();

    public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();

    /// <summary>
    /// Unity sends print to its log, so the stand-in sends it to standard error.
    /// </summary>
    public static void print(object message) {
      System.Console.Error.WriteLine(message);
    }

    public void StartCoroutine_Auto(IEnumerator routine) {
      Engine.Run(routine);
    }
  }

  public class WaitForSeconds {
    public readonly float seconds;

    public WaitForSeconds(float seconds) {
      this.seconds = seconds;
    }
  }

  public class Rigidbody : Component {
    public bool isKinematic;
  }

  public class Collider : Component {}

  public class AudioSource : Component {
    public void PlayOneShot(AudioClip clip) {
      Engine.Effects.Add("sound " + clip.name);
    }
  }

  public class Animation : Component {
    public void Play(string animation) {
      Engine.Effects.Add("animation " + animation);
    }
  }

  public class ParticleSystem : Component {
    public void Play() {
      Engine.Effects.Add("particles " + gameObject.name);
    }
  }

  /// <summary>
  /// A texture drawn on the screen in pixelInset, in screen pixels from the top left corner.
  /// </summary>
  public class GUITexture : Component {
    public Texture texture;

    public Rect pixelInset;

    public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
  }
}
