/*
 * Places the main camera 10 units behind the player on the z axis when cameraPos is called, except
 * in scenes with A at character index 8.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerCamera : MonoBehaviour {

    private GameObject Player;

    private GameObject mainCamera;

    string sceneName;

    void Start () {

        sceneName = SceneManager.GetActiveScene().name;

        // Player and camera are found by name only here, so cameraPos depends on Start having run.
        Player = GameObject.Find("Player");
        mainCamera = GameObject.Find("Main Camera");
    }

    public void cameraPos()
    {
        sceneName = SceneManager.GetActiveScene().name;

        //導入シーンはパスする
        if (sceneName.Substring(8, 1) != "A")
        {
            mainCamera.transform.position =new Vector3( Player.transform.position.x,Player.transform.position.y,Player.transform.position.z-10);

        }
    }
}
