/*
 * Points the camera during a stage intro according to the fade sequence's Step. Before step 5 it
 * looks at the barrier in the listed stages and at the exit in all others. From step 5 on, it
 * hides the bubble and looks at the player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroCamera : MonoBehaviour {

    private FadeInOut FIO;
    private LevelDesign LD;
    private GameObject MainCamera;
    private GameObject Bubble;
    private string sceneName;

	void Start () {
        sceneName = SceneManager.GetActiveScene().name;
        FIO = FindObjectOfType(typeof(FadeInOut)) as FadeInOut;
        LD = FindObjectOfType(typeof(LevelDesign)) as LevelDesign;
        MainCamera = GameObject.Find("Main Camera");
        Bubble = GameObject.Find("/ExitPoint").transform.Find("Bubble").gameObject;
	}
	
	void Update () {

        // The camera is reset to this position every frame, so it stays pinned to the target until
        // Step reaches 5.
        if (FIO.Step < 5)
        {
            if (sceneName == "Stage_05A" || sceneName == "Stage_06A" || sceneName == "Stage_07A" || sceneName == "Stage_08A" || sceneName == "Stage_09A" || sceneName == "Stage_10A" || sceneName == "Stage_12A")
            {
                // The z value of -10 is kept fixed, so only x and y follow the target.
                MainCamera.transform.position = new Vector3(LD.BARRIER_POS.x, LD.BARRIER_POS.y, -10f);
            }
            else
            {
                MainCamera.transform.position = new Vector3(LD.EXIT_POS.x, LD.EXIT_POS.y, -10f);
            }
        }

        if (FIO.Step >= 5)
        {
            Bubble.gameObject.SetActive(false);
            MainCamera.transform.position = new Vector3(LD.PLAYER_POS.x, LD.PLAYER_POS.y, -10f);
        }
	}
}
