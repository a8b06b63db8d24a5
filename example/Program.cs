// Does Unity's part for the game's scripts: builds the scene in code (what the scene file would
// hold), sends the lifecycle messages and delivers the player's presses, read from standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GallaDex.TrackAndTrainFramework;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Every object made through Make, in creation order. Find searches it by name, and
    /// ForEachActive, PrintScreen and the quit loop walk it in that order; Launch empties it first.
    /// </summary>
    static readonly List<GameObject> scene = new List<GameObject>();

    /// <summary>
    /// The new object is switched to the given state before any component exists, so a component
    /// added to an inactive object gets Awake but not OnEnable until something turns the object on.
    /// </summary>
    static GameObject Make(string name, bool active = true, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        // Only the transform link is set: activeSelf ignores the parent, so coinsRequired reads on
        // while its coinsPanel is off.
        if (parent != null)
            go.transform.parent = parent.transform;
        scene.Add(go);
        return go;
    }

    static T With<T>(string name, bool active = true) where T : Component
    {
        return Make(name, active).AddComponent<T>();
    }

    /// <summary>
    /// Builds the scene (what the scene file would hold) and sends Start, as a launch does.
    /// </summary>
    public static void Launch(ConsentScript.brand brand)
    {
        scene.Clear();
        GameObject ads = Make("ads");
        // ConsoliAds's Awake runs inside AddComponent, before appKey is assigned, so the key is
        // read only when initialize is called later.
        ads.AddComponent<ConsoliAds>().appKey = "example-app-key";
        ads.AddComponent<AdmobBanner>().bannerID = "example-banner";

        ConsentScript consent = With<ConsentScript>("consent");
        consent.selectedBrand = brand;
        // One link per brand, named after it, in the order Enum.GetNames gives (by value); the
        // tests expect a brand's opened link to end in that brand's name.
        consent.privacyPolicyLink = Enum.GetNames<ConsentScript.brand>().Select(name => "https://example.com/privacy/" + name).ToArray();
        // Each public Sprite field gets its own Sprite named after the field, so a printed sprite
        // name such as gssDialog tells which field was chosen.
        foreach (FieldInfo field in typeof(ConsentScript).GetFields().Where(f => f.FieldType == typeof(Sprite)))
            field.SetValue(consent, new Sprite { name = field.Name });
        consent.dialog = Make("dialog");
        consent.NoDialog = Make("noDialog", false);
        consent.bg = With<Image>("bg");
        consent.okButton = With<Image>("okButton");
        consent.privacyButton = With<Image>("privacyButton");
        consent.noButton = With<Image>("noButton", false);

        // Prices by train index: train 0 costs 0 coins and train 3 costs 1500; any index past 3
        // throws in getPriceofVehicleInCoins.
        With<MyStorePlugin>("store")._vehiclePricesList = new[] { 0, 500, 1000, 1500 };

        Menus_Script_Handler menus = With<Menus_Script_Handler>("menus");
        menus.lockImage = Make("lockImage");
        menus.selectButton = Make("selectButton");
        menus.unlockTrain_Button = Make("unlockTrainButton");

        TrainSelectionScript selection = With<TrainSelectionScript>("selection");
        selection.mainCamera = Make("mainCamera");
        selection.camerapositions = Enumerable.Range(0, 4).Select(i => Make("cameraPosition" + i).transform).ToArray();
        // Positions land 10 apart on x (0, 10, 20, 30); cameraPosition0 sits at zero, so
        // PrintScreen shows no position for it.
        for (int i = 0; i < 4; i++)
            selection.camerapositions[i].position = new Vector3(10 * i, 0, 0);
        selection.leftbutton = With<Button>("leftButton").gameObject;
        selection.rightbutton = With<Button>("rightButton").gameObject;
        selection.totalCoins_Text = With<Text>("totalCoins");
        selection.coinsRequired = Make("coinsRequired", true, Make("coinsPanel", false)).AddComponent<Text>();

        // The panel starts off, so its component is woken but gets neither OnEnable nor this
        // launch's Start.
        With<EnableTrainSelectionStuff>("trainSelectionPanel", false).Trainstuff = Make("trainStuff", false);

        BBTrainSoundController train = With<BBTrainSoundController>("train");
        train.gameObject.AddComponent<AudioSource>();
        train.hornClip = new AudioClip { name = "horn" };
        train.goingClip = new AudioClip { name = "going" };
        train.stoppingClip = new AudioClip { name = "stopping" };
        train.doorsClip = new AudioClip { name = "doors" };
        // Built without Make, so it stays out of scene: it is never printed, messaged or found by
        // name, and it is reachable only through Resources.Load under that path.
        GameObject background = new GameObject("trainBackgroundSound");
        background.AddComponent<AudioSource>().clip = new AudioClip { name = "trainBackground" };
        Resources.placed["trainBackgroundSound"] = background;

        CountUp timer = With<CountUp>("timer");
        timer.LeaderBoardID = "playTime";
        timer.RookieId = "rookie";
        timer.EnthusiastId = "enthusiast";
        timer.LoverId = "lover";
        timer.AddictId = "addict";

        With<CommonStaticData>("data");

        // Start goes once, only to objects active at this moment; an object turned on later never
        // gets it from here.
        ForEachActive("Start");
    }

    static void Main(string[] args)
    {
        // The brand name matches case-insensitively; an unknown name throws before anything is
        // built.
        Launch(args.Length > 0 ? Enum.Parse<ConsentScript.brand>(args[0], true) : ConsentScript.brand.Gss);
        PrintScreen();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Blank lines are skipped with no echo and no screen print.
            if (line.Trim().Length == 0)
                continue;
            Console.WriteLine("> " + line);
            try
            {
                Run(line.Trim());
            }
            catch (Exception e)
            {
                // Invoke wraps what the called method throws in TargetInvocationException, so one
                // level is unwrapped to print the real message; the loop then carries on.
                Console.WriteLine("error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
            }
            PrintScreen();
        }

        // At the end of input every scene object, active or not, is sent OnApplicationQuit.
        foreach (GameObject go in scene)
            go.SendMessage("OnApplicationQuit");
    }

    static void ForEachActive(string message)
    {
        foreach (GameObject go in scene.Where(go => go.activeSelf))
            go.SendMessage(message);
    }

    /// <summary>
    /// "wait SECONDS" runs frames of 0.1 s; "OBJECT METHOD [ARG ...]" calls that method on the
    /// object or one of its components, the last argument taking the rest of the line.
    /// </summary>
    static void Run(string line)
    {
        // At most three parts, the third keeping its spaces: "train Play a b" gives train, Play
        // and "a b".
        string[] words = line.Split(' ', 3);
        if (words[0] == "wait")
        {
            Time.deltaTime = 0.1f;
            // Frames are seconds times ten, rounded to even: wait 1.5 runs 15 frames, wait 0.25
            // runs 2 and wait 0.04 runs none.
            for (int frame = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) * 10); frame > 0; frame--)
                ForEachActive("Update");
            return;
        }
        GameObject go = Find(words[0]);
        int given = words.Length > 2 ? words[2].Split(' ').Length : 0;
        // Candidates are the object itself and each component, public or not, static or not; the
        // closest parameter count wins, and ties keep the earlier one (the object, then its
        // components in attach order). With no method of that name, First throws and the error is
        // printed.
        var target = new object[] { go }.Concat(go.GetComponents<Component>())
            .SelectMany(o => o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(m => m.Name == words[1]).Select(m => (o, m)))
            .OrderBy(t => Math.Abs(t.m.GetParameters().Length - given)).First();
        ParameterInfo[] parameters = target.m.GetParameters();
        // Splits again into exactly as many values as the chosen method takes, the last taking the
        // rest; with too few words the indexing throws and Main prints the error.
        string[] values = parameters.Length > 0 ? words[2].Split(' ', parameters.Length) : new string[0];
        object result = target.m.Invoke(target.o, parameters.Select((p, i) => Convert(values[i], p.ParameterType)).ToArray());
        if (target.m.ReturnType != typeof(void))
            Console.WriteLine("returned: " + (result is IEnumerable list && !(result is string) ? string.Join(", ", list.Cast<object>()) : result));
    }

    public static GameObject Find(string name)
    {
        // The first object with that name wins, so a later duplicate can't be reached.
        return scene.FirstOrDefault(go => go.name == name) ?? throw new ArgumentException("no object " + name);
    }

    /// <summary>
    /// GameObject arguments are looked up by scene name, enums parse case-insensitively, and the
    /// rest use the invariant culture, so "1.5" reads as a float in any locale.
    /// </summary>
    static object Convert(string value, Type type)
    {
        if (type == typeof(GameObject))
            return Find(value);
        if (type.IsEnum)
            return Enum.Parse(type, value, true);
        return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    static void PrintScreen()
    {
        foreach (GameObject go in scene)
        {
            string shows = "";
            foreach (Component c in go.GetComponents<Component>())
            {
                if (c is Text text)
                    shows += " text=\"" + text.text + "\"";
                // A null or destroyed sprite tests false and prints as none.
                if (c is Image image)
                    shows += " sprite=" + (image.sprite ? image.sprite.name : "none");
                if (c is Button button)
                    shows += " interactable=" + button.interactable;
            }
            // A zero position is left out to keep the lines short.
            if (!go.transform.position.Equals(default(Vector3)))
                shows += " position=" + go.transform.position;
            Console.WriteLine("  " + go.name + (go.activeSelf ? " on" : " off") + shows);
        }
    }
}
