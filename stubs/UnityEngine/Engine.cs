// Stand-in for the Unity engine's player loop and its static services (Time, Input, Application, Screen, AudioListener).
// Unity is not rebuilt here: this holds only what the game's scripts and stand-ins call, and the loop the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Frame_Time=1/60f;
        public static Action[] Scenes;   // scene builders, by build index
        public static readonly List<GameObject> Objects=new List<GameObject>();   // the active scene's objects
        public static readonly List<KeyCode> Keys=new List<KeyCode>();   // held down for the next frame
        public static int Active_Scene=-1;
        public static int Next_Scene=-1;
        public static AsyncOperation Async;
        public static bool Quitting;
        static double Game_Time;
        static int Frame_Count;
        static readonly List<Routine> Routines=new List<Routine>();

        class Routine
        {
            public IEnumerator Body;
            public Func<bool> Ready;
        }

        public static void Load(int index)
        {
            Next_Scene=index;
        }

        // One frame: a pending load, then Start of new scripts, the input, Update of each script, the coroutines.
        public static void Frame(Action input=null)
        {
            if(Async!=null && Async.allowSceneActivation)
            {
                Load(Async.scene);
                Async.isDone=true;
                Async=null;
            }
            if(Next_Scene>=0)
            {
                Objects.Clear();
                Routines.Clear();
                Active_Scene=Next_Scene;
                Next_Scene=-1;
                Scenes[Active_Scene]();
                foreach(var script in Scripts()) Call(script.Message("Awake"));
            }
            Time.deltaTime=Frame_Time*Time.timeScale;
            Game_Time+=Time.deltaTime;
            Frame_Count++;
            foreach(var script in Scripts().Where(s=>!s.Started))
            {
                script.Started=true;
                Call(script.Message("Start"));
            }
            Call(input);
            foreach(var script in Scripts().Where(s=>s.Started)) Call(script.Message("Update"));
            foreach(var routine in Routines.ToArray())
            {
                if(routine.Ready()) Step(routine);
            }
            Keys.Clear();
        }

        public static void Start_Coroutine(IEnumerator body)
        {
            Step(new Routine{Body=body});
        }

        // Runs a coroutine to its next yield, and keeps it until what it waits for has come.
        static void Step(Routine routine)
        {
            Routines.Remove(routine);
            bool more=false;
            Call(()=>more=routine.Body.MoveNext());
            if(!more) return;
            double now=Game_Time;
            int frame=Frame_Count;
            var current=routine.Body.Current;
            if(current is WaitForSeconds wait) routine.Ready=()=>Game_Time>=now+wait.seconds;
            else if(current is AsyncOperation operation) routine.Ready=()=>operation.isDone;
            else routine.Ready=()=>Frame_Count>frame;
            Routines.Add(routine);
        }

        static List<MonoBehaviour> Scripts()
        {
            return Objects.Where(o=>o.activeInHierarchy).SelectMany(o=>o.Components).OfType<MonoBehaviour>().ToList();
        }

        // An exception in a script is printed, and the frame goes on.
        public static void Call(Action action)
        {
            try
            {
                action?.Invoke();
            }
            catch(Exception e)
            {
                Console.WriteLine(e);
            }
        }
    }

    public static class Time
    {
        public static float timeScale=1;
        public static float deltaTime;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds)
        {
            this.seconds=seconds;
        }
    }

    public class AsyncOperation
    {
        public bool allowSceneActivation=true;
        public bool isDone;
        internal int scene;
    }

    public static class Application
    {
        public static void LoadLevel(int index)
        {
            Engine.Load(index);
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            return Engine.Async=new AsyncOperation{scene=index};
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL "+url);
        }

        public static void Quit()
        {
            Engine.Quitting=true;
        }
    }

    public enum KeyCode { Escape, Mouse0 }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return Engine.Keys.Contains(key);
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep=-1;
    }

    public static class AudioListener
    {
        public static float volume=1;
    }
}
