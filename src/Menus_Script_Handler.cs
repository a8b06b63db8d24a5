/*
 * Awake stores this component in the static msh, so the last one woken wins.
 */
using UnityEngine;

public class Menus_Script_Handler : MonoBehaviour {

    public static Menus_Script_Handler msh;

    public GameObject lockImage;
    public GameObject selectButton;
    public GameObject unlockTrain_Button;

    void Awake()
    {
        msh = this;
    }
}
