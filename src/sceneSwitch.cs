using UnityEngine;
using UnityEngine.SceneManagement;

public class sceneSwitch : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void advancetoMain(){
        SceneManager.LoadScene("main");
    }
    
    public void advancetoTutorial(){
        SceneManager.LoadScene("tutorial");
    }

    public void advancetoTitle(){
        SceneManager.LoadScene("titleScene");
    }

    public void quitGame(){
        globVar.Instance.Save();
        Application.Quit();
    }
}
