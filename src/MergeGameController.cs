/*
 * Runs the main menu. It spawns balloon prefabs in a steady stream and stops the Container
 * animator after 3.7 seconds. For a chosen game, it hands that game's scene number to LoadingScene
 * and then switches to the scene named LoadingScene.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
public class MergeGameController : MonoBehaviour
{
   
    public Transform[] baloon;
    public GameObject Baloon;
    public ParticleSystem pl;
    Vector3 pos;
    bool isActive = false;
    void Start()
    {
        Invoke("Disable_animatore", 3.7f);
        Genrt();
    }
    void Disable_animatore()
    {
        print("stop");
        GameObject.Find("Container").GetComponent<Animator>().enabled = false;
    }
    void Genrt()
    {
        // x is picked from -7.45 to 5.96 and y from -6.18 to -5.51, so balloons appear in a wide,
        // thin band.
        Vector3 spawnPosition = new Vector3(Random.Range(-7.45f, 5.96f), Random.Range(-6.18f, -5.51f));
        Instantiate(Baloon, spawnPosition, transform.rotation);
        // Rescheduling itself every 0.2 s gives five balloons per second for as long as this
        // object exists.
        Invoke("Genrt", 0.2f);
    }
   
    void Update()
    {
      
    }

    public void LoadLevel(int Sellect_game)
    {
        print("Loading......");
        // Values other than 1 to 4 change nothing and load no scene.
        if (Sellect_game == 1)
        {
            LoadingScene.SceneNumber = 1;
            SceneManager.LoadScene("LoadingScene");
        }
        else if (Sellect_game == 2)
        {
            print("game 2 sellected");
            LoadingScene.SceneNumber = 11;
            SceneManager.LoadScene("LoadingScene");
        }
        else if (Sellect_game == 3)
        {
            print("game 3 sellected");
            LoadingScene.SceneNumber = 20;
            SceneManager.LoadScene("LoadingScene");
        }
        else if (Sellect_game == 4)
        {
            LoadingScene.SceneNumber = 27;
            SceneManager.LoadScene("LoadingScene");
        }
    }

    void GenericePopupController()
    {
        isActive = !isActive;
    }
}
