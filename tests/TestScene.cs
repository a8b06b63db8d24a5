using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Gives each test its own persistent folder, fresh singletons and its own printed output, and
/// joins the game's objects as the example's scene does.
/// </summary>
public abstract class TestScene
{
    private readonly StringWriter output = new StringWriter();

    protected TestScene()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "traingame-tests", Guid.NewGuid().ToString()));
        Console.SetOut(output);
        ConsoliAds.Instance = null;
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
        Make("ads").AddComponent<ConsoliAds>().appKey = "key";
        ConsentScript consent = Make("consent").AddComponent<ConsentScript>();
        consent.selectedBrand = brand;
        consent.privacyPolicyLink = Enum.GetNames<ConsentScript.brand>().Select(b => "link/" + b).ToArray();
        foreach (FieldInfo field in typeof(ConsentScript).GetFields().Where(f => f.FieldType == typeof(Sprite)))
            field.SetValue(consent, new Sprite { name = field.Name });
        consent.dialog = Make("dialog");
        consent.NoDialog = Make("noDialog", false);
        consent.bg = Make("bg").AddComponent<Image>();
        consent.okButton = Make("okButton").AddComponent<Image>();
        consent.privacyButton = Make("privacyButton").AddComponent<Image>();
        consent.noButton = Make("noButton", false).AddComponent<Image>();
        consent.gameObject.SendMessage("Start");
        return consent;
    }

    protected static TrainSelectionScript StartSelection()
    {
        Make("store").AddComponent<MyStorePlugin>()._vehiclePricesList = new[] { 0, 500, 1000, 1500 };
        Menus_Script_Handler menus = Make("menus").AddComponent<Menus_Script_Handler>();
        menus.lockImage = Make("lockImage");
        menus.selectButton = Make("selectButton");
        menus.unlockTrain_Button = Make("unlockTrainButton");
        TrainSelectionScript selection = Make("selection").AddComponent<TrainSelectionScript>();
        selection.mainCamera = Make("mainCamera");
        selection.camerapositions = Enumerable.Range(0, 4).Select(i => Make("position" + i).transform).ToArray();
        for (int i = 0; i < 4; i++)
            selection.camerapositions[i].position = new Vector3(10 * i, 0, 0);
        selection.leftbutton = Make("leftButton");
        selection.rightbutton = Make("rightButton");
        selection.totalCoins_Text = Make("totalCoins").AddComponent<Text>();
        selection.coinsRequired = Make("coinsRequired").AddComponent<Text>();
        selection.coinsRequired.transform.parent = Make("coinsPanel", false).transform;
        selection.gameObject.SendMessage("Start");
        return selection;
    }
}
