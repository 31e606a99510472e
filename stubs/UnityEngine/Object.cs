// Stand-in for the Unity engine, not Unity itself: UnityEngine.Object, written from what the game's scripts call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        //Clones the object and its components into the scene; references to the original or its parts point at the clone's
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.tag = original.tag;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Dictionary<object, object> counterpart = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            counterpart[original] = clone;
            counterpart[original.transform] = clone.transform;
            foreach (Component component in original.components)
            {
                Component copy = (Component) component.MemberwiseClone();
                clone.components.Add(copy);
                counterpart[component] = copy;
            }
            foreach (Component copy in clone.components)
                for (System.Type type = copy.GetType(); type != null; type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(copy);
                        if (value != null && counterpart.TryGetValue(value, out object mapped))
                            field.SetValue(copy, mapped);
                    }
            GameObject.scene.Add(clone);
            return clone;
        }

        //Takes the object out of the scene at the end of the current frame
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0);
        }

        //Takes the object out of the scene t seconds from now
        public static void Destroy(Object obj, float t)
        {
            GameObject gameObject = (GameObject) obj;
            gameObject.destroyTime = System.Math.Min(gameObject.destroyTime, Time.time + t);
        }
    }
}
