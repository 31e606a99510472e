// Example host: does Unity's part for the game's scripts. It loads mainLevel, sends the scripts their messages
// and plays frames, clicks, trigger contacts and held inputs from typed commands, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
    const float Step = 0.02f;
    static readonly HashSet<GameObject> started = new HashSet<GameObject>();

    public static void Main()
    {
        MainLevel.Load();
        string line;
        while ((line = Console.ReadLine()) != null)
            Command(line);
    }

    //Reads one command and plays it
    public static void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float value;
        int count;
        try
        {
            if (words.Length == 3 && words[0] == "key" && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                Input.held[words[1]] = value;
            else if (words.Length == 2 && words[0] == "frames" && int.TryParse(words[1], out count))
                Frames(count);
            else if (words.Length == 2 && words[0] == "click")
                Click(words[1]);
            else if (words.Length == 3 && words[0] == "hit")
                Hit(words[1], words[2]);
            else if (words.Length == 1 && words[0] == "show")
                Show();
            else
                Console.WriteLine("cannot read: " + line);
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + (e.InnerException ?? e).Message);
        }
    }

    //Sends Awake to every object of a newly loaded level, then Start
    public static void Wake()
    {
        started.Clear();
        foreach (GameObject live in GameObject.scene.ToArray())
            Send(live, "Awake");
        StartNew();
    }

    //Plays frames of 0.02 s in Unity's order
    public static void Frames(int count)
    {
        for (int frame = 0; frame < count; frame++)
        {
            Time.deltaTime = Step;
            Time.time += Step;
            StartNew();
            SendAll("FixedUpdate");
            foreach (Rigidbody2D body in GameObject.scene.Select(live => live.GetComponent<Rigidbody2D>()).Where(body => body != null))
            {
                body.transform.position = body.transform.position + new Vector3(body.velocity.x, body.velocity.y, 0) * Step;
                body.transform.rotation = Quaternion.Euler(0, 0, body.angularVelocity * Step) * body.transform.rotation;
            }
            SendAll("Update");
            EndFrame();
        }
    }

    //The mouse pressed on an object
    public static void Click(string name)
    {
        GameObject live = Find(name);
        if (live != null)
            Send(live, "OnMouseDown");
    }

    //A trigger contact between two objects, as physics finds it
    public static void Hit(string name, string otherName)
    {
        GameObject one = Find(name), other = Find(otherName);
        if (one == null || other == null)
            return;
        Collider2D oneCollider = one.GetComponent<Collider2D>(), otherCollider = other.GetComponent<Collider2D>();
        if (oneCollider == null || otherCollider == null)
        {
            Console.WriteLine(name + " and " + otherName + " have no colliders to touch");
            return;
        }
        Send(one, "OnTriggerEnter2D", otherCollider);
        Send(other, "OnTriggerEnter2D", oneCollider);
        EndFrame();
    }

    //Draws the screen as text: the scripts' labels, then each name in the scene, how many, and where the first of them is
    public static void Show()
    {
        SendAll("OnGUI");
        foreach (IGrouping<string, GameObject> named in GameObject.scene.GroupBy(live => live.name))
        {
            Transform first = named.First().transform;
            double angle = Math.Atan2(first.rotation.z, first.rotation.w) * 360 / Math.PI;
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2:0.00} {3:0.00} {4:0.0}",
                named.Key, named.Count(), first.position.x, first.position.y, (angle + 360) % 360));
        }
    }

    static GameObject Find(string name)
    {
        GameObject live = GameObject.Find(name);
        if (live == null)
            Console.WriteLine("no " + name + " in the scene");
        return live;
    }

    //Objects whose Destroy is due leave the scene, then a level asked for is loaded anew
    static void EndFrame()
    {
        GameObject.scene.RemoveAll(live => live.destroyTime <= Time.time);
        started.RemoveWhere(live => live.destroyTime <= Time.time);
        string level = Application.levelToLoad;
        Application.levelToLoad = null;
        if (level == "mainLevel")
            MainLevel.Load();
        else if (level != null)
            Console.WriteLine("no level " + level);
    }

    //Sends Start to the objects not yet started
    static void StartNew()
    {
        foreach (GameObject live in GameObject.scene.ToArray())
            if (started.Add(live))
                Send(live, "Start");
    }

    //Sends a message to the scripts of every started object
    static void SendAll(string message)
    {
        foreach (GameObject live in GameObject.scene.ToArray())
            if (started.Contains(live))
                Send(live, message);
    }

    //Calls the public method of that name on each script of the object that has one
    static void Send(GameObject target, string message, params object[] args)
    {
        foreach (Component script in target.components.ToArray())
        {
            MethodInfo method = script.GetType().GetMethod(message);
            if (method != null)
                method.Invoke(script, args);
        }
    }
}
