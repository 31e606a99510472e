// Stand-in for the Unity engine, not Unity itself: GameObject and the scene, written from what the game's scripts call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        //The live objects; a prefab is a template that is not in it
        public static readonly List<GameObject> scene = new List<GameObject>();

        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform = new Transform();
        public string tag = "Untagged";
        public float destroyTime = float.MaxValue;   //Time.time at whose frame end Destroy takes it out

        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        //Finds a live object by name
        public static GameObject Find(string name)
        {
            return scene.Find(live => live.name == name);
        }
    }
}
