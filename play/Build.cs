// What the Unity editor does for a scene, in code: objects, their components and inspector values.
// The scene builders use these to make the objects the scripts' fields point at.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Play
{
    /// <summary>
    /// Each helper creates new objects on every call and never checks names for uniqueness, so two
    /// calls with one name give two objects that Actions.Find must choose between.
    /// </summary>
    public static class Build
    {
        public static GameObject Obj(string name, Transform parent = null, bool active = true)
        {
            var go = new GameObject(name);
            // With worldPositionStays false the local transform is kept, so a new child sits at
            // its parent's origin.
            if (parent != null) go.transform.SetParent(parent, false);
            // An object built inactive is still in the hierarchy and can be found by name, but
            // stays inactive until something calls SetActive(true).
            go.SetActive(active);
            return go;
        }

        public static GameObject Obj(string name, Vector3 position, Transform parent = null, bool active = true)
        {
            GameObject go = Obj(name, parent, active);
            // The position is in world space and is set after parenting, so it does not depend on
            // where the parent stands.
            go.transform.position = position;
            return go;
        }

        /// <summary>A new object holding one component of this type.</summary>
        public static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component
            => Obj(name, parent, active).AddComponent<T>();

        /// <summary>count objects named prefix0, prefix1, ...</summary>
        public static GameObject[] Objs(string prefix, int count, Transform parent = null, bool active = false)
            => Enumerable.Range(0, count).Select(i => Obj(prefix + i, parent, active)).ToArray();

        /// <summary>
        /// Unlike Objs, which defaults to inactive, Adds defaults to active. Both number from 0, so
        /// count 3 gives prefix0, prefix1 and prefix2.
        /// </summary>
        public static T[] Adds<T>(string prefix, int count, Transform parent = null, bool active = true) where T : Component
            => Enumerable.Range(0, count).Select(i => Add<T>(prefix + i, parent, active)).ToArray();

        public static Text Text(string name, Transform parent = null, string text = "", bool active = true)
        {
            Text t = Add<Text>(name, parent, active);
            t.text = text;
            return t;
        }

        public static Image Image(string name, Transform parent = null, bool active = true) => Add<Image>(name, parent, active);

        public static Image[] Images(string prefix, int count, Transform parent = null) => Adds<Image>(prefix, count, parent);

        public static AudioSource Sound(string name, Transform parent = null) => Add<AudioSource>(name, parent);

        /// <summary>SoundMenager with a source for each of its fields, each named as its field.</summary>
        public static SoundMenager Sounds()
        {
            SoundMenager s = Add<SoundMenager>("Sounds");
            // Each public AudioSource field gets its own child source named after the field.
            // Fields of other types are left unset.
            foreach (FieldInfo f in typeof(SoundMenager).GetFields())
                if (f.FieldType == typeof(AudioSource)) f.SetValue(s, Sound(f.Name, s.transform));
            return s;
        }

        public static Animation Animation(GameObject go, params string[] clips)
        {
            Animation a = go.AddComponent<Animation>();
            a.clips.AddRange(clips);
            return a;
        }

        public static SphereCollider Sphere(GameObject go, float radius, bool trigger, string tag = null)
        {
            SphereCollider c = go.AddComponent<SphereCollider>();
            c.radius = radius;
            c.isTrigger = trigger;
            // The tag goes on the whole object, not the collider, and a null tag leaves the
            // object's existing tag.
            if (tag != null) go.tag = tag;
            return c;
        }

        public static Material Material(string name) => new Material(name);

        /// <summary>
        /// Each material is named with the prefix plus its index from 0, so count 2 gives prefix0
        /// and prefix1.
        /// </summary>
        public static Material[] Materials(string prefix, int count)
            => Enumerable.Range(0, count).Select(i => new Material(prefix + i)).ToArray();
    }
}
