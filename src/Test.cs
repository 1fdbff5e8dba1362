/*
 * Stores two parts of a comma-separated string in MyData, then loads the Login scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Test : MonoBehaviour {

    void Awake()
    {
    }

    public void Login(string str)
    {
        // For "x,y", accountID gets y and assessionID gets x. Input without a comma throws when
        // indexing [1].
        MyData.accountID = str.Split(',')[1];
        MyData.assessionID =str.Split(',')[0] ;
        SceneManager.LoadSceneAsync("Login");
    }
}
