/*
 * Keeps one copy of this music object alive across scene loads while outside the "game" scene. The
 * first copy is kept in a static field and later copies destroy themselves. Once the "game" scene
 * is active, Update destroys the object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;


public class MusicPlay : MonoBehaviour
{

    static MusicPlay playerInstance;

    private AudioSource audioSource;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    private void Awake()
    {
        if (SceneManager.GetActiveScene().name == "game")
        {
        }
        else
        {
            DontDestroyOnLoad(this.gameObject);

            // Because playerInstance is static, the check holds across scenes.
            if (playerInstance == null)
            {
                playerInstance = this;
            }
            else
            {
                DestroyObject(gameObject);
            }
        }
    }

    void Update()
    {
        if (SceneManager.GetActiveScene().name == "game") Destroy(this.gameObject);
    }
}
