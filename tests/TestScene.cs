/*
 * Serves as the base for the test classes. Because xUnit constructs a new instance for each test,
 * the constructor runs before every test: it points the persistent data path at a fresh temporary
 * folder, routes console output into a private writer and clears static singleton fields. The
 * helpers then read or count that captured text and launch the program's scene to find its
 * objects. Parallel runs are disabled because Console and these static fields are shared across
 * the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Gives each test its own persistent folder, fresh singletons and its own printed output, and
/// launches the example's scene, which joins the game's objects as the program does.
/// </summary>
public abstract class TestScene
{
    private readonly StringWriter output = new StringWriter();

    protected TestScene()
    {
        // A new GUID for each construction keeps every test's saved files apart.
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "traingame-tests", Guid.NewGuid().ToString()));
        Console.SetOut(output);
        ConsoliAds.Instance = null;
        // These private static fields are reset through reflection; if a name does not match,
        // Static returns null and the SetValue call fails.
        Static(typeof(AdmobBanner), "admobBanner").SetValue(null, null);
        Static(typeof(CASupersonicManager), "_instance").SetValue(null, null);
        Static(typeof(CAWrapper), "initialized").SetValue(null, false);
        ((HashSet<int>)Static(typeof(CAWrapper), "loadedScenes").GetValue(null)).Clear();
    }

    private static FieldInfo Static(Type type, string name)
    {
        return type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic);
    }

    protected string Printed
    {
        get { return output.ToString(); }
    }

    /// <summary>
    /// Only lines that equal the given text in full are counted, not lines that merely contain it.
    /// </summary>
    protected int Count(string line)
    {
        return Printed.Split(Environment.NewLine).Count(l => l == line);
    }

    protected void ClearPrinted()
    {
        output.GetStringBuilder().Clear();
    }

    protected static GameObject Make(string name, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    protected static ConsentScript StartConsent(ConsentScript.brand brand = ConsentScript.brand.Gss)
    {
        // The scene must be launched before Program.Find can return its objects.
        Program.Launch(brand);
        return Program.Find("consent").GetComponent<ConsentScript>();
    }

    protected static TrainSelectionScript StartSelection()
    {
        Program.Launch(ConsentScript.brand.Gss);
        return Program.Find("selection").GetComponent<TrainSelectionScript>();
    }
}
