// The host: does the engine's part for the game's two scenes. It builds the objects that the scripts look up
// or are handed, runs frames of 1/60 s, and takes typed commands from standard input, printing a line of state after each.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// A UI button: a click runs its handler, unless a mark laid over it, such as a level's lock, is shown.
public class Button : Component
{
    /// <summary>
    /// Add_Button fills this with a delegate bound to a script method; Click runs it as a frame's
    /// input.
    /// </summary>
    public Action onClick;
    /// <summary>
    /// Click refuses the press while this object is active in the hierarchy; null means the button
    /// never locks.
    /// </summary>
    public GameObject Cover;
}

public static class Host
{
    const int Level_Count=15;
    /// <summary>
    /// Indexed by level minus one: level 12 reads Bottles[11], so it gets 14 bottles.
    /// </summary>
    static readonly int[] Bottles={3, 6, 4, 9, 10, 9, 6, 4, 10, 10, 11, 14, 8, 8, 12};   // as Levels_Activator counts them
    /// <summary>
    /// Indexed by bottle number minus one, so it needs at least as many entries as the largest
    /// count in Bottles, which is 14.
    /// </summary>
    static readonly int[] Bottle_Layers={22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 19, 17, 16, 15, 9};   // as Bottle_Damage knows them

    public static void Main()
    {
        Engine.Scenes=new Action[]{Main_Menu_Scene, Game_Scene};
        // Load only records the index; the Frame that follows clears the object list, builds the
        // main menu and runs Awake and Start, so the first state line already shows the menu.
        Engine.Load(0);
        Engine.Frame();
        Console.WriteLine(State());
        string command;
        while(!Engine.Quitting && (command=Console.ReadLine())!=null)
        {
            try
            {
                // An empty line splits into no words, so words[0] throws IndexOutOfRangeException
                // and the usage line is printed.
                Run(command.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch(Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                // Reached for a bad command: an unknown word, a missing or unparsable number, or a
                // key name Enum.Parse rejects; exceptions in scripts during a frame are printed by
                // Engine.Call instead.
                Console.WriteLine("commands: click NAME, key Escape, aim N, fire, wait SECONDS");
            }
            Console.WriteLine(State());
        }
    }

    static void Run(string[] words)
    {
        switch(words[0])
        {
            case "click":
                Click(words[1]);
                break;
            case "key":
                // The key counts as held for one frame, since Frame clears Keys at its end.
                Engine.Keys.Add(Enum.Parse<KeyCode>(words[1]));
                Engine.Frame();
                break;
            case "aim":
                Aim(int.Parse(words[1]));
                break;
            case "fire":
                Engine.Keys.Add(KeyCode.Mouse0);
                Engine.Frame();
                break;
            case "wait":
                // Seconds become whole frames by rounding: 1.5 gives 90 frames, 0.1 gives 6, and
                // zero or less gives none. At timeScale 0 these frames add no game time.
                for(int i=(int)Math.Round(double.Parse(words[1])/Engine.Frame_Time); i>0; i--) Engine.Frame();
                break;
            default:
                throw new ArgumentException(words[0]);
        }
    }

    static void Click(string name)
    {
        // Only objects active in the hierarchy count, so a handler shared by several panels, such
        // as Restart_Func, resolves to the button on the panel now shown.
        var button=Engine.Objects.Where(o=>o.name==name && o.activeInHierarchy).Select(o=>o.GetComponent<Button>()).FirstOrDefault(b=>b!=null);
        if(button==null) Console.WriteLine("no button "+name+" is on");
        else if(button.Cover!=null && button.Cover.activeInHierarchy) Console.WriteLine(name+" is locked");
        else Engine.Frame(button.onClick);
    }

    // The camera turns to face bottle N of the active level.
    static void Aim(int n)
    {
        // Find matches active objects only, so the bottle comes from the first active level that
        // has a Bottle_N.
        var bottle=Enumerable.Range(1, Level_Count).Select(l=>GameObject.Find("Level_"+l+"/Bottle_"+n)).FirstOrDefault(b=>b!=null);
        if(bottle==null)
        {
            Console.WriteLine("no bottle "+n);
            return;
        }
        var camera=Camera.main.transform;
        // With the camera at the origin, where Host leaves it, Bottle_2 of a three-bottle level at
        // (0,1,10) gives (0,1,10) divided by about 10.05.
        camera.forward=(bottle.transform.position-camera.position).normalized;
        Engine.Frame();
    }

    // The scene, its active objects (a renderer's material or a text's value beside its object), progress, volume and time scale.
    public static string State()
    {
        var shown=Engine.Objects.Where(o=>o.activeInHierarchy).Select(o=>o.name+(o.GetComponent<Text>() is Text t ? "="+t.text
            : o.GetComponent<Renderer>() is Renderer r ? "("+r.sharedMaterial?.name+")" : ""));
        return "scene "+Engine.Active_Scene+" | "+string.Join(" ", shown)+" | LevelsCleared "+PlayerPrefs.GetInt("LevelsCleared")
            +" | volume "+AudioListener.volume+" | timeScale "+Time.timeScale;
    }

    /// <summary>
    /// The GameObject constructor adds the object to Engine.Objects, so each object made here joins
    /// the scene being built; a null parent leaves it at the root.
    /// </summary>
    static GameObject Make(string name, GameObject parent)
    {
        var made=new GameObject(name);
        made.transform.parent=parent?.transform;
        return made;
    }

    static Button Add_Button(string handler, GameObject panel, MonoBehaviour script)
    {
        var button=Make(handler, panel).AddComponent<Button>();
        // Binds the script's instance method named like the button, so each handler string must
        // match a method of that script.
        button.onClick=(Action)Delegate.CreateDelegate(typeof(Action), script, handler);
        return button;
    }

    static void Main_Menu_Scene()
    {
        var menu=Make("Main_Menu", null).AddComponent<UI_Main_Menu>();
        Make("BG_Panel", null);
        var main=Make("Main_Menu_Panel", null);
        Make("Sound_On", main);
        Make("Sound_Off", main);
        foreach(var handler in new[]{"Play", "More", "RateUs", "Share", "SoundOff", "SoundOn", "Parking_Icon", "Racing_Icon"}) Add_Button(handler, main, menu);
        var selection=Make("LevelSelection_Panel", null);
        foreach(var handler in new[]{"Back", "Next", "Previous"}) Add_Button(handler, selection, menu);
        menu.Levels=new GameObject[3];
        menu.LockedLevels=new GameObject[Level_Count-1];
        for(int page=0; page<menu.Levels.Length; page++)
        {
            menu.Levels[page]=Make("Page_"+(page+1), selection);
            menu.Levels[page].SetActive(page==0);
        }
        for(int level=1; level<=Level_Count; level++)
        {
            // Five levels to a page: level 7 gives (7-1)/5 = 1, so its button goes on Page_2.
            var page=menu.Levels[(level-1)/5];
            var button=Add_Button("Level_"+level, page, menu);
            // Level 1 gets no lock; Lock_2 goes to index 0 and Lock_15 to index 13, filling all
            // Level_Count-1 slots.
            if(level>1) button.Cover=menu.LockedLevels[level-2]=Make("Lock_"+level, page);
        }
        Make("Loading_Panel", null);
        var quit=Make("Quit_Panel", null);
        Add_Button("Yes", quit, menu);
        Add_Button("No", quit, menu);
    }

    static void Game_Scene()
    {
        var canvas=Make("CF2-Panel", null);
        foreach(var label in new[]{"Bullets_Left", "Bottles_Left", "Level_Timer"}) Make(label, canvas).AddComponent<Text>();
        GameObject.Find("Level_Timer").AddComponent<Level_Timer>();

        var camera=Make("Main_Camera", null);
        camera.tag="MainCamera";
        camera.AddComponent<Camera>();
        var weapon=camera.AddComponent<WeaponBehavior>();
        var damage=camera.AddComponent<Bottle_Damage>();
        damage.Broken_Bottle_Textures=Materials("Broken_Bottle_");
        damage.Broken_Bottle_Animation_Materials=Materials("Break_Animation_");
        damage.Bottle_Break_Animation=new GameObject("Bottle_Break_Animation");
        damage.Bottle_Break_Animation.AddComponent<Renderer>();
        // Instantiate makes each copy through the GameObject constructor, so the copies do join
        // the scene and show in State.
        Engine.Objects.Remove(damage.Bottle_Break_Animation);   // kept out of play, as a prefab is

        var game=Make("Game", null);
        var play=game.AddComponent<Game_Play>();
        var levels=game.AddComponent<Levels_Activator>();
        levels.Total_Ammo=weapon;
        levels.Enviroment=new GameObject[Level_Count];
        levels.Levels=new GameObject[Level_Count];
        // One material for every bottle, so a whole bottle shows as (Whole_Bottle).
        var whole=new Material("Whole_Bottle");
        for(int level=1; level<=Level_Count; level++)
        {
            levels.Enviroment[level-1]=Make("Enviroment_"+level, null);
            levels.Enviroment[level-1].SetActive(false);
            levels.Levels[level-1]=Make("Level_"+level, null);
            int count=Bottles[level-1];
            for(int n=1; n<=count; n++)
            {
                var bottle=Make("Bottle_"+n, levels.Levels[level-1]);
                bottle.tag="Bottle";
                bottle.layer=Bottle_Layers[n-1];
                // For three bottles x is -2, 0 and 2. A ray from the origin along z passes
                // Bottle_2 one unit below its centre, beyond the 0.5 collider radius, so an
                // unaimed shot misses.
                bottle.transform.position=new Vector3(2*n-count-1, 1, 10);   // set apart, just above the line of sight
                bottle.AddComponent<Collider>();
                bottle.AddComponent<Renderer>().sharedMaterial=whole;
            }
        }

        Add_Button("Pause_Func", canvas, play);
        var pause=Make("Pause_Panel", canvas);
        foreach(var handler in new[]{"Resume_Func", "Restart_Func", "Home_Func"}) Add_Button(handler, pause, play);
        var complete=Make("LevelComplete_Panel", canvas);
        foreach(var handler in new[]{"Next_Func", "Restart_Func", "Home_Func"}) Add_Button(handler, complete, play);
        var fail=Make("LevelFail_Panel", canvas);
        foreach(var handler in new[]{"Restart_Func", "Home_Func"}) Add_Button(handler, fail, play);
    }

    static Material[] Materials(string prefix)
    {
        // Named prefix1 to prefix15 from index 0, so the material numbered n sits at n-1.
        return Enumerable.Range(1, Level_Count).Select(i=>new Material(prefix+i)).ToArray();
    }
}
