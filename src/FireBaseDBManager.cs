/*
 * Unity component declaring a private Firebase database reference field; Start does nothing.
 */
using UnityEngine;
using Firebase.Database;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class FireBaseDBManager : MonoBehaviour
{
    Firebase.Database.DatabaseReference Story;

    void Start()
    {

    }     
}
