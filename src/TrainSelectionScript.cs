/*
 * Drives a train picker with four stops. The arrow buttons move the main camera with iTween
 * between camerapositions, save the index under Selected_Train, and show each arrow only where a
 * further stop exists. unlockLock_Check compares that index with the highest unlocked index in
 * PlayerPrefs and sets the lock image, select and unlock buttons and price label on the
 * Menus_Script_Handler.msh singleton. unlockTrain spends coins through MyStorePlugin when the
 * total covers the price.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrainSelectionScript : MonoBehaviour {
    public Transform[] camerapositions;
	public GameObject mainCamera;
	public int CurrentTrainNumber;
	public GameObject leftbutton;
	public GameObject rightbutton;

    public int unlockedTrain;

    public int totalEarned_Coins;
    public Text totalCoins_Text;
    public Text coinsRequired;

	// Use this for initialization
	void Start () {

        totalEarned_Coins = MyStorePlugin.instance.getTotalCoins();
        totalCoins_Text.text = totalEarned_Coins.ToString();

        // GetInt returns 0 when the key is missing, so train 0 counts as unlocked on a first run.
        unlockedTrain= PlayerPrefs.GetInt("unlockedTrain");

		CurrentTrainNumber = 0; //train at spawn is first train
		if (CurrentTrainNumber==3) //disable right button if at start...or end
		{
			rightbutton.SetActive (false);
		} else if (CurrentTrainNumber < 3) 
		{
			rightbutton.SetActive (true); //else enable it back
		}
		// Start always sets the index to 0, so this branch always runs, showing train 0 as
		// selectable without calling unlockLock_Check.
		if (CurrentTrainNumber ==0) 
		{
			leftbutton.SetActive (false); //same with left button
            Menus_Script_Handler.msh.lockImage.SetActive(false);
            Menus_Script_Handler.msh.selectButton.SetActive(true);
            Menus_Script_Handler.msh.unlockTrain_Button.SetActive(false);
            
        } else if (CurrentTrainNumber >0) 
		{
			leftbutton.SetActive (true);
		}
	}
	

    public void unlockLock_Check()
    {


        // Unlocks are stored as one highest index: with unlockedTrain 2, trains 0 to 2 show as
        // unlocked and train 3 shows its price from getPriceofVehicleInCoins.
        if (unlockedTrain>=CurrentTrainNumber)
        {
            Menus_Script_Handler.msh.lockImage.SetActive(false);
            Menus_Script_Handler.msh.selectButton.SetActive(true);
            Menus_Script_Handler.msh.unlockTrain_Button.SetActive(false);
            coinsRequired.transform.parent.transform.gameObject.SetActive(false);

        }
        else
        {
            Menus_Script_Handler.msh.lockImage.SetActive(true);
            Menus_Script_Handler.msh.selectButton.SetActive(false);
            Menus_Script_Handler.msh.unlockTrain_Button.SetActive(true);
            coinsRequired.transform.parent.transform.gameObject.SetActive(true);
            coinsRequired.text = (MyStorePlugin.instance.getPriceofVehicleInCoins(CurrentTrainNumber)).ToString();

        }



    }

    public void unlockTrain()
    {

            // When the total is short nothing happens and the lock stays shown.
            if (MyStorePlugin.instance.getTotalCoins() >= MyStorePlugin.instance._vehiclePricesList[CurrentTrainNumber])
            {

                // Saving CurrentTrainNumber as the highest unlocked index also counts every lower
                // index as unlocked in unlockLock_Check.
                PlayerPrefs.SetInt("unlockedTrain", CurrentTrainNumber);
                unlockedTrain= PlayerPrefs.GetInt("unlockedTrain");
                unlockLock_Check();

                // The coins may have changed since Start, so the price is taken from the store's total.
                totalEarned_Coins = MyStorePlugin.instance.getTotalCoins();
                print(totalEarned_Coins - MyStorePlugin.instance.getPriceofVehicleInCoins(CurrentTrainNumber));

                // Example: 500 coins and a price of 300 leave 200, which is read back from the
                // store to refresh the label.
                MyStorePlugin.instance.setTotalCoins(totalEarned_Coins - MyStorePlugin.instance.getPriceofVehicleInCoins(CurrentTrainNumber));
                totalEarned_Coins = MyStorePlugin.instance.getTotalCoins();
                totalCoins_Text.text = totalEarned_Coins.ToString();


         


        }

    }


    public void Right_pressed()
    {
        // The guard keeps the index within 0 to 3, the range camerapositions must cover. At 3 the
        // camera stays put and the index is only saved again.
        if (CurrentTrainNumber >= 0 && CurrentTrainNumber < 3) 
        {
            iTween.MoveTo(mainCamera, camerapositions[CurrentTrainNumber+1].position, 2f); //move camera to position of the next train in array
            CurrentTrainNumber++; //update current train number
        }
        PlayerPrefs.SetInt("Selected_Train", CurrentTrainNumber); //the train selected is the one that will be spawned in next level
        if (CurrentTrainNumber == 3) //disable or enable button according to position of train
        {
            rightbutton.SetActive(false);
        }
        else if (CurrentTrainNumber < 3)
        {
            rightbutton.SetActive(true);
        }
        if (CurrentTrainNumber == 0)
        {
            leftbutton.SetActive(false);
        }
        else if (CurrentTrainNumber > 0)
        {
            leftbutton.SetActive(true);
        }
        unlockLock_Check();
    }

    public void Left_pressed()
    {
        // At 0 the index stays and the left arrow stays hidden.
        if (CurrentTrainNumber > 0 && CurrentTrainNumber <= 3)
        {
            iTween.MoveTo(mainCamera, camerapositions[CurrentTrainNumber-1].position, 2f); //move camera to previous train
            CurrentTrainNumber--; //update num
        }
        PlayerPrefs.SetInt("Selected_Train", CurrentTrainNumber); //same
        if (CurrentTrainNumber == 3) //same
        {
            rightbutton.SetActive(false);
        }
        else if (CurrentTrainNumber < 3)
        {
            rightbutton.SetActive(true);
        }
        if (CurrentTrainNumber == 0)
        {
            leftbutton.SetActive(false);
        }
        else if (CurrentTrainNumber > 0)
        {
            leftbutton.SetActive(true);
        }
        unlockLock_Check();

    }
}
